/*
 * Handles the home form's menu items, toggle switches, combo boxes, chart double-clicks, timer
 * ticks and scrolling text. Most handlers read the same shared state: the start and end date
 * pickers, the focused row of gridViewResumo, and the unidadesAtivas collection.
 * toggleSwitchAgrupaamento selects between two ways of calling a report. When it is on, the call
 * gets the comma-joined active units, and when it is off it gets the focused summary row's unit.
 * Report forms mostly open modally after the bar menus are closed, and the scrolling caption keeps
 * its position in the offsetCounter field between calls.
 */
using DashBoard.Relatorios;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace DashBoard
{
    public partial class frmHome : DevExpress.XtraEditors.XtraForm
    {
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes the open bar menus first so that no dropdown stays open behind the modal
            // report window.
            e.Item.Manager.CloseMenus();
            // The dates are passed as the pickers' display text, and the units are joined with
            // commas, so active units {1, 3} become "1,3".
            frmRankingPorParticipacao frm = new frmRankingPorParticipacao(dtpStartDate.Text, dtpEndDate.Text, string.Join(",", unidadesAtivas));
            frm.ShowDialog();
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The parameters form opens only when the login dialog returns OK, and any other
            // result leaves the menus as they were.
            frmLogin frm = new frmLogin(true);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                e.Item.Manager.CloseMenus();
                frmParametros frm1 = new frmParametros();
                frm1.ShowDialog();
            }
        }

        private void buttonEdit1_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Each time the editor asks for its display text, the message advances one step, so
            // repeated repaints make it scroll.
            e.DisplayText = GetDisplayText("Vendas dos PDVs não integradas não serão contabilizadas.");
        }

        /// <summary>
        /// Builds a window onto the text that is as long as the text itself, starting at
        /// offsetCounter. Positions that fall outside the text become spaces. With a 10-character
        /// text, offset 0 shows the whole text, offset 5 shows characters 5 to 9 followed by five
        /// spaces, and offset -3 shows three spaces followed by characters 0 to 6.
        /// </summary>
        private string GetDisplayText(string fullTextToShow)
        {
            char[] displaychars = new char[fullTextToShow.Length];

            for (int i = 0; i < fullTextToShow.Length; i++)
            {
                if ((offsetCounter + i >= 0) && (offsetCounter + i < fullTextToShow.Length))
                {
                    displaychars[i] = fullTextToShow[offsetCounter + i];
                }
                else
                    displaychars[i] = ' ';
            }

            // offsetCounter is a field, so the scroll position survives between calls and every
            // call moves the text one character to the left.
            offsetCounter++;

            // The counter runs from minus the length up to twice the length and then wraps. For 10
            // characters it resets to -10 after passing 20, so offsets 10 to 20 and -10 to 0 give
            // a blank stretch before the text reappears from the right.
            if (offsetCounter > (fullTextToShow.Length + fullTextToShow.Length))
                offsetCounter = -fullTextToShow.Length;

            return new string(displaychars);
        }


        private void toggleSwitchHora_Toggled(object sender, EventArgs e)
        {
            // With grouping on, the hourly data is loaded without a unit. With grouping off, the
            // focused summary row's "Und" cell is parsed as an int and passed instead.
            if (toggleSwitchAgrupaamento.IsOn)
                vendasPorHora();
            else
                vendasPorHora(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));

        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Each tick rotates the caption left by one character, so the caption appears to
            // scroll without changing its length.
            string str = barStaticItem5.Caption;
            char letter = str[0];
            // Only the first character moves to the end, so the caption keeps its length even when
            // it starts with a run of equal characters such as padding spaces.
            str = str.Substring(1);
            str += letter;
            barStaticItem5.Caption = str;
        }

        private void barStaticItem1_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            // The link text from the clicked hyperlink is handed directly to Process.Start.
            System.Diagnostics.Process.Start(e.Link);
        }

        private void toggleSwitchRentabilidade_Toggled(object sender, EventArgs e)
        {
            // cmbRentabilidade is shown only in the by-supplier state, so its selection only
            // appears while that view is active.
            if (toggleSwitchRentabilidade.IsOn)
            {
                rentabilidade(unidadesInt);
                cmbRentabilidade.Visible = false;
            }
            else
            {
                rentabilidadePorFornecedor();
                cmbRentabilidade.Visible = true;
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // Both branches take the category from column 1 of the focused row. The unit argument
            // differs: with grouping on it is the comma-joined active units, and with grouping off
            // it is column 0 converted to an int.
            if (toggleSwitchAgrupaamento.IsOn)
            {
                e.Item.Manager.CloseMenus();

                frmRentabilidadePorMercadoria frm = new frmRentabilidadePorMercadoria(dtpStartDate.Text, dtpEndDate.Text, string.Join(",", unidadesAtivas), gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, gridViewResumo.Columns[1]).ToString());
                frm.ShowDialog();
            }
            else
            {
                e.Item.Manager.CloseMenus();

                frmRentabilidadePorMercadoria frm = new frmRentabilidadePorMercadoria(dtpStartDate.Text, dtpEndDate.Text, Convert.ToInt32(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, gridViewResumo.Columns[0]).ToString()), gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, gridViewResumo.Columns[1]).ToString());
                frm.ShowDialog();
            }

            
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            e.Item.Manager.CloseMenus();

            // The focused row's column 1 value is passed before its column 0 value, which is the
            // reverse of the order the profitability forms use.
            frmVendasPorCheckout frm = new frmVendasPorCheckout(dtpStartDate.Text, dtpEndDate.Text, gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, gridViewResumo.Columns[1]).ToString(), gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, gridViewResumo.Columns[0]).ToString());
            frm.ShowDialog();
        }

        private void chartControlRentabilidade_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking opens a detail form only in the by-supplier view, which is the
            // switch's off state. Double-clicks elsewhere on the chart are ignored.
            if (toggleSwitchRentabilidade.IsOn == false)
            {
                ChartHitInfo hitInfo = chartControlRentabilidade.CalcHitInfo(e.X, e.Y);
                SeriesPoint seriesPoint = hitInfo.SeriesPoint;


                if (seriesPoint != null)
                {
                    if (toggleSwitchAgrupaamento.IsOn)
                    {
                        // Only the text before the first '-' of the point's argument is passed, so
                        // an argument "45-Name" passes "45".
                        frmRentabilidadePorMercadoria frm = new frmRentabilidadePorMercadoria(dtpStartDate.Text, dtpEndDate.Text, string.Join(",", unidadesAtivas), gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, gridViewResumo.Columns[1]).ToString(), seriesPoint.Argument.Split('-')[0]);
                        frm.ShowDialog();
                    }
                    else
                    {
                        frmRentabilidadePorMercadoria frm = new frmRentabilidadePorMercadoria(dtpStartDate.Text, dtpEndDate.Text, Convert.ToInt32(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, gridViewResumo.Columns[0]).ToString()), gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, gridViewResumo.Columns[1]).ToString(), seriesPoint.Argument.Split('-')[0]);
                        frm.ShowDialog();
                    }
                }
            }
        }

        private void cmbRentabilidade_SelectedValueChanged(object sender, EventArgs e)
        {
            if (toggleSwitchAgrupaamento.IsOn)
            {
                // Reloads whichever profitability view the switch currently selects, so a new
                // combo choice is applied to the chart being shown.
                if (toggleSwitchRentabilidade.IsOn)
                    rentabilidade(unidadesInt);
                else
                    rentabilidadePorFornecedor();
            }
            else
            {
                if (toggleSwitchRentabilidade.IsOn)
                    rentabilidade(unidadesInt);
                else
                    rentabilidadePorFornecedor();
            }
        }

        private void cmbGrupo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A failure while loading, including an unparsable "Und" cell, is caught here and
                // shown in a message box.
                if (toggleSwitchAgrupaamento.IsOn)
                    rankingGrupo();
                else
                    rankingGrupo(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));

            }
            catch (Exception ex)
            {
                // The cursor is reset and the wait form closed before the message box, so the
                // message does not appear while the wait form is still open.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success as well, so the cursor and wait form are restored whether or not
                // loading threw.
                this.Cursor = Cursors.Default;

                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }

        }

        private void chbUnidades_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void barButtonItemConexoes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmConexoes frm = new frmConexoes();
            frm.ShowDialog();
        }

        private void chartControlVendas_DoubleClick(object sender, EventArgs e)
        {
            // DoubleClick's EventArgs has no location, so the cursor's current screen position is
            // read and mapped into the chart.
            Point cursorPos = MousePosition;

            // Converte a posição global do cursor para coordenadas locais do gráfico
            Point localPos = chartControlVendas.PointToClient(cursorPos);

            // Calcula o ponto do gráfico na posição
            DevExpress.XtraCharts.ChartHitInfo hit = chartControlVendas.CalcHitInfo(localPos, true);

            // Verifica se o ponto clicado está sobre uma barra
            DevExpress.XtraCharts.SeriesPoint seriesPoint = hit.SeriesPoint;
            if (seriesPoint != null)
            {
                // Exibe o argumento do ponto no MessageBox
                MessageBox.Show(seriesPoint.Argument.Split('-')[0]);
            }
        }

        private void chartControlVendas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Obtenha a referência ao diagrama XYDiagram
            XYDiagram xyDiagram = chartControlVendas.Diagram as XYDiagram;
            if (xyDiagram == null)
                return;

            // Converte as coordenadas do clique para coordenadas do diagrama
            DiagramCoordinates point = xyDiagram.PointToDiagram(e.Location);
            if (point.IsEmpty)
                return;

            string xValue;
            // Turns the clicked X position into text according to the axis scale type. Dates
            // become "dd/MM/yyyy", and unknown scale types fall back to the numeric value.
            switch (point.ArgumentScaleType)
            {
                case ScaleType.Numerical:
                    xValue = point.NumericalArgument.ToString();
                    break;
                case ScaleType.Qualitative:
                    xValue = point.QualitativeArgument;
                    break;
                case ScaleType.DateTime:
                    xValue = point.DateTimeArgument.ToString("dd/MM/yyyy");
                    break;
                default:
                    xValue = point.NumericalArgument.ToString();
                    break;
            }

            // Inicializa a cor com vazio (para evitar CS0165)
            System.Drawing.Color clickedColor = System.Drawing.Color.Empty;

            // Supondo que cada categoria tenha duas séries na ordem: "Anterior", "Atual"
            // E que elas compartilhem a mesma lista de entradas de paleta.

            // Obtém as entradas de paleta do gráfico utilizando a contagem de séries
            PaletteEntry[] palettes = chartControlVendas.GetPaletteEntries(chartControlVendas.Series.Count);


            // Pairs of series are stepped through, and clickedColor keeps the palette colour of
            // the first series in the last pair. With 4 series, i takes the values 1 and 3, so it
            // ends as palettes[2]. With fewer than 2 series it stays Color.Empty.
            for (int i = 1; i < chartControlVendas.Series.Count; i += 2)
            {
                System.Drawing.Color antigaCor = this.chartControlVendas.Series["Atual"].View.Color;

                // Cor da série "Anterior" (índice i - 1)
                clickedColor = palettes[i - 1].Color;

                // Cor da série "Atual" (índice i)
                System.Drawing.Color atualColor = chartControlVendas.PaletteRepository[chartControlVendas.PaletteName][chartControlVendas.Series.IndexOf(this.chartControlVendas.Series["Atual"])].Color;
            }

            // The X value is expected in the form "codUnidade-nomeUnidade", as in the comparative
            // view. The daily view's argument is a date with no '-', and no detail form opens for it.
            if (!xValue.Contains("-"))
                return;
            // "12-Loja" gives codUnidade "12" and nomeUnidade "Loja". Only the segment between the
            // first and second '-' is used as the name.
            string nomeUnidade = xValue.Split('-')[1];
            string codUnidade = xValue.Split('-')[0];

            frmDashVarejo frm = new frmDashVarejo(nomeUnidade, codUnidade, dtpStartDate.DateTime, dtpEndDate.DateTime, clickedColor);
            // Show is used instead of ShowDialog, so the home form stays usable while the detail
            // window is open.
            frm.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only on an explicit Dispose call, that is
            // when disposing is true, and not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
