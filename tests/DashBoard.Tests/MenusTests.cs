/*
 * Tests for the report, connection and parameter items of the main form's menus. Each test opens a
 * window and checks it against sums queried directly from Oracle or against the local SQLite
 * parameter database. Vendido computes expected sales sums, FocaLoja picks a store row in the
 * summary grid, and Local, Ativo and RestauraAtivo read and restore the active flags of the local
 * connections. Tecla sends a keystroke through WndProc. Tests that change the local flags save
 * them first and write them back in finally, so later tests see the starting state.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DashBoard.Relatorios;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace DashBoard.Tests
{
    /// <summary>Os itens dos menus da tela principal: relatórios, conexões e parâmetros.</summary>
    public class MenusTests
    {
        /// <summary>
        /// Both dates are formatted as dd/MM/yyyy, matching the report titles, and are computed
        /// once when the type initialises.
        /// </summary>
        static readonly string Hoje = DateTime.Today.ToString("dd/MM/yyyy");
        static readonly string Ha30Dias = DateTime.Today.AddDays(-30).ToString("dd/MM/yyyy");

        /// <summary>
        /// Clicks a bar item by its control name, as a user picks the menu entry.
        /// </summary>
        static void Menu(frmHome home, string item) { Tela.Controle<BarItem>(home, item).PerformClick(); }

        static string Titulo(Form frm) { return Tela.Controle<LabelControl>(frm, "lblTitulo").Text; }

        /// <summary>Soma de uma coluna dos itens vendidos (pedidos de hoje e histórico) nas lojas e no período.</summary>
        static decimal Vendido(string coluna, DateTime inicio, params int[] lojas)
        {
            // The column name and store numbers are pasted into the SQL text, while the dates are
            // bound as :p0 and :p1. Items and orders each union current and history tables, so
            // sales moved to history still count. E.g. Vendido(col, today-30, 1, 2) sums col over
            // status MA, nature VM orders of stores 1 and 2 from 30 days ago to today; a null sum
            // fails the decimal cast.
            return (decimal)Tela.Proton(@"SELECT SUM(I." + coluna + @") FROM (
                SELECT TPED_UNIDADE_FK_PK, TPED_NUMERO_PEDIDO_FK_PK, " + coluna + @" FROM TPED_PEDIDO_VENDA_ITEM
                UNION ALL SELECT TPED_UNIDADE_FK_PK, TPED_NUMERO_PEDIDO_FK_PK, " + coluna + @" FROM TPED_HISTORICO_VENDA_ITEM) I
              JOIN (SELECT TPED_UNIDADE_FK_PK, TPED_NUMERO_PEDIDO_PK, TPED_DATA_EMISSAO, TPED_STATUS_PEDIDO, TPED_NATUREZA_MOVIMENTACAO FROM TPED_PEDIDO_VENDA
                UNION ALL SELECT TPED_UNIDADE_FK_PK, TPED_NUMERO_PEDIDO_PK, TPED_DATA_EMISSAO, TPED_STATUS_PEDIDO, TPED_NATUREZA_MOVIMENTACAO FROM TPED_HISTORICO_VENDA) P
                ON P.TPED_UNIDADE_FK_PK = I.TPED_UNIDADE_FK_PK AND P.TPED_NUMERO_PEDIDO_PK = I.TPED_NUMERO_PEDIDO_FK_PK
              WHERE P.TPED_UNIDADE_FK_PK IN (" + string.Join(", ", lojas) + @") AND P.TPED_DATA_EMISSAO BETWEEN :p0 AND :p1
                AND P.TPED_STATUS_PEDIDO = 'MA' AND P.TPED_NATUREZA_MOVIMENTACAO = 'VM'", inicio, DateTime.Today).Rows[0][0];
        }

        /// <summary>Foca a linha do resumo da loja, como um clique do usuário na linha.</summary>
        static void FocaLoja(frmHome home, int loja)
        {
            var resumo = Tela.Controle<GridView>(home, "gridViewResumo");
            // First throws when no row has that store in Und, so the store must appear in the
            // summary.
            resumo.FocusedRowHandle = Enumerable.Range(0, resumo.RowCount).First(h => Convert.ToInt32(resumo.GetRowCellValue(h, "Und")) == loja);
        }

        /// <summary>Banco local de parâmetros (DBParametros.db na pasta de trabalho, como o programa o abre).</summary>
        static DataTable Local(string sql)
        {
            // The path is relative to the current directory. Each call opens its own connection,
            // and Fill also runs the UPDATE statements, returning an empty table for them.
            using (var con = new SQLiteConnection("Data Source=" + Path.Combine(Directory.GetCurrentDirectory(), "DBParametros.db")))
            {
                var dt = new DataTable();
                new SQLiteDataAdapter(sql, con).Fill(dt);
                return dt;
            }
        }

        static void RestauraAtivo(DataTable antes)
        {
            // Writes each saved id's ativo value back, undoing the flag swap the tests make.
            foreach (DataRow r in antes.Rows)
                Local("UPDATE conexoes_proton SET ativo = " + r["ativo"] + " WHERE id = " + r["id"]);
        }

        /// <summary>
        /// Flags in id order, read as long because System.Data.SQLite returns integer columns as
        /// Int64.
        /// </summary>
        static long[] Ativo() { return Local("SELECT ativo FROM conexoes_proton ORDER BY id").Rows.Cast<DataRow>().Select(r => (long)r[0]).ToArray(); }

        /// <summary>Uma tecla no controle com o foco, pela mensagem de janela que o teclado mandaria.</summary>
        static void Tecla(Form frm, Keys tecla)
        {
            Control alvo = frm;
            // Walks down to the innermost child containing the focus, so the key reaches the
            // focused control rather than the form.
            for (Control c; (c = alvo.Controls.Cast<Control>().FirstOrDefault(x => x.ContainsFocus)) != null;) alvo = c;
            // 0x0100 is WM_KEYDOWN, with the key code in wParam.
            var args = new object[] { Message.Create(alvo.Handle, 0x0100, (IntPtr)tecla, IntPtr.Zero) };
            // WndProc is protected, so it is invoked by reflection on the target.
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(alvo, args);
        }

        [Fact]
        public void RankingPorParticipacaoCobreOPeriodoEAsLojasAtivas()
        {
            using (var home = Tela.AbreHome())
            {
                // With the last 30 days chosen and Feira de Santana unchecked, the expected sum
                // covers stores 1 and 2 only.
                Tela.Controle<CheckButton>(home, "btn30Dias").PerformClick();
                Tela.Controle<BarSubItem>(home, "barSubItemMenuPrincipal").LinksPersistInfo.Select(l => l.Item)
                    .OfType<BarToggleSwitchItem>().Single(l => l.Caption == "Loja Feira de Santana").Checked = false;

                Tela.NaJanela<frmRankingPorParticipacao>(() => Menu(home, "barButtonItem1"), frm =>
                {
                    var view = Tela.Controle<GridView>(frm, "gridViewRanking");
                    Assert.Equal("Ranking por Participação (" + Ha30Dias + " - " + Hoje + ")", Titulo(frm));
                    Assert.Equal(Vendido("TPED_VALOR_TOTAL_ITEM", DateTime.Today.AddDays(-30), 1, 2), view.Columns["VALOR"].Summary[0].SummaryValue);
                    // The first row holds position 1, and participation sums to 100 within a tenth
                    // to allow for rounding.
                    Assert.Equal(1m, view.GetRowCellValue(0, "POSICAO"));
                    Assert.InRange((decimal)view.Columns["PARTICIPACAO"].Summary[0].SummaryValue, 99.9m, 100.1m);
                });
            }
        }

        [Fact]
        public void RentabilidadePorMercadoriaCobreTodasAsLojasAgrupadasOuALojaFocada()
        {
            using (var home = Tela.AbreHome())
            {
                // Grouping is still on, so the report covers stores 1, 2 and 3 for today.
                Tela.NaJanela<frmRentabilidadePorMercadoria>(() => Menu(home, "barButtonItem3"), frm =>
                {
                    var view = Tela.Controle<GridView>(frm, "gridViewRentabilidade");
                    Assert.Equal(Vendido("TPED_VALOR_LIQUIDO_ITEM", DateTime.Today, 1, 2, 3), view.Columns["VALOR"].Summary[0].SummaryValue);
                    Assert.True(view.RowCount > 1);
                });

                // Turning grouping off and focusing store 2 narrows the next report to that store,
                // named in the title.
                Tela.Controle<ToggleSwitch>(home, "toggleSwitchAgrupaamento").IsOn = false;
                FocaLoja(home, 2);
                Tela.NaJanela<frmRentabilidadePorMercadoria>(() => Menu(home, "barButtonItem3"), frm =>
                {
                    var view = Tela.Controle<GridView>(frm, "gridViewRentabilidade");
                    Assert.Equal("Rentabilidade por Mercadoria - Loja Salvador (" + Hoje + " - " + Hoje + ")", Titulo(frm));
                    Assert.Equal(Vendido("TPED_VALOR_LIQUIDO_ITEM", DateTime.Today, 2), view.Columns["VALOR"].Summary[0].SummaryValue);
                    // Profit is value minus cost, and margin is profit over value in percent
                    // rounded to 2 places, e.g. value 200 and cost 150 give profit 50 and margin
                    // 25.00; the first row must have a nonzero value.
                    decimal valor = (decimal)view.GetRowCellValue(0, "VALOR"), lucro = (decimal)view.GetRowCellValue(0, "LUCRO");
                    Assert.Equal(valor - (decimal)view.GetRowCellValue(0, "CUSTO"), lucro);
                    Assert.Equal(Math.Round(lucro / valor * 100, 2), view.GetRowCellValue(0, "MARGEM"));
                });
            }
        }

        [Fact]
        public void VendasPorCheckoutChecaOsCaixasListaExportaEFechaComEsc()
        {
            // Saves id and flag pairs for the finally block.
            var antes = Local("SELECT id, ativo FROM conexoes_proton ORDER BY id");
            string planilha = Path.Combine(Path.GetTempPath(), "vendas-por-checkout-teste.xlsx");
            try
            {
                // Situação trocada: a que responde marcada inativa, a da porta fechada ativa.
                Local("UPDATE conexoes_proton SET ativo = CASE porta WHEN '5432' THEN 0 ELSE 1 END");
                // A file left by an earlier run is removed, so the read-back checks only this
                // export.
                File.Delete(planilha);
                using (var home = Tela.AbreHome())
                {
                    Tela.Controle<CheckButton>(home, "btn30Dias").PerformClick();
                    FocaLoja(home, 1);
                    Tela.NaJanela<frmVendasPorCheckout>(() => Menu(home, "barButtonItem4"), frm =>
                    {
                        // The flags already read 1, 0, 0 by id, so opening the report rewrote the
                        // swapped flags.
                        Assert.Equal(new long[] { 1, 0, 0 }, Ativo());
                        var view = Tela.Controle<GridView>(frm, "gridViewVendas");
                        var dt = (DataTable)view.GridControl.DataSource;
                        Assert.Equal("Vendas por Checkout (" + Ha30Dias + " - " + Hoje + ")", Titulo(frm));
                        // Store 1 was focused, so every checkout row belongs to it.
                        Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Equal(1m, r["CHE_UNIDADE_FK_PK"]));
                        Assert.Contains(dt.Rows.Cast<DataRow>(), r => (string)r["CHE_DESCRICAO"] == "CHECKOUT 01");
                        // Unlike Vendido, this counts order headers with status CL or MA and
                        // origin BA or AS over the same 30 days.
                        decimal esperado = (decimal)Tela.Proton(@"SELECT SUM(TPED_VALOR_TOTAL_PEDIDO) FROM (
                            SELECT TPED_VALOR_TOTAL_PEDIDO, TPED_DATA_EMISSAO, TPED_UNIDADE_FK_PK, TPED_STATUS_PEDIDO, TPED_NATUREZA_MOVIMENTACAO, TPED_ORIGEM_VENDA FROM TPED_PEDIDO_VENDA
                            UNION ALL SELECT TPED_VALOR_TOTAL_PEDIDO, TPED_DATA_EMISSAO, TPED_UNIDADE_FK_PK, TPED_STATUS_PEDIDO, TPED_NATUREZA_MOVIMENTACAO, TPED_ORIGEM_VENDA FROM TPED_HISTORICO_VENDA) V
                            WHERE TPED_UNIDADE_FK_PK = 1 AND TPED_STATUS_PEDIDO IN ('CL', 'MA') AND TPED_NATUREZA_MOVIMENTACAO = 'VM'
                              AND TPED_ORIGEM_VENDA IN ('BA', 'AS') AND TPED_DATA_EMISSAO BETWEEN :p0 AND :p1", DateTime.Today.AddDays(-30), DateTime.Today).Rows[0][0];
                        Assert.Equal(esperado, view.Columns["TOTAL"].Summary[0].SummaryValue);

                        // O SaveFileDialog do Mono é um formulário: nome do arquivo na caixa e o botão de aceitar.
                        var dialogo = new Timer { Interval = 200 };
                        dialogo.Tick += (s, e) =>
                        {
                            var salvar = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                            if (salvar == null) return;
                            dialogo.Stop();
                            Tela.Espera();
                            // The file name box is the combo whose text ends in .xlsx; it receives
                            // the full temporary path.
                            Controles(salvar).OfType<ComboBox>().First(c => c.Text.EndsWith(".xlsx")).Text = planilha;
                            ((Button)salvar.AcceptButton).PerformClick();
                        };
                        dialogo.Start();
                        // Depois de gravar, Process.Start(planilha) procura um programa de planilhas (aqui não há).
                        Tela.Mensagens(() => Tela.Controle<SimpleButton>(frm, "btnExcel").PerformClick());
                        dialogo.Dispose();
                        // The saved file is read with its header row as keys, so its row count and
                        // Valor Total column must match the grid and the database sum.
                        var linhas = MiniExcelLibs.MiniExcel.Query(planilha, useHeaderRow: true).Cast<System.Collections.Generic.IDictionary<string, object>>().ToList();
                        Assert.Equal(view.RowCount, linhas.Count);
                        Assert.Equal(esperado, linhas.Sum(l => Convert.ToDecimal(l["Valor Total"])));

                        // After Escape and Tela.Espera the report must be hidden.
                        Tecla(frm, Keys.Escape);
                        Tela.Espera();
                        Assert.False(frm.Visible);
                    });

                    // Um período sem vendas escolhido nas datas (sem OK): o relatório vem vazio e não exporta.
                    Tela.Controle<CheckButton>(home, "btnPersonalizar").PerformClick();
                    // A ten-day span three years back, where no sales are expected.
                    Tela.Controle<DateEdit>(home, "dtpStartDate").EditValue = DateTime.Today.AddYears(-3);
                    Tela.Controle<DateEdit>(home, "dtpEndDate").EditValue = DateTime.Today.AddYears(-3).AddDays(10);
                    Tela.NaJanela<frmVendasPorCheckout>(() => Menu(home, "barButtonItem4"), frm =>
                    {
                        Assert.Equal(0, Tela.Controle<GridView>(frm, "gridViewVendas").RowCount);
                        Assert.Equal(new[] { "Não existem dados para exportar" }, Tela.Mensagens(() => Tela.Controle<SimpleButton>(frm, "btnExcel").PerformClick()));
                    });
                }
            }
            finally
            {
                // Runs whether or not the test passed; File.Delete does not throw when the file is
                // absent.
                RestauraAtivo(antes);
                File.Delete(planilha);
            }
        }

        static System.Collections.Generic.IEnumerable<Control> Controles(Control c)
        {
            // Every descendant control, depth first, each listed before its own children.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controles(x)));
        }

        [Fact]
        public void ConexoesChecaCadaConexaoLocalEMostraOResultado()
        {
            var antes = Local("SELECT id, ativo FROM conexoes_proton ORDER BY id");
            try
            {
                // Same swap as the checkout test.
                Local("UPDATE conexoes_proton SET ativo = CASE porta WHEN '5432' THEN 0 ELSE 1 END");
                using (var home = Tela.AbreHome())
                    Tela.NaJanela<frmConexoes>(() => Menu(home, "barButtonItemConexoes"), frm =>
                    {
                        var view = Tela.Controle<GridView>(frm, "gridViewConexoes");
                        Func<string[]> situacao = () => Enumerable.Range(0, view.RowCount).Select(h => (string)view.GetRowCellValue(h, "status")).ToArray();
                        // The grid starts by showing the swapped flags.
                        Assert.Equal(new[] { "Inativa", "Ativa", "Inativa" }, situacao());

                        // After one Sucesso message every status is reversed, and the stored flags
                        // are rewritten to match, 1, 0, 1.
                        Assert.Equal(new[] { "Sucesso" }, Tela.Mensagens(() => Tela.Controle<SimpleButton>(frm, "btnChecar").PerformClick()));
                        Assert.Equal(new[] { "Ativa", "Inativa", "Ativa" }, situacao());
                        Assert.Equal(new long[] { 1, 0, 1 }, Ativo());
                    });
            }
            finally
            {
                RestauraAtivo(antes);
            }
        }

        [Fact]
        public void ParametrosPedeLoginDeAdministradorEAbreOsParametros()
        {
            using (var home = Tela.AbreHome())
                Tela.NaJanela<frmParametros>(() => Tela.NaJanela<frmLogin>(() => Menu(home, "barButtonItem2"), login =>
                {
                    Tela.Controle<TextEdit>(login, "txtUsuario").Text = "1";
                    Tela.Controle<TextEdit>(login, "txtSenha").Text = "admin";
                    Tela.Controle<SimpleButton>(login, "btnEntrar").PerformClick();
                }), frm =>
                {
                    // The first two rows hold the local connection names, and the checkout grid
                    // has four rows.
                    Assert.Equal(new[] { "Próton local", "Próton porta fechada" },
                        Enumerable.Range(0, 2).Select(h => Tela.Controle<GridView>(frm, "gridViewParametros").GetRowCellValue(h, "nome")));
                    Assert.Equal(4, Tela.Controle<GridView>(frm, "gridViewCheckouts").RowCount);
                });
        }
    }
}
