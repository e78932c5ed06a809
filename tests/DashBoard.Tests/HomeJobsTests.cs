/*
 * Drives the main dashboard form end to end: each test opens it through Abre, acts as a user would
 * (period buttons, switches, focused summary rows, double clicks on chart points) and checks
 * grids, labels, chart series and gauges against figures recomputed from the database with
 * Tela.Proton. Liquido is the shared reference for net sales per store, while Resumo and Foca read
 * and move the summary grid. Ponto, Alturas and DuploClique find drawn chart points by hit-testing
 * pixels. Sem wraps steps that must raise no message box. Tests that need data outside the sample
 * set insert a temporary order dated in 2001 through ComPedido, which deletes it even when the
 * checks fail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace DashBoard.Tests
{
    /// <summary>Os trabalhos da tela principal, cada um como o usuário o faz depois de abrir o programa.</summary>
    public class HomeJobsTests
    {
        /// <summary>
        /// Shorthand for Tela.Controle typed by T; the cast type must match what the form holds
        /// under that name.
        /// </summary>
        static T C<T>(frmHome frm, string nome) { return Tela.Controle<T>(frm, nome); }

        // Clique, duplo clique e tecla levantados no controle como o Windows Forms os entrega.
        static void Levanta(Control c, string metodo, EventArgs e)
        {
            // GetMethod finds the protected handler by name on Control, and Invoke dispatches
            // virtually, so any override in the derived control runs along with the subscribed
            // event handlers; an unknown name makes GetMethod return null and the Invoke throw.
            typeof(Control).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// Returns the first pixel, scanning rows top to bottom and left to right in steps of 3,
        /// whose hit test lands on a series point accepted by qual; a point less than 3 pixels wide
        /// or tall can fall between the sampled pixels.
        /// </summary>
        static Point Ponto(ChartControl grafico, Func<SeriesPoint, bool> qual)
        {
            for (int y = 0; y < grafico.Height; y += 3)
                for (int x = 0; x < grafico.Width; x += 3)
                {
                    var p = grafico.CalcHitInfo(x, y).SeriesPoint;
                    if (p != null && qual(p)) return new Point(x, y);
                }
            // No match anywhere in the chart fails the test with the chart's name instead of
            // returning a default point.
            throw new Xunit.Sdk.XunitException("Nenhum ponto desenhado em " + grafico.Name);
        }

        static void DuploClique(ChartControl grafico, Point p)
        {
            // Moves the real mouse cursor over the point first, so a handler reading
            // Cursor.Position and one reading the event arguments see the same pixel.
            Cursor.Position = grafico.PointToScreen(p);
            Levanta(grafico, "OnDoubleClick", EventArgs.Empty);
            // Carries click count 2 and the chart-relative coordinates of p; both the plain and
            // the mouse double-click events are raised, so a handler on either one runs.
            Levanta(grafico, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0));
            // Gives the form time to handle what the double click started before the caller checks
            // the result.
            Tela.Espera();
        }

        // Primeira e última linha em que o ponto desenhado responde a CalcHitInfo, na coluna em que Ponto o acha.
        static int[] Alturas(ChartControl grafico, SeriesPoint ponto)
        {
            int x = Ponto(grafico, p => p == ponto).X;
            // Every row of that column is hit-tested, not every third, so the bounds are exact to
            // the pixel; the list is never empty, since the row where Ponto found the point is in
            // it, and the maximum is the lowest row, where a bar meets its base.
            var ys = Enumerable.Range(0, grafico.Height).Where(y => grafico.CalcHitInfo(x, y).SeriesPoint == ponto).ToList();
            return new[] { ys.Min(), ys.Max() };
        }

        /// <summary>
        /// Title texts in display order; callers compare the whole array, so an extra title such as
        /// a store name is part of what they check.
        /// </summary>
        static string[] Titulos(frmHome frm, string grafico) { return C<ChartControl>(frm, grafico).Titles.Select(t => t.Text).ToArray(); }

        /// <summary>
        /// Maps each argument to its first value; ToDictionary throws if two points share an
        /// argument, so a duplicated point fails the comparison.
        /// </summary>
        static Dictionary<string, double> Pontos(Series s) { return s.Points.ToDictionary(p => p.Argument, p => p.Values[0]); }

        // Vendas líquidas por loja no período (pedidos menos devoluções), como o resumo as calcula.
        static Dictionary<int, decimal> Liquido(DateTime inicio, DateTime fim)
        {
            // Adds current and historical orders with status MA and nature VM and subtracts
            // documents of nature DC in state CL that are not print-only; BETWEEN includes both
            // ends. The :a and :b pair appears in all three branches, so the six arguments repeat
            // inicio and fim once per branch. Stores with no movement are absent from the result
            // rather than zero.
            return Tela.Proton(@"SELECT U, SUM(V) FROM (
                SELECT TPED_UNIDADE_FK_PK U, TPED_VALOR_TOTAL_PEDIDO V FROM TPED_PEDIDO_VENDA WHERE TPED_DATA_EMISSAO BETWEEN :a AND :b AND TPED_STATUS_PEDIDO = 'MA' AND TPED_NATUREZA_MOVIMENTACAO = 'VM'
                UNION ALL SELECT TPED_UNIDADE_FK_PK, TPED_VALOR_TOTAL_PEDIDO FROM TPED_HISTORICO_VENDA WHERE TPED_DATA_EMISSAO BETWEEN :a AND :b AND TPED_STATUS_PEDIDO = 'MA' AND TPED_NATUREZA_MOVIMENTACAO = 'VM'
                UNION ALL SELECT TMOV_UNIDADE_FK, -TMOV_VALOR_TOTAL FROM TMOV_EXTRA WHERE TMOV_DATA_DOCUMENTO BETWEEN :a AND :b
                    AND TMOV_NATUREZA_MOVIMENTACAO = 'DC' AND TMOV_ESTADO_MOVIMENTACAO = 'CL' AND TMOV_APENAS_IMPRESSAO = 'N') X GROUP BY U",
                inicio, fim, inicio, fim, inicio, fim).Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r[0]), r => (decimal)r[1]);
        }

        /// <summary>
        /// Reads every summary row into Und to value; keys must be unique, and Convert.ToDecimal
        /// throws on a DBNull cell.
        /// </summary>
        static Dictionary<int, decimal> Resumo(frmHome frm, string coluna)
        {
            var v = C<GridView>(frm, "gridViewResumo");
            return Enumerable.Range(0, v.RowCount).ToDictionary(i => (int)v.GetRowCellValue(i, "Und"), i => Convert.ToDecimal(v.GetRowCellValue(i, coluna)));
        }

        static void Foca(frmHome frm, int und)
        {
            var v = C<GridView>(frm, "gridViewResumo");
            // First throws if the store is not in the grid; the focus change runs inside Sem
            // because the panels that follow the focused store reload from it and must not raise a
            // message.
            Sem(() => v.FocusedRowHandle = Enumerable.Range(0, v.RowCount).First(i => (int)v.GetRowCellValue(i, "Und") == und));
        }

        // Cada ação que não deve dar mensagem: uma caixa inesperada falha o teste em vez de pará-lo.
        static void Sem(Action acao) { Assert.Empty(Tela.Mensagens(acao)); }

        static frmHome Abre()
        {
            // The closure assigns frm, so the opening itself is checked for message boxes.
            frmHome frm = null;
            Sem(() => frm = Tela.AbreHome());
            return frm;
        }

        [Fact]
        public void PeriodosMostramResumoTotaisECrescimentoEOPersonalizadoDeUmDiaForcaOComparativo()
        {
            using (var frm = Abre())
            {
                var hoje = DateTime.Today;
                // Each tuple is a button and the start date it must set; the end is today, so
                // Liquido(start, today) is the expected summary. btnEsteMes comes last, and the
                // checks after the loop read the state it leaves.
                foreach (var periodo in new[] { Tuple.Create("btn7Dias", hoje.AddDays(-7)), Tuple.Create("btn30Dias", hoje.AddDays(-30)), Tuple.Create("btnEsteMes", new DateTime(hoje.Year, hoje.Month, 1)) })
                {
                    Sem(() => C<CheckButton>(frm, periodo.Item1).PerformClick());
                    Assert.True(C<CheckButton>(frm, periodo.Item1).Checked);
                    Assert.False(C<CheckButton>(frm, "btnHoje").Checked);
                    Assert.Equal(periodo.Item2, C<DateEdit>(frm, "dtpStartDate").DateTime);
                    var esperado = Liquido(periodo.Item2, hoje);
                    Assert.Equal(esperado, Resumo(frm, "Vendas"));
                    Assert.Equal(esperado.Values.Sum().ToString("C"), C<LabelControl>(frm, "lblValorTotal").Text);
                    Assert.StartsWith("Tempo da consulta: ", C<BarStaticItem>(frm, "barTempo").Caption);
                    // Only the date part of the last-update caption is fixed; whatever follows it
                    // is not checked.
                    Assert.StartsWith("Última atualização: " + hoje.ToString("dd/MM/yyyy"), C<BarStaticItem>(frm, "barUltimaAtualizacao").Caption);
                }
                var dt = (DataTable)C<DevExpress.XtraGrid.GridControl>(frm, "gridControlResumo").DataSource;
                // Only the first 12 columns are fixed in name and order; later columns are not
                // checked here.
                Assert.Equal(new[] { "Und", "Nome", "QntVendas", "Vendas", "TktMedio", "QntMerc", "Custo", "Lucro", "Rentabilidade", "Representatividade", "VendaAnoAnterior", "CrescAnoAnterior" },
                    dt.Columns.Cast<DataColumn>().Take(12).Select(c => c.ColumnName));
                var vendas = Resumo(frm, "Vendas");
                // Shares must add up to 1 after rounding to 10 places, as 0.5, 0.3 and 0.2 do.
                Assert.Equal(1m, Math.Round(Resumo(frm, "Representatividade").Values.Sum(), 10));
                // After btnEsteMes the previous-year column covers the first of this month up to
                // today, both moved one year back: on the 15th of a month, the 1st to the 15th of
                // that month a year earlier.
                var anterior = Liquido(new DateTime(hoje.Year, hoje.Month, 1).AddYears(-1), hoje.AddYears(-1));
                Assert.Equal(anterior, Resumo(frm, "VendaAnoAnterior"));
                // Growth of store 2 is current over previous minus one: 110 against 100 gives 0.1;
                // both sides are rounded to 10 places before comparing, and anterior[2] must exist
                // and be nonzero.
                Assert.Equal(Math.Round(vendas[2] / anterior[2] - 1, 10), Math.Round(Resumo(frm, "CrescAnoAnterior")[2], 10));
                Assert.Equal(Resumo(frm, "QntVendas").Values.Sum().ToString(), C<LabelControl>(frm, "lblQntdVendas").Text);

                // Personalizar e OK com o mesmo dia: o comparativo liga e trava.
                var comparativo = C<ToggleSwitch>(frm, "toggleSwitchComparativo");
                // Personalizar enables the date fields; the dates set next are applied by OK.
                C<CheckButton>(frm, "btnPersonalizar").PerformClick();
                Assert.True(C<DateEdit>(frm, "dtpStartDate").Enabled);
                // Switching off first makes the later check show that OK, not an earlier state,
                // turned the comparison on.
                Sem(() => comparativo.IsOn = false);
                C<DateEdit>(frm, "dtpStartDate").EditValue = hoje.AddDays(-2);
                C<DateEdit>(frm, "dtpEndDate").EditValue = hoje.AddDays(-2);
                Sem(() => C<SimpleButton>(frm, "btnOk").PerformClick());
                // A one-day custom range forces the comparison on and disables the switch so it
                // stays on.
                Assert.True(comparativo.IsOn);
                Assert.False(comparativo.Enabled);
                Assert.Equal(Liquido(hoje.AddDays(-2), hoje.AddDays(-2)), Resumo(frm, "Vendas"));

                // Um período sem vendas (datas futuras) deixa a tela zerada, sem erro.
                C<CheckButton>(frm, "btnPersonalizar").PerformClick();
                C<DateEdit>(frm, "dtpStartDate").EditValue = hoje.AddDays(3);
                C<DateEdit>(frm, "dtpEndDate").EditValue = hoje.AddDays(5);
                Sem(() => C<SimpleButton>(frm, "btnOk").PerformClick());
                Assert.Equal(0, C<GridView>(frm, "gridViewResumo").RowCount);
                // An empty grid still shows the total as zero in currency format.
                Assert.Equal(0m.ToString("C"), C<LabelControl>(frm, "lblValorTotal").Text);
            }
        }

        [Fact]
        public void ComparativoLigadoMostraOMesEDesligadoUmaLinhaDiariaPorLoja()
        {
            using (var frm = Abre())
            {
                var hoje = DateTime.Today;
                var grafico = C<ChartControl>(frm, "chartControlVendas");
                var comparativo = C<ToggleSwitch>(frm, "toggleSwitchComparativo");
                Sem(() => C<CheckButton>(frm, "btn7Dias").PerformClick());
                // The whole current month, first to last day: with the comparison on, the Atual
                // series shows the month even while 7 days is selected.
                var mes = Liquido(new DateTime(hoje.Year, hoje.Month, 1), new DateTime(hoje.Year, hoje.Month, 1).AddMonths(1).AddDays(-1));
                var semana = Liquido(hoje.AddDays(-7), hoje);
                // Two passes: switching off and on a second time must give the same series and
                // counts, so nothing from the first pass may linger or repeat.
                for (int vez = 0; vez < 2; vez++)
                {
                    Sem(() => comparativo.IsOn = false);
                    // Hidden series are left out of the comparison.
                    var linhas = grafico.Series.Where(s => s.Visible).ToList();
                    Assert.Equal(new[] { "Loja Matriz", "Loja Salvador", "Loja FSA" }, linhas.Select(s => s.Name));
                    // 8 points per store: the 7-day range starts seven days back and includes
                    // today, one point per day.
                    Assert.All(linhas, s => Assert.Equal(8, s.Points.Count));
                    // linhas[1] is Loja Salvador, whose daily points must add up to store 2's net
                    // for the week; 6 is the decimal precision of the comparison.
                    Assert.Equal((double)semana[2], linhas[1].Points.Sum(p => p.Values[0]), 6);
                    Assert.Equal(semana, Resumo(frm, "Vendas"));
                    var v = C<GridView>(frm, "gridViewResumo");
                    // The grid uses the full store name, while the chart series calls the same
                    // store 3 Loja FSA.
                    Assert.Equal("Loja Feira de Santana", Enumerable.Range(0, v.RowCount).Where(i => (int)v.GetRowCellValue(i, "Und") == 3).Select(i => v.GetRowCellValue(i, "Nome")).Single());
                    Assert.Equal(semana.Values.Sum().ToString("C"), C<LabelControl>(frm, "lblValorTotal").Text);

                    Sem(() => comparativo.IsOn = true);
                    // With the comparison on, the visible series are the current month, last year
                    // (named by the year number), both goals and the projection, in that order.
                    Assert.Equal(new[] { "Atual", (hoje.Year - 1).ToString(), "Meta", "BigMeta", "Projecao" }, grafico.Series.Where(s => s.Visible).Select(s => s.Name));
                    // Atual arguments join the zero-padded code and the name, so store 3 is 03 -
                    // Loja Feira de Santana.
                    Assert.Equal((double)mes[3], Pontos(grafico.Series["Atual"])["03 - Loja Feira de Santana"], 6);
                    // A projeção (razão perto de 1) fica no eixo da direita: a altura sobre o zero é proporcional a ela.
                    var alturas = grafico.Series["Projecao"].Points.Select(p =>
                    {
                        var marcador = Alturas(grafico, p);
                        int zero = Alturas(grafico, grafico.Series["Atual"].Points.Single(a => a.Argument == p.Argument))[1];
                        // Pixels per unit: the bottom row of the Atual bar with the same argument
                        // is the baseline, and the marker's middle row gives its height. Baseline
                        // 300, marker rows 200 to 204 and value 1.02 give (300 − 202) / 1.02 ≈
                        // 96.1.
                        return (zero - (marcador[0] + marcador[1]) / 2.0) / p.Values[0];
                    }).ToList();
                    Assert.Equal(3, alturas.Count);
                    // At least 40 pixels per unit, and the largest at most 5% above the smallest,
                    // so all three projection markers are drawn to one common scale.
                    Assert.All(alturas, h => Assert.InRange(h, 40, double.MaxValue));
                    Assert.InRange(alturas.Max() / alturas.Min(), 1, 1.05);
                    // The month name comes from the pt-BR culture whatever the machine's culture.
                    Assert.Equal("Total Vendas - " + hoje.ToString("MMMM", new CultureInfo("pt-BR")), Titulos(frm, "chartControlVendas").Single());
                }

                // Na rede "welsanix" o comparativo deixa de fora só a loja 5 (que não há aqui).
                typeof(frmHome).GetField("nomeloja", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, "welsanix");
                // The field is set before the toggle, so the reload caused by switching off reads
                // the new network name.
                Sem(() => comparativo.IsOn = false);
                Assert.Equal(semana, Resumo(frm, "Vendas"));
            }
        }

        [Fact]
        public void LinhaDoAnoAnteriorNoDiarioPorLojaSegueOsDiasDasLojas()
        {
            using (var frm = Abre())
            {
                var hoje = DateTime.Today;
                var grafico = C<ChartControl>(frm, "chartControlVendas");
                Sem(() => C<CheckButton>(frm, "btn7Dias").PerformClick());
                Sem(() => C<ToggleSwitch>(frm, "toggleSwitchComparativo").IsOn = false);
                // Nenhum botão pede a linha (barras) com o comparativo desligado: chamada direta, duas vezes.
                for (int vez = 0; vez < 2; vez++)
                    Sem(() => Tela.Chama(frm, "atualizadados", C<List<int>>(frm, "unidadesInt"), true));
                // Single fails if the two calls left two comparison series, so this also checks
                // that the series is replaced, not added.
                var linha = grafico.Series.Where(s => s.Name == "comparativo").Single();
                // Every day shown for the stores appears in the previous-year line and no other
                // day; Distinct collapses days that hold several points.
                Assert.Equal(grafico.Series[0].Points.Select(p => p.Argument).OrderBy(a => a), linha.Points.Select(p => p.Argument).Distinct().OrderBy(a => a));
                // The line's total is the net of all stores over the same 7-day window a year
                // earlier.
                Assert.Equal((double)Liquido(hoje.AddDays(-7).AddYears(-1), hoje.AddYears(-1)).Values.Sum(), linha.Points.Sum(p => p.Values[0]), 6);
            }
        }

        [Fact]
        public void SemAgruparOsPaineisSeguemALojaFocadaNoResumo()
        {
            using (var frm = Abre())
            {
                // With rentability off, that chart shows suppliers, and its title then names the
                // focused store.
                Sem(() => C<ToggleSwitch>(frm, "toggleSwitchRentabilidade").IsOn = false);
                Sem(() => C<ToggleSwitch>(frm, "toggleSwitchAgrupaamento").IsOn = false);
                Foca(frm, 2);
                foreach (var g in new[] { "chartControlRkgGrupo", "chartControlHorarios", "chartControlVendaPorFaixa" })
                    Assert.Equal("Loja Salvador", Titulos(frm, g).Last());
                Assert.Equal("Loja Salvador - Rentb. por Fornc.", Titulos(frm, "chartControlRentabilidade").Single());
                Assert.StartsWith("Loja Salvador - Meta: ", C<LabelControl>(frm, "labelControl11").Text);
                // Reference for store 2's fifth price band today: items priced above 44 up to 55,
                // index 4 in the bands checked by the price-band test.
                decimal faixa = (decimal)Tela.Proton(@"SELECT SUM(I.TPED_VALOR_TOTAL_ITEM) FROM TPED_PEDIDO_VENDA_ITEM I JOIN TPED_PEDIDO_VENDA P ON P.TPED_NUMERO_PEDIDO_PK = I.TPED_NUMERO_PEDIDO_FK_PK
                    WHERE P.TPED_UNIDADE_FK_PK = 2 AND P.TPED_DATA_EMISSAO = TRUNC(SYSDATE) AND P.TPED_STATUS_PEDIDO = 'MA' AND P.TPED_NATUREZA_MOVIMENTACAO = 'VM' AND I.TPED_PRECO_VENDA > 44 AND I.TPED_PRECO_VENDA <= 55").Rows[0][0];
                Assert.Equal((double)faixa, C<ChartControl>(frm, "chartControlVendaPorFaixa").Series[0].Points[4].Values[0], 6);

                // Grouping on again drops the store title from the panels and returns them to the
                // network view.
                Sem(() => C<ToggleSwitch>(frm, "toggleSwitchAgrupaamento").IsOn = true);
                Assert.Equal(new[] { "Vendas por horário" }, Titulos(frm, "chartControlHorarios"));
                // Network view: seven price bands.
                Assert.Equal(7, C<ChartControl>(frm, "chartControlVendaPorFaixa").Series[0].Points.Count);
                Assert.Equal("Top 30 - M. Bruta por Fornec.", Titulos(frm, "chartControlRentabilidade").Single());
            }
        }

        [Fact]
        public void LojaDesligadaNoMenuFicaForaDaProximaAtualizacao()
        {
            using (var frm = Abre())
            {
                var lojas = frm.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Lojas");
                // Unchecking a store in the menu does not reload at once: the grid keeps three
                // rows until the next update.
                lojas.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Loja Salvador").PerformClick();
                Assert.Equal(3, C<GridView>(frm, "gridViewResumo").RowCount);
                Sem(() => C<CheckButton>(frm, "btn7Dias").PerformClick());
                var semana = Liquido(DateTime.Today.AddDays(-7), DateTime.Today);
                // Expected figures are the network without store 2, which must be missing from the
                // grid, not shown as zero.
                semana.Remove(2);
                Assert.Equal(semana, Resumo(frm, "Vendas"));
                Assert.Equal(semana.Values.Sum().ToString("C"), C<LabelControl>(frm, "lblValorTotal").Text);
                // The chart and the rentability panel leave the store out too, keeping the others
                // in code order.
                Assert.Equal(new[] { "01 - Loja Matriz", "03 - Loja Feira de Santana" }, C<ChartControl>(frm, "chartControlVendas").Series["Atual"].Points.Select(p => p.Argument));
                Assert.Equal(new[] { "Loja Matriz", "Loja Feira de Santana" }, C<ChartControl>(frm, "chartControlRentabilidade").Series[0].Points.Select(p => p.Argument));
            }
        }

        [Fact]
        public void RankingDeGruposTopNTodosESubgruposComVolta()
        {
            using (var frm = Abre())
            {
                var grafico = C<ChartControl>(frm, "chartControlRkgGrupo");
                var combo = C<ComboBoxEdit>(frm, "cmbGrupo");
                // Distinct goods groups sold today with status MA in any store; unlike Liquido, no
                // movement-nature filter applies.
                int grupos = Tela.Proton(@"SELECT DISTINCT M.TMER_GRUPO_MERCADORIA_FK FROM TPED_PEDIDO_VENDA_ITEM I JOIN TPED_PEDIDO_VENDA P ON P.TPED_NUMERO_PEDIDO_PK = I.TPED_NUMERO_PEDIDO_FK_PK
                    JOIN TMER_MERCADORIA M ON M.TMER_CODIGO_PRI_PK = I.TPED_CODIGO_PRI_FK_PK WHERE P.TPED_DATA_EMISSAO = TRUNC(SYSDATE) AND P.TPED_STATUS_PEDIDO = 'MA'").Rows.Count;
                Sem(() => combo.EditValue = "5");
                Assert.Equal("Top 5 - Grupo Mercadorias", Titulos(frm, "chartControlRkgGrupo").Single());
                Assert.Equal(5, grafico.Series[0].Points.Count);
                Sem(() => combo.EditValue = "TODOS");
                Assert.Equal("Grupo Mercadorias", Titulos(frm, "chartControlRkgGrupo").Single());
                Assert.Equal(grupos, grafico.Series[0].Points.Count);

                var voltar = C<PictureBox>(frm, "btnVoltarGrupo");
                // The first point's argument names the group to open.
                string grupo = grafico.Series[0].Points[0].Argument;
                Sem(() => DuploClique(grafico, Ponto(grafico, p => p.Argument == grupo)));
                Assert.Equal("SubGrupo - " + grupo, Titulos(frm, "chartControlRkgGrupo").Single());
                // Subgroup labels must start with the group's first three characters, then two
                // digits and " - "; a group 012 - ... admits 01203 - ....
                Assert.All(grafico.Series[0].Points, p => Assert.Matches("^" + grupo.Substring(0, 3) + @"\d{2} - ", p.Argument));
                Assert.True(voltar.Visible);
                // While a group is open, the back picture replaces the top-N combo.
                Assert.False(combo.Visible);
                // The back button is a PictureBox, so its click is raised directly.
                Sem(() => Levanta(voltar, "OnClick", EventArgs.Empty));
                Assert.Equal("Grupo Mercadorias", Titulos(frm, "chartControlRkgGrupo").Single());
                Assert.False(voltar.Visible);
                Assert.True(combo.Visible);

                Sem(() => C<ToggleSwitch>(frm, "toggleSwitchAgrupaamento").IsOn = false);
                Foca(frm, 3);
                grupo = grafico.Series[0].Points[0].Argument;
                Sem(() => DuploClique(grafico, Ponto(grafico, p => p.Argument == grupo)));
                // Ungrouped, the chart follows focused store 3 and keeps its name as a second
                // title through the drill-down and back.
                Assert.Equal(new[] { "SubGrupo - " + grupo, "Loja FSA" }, Titulos(frm, "chartControlRkgGrupo"));
                Assert.NotEmpty(grafico.Series[0].Points);
                Assert.All(grafico.Series[0].Points, p => Assert.StartsWith(grupo.Substring(0, 3), p.Argument));
                Sem(() => Levanta(voltar, "OnClick", EventArgs.Empty));
                Assert.Equal(new[] { "Grupo Mercadorias", "Loja FSA" }, Titulos(frm, "chartControlRkgGrupo"));
            }
        }

        [Fact]
        public void VendasPorHoraTotaisETicketMedioDaLoja()
        {
            using (var frm = Abre())
            {
                Sem(() => C<ToggleSwitch>(frm, "toggleSwitchAgrupaamento").IsOn = false);
                Foca(frm, 2);
                Assert.Equal(new[] { "Vendas por horário", "Loja Salvador" }, Titulos(frm, "chartControlHorarios"));
                // H is the first two characters of the emission time; T is the net order total and
                // Q the number of orders in that hour, for store 2 today.
                var horas = Tela.Proton(@"SELECT SUBSTR(TPED_HORA_EMISSAO, 1, 2) H, SUM(TPED_VALOR_LIQUIDO_PEDIDO) T, COUNT(*) Q FROM TPED_PEDIDO_VENDA
                    WHERE TPED_UNIDADE_FK_PK = 2 AND TPED_DATA_EMISSAO = TRUNC(SYSDATE) AND TPED_STATUS_PEDIDO = 'MA' AND TPED_NATUREZA_MOVIMENTACAO = 'VM' GROUP BY SUBSTR(TPED_HORA_EMISSAO, 1, 2)").Rows.Cast<DataRow>();
                var serie = C<ChartControl>(frm, "chartControlHorarios").Series[0];
                // (double)(decimal) unboxes the database value as decimal before widening it to
                // double.
                Assert.Equal(horas.ToDictionary(r => (string)r["H"], r => (double)(decimal)r["T"]), Pontos(serie));
                // Hour off turns the same series into average ticket per hour, rounded to 2 places
                // away from zero: 250.05 over 2 orders is 125.025, giving 125.03.
                Sem(() => C<ToggleSwitch>(frm, "toggleSwitchHora").IsOn = false);
                Assert.Equal(new[] { "Vendas por horário", "Loja Salvador" }, Titulos(frm, "chartControlHorarios"));
                Assert.Equal(horas.ToDictionary(r => (string)r["H"], r => (double)Math.Round((decimal)r["T"] / (decimal)r["Q"], 2, MidpointRounding.AwayFromZero)), Pontos(serie));
            }
        }

        [Fact]
        public void MargemPorLojaEPorFornecedorComTopNEDuploCliqueNoFornecedor()
        {
            using (var frm = Abre())
            {
                var grafico = C<ChartControl>(frm, "chartControlRentabilidade");
                var v = C<GridView>(frm, "gridViewResumo");
                // Each store's point is the Rentabilidade of its grid row, keyed by Nome.
                Assert.Equal(Enumerable.Range(0, v.RowCount).ToDictionary(i => (string)v.GetRowCellValue(i, "Nome"), i => (double)(decimal)v.GetRowCellValue(i, "Rentabilidade")), Pontos(grafico.Series[0]));
                // Every store must have positive cost and profit, so the margins compared are real
                // ratios.
                Assert.All(Resumo(frm, "Custo").Keys, u => Assert.True(Resumo(frm, "Custo")[u] > 0 && Resumo(frm, "Lucro")[u] > 0));
                Assert.Equal(3, C<GridView>(frm, "gridViewRentabilidade").RowCount);

                // Rentability off switches the chart to suppliers and shows their top-N combo.
                Sem(() => C<ToggleSwitch>(frm, "toggleSwitchRentabilidade").IsOn = false);
                var combo = C<ComboBoxEdit>(frm, "cmbRentabilidade");
                Assert.True(combo.Visible);
                // Distinct principal suppliers of the goods sold today, with stock looked up in
                // the item's own store.
                int fornecedores = Tela.Proton(@"SELECT DISTINCT E.TMER_FORNECEDOR_PRINCIPAL_FK FROM TPED_PEDIDO_VENDA_ITEM I JOIN TPED_PEDIDO_VENDA P ON P.TPED_NUMERO_PEDIDO_PK = I.TPED_NUMERO_PEDIDO_FK_PK
                    JOIN TMER_ESTOQUE E ON E.TMER_CODIGO_PRI_FK_PK = I.TPED_CODIGO_PRI_FK_PK AND E.TMER_UNIDADE_FK_PK = I.TPED_UNIDADE_FK_PK WHERE P.TPED_DATA_EMISSAO = TRUNC(SYSDATE) AND P.TPED_STATUS_PEDIDO = 'MA'").Rows.Count;
                foreach (var topo in new[] { "10", "TODOS" })
                {
                    Sem(() => combo.EditValue = topo);
                    Assert.Equal(Math.Min(fornecedores, topo == "10" ? 10 : 99), grafico.Series[0].Points.Count);
                }
                var valores = grafico.Series[0].Points.Select(p => p.Values[0]).ToList();
                Assert.Equal(valores.OrderByDescending(m => m), valores);

                // Supplier labels start with the code, as in 5 - ....
                var ponto = Ponto(grafico, p => p.Argument.StartsWith("5 - "));
                // Tela.NaJanela runs the double click and hands the frmRentabilidadePorMercadoria
                // that it opens to the checks.
                Tela.NaJanela<frmRentabilidadePorMercadoria>(() => DuploClique(grafico, ponto), janela =>
                {
                    // The title names the store focused in the summary and supplier 5.
                    Assert.StartsWith("Rentabilidade por Mercadoria - " + v.GetRowCellValue(v.FocusedRowHandle, "Nome") + " - Fornecedor 5 (", Tela.Controle<LabelControl>(janela, "lblTitulo").Text);
                    var itens = Tela.Controle<GridView>(janela, "gridViewRentabilidade");
                    var produtos = Tela.Proton("SELECT DISTINCT TMER_CODIGO_PRI_FK_PK FROM TMER_ESTOQUE WHERE TMER_FORNECEDOR_PRINCIPAL_FK = 5").Rows.Cast<DataRow>().Select(r => (decimal)r[0]).ToList();
                    Assert.True(itens.RowCount > 0);
                    // Every listed item must be a product whose principal supplier is 5 in some
                    // store's stock.
                    Assert.All(Enumerable.Range(0, itens.RowCount), i => Assert.Contains(Convert.ToDecimal(itens.GetRowCellValue(i, "CODIGO")), produtos));
                });

                // Um brinde (valor zero) é toda a venda do fornecedor no dia: o gráfico carrega, com a margem dele em branco.
                ComPedido(new DateTime(2001, 1, 1), 0.001m, 0, () =>
                {
                    // Both dates are set to the inserted day and rentabilidadePorFornecedor is
                    // called by name, so only that order is in range.
                    C<DateEdit>(frm, "dtpStartDate").EditValue = C<DateEdit>(frm, "dtpEndDate").EditValue = new DateTime(2001, 1, 1);
                    Sem(() => Tela.Chama(frm, "rentabilidadePorFornecedor"));
                    // With zero sales the margin has nothing to divide by, and the single point
                    // holds NaN, drawn blank.
                    Assert.True(double.IsNaN(grafico.Series[0].Points.Single().Values[0]));
                });
            }
        }

        [Fact]
        public void MargemPorLojaSemAsDevolucoesDasLojasPedidasComONomeDeCadaUma()
        {
            using (var frm = Abre())
            {
                // Em 30 dias há devoluções: a margem é o lucro sobre a venda já sem elas, como nas colunas ao lado.
                Sem(() => C<CheckButton>(frm, "btn30Dias").PerformClick());
                // RENTABILIDADE must be LUCRO over VALOR rounded to 4 places away from zero;
                // DataRow lookups by name ignore case when the name is unambiguous, so these
                // upper-case names reach the table's columns.
                Action margemLiquida = () => Assert.All(((DataTable)C<DevExpress.XtraGrid.GridControl>(frm, "gridControlResumo").DataSource).Rows.Cast<DataRow>(), r =>
                    Assert.Equal(Math.Round(Convert.ToDecimal(r["LUCRO"]) / Convert.ToDecimal(r["VALOR"]), 4, MidpointRounding.AwayFromZero), Convert.ToDecimal(r["RENTABILIDADE"])));
                margemLiquida();
                var grafico = C<ChartControl>(frm, "chartControlRentabilidade");
                // With a list of stores the chart shows only those; with a single int it shows
                // every store, as the next call checks.
                Sem(() => Tela.Chama(frm, "rentabilidade", new List<int> { 2 }));
                Assert.Equal(new[] { "Loja Salvador" }, grafico.Series[0].Points.Select(p => p.Argument));
                Sem(() => Tela.Chama(frm, "rentabilidade", 2));
                Assert.Equal(new[] { "Loja Matriz", "Loja Salvador", "Loja FSA" }, grafico.Series[0].Points.Select(p => p.Argument));
                // These calls change only the chart: the summary grid keeps its net margins.
                margemLiquida();
            }
        }

        [Fact]
        public void VendasPorFaixaDePrecoDeTodasAsLojasEDeUma()
        {
            using (var frm = Abre())
            {
                var serie = C<ChartControl>(frm, "chartControlVendaPorFaixa").Series[0];
                // Today's items with price, item total and store, the reference for both the
                // network and the single-store bands.
                var itens = Tela.Proton(@"SELECT I.TPED_PRECO_VENDA P, I.TPED_VALOR_TOTAL_ITEM V, P.TPED_UNIDADE_FK_PK U FROM TPED_PEDIDO_VENDA_ITEM I JOIN TPED_PEDIDO_VENDA P ON P.TPED_NUMERO_PEDIDO_PK = I.TPED_NUMERO_PEDIDO_FK_PK
                    WHERE P.TPED_DATA_EMISSAO = TRUNC(SYSDATE) AND P.TPED_STATUS_PEDIDO = 'MA' AND P.TPED_NATUREZA_MOVIMENTACAO = 'VM'").Rows.Cast<DataRow>()
                    .Select(r => new { Preco = (decimal)r["P"], Valor = (double)(decimal)r["V"], Loja = (decimal)r["U"] }).ToList();
                // Bands are (lower, upper]: a price of 22 falls in index 1, since 11 < 22 ≤ 22,
                // and any price over 88 falls in the last band.
                decimal[] limites = { 0, 11, 22, 33, 44, 55, 88, decimal.MaxValue };
                Assert.Equal(new[] { "Até R$10", "R$20", "R$30", "R$40", "R$50", "R$80", "Acima de R$100" }, serie.Points.Select(p => p.Argument));
                for (int i = 0; i < 7; i++)
                    Assert.Equal(itens.Where(x => x.Preco > limites[i] && x.Preco <= limites[i + 1]).Sum(x => x.Valor), serie.Points[i].Values[0], 6);

                Sem(() => C<ToggleSwitch>(frm, "toggleSwitchAgrupaamento").IsOn = false);
                Foca(frm, 3);
                // Series[0] is read again after the switch, so the checks use the chart's current
                // first series.
                serie = C<ChartControl>(frm, "chartControlVendaPorFaixa").Series[0];
                Assert.Equal(new[] { "Por Faixa de Preços", "Loja FSA" }, Titulos(frm, "chartControlVendaPorFaixa"));
                // With a store focused, the labels lose the R$ prefix but the bands stay the same.
                Assert.Equal(new[] { "Até 10", "20", "30", "40", "50", "80", "Acima 100" }, serie.Points.Select(p => p.Argument));
                for (int i = 0; i < 7; i++)
                    Assert.Equal(itens.Where(x => x.Loja == 3 && x.Preco > limites[i] && x.Preco <= limites[i + 1]).Sum(x => x.Valor), serie.Points[i].Values[0], 6);

                // Um item de R$150 (o exemplo não passa de R$110) fica no último ponto, na loja e na rede.
                ComPedido(new DateTime(2001, 1, 1), 1, 150, () =>
                {
                    C<DateEdit>(frm, "dtpStartDate").EditValue = C<DateEdit>(frm, "dtpEndDate").EditValue = new DateTime(2001, 1, 1);
                    // Called with store 1 and then with no store, both must put the item priced
                    // 150 (quantity 1) in index 6.
                    Sem(() => Tela.Chama(frm, "vendasPorFaixa", 1));
                    Assert.Equal(150, serie.Points[6].Values[0]);
                    Sem(() => Tela.Chama(frm, "vendasPorFaixa"));
                    Assert.Equal(150, serie.Points[6].Values[0]);
                });
            }
        }

        [Fact]
        public void PainelDeMetasDaLojaFocadaEDaRede()
        {
            using (var frm = Abre())
            {
                // Depois do início e da animação, a tela mostra os medidores como eles se desenham com os valores (fora as bordas suavizadas).
                Tela.Espera(1000);
                foreach (var medidor in new[] { "gaugeControlMetaIndividual", "gaugeControlMetaGrupal" }.Select(n => C<Control>(frm, n)))
                    using (var tela = new Bitmap(medidor.Width, medidor.Height))
                    using (var desenho = new Bitmap(medidor.Width, medidor.Height))
                    {
                        // Compares what is actually on screen with what the control paints into a
                        // bitmap from its current values.
                        using (var g = Graphics.FromImage(tela)) g.CopyFromScreen(medidor.PointToScreen(Point.Empty), Point.Empty, medidor.Size);
                        medidor.DrawToBitmap(desenho, new Rectangle(Point.Empty, medidor.Size));
                        int diferentes = 0;
                        for (int x = 0; x < medidor.Width; x++)
                            for (int y = 0; y < medidor.Height; y++)
                            {
                                Color a = tela.GetPixel(x, y), b = desenho.GetPixel(x, y);
                                // A pixel counts as different when the summed RGB gap exceeds 200
                                // of a possible 765, which passes small antialiasing shifts.
                                if (Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B) > 200) diferentes++;
                            }
                        // Fewer than 0.5% of pixels may differ: a 200 by 100 gauge allows up to
                        // 99.
                        Assert.True(diferentes < medidor.Width * medidor.Height / 200, medidor.Name + ": " + diferentes + " pixels diferentes");
                    }

                Foca(frm, 2);
                var hoje = DateTime.Today;
                var inicio = new DateTime(hoje.Year, hoje.Month, 1);
                // Goals for the current month keyed by store; metas[2] throws if store 2 has no
                // goal row.
                var metas = Tela.Proton("SELECT MTA_UNIDADE_FK_PK, MTA_META, MTA_BIG_META FROM DBAUSER.BIG_METAS WHERE MTA_MES_ANO = :p0", inicio).Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r[0]));
                decimal meta = (decimal)metas[2][1], big = (decimal)metas[2][2];
                decimal somaMeta = metas.Values.Sum(r => (decimal)r[1]), somaBig = metas.Values.Sum(r => (decimal)r[2]);
                var mes = Liquido(inicio, inicio.AddMonths(1).AddDays(-1));

                var arco = C<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent>(frm, "arcScaleComponent1");
                // The arc scale reaches 50000 past the store's big goal.
                Assert.Equal((float)big + 50000, arco.MaxValue);
                // Ranges as start and end pairs, in order: 0 to meta−1, meta to big−1, big to
                // big+50000.
                Assert.Equal(new[] { 0f, (float)meta - 1, (float)meta, (float)big - 1, (float)big, (float)big + 50000 }, arco.Ranges.SelectMany(r => new[] { r.StartValue, r.EndValue }));
                Assert.Equal((float)mes[2], arco.Value);
                var linha = C<DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent>(frm, "linearScaleComponentGrupal");
                // The network bar reaches 300000 past the summed big goals and shows the network's
                // month total.
                Assert.Equal((float)somaBig + 300000, linha.MaxValue);
                Assert.Equal((float)mes.Values.Sum(), linha.Value);
                // Percent over goal: 105000 sold against a goal of 100000 gives 0.05, shown as P2
                // under the current culture.
                Assert.Equal((mes[2] / meta - 1).ToString("P2"), C<DevExpress.XtraGauges.Win.Base.LabelComponent>(frm, "labelComponent1").Text);
                Assert.Equal((mes.Values.Sum() / somaMeta - 1).ToString("P2"), C<DevExpress.XtraGauges.Win.Base.LabelComponent>(frm, "labelComponent2").Text);
                // The message changes only when the store strictly exceeds its goal.
                Assert.Equal(mes[2] > meta ? "Parabéns! Vamos a BiG Meta" : "Para alcançar a Meta", C<DevExpress.XtraGauges.Win.Base.LabelComponent>(frm, "labelComponent3").Text);
                Assert.StartsWith("Loja Salvador - Meta: ", C<LabelControl>(frm, "labelControl11").Text);
                Assert.Equal(somaMeta.ToString("C"), C<LabelControl>(frm, "lblMeta").Text);
                Assert.Equal(somaBig.ToString("C"), C<LabelControl>(frm, "lblBigMeta").Text);
                Assert.Equal(hoje.ToString("MM/yyyy"), C<LabelControl>(frm, "labelControl17").Text);
                Assert.Equal(hoje.ToString("MM/yyyy"), C<LabelControl>(frm, "labelControl18").Text);

                // Uma loja sem vendas no mês (código 9): o medidor da rede segue com o total das lojas, o dela vai a zero.
                Sem(() => Tela.Chama(frm, "atualizaMeta", "9"));
                Assert.Equal((float)mes.Values.Sum(), linha.Value);
                Assert.Equal(0f, arco.Value);
            }
        }

        [Fact]
        public void CoberturaDeEstoqueChegaDepoisDeHoje()
        {
            using (var frm = Abre())
            {
                var v = C<GridView>(frm, "gridViewResumo");
                // Coverage loads after the form shows: the loop waits up to 20 seconds while
                // either label still reads ... or any DDE cell is empty.
                var fim = DateTime.Now.AddSeconds(20);
                while (DateTime.Now < fim && (C<LabelControl>(frm, "lblDdeGrupal").Text == "..." || C<LabelControl>(frm, "lblDdeCD").Text == "..."
                       || Enumerable.Range(0, v.RowCount).Any(i => v.GetRowCellValue(i, "DDE") is DBNull)))
                    Tela.Espera(200);
                Assert.Equal("n2", v.Columns["DDE"].DisplayFormat.FormatString);
                Assert.All(Enumerable.Range(0, v.RowCount), i => Assert.True((decimal)v.GetRowCellValue(i, "DDE") > 0));
                // The CD label must parse as a positive decimal under the current culture, and the
                // network label must show the same value.
                decimal cd = decimal.Parse(C<LabelControl>(frm, "lblDdeCD").Text);
                Assert.True(cd > 0);
                Assert.Equal(cd.ToString(), C<LabelControl>(frm, "lblDdeGrupal").Text);
            }
        }

        // Um pedido da loja 1 num dia de 2001 (antes dos dados de exemplo) com um item da mercadoria 1, apagado ao fim.
        static void ComPedido(DateTime dia, decimal qtde, decimal valor, Action acao)
        {
            // Header: store 1, fixed order 990000001, 10:00, status MA, nature VM, with total and
            // net both equal to valor.
            Tela.Proton(@"INSERT INTO TPED_HISTORICO_VENDA (TPED_UNIDADE_FK_PK, TPED_NUMERO_PEDIDO_PK, TPED_DATA_EMISSAO, TPED_HORA_EMISSAO, TPED_STATUS_PEDIDO,
                TPED_NATUREZA_MOVIMENTACAO, TPED_VALOR_TOTAL_PEDIDO, TPED_VALOR_LIQUIDO_PEDIDO) VALUES (1, 990000001, :p0, '10:00:00', 'MA', 'VM', :p1, :p2)", dia, valor, valor);
            // One item of goods 1 priced valor / qtde, so qtde must not be zero: 900 over 90 gives
            // 10, and 0 over 0.001 gives 0.
            Tela.Proton(@"INSERT INTO TPED_HISTORICO_VENDA_ITEM (TPED_UNIDADE_FK_PK, TPED_NUMERO_PEDIDO_FK_PK, TPED_SEQUENCIA_PK, TPED_CODIGO_PRI_FK_PK, TPED_QTDE_PEDIDA,
                TPED_PRECO_VENDA, TPED_VALOR_TOTAL_ITEM, TPED_VALOR_LIQUIDO_ITEM) VALUES (1, 990000001, 1, 1, :p0, :p1, :p2, :p3)", qtde, valor / qtde, valor, valor);
            // The finally deletes the rows even when acao fails, items first because they refer to
            // the header's order number.
            try { acao(); }
            finally
            {
                Tela.Proton("DELETE FROM TPED_HISTORICO_VENDA_ITEM WHERE TPED_NUMERO_PEDIDO_FK_PK = 990000001");
                Tela.Proton("DELETE FROM TPED_HISTORICO_VENDA WHERE TPED_NUMERO_PEDIDO_PK = 990000001");
            }
        }

        [Fact]
        public void CoberturaDeEstoqueDeUmDiaDescontaAsDevolucoesDoDiaEFicaEmBrancoSemCusto()
        {
            using (var frm = Abre())
            {
                var dia = new DateTime(2001, 1, 1);
                // 90 unidades da mercadoria 1 e nenhuma devolução no dia: o DDE do CD é o estoque da loja 1 sobre o custo delas / 90 (o de uma).
                ComPedido(dia, 90, 900, () =>
                {
                    // Stock value of store 1 (cost times stock, summed) and the cost of goods 1 in
                    // that store.
                    var e = Tela.Proton("SELECT SUM(TMER_CUSTO_MEDIO_REAL * TMER_ESTOQUE_TOTAL), MAX(CASE WHEN TMER_CODIGO_PRI_FK_PK = 1 THEN TMER_CUSTO_MEDIO_REAL END) FROM TMER_ESTOQUE WHERE TMER_UNIDADE_FK_PK = 1").Rows[0];
                    // Both roundings go away from zero: stock value 45000 and cost 12.345 give
                    // 45000 / 12.35 = 3643.72.
                    decimal esperado = Math.Round((decimal)e[0] / Math.Round((decimal)e[1], 2, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero);
                    // Tela.Chama returns the result boxed, so (decimal?) takes either a decimal or
                    // null.
                    Assert.Equal(esperado, (decimal?)Tela.Chama(frm, "CarregarDdeCDDoBanco", dia, dia));
                    Assert.Equal(esperado, (decimal?)Tela.Chama(frm, "CarregarDdeGrupalDoBanco", dia, dia));
                });
                // Um grama vendido: o custo do dia / 90 arredonda a zero e o DDE fica em branco, sem erro.
                ComPedido(dia, 0.001m, 0, () =>
                {
                    // For store 1 the DDE table holds DBNull, while the CD and network loaders
                    // return null.
                    Assert.Equal(DBNull.Value, ((DataTable)Tela.Chama(frm, "CarregarDDEDoBanco", dia, dia)).Select("UND = 1").Single()["DDE"]);
                    Assert.Null(Tela.Chama(frm, "CarregarDdeCDDoBanco", dia, dia));
                    Assert.Null(Tela.Chama(frm, "CarregarDdeGrupalDoBanco", dia, dia));
                });
            }
        }

        [Fact]
        public void CadaUmDosSetePaineisMaximizaERestaura()
        {
            using (var frm = Abre())
            {
                var secundario = C<Panel>(frm, "panelSecundario");
                foreach (var par in new[] { "redmVendas:panelVendas", "redmRentabilidade:panelRentabilidade", "redmGruMerc:panelGruMerc", "redmHorario:panelHorario",
                                            "redmResumo:panelresumo", "redmVendasPorFaixa:panelPorFaixa", "redmMetas:panelmetas" }.Select(s => s.Split(':')))
                {
                    var botao = C<PictureBox>(frm, par[0]);
                    var painel = C<Panel>(frm, par[1]);
                    // Parent and bounds are kept to check that the second click puts the panel
                    // back exactly.
                    var lugar = painel.Parent;
                    var area = painel.Bounds;
                    // The first click moves the panel into the secondary panel at child index 0,
                    // the front of its z-order.
                    Levanta(botao, "OnClick", EventArgs.Empty);
                    Tela.Espera(100);
                    Assert.Same(secundario, painel.Parent);
                    Assert.Equal(0, secundario.Controls.GetChildIndex(painel));
                    Levanta(botao, "OnClick", EventArgs.Empty);
                    Tela.Espera(100);
                    Assert.Same(lugar, painel.Parent);
                    Assert.Equal(area, painel.Bounds);
                }
            }
        }

        [Fact]
        public void AtualizacaoAutomaticaRecarregaOPeriodoMarcadoQuandoAContagemAcaba()
        {
            using (var frm = Abre())
            {
                var minutos = C<TextEdit>(frm, "txtMinutos");
                var ligado = C<ToggleSwitch>(frm, "toggleSwitchAtualizar");
                Assert.False(minutos.Visible);
                ligado.IsOn = true;
                Assert.True(minutos.Visible);
                Assert.True(C<LabelControl>(frm, "lblMinutos").Visible);
                // The expected text comes from the same int.Parse failure, so the check does not
                // depend on the message's language.
                string erro = Record.Exception(() => int.Parse("dez")).Message;
                // Exactly one box is shown, with that text.
                Assert.Equal(new[] { erro }, Tela.Mensagens(() => minutos.EditValue = "dez"));

                Sem(() => C<CheckButton>(frm, "btn7Dias").PerformClick());
                // Moving the start date by hand makes the reload visible: reloading the checked
                // period must put it back to seven days ago.
                C<DateEdit>(frm, "dtpStartDate").EditValue = DateTime.Today;
                var antes = C<BarStaticItem>(frm, "barUltimaAtualizacao").Caption;
                // Waiting over a second lets a new last-update caption differ from antes.
                Tela.Espera(1100);
                Sem(() =>
                {
                    // Zero minutes ends the countdown; the loop polls up to 5 seconds for the
                    // caption to change, then switches automatic refresh off.
                    minutos.EditValue = "0";
                    var fim = DateTime.Now.AddSeconds(5);
                    while (DateTime.Now < fim && C<BarStaticItem>(frm, "barUltimaAtualizacao").Caption == antes)
                        Tela.Espera(100);
                    ligado.IsOn = false;
                });
                Assert.NotEqual(antes, C<BarStaticItem>(frm, "barUltimaAtualizacao").Caption);
                Assert.Equal(DateTime.Today.AddDays(-7), C<DateEdit>(frm, "dtpStartDate").DateTime);
                Assert.True(C<CheckButton>(frm, "btn7Dias").Checked);
                Assert.False(minutos.Visible);

                // A contagem acaba com texto que não é número: recarrega e recomeça dos 10 minutos, sem erro.
                ligado.IsOn = true;
                // Messages from the bad entry are collected and ignored; only the countdown
                // afterwards must stay silent.
                Tela.Mensagens(() => minutos.EditValue = "dez");
                Sem(() => Tela.Espera(1100));
                ligado.IsOn = false;
                // counter is read by name like a control; a value from 590 to 600 shows it was
                // reset to ten minutes counted in seconds and has just started again.
                Assert.InRange(Tela.Controle<int>(frm, "counter"), 590, 600);
            }
        }

        [Fact]
        public void AvisoDaBarraDeStatusRola()
        {
            using (var frm = Abre())
            {
                var aviso = C<BarStaticItem>(frm, "barStaticItem5");
                string antes = aviso.Caption;
                // Waits three ticks of timer2.
                Tela.Espera(C<Timer>(frm, "timer2").Interval * 3);
                Assert.NotEqual(antes, aviso.Caption);
                // Same length, and found inside antes written twice, so the caption is a rotation:
                // abcd turned by two is cdab, found in abcdabcd.
                Assert.Equal(antes.Length, aviso.Caption.Length);
                Assert.Contains(aviso.Caption, antes + antes);
                // The warning may be split across the wrap point, so it is looked for in the
                // caption doubled.
                Assert.Contains("Vendas dos PDVs não integradas não serão contabilizadas.", aviso.Caption + aviso.Caption);

                // Um aviso com espaços à frente roda com o mesmo tamanho.
                aviso.Caption = "   Aviso";
                Tela.Espera(C<Timer>(frm, "timer2").Interval * 2);
                // Leading spaces are rotated like any other character, keeping all 8.
                Assert.Equal(8, aviso.Caption.Length);
            }
        }

        [Fact]
        public void CtrlCNoResumoCopiaACelulaFocadaEAvisaNaVazia()
        {
            using (var frm = Abre())
            {
                var v = C<GridView>(frm, "gridViewResumo");
                // The key event is raised on the DataGridView inside the grid control, while the
                // focused row and column of the summary view v pick the cell to copy.
                var grade = C<DevExpress.XtraGrid.GridControl>(frm, "gridControlResumo").Controls.OfType<DataGridView>().Single();
                Foca(frm, 2);
                v.FocusedColumn = v.Columns["Nome"];
                Sem(() => Levanta(grade, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C)));
                // Clipboard access needs the test to run on an STA thread.
                Assert.Equal("Loja Salvador", Clipboard.GetText());
                v.FocusedColumn = v.Columns["Vendas"];
                Sem(() => Levanta(grade, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C)));
                // A number is copied as the decimal's ToString under the current culture.
                Assert.Equal(Resumo(frm, "Vendas")[2].ToString(), Clipboard.GetText());

                Sem(() => C<CheckButton>(frm, "btn7Dias").PerformClick());
                v.FocusedColumn = v.Columns["DDE"];
                // Right after the 7-day reload the focused DDE cell is expected to be empty, and
                // Ctrl+C then shows one warning instead of copying.
                Assert.Equal(new[] { "The value in the selected cell is null or empty!" }, Tela.Mensagens(() => Levanta(grade, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C))));
            }
        }

        [Fact]
        public void DuploCliqueNaBarraDaLojaAbreAsVendasPorDiaDela()
        {
            using (var frm = Abre())
            {
                var grafico = C<ChartControl>(frm, "chartControlVendas");
                var ponto = Ponto(grafico, p => p.Argument == "02 - Loja Salvador");
                // The double click shows exactly one message, reading 02 followed by a space.
                Assert.Equal(new[] { "02 " }, Tela.Mensagens(() => DuploClique(grafico, ponto)));
                // The opened window is disposed when the block ends, so the later check counts
                // only windows opened afterwards.
                using (var janela = Application.OpenForms.OfType<frmDashVarejo>().Single())
                {
                    Tela.Espera(500);
                    // It opens modeless, so the test keeps running while it is shown.
                    Assert.False(janela.Modal);
                    string hoje = DateTime.Today.ToString("dd/MM/yyyy");
                    Assert.Equal("02 - Loja Salvador (" + hoje + " - " + hoje + ")", Tela.Controle<LabelControl>(janela, "lblTitulo").Text);
                    var serie = Tela.Controle<ChartControl>(janela, "chartControlVendas").Series[0];
                    Assert.Equal("Loja Salvador", serie.Name);
                    // Its single point is store 2's net for today, matching the one-day range in
                    // the title.
                    Assert.Equal((double)Liquido(DateTime.Today, DateTime.Today)[2], serie.Points.Single().Values[0], 6);
                }

                // Na visão diária (uma linha por loja) o argumento é uma data: nada abre e o programa segue.
                Sem(() => C<ToggleSwitch>(frm, "toggleSwitchComparativo").IsOn = false);
                // In the daily view arguments are day and month labels, such as today in dd/MM.
                ponto = Ponto(grafico, p => p.Argument == DateTime.Today.ToString("dd/MM"));
                // Messages are not checked here, only that no sales window opens.
                Tela.Mensagens(() => DuploClique(grafico, ponto));
                Assert.Empty(Application.OpenForms.OfType<frmDashVarejo>());
            }
        }

        [Fact]
        public void LinkDaBarraDeStatusChegaAoProcessStart()
        {
            using (var frm = Abre())
            {
                // The status strip sits inside the bar dock control, not directly on the form.
                var status = frm.Controls.OfType<BarDockControl>().SelectMany(d => d.Controls.OfType<StatusStrip>()).Single();
                var link = status.Items.OfType<ToolStripStatusLabel>().Single(i => i.IsLink);
                Assert.Equal("CliqueAqui", link.Text);
                // Sem navegador nesta máquina, o Process.Start do programa recusa o endereço.
                var erro = Assert.Throws<Win32Exception>(() => link.PerformClick());
                // The stack trace links the exception to the link's handler and to Process.Start,
                // showing that the click reached the launch.
                Assert.Contains("frmHome.barStaticItem1_HyperlinkClick", erro.StackTrace);
                Assert.Contains("System.Diagnostics.Process.Start", erro.StackTrace);
            }
        }
    }
}
