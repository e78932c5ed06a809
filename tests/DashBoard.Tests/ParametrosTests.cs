/*
 * Drives frmParametros through its four tab pages by reaching its private controls, clicking
 * buttons, typing and moving focus as a user would. It then checks what the form shows against
 * direct queries on the cloud MySQL table and the Próton Oracle tables. Tela supplies the shared
 * plumbing: message pumping, field lookup by name, and answering the message boxes each action
 * raises. Tests that write data take a snapshot or a marker first and undo their rows in finally.
 * They rely on the seeded data (two connections, four checkouts, two users) and on the tests
 * running one at a time, which the assembly attribute in Tela enforces.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MySql.Data.MySqlClient;
using Xunit;

namespace DashBoard.Tests
{
    /// <summary>As quatro abas de frmParametros, aberto como a tela principal o abre depois do login.</summary>
    public class ParametrosTests
    {
        /// <summary>
        /// Shows the form and pumps the message queue so Load has filled the grids before any
        /// control is read. When aba is given, it also switches the tab control to that page, found
        /// by its field name.
        /// </summary>
        static frmParametros Abre(string aba = null)
        {
            var frm = new frmParametros();
            frm.Show();
            Tela.Espera();
            if (aba != null)
                Tela.Controle<XtraTabControl>(frm, "xtraTabControl1").SelectedTabPage = Tela.Controle<XtraTabPage>(frm, aba);
            return frm;
        }

        static TextEdit Campo(Form frm, string nome) { return Tela.Controle<TextEdit>(frm, nome); }

        /// <summary>
        /// Clicks the button and returns the text of each message box that appeared during the
        /// click or in the 200 ms after it, in order. resposta picks the button that answers each
        /// box; without it, the first button answers.
        /// </summary>
        static string[] Clica(Form frm, string botao, string resposta = null)
        {
            return Tela.Mensagens(() => Tela.Controle<SimpleButton>(frm, botao).PerformClick(), resposta).ToArray();
        }

        static void Foca(GridView view, string coluna, object valor)
        {
            // Rows are matched by text, so an int 3 matches a decimal 3m read from Oracle, since
            // both print as "3". If no row matches, First throws and the test fails there.
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => view.GetRowCellValue(h, coluna).ToString() == valor.ToString());
        }

        /// <summary>Sai do campo como o usuário sai: o foco vai para outro controle (Leave, Validating).</summary>
        static void Digita(Control campo, string texto, Control proximo)
        {
            // Focusing the field before setting Text and then focusing another control is what
            // makes the field raise Leave and Validating. The short wait lets any message box
            // those handlers open be shown and answered.
            campo.Focus();
            campo.Text = texto;
            proximo.Focus();
            Tela.Espera(100);
        }

        /// <summary>O MySQL da nuvem, pela mesma conexão do programa.</summary>
        static DataTable Nuvem(string sql, params object[] valores)
        {
            using (var con = new MySqlConnection(Conexao.getconnString("MySQLNuvem")))
            using (var cmd = new MySqlCommand(sql, con))
            {
                // Values are bound positionally as @p0, @p1 and so on, using the parameter count
                // at the moment each one is added.
                foreach (var v in valores) cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, v);
                var dt = new DataTable();
                // The adapter opens and closes the connection itself. For DELETE, UPDATE or ALTER
                // it just runs the statement and returns an empty table.
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        /// <summary>A cor de fundo com que a grade pinta a linha.</summary>
        static Color Fundo(GridView view, int linha)
        {
            // The DevExpress view is drawn by a single WinForms DataGridView inside the
            // GridControl. A temporary CellFormatting handler records the BackColor given to the
            // cells of the wanted row during a synchronous Refresh and is then removed. If no cell
            // of that row is formatted, for example because it is outside the visible area, the
            // result stays Color.Empty.
            var grade = view.GridControl.Controls.OfType<DataGridView>().Single();
            Color cor = Color.Empty;
            DataGridViewCellFormattingEventHandler pinta = (s, e) => { if (e.RowIndex == linha) cor = e.CellStyle.BackColor; };
            grade.CellFormatting += pinta;
            grade.Refresh();
            grade.CellFormatting -= pinta;
            return cor;
        }

        [Fact]
        public void ConexoesDaNuvemListaSelecionaIncluiAlteraECancela()
        {
            // New rows are recognised as id > ultimo. Cleanup deletes them and resets
            // AUTO_INCREMENT to ultimo + 1, so repeated runs do not push later ids upward.
            int ultimo = Convert.ToInt32(Nuvem("SELECT MAX(id) FROM conexoes_proton").Rows[0][0]);
            try
            {
                using (var frm = Abre())
                {
                    var view = Tela.Controle<GridView>(frm, "gridViewParametros");
                    var nome = Campo(frm, "txtNome");
                    Assert.Equal(new[] { "Próton local", "Próton porta fechada" }, new[] { 0, 1 }.Select(h => view.GetRowCellValue(h, "nome")));
                    // The password column stays hidden even though the editor has a field for it.
                    Assert.False(view.Columns["pass"].Visible);
                    // Focusing a grid row loads that row into the editor fields.
                    view.FocusedRowHandle = 1;
                    Assert.Equal("Próton porta fechada", nome.Text);
                    Assert.Equal("5439", Campo(frm, "txtPorta").Text);

                    Tela.Controle<CheckButton>(frm, "btnNovo").PerformClick();
                    Assert.Equal("", nome.Text);
                    nome.Text = "Teste";
                    foreach (var campo in new[] { "txtHostLocal", "txtHostRemoto" }) Campo(frm, campo).Text = "127.0.0.1";
                    Campo(frm, "txtPorta").Text = "5432";
                    foreach (var campo in new[] { "txtSID", "txtUser", "txtPass" }) Campo(frm, campo).Text = "proton";
                    Campo(frm, "txtCodUnidade").Text = "2";
                    Tela.Controle<ToggleSwitch>(frm, "toggleSwitchConexao").IsOn = false;
                    // A nuvem recusa a porta longa demais: só o erro, nada gravado e o editor como estava.
                    Campo(frm, "txtPorta").Text = "54320000000";
                    Assert.DoesNotContain("Dados salvos com sucesso!", Clica(frm, "btnSalvar"));
                    // The failed insert leaves no row with id > ultimo.
                    Assert.Equal(0, Nuvem("SELECT * FROM conexoes_proton WHERE id > @p0", ultimo).Rows.Count);
                    Assert.Equal("Teste", nome.Text);
                    Campo(frm, "txtPorta").Text = "5432";
                    Assert.Equal(new[] { "Dados salvos com sucesso!" }, Clica(frm, "btnSalvar"));
                    var nova = Nuvem("SELECT * FROM conexoes_proton WHERE id > @p0", ultimo).Rows.Cast<DataRow>().Single();
                    // The values come back from MySQL as strings except ativo. The toggle set off
                    // above is stored as the text "False" in conexaoLocal, while a new connection
                    // is saved with ativo true.
                    Assert.Equal(new object[] { "Teste", "5432", "2", true, "False" }, new[] { nova["nome"], nova["porta"], nova["codUnidade"], nova["ativo"], nova["conexaoLocal"] });
                    // After a successful save the grid is reloaded, now with three rows.
                    Assert.Equal(3, view.RowCount);

                    Foca(view, "id", nova["id"]);
                    Assert.Equal("Teste", nome.Text);
                    nome.Text = "Teste alterado";
                    Campo(frm, "txtPorta").Text = "54320000000";
                    // The same refused port on an update shows an error and keeps the edited name
                    // in the editor.
                    Assert.DoesNotContain("Dados salvos com sucesso!", Clica(frm, "btnSalvar"));
                    Assert.Equal("Teste alterado", nome.Text);
                    Campo(frm, "txtPorta").Text = "5432";
                    Clica(frm, "btnSalvar");
                    Assert.Equal("Teste alterado", Nuvem("SELECT nome FROM conexoes_proton WHERE id = @p0", nova["id"]).Rows[0][0]);
                    Assert.Equal(3, view.RowCount);

                    view.FocusedRowHandle = 0;
                    nome.Text = "Não gravar";
                    // Cancel reloads the focused row into the editor from the grid; the database
                    // row keeps its name.
                    Clica(frm, "btnCancelar");
                    Assert.Equal("Próton local", nome.Text);
                    Assert.Equal("Próton local", Nuvem("SELECT nome FROM conexoes_proton WHERE id = 1").Rows[0][0]);
                }
            }
            finally
            {
                Nuvem("DELETE FROM conexoes_proton WHERE id > @p0", ultimo);
                Nuvem("ALTER TABLE conexoes_proton AUTO_INCREMENT = " + (ultimo + 1));
            }
        }

        [Fact]
        public void ChecarConexoesMarcaAtivaSoAQueAbre()
        {
            var antes = Nuvem("SELECT id, ativo FROM conexoes_proton");
            try
            {
                // Each row's ativo is set to the opposite of what the check should produce: false
                // where porta is 5432, true elsewhere. This way the check has to rewrite every
                // row.
                Nuvem("UPDATE conexoes_proton SET ativo = (porta <> '5432')");
                using (var frm = Abre())
                {
                    Assert.Equal(new[] { "Conexões checadas com sucesso" }, Tela.Mensagens(() => Tela.Controle<CheckButton>(frm, "btnChecaConexoes").PerformClick()));
                    var depois = Nuvem("SELECT porta, ativo, conexaoLocal FROM conexoes_proton").Rows.Cast<DataRow>();
                    // After the check, ativo is true exactly on the rows whose porta is 5432.
                    Assert.All(depois, r => Assert.Equal((string)r["porta"] == "5432", r["ativo"]));
                    Assert.All(depois, r => Assert.Equal("True", r["conexaoLocal"]));
                    var view = Tela.Controle<GridView>(frm, "gridViewParametros");
                    // The grid is refreshed with the rewritten flags: the first row active, the
                    // second not.
                    Assert.Equal(new object[] { true, false }, new[] { 0, 1 }.Select(h => view.GetRowCellValue(h, "ativo")));
                }
            }
            finally
            {
                // Only ativo is restored, row by row from the snapshot. The conexaoLocal values
                // written by the check are left as they are.
                foreach (DataRow r in antes.Rows)
                    Nuvem("UPDATE conexoes_proton SET ativo = @p0 WHERE id = @p1", r["ativo"], r["id"]);
            }
        }

        [Fact]
        public void CheckoutsDoProtonIncluiAlteraApagaEAvisaOsErros()
        {
            // Returns the one test checkout, or null when there is none. If the prefix ever
            // matches two rows, SingleOrDefault throws.
            Func<DataRow> teste = () => Tela.Proton("SELECT * FROM BIG_CHECKOUTS WHERE CHE_DESCRICAO LIKE 'CHECKOUT TESTE%'").Rows.Cast<DataRow>().SingleOrDefault();
            try
            {
                using (var frm = Abre("xtraTabPage2"))
                {
                    var view = Tela.Controle<GridView>(frm, "gridViewCheckouts");
                    var descricao = Campo(frm, "txbCxDescricao");
                    Assert.Equal(4, view.RowCount);
                    view.FocusedRowHandle = 1;
                    Assert.Equal(new[] { "1", "CHECKOUT 02", "2", "12" }, new[] { "txbCxUnidade", "txbCxDescricao", "txbCxPDV", "txbCxBalcao" }.Select(c => Campo(frm, c).Text));
                    // An existing checkout's description is locked; Novo unlocks it.
                    Assert.False(descricao.Enabled);

                    Tela.Controle<CheckButton>(frm, "btnCxNovo").PerformClick();
                    Assert.True(descricao.Enabled);
                    Campo(frm, "txbCxUnidade").Text = "3";
                    // Saving without a description is refused with exactly this one message.
                    Assert.Equal(new[] { "Você precisa informar um checkout válido" }, Clica(frm, "btnCxSalvar"));
                    descricao.Text = "CHECKOUT TESTE";
                    Campo(frm, "txbCxPDV").Text = "7";
                    Campo(frm, "txbCxBalcao").Text = "77";
                    Assert.Equal(new[] { "Dados salvos com sucesso!" }, Clica(frm, "btnCxSalvar"));
                    // Oracle NUMBER columns come back as decimal, hence 3m, 7m and 77m.
                    Assert.Equal(new object[] { 3m, 7m, 77m }, new[] { "CHE_UNIDADE_FK_PK", "CHE_PDV_FK_PK", "CHE_BALCAO_FK_PK" }.Select(c => teste()[c]));
                    Assert.Equal(5, view.RowCount);

                    // Alteração: os parâmetros vão pelo nome, em outra ordem que a do UPDATE.
                    Foca(view, "CHE_DESCRICAO", "CHECKOUT TESTE");
                    Campo(frm, "txbCxPDV").Text = "8";
                    Campo(frm, "txbCxBalcao").Text = "88";
                    Clica(frm, "btnCxSalvar");
                    Assert.Equal(new object[] { 8m, 88m }, new[] { "CHE_PDV_FK_PK", "CHE_BALCAO_FK_PK" }.Select(c => teste()[c]));

                    Foca(view, "CHE_DESCRICAO", "CHECKOUT TESTE");
                    Campo(frm, "txbCxPDV").Text = "abc";
                    var mensagens = Clica(frm, "btnCxSalvar");
                    // A non-numeric PDV makes the update fail with a single message carrying this
                    // prefix, and the stored PDV stays 8.
                    Assert.StartsWith("Erro ao atualizar checkout: ", Assert.Single(mensagens));
                    Assert.Equal(8m, teste()["CHE_PDV_FK_PK"]);
                    Campo(frm, "txbCxPDV").Text = "8";

                    // Outra sessão renomeia o checkout selecionado: a alteração não acha a linha.
                    Foca(view, "CHE_DESCRICAO", "CHECKOUT TESTE");
                    // The rename happens behind the form, so the form still holds the old
                    // description. The update matches no row, and the form reports that and then
                    // also its success message, in that order.
                    Tela.Proton("UPDATE BIG_CHECKOUTS SET CHE_DESCRICAO = 'CHECKOUT TESTE 2' WHERE CHE_DESCRICAO = 'CHECKOUT TESTE'");
                    Assert.Equal(new[] { "Nenhum registro foi atualizado. Verifique se o checkout existe.", "Dados salvos com sucesso!" }, Clica(frm, "btnCxSalvar"));

                    Foca(view, "CHE_DESCRICAO", "CHECKOUT TESTE 2");
                    // Answering No leaves the checkout in place; Yes deletes it and reloads the
                    // grid back to four rows.
                    Clica(frm, "btnCxApagar", "No");
                    Assert.NotNull(teste());
                    Assert.Contains("Checkout deletado com sucesso!", Clica(frm, "btnCxApagar", "Yes"));
                    Assert.Null(teste());
                    Assert.Equal(4, view.RowCount);
                }
            }
            finally
            {
                // The LIKE prefix also removes the renamed "CHECKOUT TESTE 2" if the test stopped
                // before deleting it.
                Tela.Proton("DELETE FROM BIG_CHECKOUTS WHERE CHE_DESCRICAO LIKE 'CHECKOUT TESTE%'");
            }
        }

        [Fact]
        public void MetasDoMesPreenchemAGrade()
        {
            using (var frm = Abre("xtraTabPage3"))
            {
                var view = Tela.Controle<GridView>(frm, "gridViewMetas");
                // The month editor starts on the current month, so the loaded grid is compared
                // with that month's metas. The query passes the month as its first day, sorted by
                // store.
                Tela.Controle<SimpleButton>(frm, "btnSelecionaMesMeta").PerformClick();
                var metas = Tela.Proton("SELECT MTA_META FROM BIG_METAS WHERE TRUNC(MTA_MES_ANO, 'MM') = :p0 ORDER BY MTA_UNIDADE_FK_PK",
                    new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1)).Rows.Cast<DataRow>().Select(r => r[0]);
                Assert.Equal(metas, Enumerable.Range(0, view.RowCount).Select(h => view.GetRowCellValue(h, "MTA_META")));
                Assert.Equal("Loja Matriz", view.GetRowCellValue(0, "TUND_FANTASIA"));

                // A month three years back has no metas, so the grid is left empty.
                Tela.Controle<DateEdit>(frm, "dateEditMeta").EditValue = DateTime.Today.AddYears(-3);
                Tela.Controle<SimpleButton>(frm, "btnSelecionaMesMeta").PerformClick();
                Assert.Equal(0, view.RowCount);

                // Sem mês escolhido não há o que carregar.
                Tela.Controle<DateEdit>(frm, "dateEditMeta").EditValue = null;
                // There is no assertion here: the test only requires that loading with a null
                // month does not throw.
                Tela.Controle<SimpleButton>(frm, "btnSelecionaMesMeta").PerformClick();
            }
        }

        [Fact]
        public void EditorDeMetaMostraHistoricoSugerePesosEARodaAjustaOPeso()
        {
            using (var frm = Abre("xtraTabPage3"))
            {
                var mes = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                decimal meta = (decimal)Tela.Proton("SELECT MTA_META FROM BIG_METAS WHERE MTA_UNIDADE_FK_PK = 2 AND TRUNC(MTA_MES_ANO, 'MM') = :p0", mes).Rows[0][0];
                // Sales for store 2 in the same month two years ago, summed over both the live and
                // the history order tables, filtered on the status and nature codes the form uses.
                decimal vendas2Anos = (decimal)Tela.Proton(@"SELECT SUM(TPED_VALOR_TOTAL_PEDIDO) FROM (
                    SELECT TPED_VALOR_TOTAL_PEDIDO, TPED_DATA_EMISSAO, TPED_UNIDADE_FK_PK, TPED_STATUS_PEDIDO, TPED_NATUREZA_MOVIMENTACAO FROM TPED_PEDIDO_VENDA
                    UNION ALL SELECT TPED_VALOR_TOTAL_PEDIDO, TPED_DATA_EMISSAO, TPED_UNIDADE_FK_PK, TPED_STATUS_PEDIDO, TPED_NATUREZA_MOVIMENTACAO FROM TPED_HISTORICO_VENDA) V
                    WHERE TPED_UNIDADE_FK_PK = 2 AND TPED_STATUS_PEDIDO = 'MA' AND TPED_NATUREZA_MOVIMENTACAO = 'VM' AND TRUNC(TPED_DATA_EMISSAO, 'MM') = :p0", mes.AddYears(-2)).Rows[0][0];

                // Leaving the store field with an unknown code shows exactly this message.
                Assert.Equal(new[] { "Unidade não encontrada." }, Tela.Mensagens(() => Digita(Campo(frm, "txtMetaCodUnd"), "99", Campo(frm, "txtMetaCrescDesejado"))));
                Digita(Campo(frm, "txtMetaCodUnd"), "2", Campo(frm, "txtMetaCrescDesejado"));
                Assert.Equal("Loja Salvador", Campo(frm, "txtMetaFantasia").Text);
                // Both values are shown with two decimals in the current culture, which is why the
                // comparison uses ToString("n2").
                Assert.Equal(meta.ToString("n2"), Campo(frm, "txtMetaMeta").Text);
                Assert.Equal(vendas2Anos.ToString("n2"), Campo(frm, "txtMetaVenda2Anos").Text);
                var pesos = Tela.Controle<GridView>(frm, "gridViewPesos");
                var grafico = Tela.Controle<ChartControl>(frm, "chartControlVendas").Series["Meta"];
                // There is one weight row per day of the current month, and one chart point per
                // row.
                Assert.Equal(DateTime.DaysInMonth(mes.Year, mes.Month), pesos.RowCount);
                decimal peso = (decimal)pesos.GetRowCellValue(2, "MTA_PESO");
                // A day's total is its weight times the month's meta. Row 2 is the third day.
                Assert.Equal(peso * meta, pesos.GetRowCellValue(2, "TOTAL_DO_DIA"));
                Assert.Equal(pesos.RowCount, grafico.Points.Count);

                Tela.Controle<RadioButton>(frm, "chkTotal2Anos").Checked = true;
                Tela.Controle<SimpleButton>(frm, "btnCarregaHistorico").PerformClick();
                var sugestao = Tela.Controle<GridView>(frm, "gridViewSugestao");
                // The suggestion covers the month two years back, so its row count follows that
                // month's length, for example 29 for a leap February.
                Assert.Equal(DateTime.DaysInMonth(mes.Year - 2, mes.Month), sugestao.RowCount);
                // The suggested daily totals add up to exactly the sales figure read above.
                Assert.Equal(vendas2Anos, Enumerable.Range(0, sugestao.RowCount).Sum(h => (decimal)sugestao.GetRowCellValue(h, "TOTAL_DO_DIA")));
                // The daily percentages sum to about 1; the range allows for rounding.
                Assert.InRange((decimal)sugestao.Columns["PERCENTUAL_DO_DIA"].Summary[0].SummaryValue, 0.99m, 1.01m);
                Assert.Equal(sugestao.RowCount, Tela.Controle<ChartControl>(frm, "chartControlHistorico").Series["Meta"].Points.Count);

                // Um dente da roda do mouse sobre o peso em edição (o WM_MOUSEWHEEL que o Mono entrega ao
                // controle com o foco) tira 0,001 uma só vez e redesenha o gráfico da meta; a grade, com
                // mais linhas do que mostra, não rola nem fecha o editor.
                var grade = pesos.GridControl.Controls.OfType<DataGridView>().Single();
                // The grid must hold more rows than it shows, or the unchanged scroll offset
                // checked below would prove nothing.
                Assert.True(grade.DisplayedRowCount(false) < grade.RowCount);
                pesos.FocusedRowHandle = 2;
                pesos.FocusedColumn = pesos.Columns["MTA_PESO"];
                pesos.ShowEditor();
                Tela.Espera(100);
                // The editor is read only after the wait, once ShowEditor has created it.
                var editor = pesos.ActiveEditor;
                // Calls the protected Control.WndProc through reflection with a mouse wheel
                // message. The delta of -120, shifted into the high word of wParam, is one notch
                // toward the user.
                Action<Control> rodaParaBaixo = c => typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(c, new object[] { Message.Create(c.Handle, 0x20A, (IntPtr)(-120 << 16), IntPtr.Zero) });
                // The message goes to the editor's inner control, the one that has the focus.
                rodaParaBaixo(editor.Controls[0]);
                Assert.Same(editor, pesos.ActiveEditor);
                Assert.Equal(0, grade.VerticalScrollingOffset);
                // One notch lowers the weight by 0.001 exactly once, for example 0.035 to "0.034".
                // The "0.###" format drops trailing zeros.
                Assert.Equal((peso - 0.001m).ToString("0.###"), editor.Text);
                Assert.Equal((double)(peso - 0.001m), grafico.Points[2].Values[0]);

                // Um peso zero fica destacado na grade.
                editor.Text = "0";
                // The zero is committed and focus moves to row 5 before the colours are read, so
                // rows 2 to 4 are painted as unfocused rows.
                pesos.CloseEditor();
                pesos.FocusedRowHandle = 5;
                Assert.Equal(Color.LightSalmon, Fundo(pesos, 2));
                Assert.NotEqual(Color.LightSalmon, Fundo(pesos, 3));
                // Um peso nulo no banco fica sem destaque.
                pesos.SetRowCellValue(4, "MTA_PESO", DBNull.Value);
                Assert.NotEqual(Color.LightSalmon, Fundo(pesos, 4));

                // Sem editor aberto, a roda rola a grade.
                rodaParaBaixo(grade);
                Assert.NotEqual(0, grade.VerticalScrollingOffset);
            }
        }

        [Fact]
        public void UsuariosComAsLojasIncluiAlteraApagaEConfereASenha()
        {
            // The table name is concatenated in. ORDER BY 2 sorts by the second column, which for
            // the access table gives the store codes in ascending order.
            Func<string, DataTable> usuario3 = tabela => Tela.Proton("SELECT * FROM " + tabela + " WHERE USU_USUARIO_FK_PK = 3 ORDER BY 2");
            try
            {
                using (var frm = Abre("xtraTabPage4"))
                {
                    var view = Tela.Controle<GridView>(frm, "gridViewUsuario");
                    var admin = Tela.Controle<ToggleSwitch>(frm, "swtUsuAdmin");
                    TextEdit senha = Campo(frm, "txtUsuSenha"), repete = Campo(frm, "txtUsuRepeteSenha"), lojas = Campo(frm, "txtUsuUnidades");
                    // The stores a user can access are shown joined as "1, 2, 3".
                    Assert.Equal("1, 2, 3", view.GetRowCellValue(0, "USU_COD_UNIDADE"));
                    view.FocusedRowHandle = 1;
                    Assert.Equal(new[] { "VENDEDOR", "1234", "1, 2" }, new[] { Campo(frm, "txtUsuNome"), senha, lojas }.Select(c => c.Text));
                    Assert.False(admin.IsOn);

                    Tela.Controle<CheckButton>(frm, "btnUsuNovo").PerformClick();
                    Campo(frm, "txtUsuCodigo").Text = "3";
                    // Typing code 3 fills the name by itself.
                    Assert.Equal("GERENTE", Campo(frm, "txtUsuNome").Text);
                    senha.Text = "abc";
                    // A repeated password that differs is reported when focus leaves the field.
                    Assert.Equal(new[] { "As senhas não conferem!" }, Tela.Mensagens(() => Digita(repete, "abd", lojas)));
                    // This button clears both password fields.
                    Tela.Controle<SimpleButton>(frm, "simpleButton3").PerformClick();
                    Assert.Equal(new[] { "", "" }, new[] { senha.Text, repete.Text });
                    senha.Text = "abc";
                    Assert.Empty(Tela.Mensagens(() => Digita(repete, "abc", lojas)));
                    lojas.Text = "1, 3";
                    Tela.Controle<ToggleSwitch>(frm, "swtUsuDiretoria").IsOn = true;
                    Assert.Equal(new[] { "Dados salvos com sucesso!" }, Clica(frm, "btnUsuSalvar"));
                    // The columns after the user id hold the values saved from the editor: admin
                    // off as "N", the password as typed, and diretoria on as "S".
                    Assert.Equal(new object[] { "N", "abc", "S" }, usuario3("BIG_USUARIOS").Rows[0].ItemArray.Skip(1));
                    // The store text "1, 3" becomes one access row per store.
                    Assert.Equal(new object[] { 1m, 3m }, usuario3("BIG_USUARIOS_ACESSOS").Rows.Cast<DataRow>().Select(r => r[1]));

                    Foca(view, "USU_USUARIO_FK_PK", 3);
                    Assert.Equal("1, 3", lojas.Text);
                    // Uma loja que não é número: só o erro, e as lojas gravadas ficam como estavam.
                    lojas.Text = "2, x";
                    // A store that is not a number makes the save fail, and the stored access rows
                    // stay 1 and 3.
                    Assert.DoesNotContain("Dados salvos com sucesso!", Clica(frm, "btnUsuSalvar"));
                    Assert.Equal(new object[] { 1m, 3m }, usuario3("BIG_USUARIOS_ACESSOS").Rows.Cast<DataRow>().Select(r => r[1]));
                    // Refocusing the row reloads the editor from the grid before the next edit.
                    Foca(view, "USU_USUARIO_FK_PK", 3);
                    lojas.Text = "2";
                    admin.IsOn = true;
                    Clica(frm, "btnUsuSalvar");
                    Assert.Equal("S", usuario3("BIG_USUARIOS").Rows[0]["USU_ADMIN"]);
                    // Saving replaces the access rows rather than adding to them: only store 2
                    // remains.
                    Assert.Equal(new object[] { 2m }, usuario3("BIG_USUARIOS_ACESSOS").Rows.Cast<DataRow>().Select(r => r[1]));

                    Foca(view, "USU_USUARIO_FK_PK", 3);
                    Assert.Contains("Usuário deletado com sucesso!", Clica(frm, "btnApagar", "Yes"));
                    // Deleting removes the user and all of their access rows, and the grid drops
                    // back to two users.
                    Assert.Equal(0, usuario3("BIG_USUARIOS").Rows.Count + usuario3("BIG_USUARIOS_ACESSOS").Rows.Count);
                    Assert.Equal(2, view.RowCount);
                }
            }
            finally
            {
                // Access rows are deleted before the user row, the reverse of the order in which
                // they were created.
                Tela.Proton("DELETE FROM BIG_USUARIOS_ACESSOS WHERE USU_USUARIO_FK_PK = 3");
                Tela.Proton("DELETE FROM BIG_USUARIOS WHERE USU_USUARIO_FK_PK = 3");
            }
        }
    }
}
