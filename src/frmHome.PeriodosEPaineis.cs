/*
 * Drives the frmHome dashboard's period buttons, grid selection, chart drill-down, panel enlarging
 * and auto-refresh. Each period handler sets the date pickers and reloads the summary grid through
 * atualizadados. It then refreshes the group ranking, hourly and price-range charts, the
 * profitability panel and the goals panel, and times the whole pass for the status bar. With
 * toggleSwitchAgrupaamento off, those refreshes use the unit in gridViewResumo's focused row; with
 * it on, they use the parameterless overloads. timer1_Tick re-clicks the checked period button
 * when counter runs down, and the redm handlers move a panel between its layout container and
 * panelSecundario; mostraSubgrupo, primeiraSelecaoFeita and the maximize flags carry state between
 * handlers.
 */
using DevExpress.Drawing;
using DevExpress.Internal;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Gauges.Digital;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Net.Mail;
using System.Net.Mime;
using System.Net.Sockets;
using System.Windows.Forms;

namespace DashBoard
{
    public partial class frmHome : DevExpress.XtraEditors.XtraForm
    {
        //Botão 7 dias
        private void btn7Dias_Click(object sender, EventArgs e)
        {
            // Reset comes before Start so the time shown covers only this reload. The watch stops
            // just before the captions are written, so the reading includes every chart and panel
            // refresh below.
            stopwatch.Reset();
            stopwatch.Start();
            // Clearing the drill-down flag lets the next double-click on the group chart drill in
            // again.
            mostraSubgrupo = false;
            toggleSwitchComparativo.Enabled = true;
            // Fixed periods lock the pickers and hide btnOk; btnPersonalizar_Click unlocks them
            // again.
            dtpStartDate.Enabled = false;
            dtpEndDate.Enabled = false;
            btnOk.Visible = false;
            // The start is midnight seven days back and the end is the current moment. For
            // example, a click at 14:30 on the 10th gives a range from the 3rd at 00:00 to the
            // 10th at 14:30.
            dtpStartDate.EditValue = DateTime.Today.AddDays(-7);
            dtpEndDate.EditValue = DateTime.Now;
            // The grid must reload first because the calls below read the Und column of its
            // focused row. The false argument matches what toggleSwitchComparativo_Toggled passes
            // when comparison is off.
            atualizadados(unidadesInt, false);
            // With grouping off, each chart is filtered to the focused row's unit, parsed as an
            // int from the Und cell. When the grid has one row or none, the charts keep their
            // previous data.
            if (!toggleSwitchAgrupaamento.IsOn)
            {
                if (gridViewResumo.RowCount > 1)
                {
                    rankingGrupo(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                    vendasPorHora(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                    vendasPorFaixa(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                }
            }
            else
            {
                rankingGrupo();
                vendasPorHora();
                vendasPorFaixa();
            }
            // Both grouping branches choose the same way: rentabilidade over the whole unidadesInt
            // list when the profitability toggle is on, otherwise rentabilidadePorFornecedor.
            if (toggleSwitchAgrupaamento.IsOn)
            {
                if (toggleSwitchRentabilidade.IsOn) { rentabilidade(unidadesInt); }
                else { rentabilidadePorFornecedor(); }
            }
            else
            {
                if (toggleSwitchRentabilidade.IsOn) { rentabilidade(unidadesInt); }
                else { rentabilidadePorFornecedor(); }
            }

            // The other period buttons are unchecked so timer1_Tick, which re-clicks the first
            // checked button it finds, repeats this period.
            btnPersonalizar.Checked = false;
            btnHoje.Checked = false;
            btn30Dias.Checked = false;
            btnEsteMes.Checked = false;
            btnVoltarGrupo.Visible = false;
            stopwatch.Stop();
            // The "0.##" format keeps at most two decimals and drops trailing zeros, so 1.2345
            // shows as 1.23 and 2.5 as 2.5.
            barTempo.Caption = "Tempo da consulta: " + stopwatch.Elapsed.TotalSeconds.ToString("0.##") + " segundos";
            barUltimaAtualizacao.Caption = "Última atualização: " + DateTime.Now.ToString();
            // The goals panel receives the unit as a string. It is skipped when the focused row
            // yields no Und value.
            if (gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und") != null)
                atualizaMeta(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString());
        }
        //Botão 30 Dias
        private void btn30Dias_Click(object sender, EventArgs e)
        {
            // Same sequence as btn7Dias_Click; only the start date and the set of buttons
            // unchecked differ.
            stopwatch.Reset();
            stopwatch.Start();
            mostraSubgrupo = false;
            toggleSwitchComparativo.Enabled = true;
            dtpStartDate.Enabled = false;
            dtpEndDate.Enabled = false;
            btnOk.Visible = false;
            // For example, a click on the 31st at 09:00 gives a range from the 1st at 00:00 to the
            // 31st at 09:00.
            dtpStartDate.EditValue = DateTime.Today.AddDays(-30);
            dtpEndDate.EditValue = DateTime.Now;
            atualizadados(unidadesInt, false);
            if (!toggleSwitchAgrupaamento.IsOn)
            {
                if (gridViewResumo.RowCount > 1)
                {
                    rankingGrupo(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                    vendasPorHora(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                    vendasPorFaixa(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                }
            }
            else
            {
                rankingGrupo();
                vendasPorHora();
                vendasPorFaixa();
            }
            if (toggleSwitchAgrupaamento.IsOn)
            {
                if (toggleSwitchRentabilidade.IsOn) { rentabilidade(unidadesInt); }
                else { rentabilidadePorFornecedor(); }
            }
            else
            {
                if (toggleSwitchRentabilidade.IsOn) { rentabilidade(unidadesInt); }
                else { rentabilidadePorFornecedor(); }
            }

            btnPersonalizar.Checked = false;
            btn7Dias.Checked = false;
            btnHoje.Checked = false;
            btnEsteMes.Checked = false;
            btnVoltarGrupo.Visible = false;
            stopwatch.Stop();
            barTempo.Caption = "Tempo da consulta: " + stopwatch.Elapsed.TotalSeconds.ToString("0.##") + " segundos";
            barUltimaAtualizacao.Caption = "Última atualização: " + DateTime.Now.ToString();
            if (gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und") != null)
                atualizaMeta(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString());
        }
        //Este mês
        private void btnEsteMes_Click(object sender, EventArgs e)
        {
            // Same sequence as btn7Dias_Click, starting at the first day of the current month.
            stopwatch.Reset();
            stopwatch.Start();
            mostraSubgrupo = false;
            toggleSwitchComparativo.Enabled = true;
            dtpStartDate.Enabled = false;
            dtpEndDate.Enabled = false;
            btnOk.Visible = false;
            // The start is built from Today, so its time is midnight. On the 1st of a month the
            // range covers only today up to now.
            dtpStartDate.EditValue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpEndDate.EditValue = DateTime.Now;
            atualizadados(unidadesInt, false);
            if (!toggleSwitchAgrupaamento.IsOn)
            {
                if (gridViewResumo.RowCount > 1)
                {
                    rankingGrupo(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                    vendasPorHora(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                    vendasPorFaixa(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                }
            }
            else
            {
                rankingGrupo();
                vendasPorHora();
                vendasPorFaixa();
            }
            if (toggleSwitchAgrupaamento.IsOn)
            {
                if (toggleSwitchRentabilidade.IsOn) { rentabilidade(unidadesInt); }
                else { rentabilidadePorFornecedor(); }
            }
            else
            {
                if (toggleSwitchRentabilidade.IsOn) { rentabilidade(unidadesInt); }
                else { rentabilidadePorFornecedor(); }
            }

            // vendasPorFaixa runs a second time here, after the profitability panel, with the same
            // unit choice as above.
            if (!toggleSwitchAgrupaamento.IsOn)
            {
                if (gridViewResumo.RowCount > 1) { vendasPorFaixa(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString())); }
            }
            else { vendasPorFaixa(); }
            btnPersonalizar.Checked = false;
            btn7Dias.Checked = false;
            btn30Dias.Checked = false;
            btnHoje.Checked = false;
            btnVoltarGrupo.Visible = false;
            stopwatch.Stop();
            barTempo.Caption = "Tempo da consulta: " + stopwatch.Elapsed.TotalSeconds.ToString("0.##") + " segundos";
            barUltimaAtualizacao.Caption = "Última atualização: " + DateTime.Now.ToString();
            if (gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und") != null)
                atualizaMeta(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString());
        }
        //Botão Personalizar
        private void btnPersonalizar_Click(object sender, EventArgs e)
        {
            // Only unlocks the pickers and shows btnOk. No data loads until btnOk_Click runs.
            dtpStartDate.Enabled = true;
            dtpEndDate.Enabled = true;
            btnOk.Visible = true;
            btnHoje.Checked = false;
            btn7Dias.Checked = false;
            btn30Dias.Checked = false;
            btnEsteMes.Checked = false;
        }
        //Seleção da Grid Resumo
        private void gridViewResumo_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// Refreshes the panels for the newly selected store row.
        /// </summary>
        private void gridViewResumo_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                // While primeiraSelecaoFeita is false the handler only sets it to true, so the first selection
                // change after that skips the reload. Every later change refreshes the panels.
                if (primeiraSelecaoFeita)
                {                    
                    // With grouping on, this handler leaves the charts and the profitability panel
                    // as they are, and only the goals panel may refresh below.
                    if (!toggleSwitchAgrupaamento.IsOn)
                    {
                            mostraSubgrupo = false;
                            if (gridViewResumo.RowCount > 1)
                            {
                                rankingGrupo(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                                vendasPorHora(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                                vendasPorFaixa(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                            }                                            
                            // rentabilidade is not re-run here. The per-supplier view refreshes
                            // only while the profitability toggle is off.
                            if (!toggleSwitchRentabilidade.IsOn) { rentabilidadePorFornecedor();  }                      
                    }  
                    
                    // painelMetas goes through Convert.ToBoolean, so the goals panel refreshes
                    // only when that setting is true (and a store row is focused).
                    if (Convert.ToBoolean(painelMetas) && gridViewResumo.FocusedRowHandle >= 0)
                    {
                    atualizaMeta(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString());
                    }
                }
                // Set on every pass that reaches this line. Nothing in this handler clears it
                // again.
                primeiraSelecaoFeita = true;
            }
            catch (Exception ex)
            {
                // Any exception from the reloads is shown as a message instead of escaping the
                // event handler.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and failure alike, restoring the normal cursor and closing the
                // wait form if it is still showing.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
            }
        }
        //Botão 7 dias (está sem uso no momento)
        private void btn7Dias_CheckedChanged(object sender, EventArgs e)
        {

        }
        //Botão custom date
        private void btnOkCustomDate_CheckedChanged(object sender, EventArgs e)
        {
        }
        //Botão Ok após escolher um período 
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Applies the custom range chosen in the pickers, using the same reload sequence as
            // the fixed-period buttons.
            stopwatch.Reset();
            stopwatch.Start();
            mostraSubgrupo = false;
            // The pickers' displayed text is compared, so the test follows the editor's display
            // format. Equal text means a one-day range, which forces comparison mode on and locks
            // its toggle.
            if (dtpStartDate.Text == dtpEndDate.Text)
            {
                toggleSwitchComparativo.IsOn = true;
                toggleSwitchComparativo.Enabled = false;
                // true is passed to match the comparison toggle just forced on. Other ranges
                // unlock the toggle and load without comparison.
                atualizadados(unidadesInt, true);
            }
            else
            {
                toggleSwitchComparativo.Enabled = true;
                atualizadados(unidadesInt, false);
            }

            if (!toggleSwitchAgrupaamento.IsOn)
            {
                if (gridViewResumo.RowCount > 1)
                {
                    rankingGrupo(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                    vendasPorHora(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                    vendasPorFaixa(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                }
            }
            else
            {
                rankingGrupo();
                vendasPorHora();
                vendasPorFaixa();
            }
            // The drill-down back button is hidden because the group chart was reloaded at group
            // level above.
            btnVoltarGrupo.Visible = false;
            if (toggleSwitchAgrupaamento.IsOn)
            {
                if (toggleSwitchRentabilidade.IsOn) { rentabilidade(unidadesInt); }
                else { rentabilidadePorFornecedor(); }
            }
            else
            {
                if (toggleSwitchRentabilidade.IsOn) { rentabilidade(unidadesInt); }
                else { rentabilidadePorFornecedor(); }
            }
            stopwatch.Stop();
            barTempo.Caption = "Tempo da consulta: " + stopwatch.Elapsed.TotalSeconds.ToString("0.##") + " segundos";
            barUltimaAtualizacao.Caption = "Última atualização: " + DateTime.Now.ToString();
            if (gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und") != null)
                atualizaMeta(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString());
        }
        //Timer
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The countdown only runs while auto-refresh is on. Switching it off freezes counter
            // at its current value.
            if (toggleSwitchAtualizar.IsOn)
            {
                counter--;
                if (counter <= 0)
                {
                    // Only the first checked button, in this order, is clicked. If none is checked
                    // nothing reloads, but counter still restarts below.
                    if (btnPersonalizar.Checked)
                        btnPersonalizar.PerformClick();
                    else if (btnHoje.Checked)
                        btnHoje.PerformClick();
                    else if (btn7Dias.Checked)
                        btn7Dias.PerformClick();
                    else if (btn30Dias.Checked)
                        btn30Dias.PerformClick();
                    else if (btnEsteMes.Checked)
                        btnEsteMes.PerformClick();

                    // counter is counted in timer ticks: 5 minutes gives 300, so a reload comes
                    // every 300 ticks. Text that is not a whole number (txtMinutos_EditValueChanged
                    // has already shown its error) restarts from the starting 10 minutes.
                    int minutos;
                    counter = (int.TryParse(txtMinutos.Text, out minutos) ? minutos : 10) * 60;
                }
            }
        }
        /// <summary>
        /// Toggles the sales panel between its place in tableLayoutPanel8 and panelSecundario.
        /// Adding a control to another container's Controls collection takes it out of its current
        /// parent, so one Add both moves and places it.
        /// </summary>
        private void pictureBoxRedimensionar_Click(object sender, EventArgs e)
        {
            if (!maximizeVendas)
            {
                // The chart legend is hidden while the panel is enlarged and shown again on
                // restore.
                this.chartControlVendas.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
                panelSecundario.Controls.Add(panelVendas);
                // BringToFront puts the panel above anything else already in panelSecundario.
                panelVendas.BringToFront();
                redmVendas.Image = global::DashBoard.Properties.Resources.icons8_arrows_32;
                // The flag records where the panel now sits, so the next click takes the other
                // branch and the icon swaps to match.
                maximizeVendas = true;
            }
            else
            {
                this.chartControlVendas.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                // Returns to tableLayoutPanel8, which it shares with panelPorFaixa.
                tableLayoutPanel8.Controls.Add(panelVendas);
                redmVendas.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
                maximizeVendas = false;
            }
        }

        /// <summary>
        /// Same move as pictureBoxRedimensionar_Click, applied to the profitability panel.
        /// </summary>
        private void redmRentabilidade_Click(object sender, EventArgs e)
        {
            if (!maximizeRentabilidade)
            {
                if (cmbRentabilidade.Text != "TODOS")
                    this.chartControlRentabilidade.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
                panelSecundario.Controls.Add(panelRentabilidade);
                panelRentabilidade.BringToFront();
                redmRentabilidade.Image = global::DashBoard.Properties.Resources.icons8_arrows_32;
                maximizeRentabilidade = true;
            }
            else
            {
                this.chartControlRentabilidade.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                // Goes back to tableLayoutPanelMetas, which it shares with panelmetas.
                tableLayoutPanelMetas.Controls.Add(panelRentabilidade);
                redmRentabilidade.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
                maximizeRentabilidade = false;
            }
        }

        /// <summary>
        /// Same move for the group ranking chart panel, which returns to panel11.
        /// </summary>
        private void redmGruMerc_Click(object sender, EventArgs e)
        {
            if (!maximizeGruMerc)
            {
                this.chartControlRkgGrupo.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
                panelSecundario.Controls.Add(panelGruMerc);
                panelGruMerc.BringToFront();
                redmGruMerc.Image = global::DashBoard.Properties.Resources.icons8_arrows_32;
                maximizeGruMerc = true;
            }
            else
            {
                this.chartControlRkgGrupo.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                panel11.Controls.Add(panelGruMerc);
                redmGruMerc.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
                maximizeGruMerc = false;
            }
        }

        /// <summary>
        /// Hourly panel: there is no legend change, and it returns to tableLayoutPanel7, shared
        /// with panelresumo.
        /// </summary>
        private void redmHorario_Click(object sender, EventArgs e)
        {
            if (!maximizeHorario)
            {
                panelSecundario.Controls.Add(panelHorario);
                panelHorario.BringToFront();
                redmHorario.Image = global::DashBoard.Properties.Resources.icons8_arrows_32;
                maximizeHorario = true;
            }
            else
            {
                tableLayoutPanel7.Controls.Add(panelHorario);
                redmHorario.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
                maximizeHorario = false;
            }
        }

        /// <summary>
        /// Summary grid panel: same pattern with no chart changes, returning to tableLayoutPanel7.
        /// </summary>
        private void redmResumo_Click(object sender, EventArgs e)
        {
            if (!maximizeResumo)
            {
                panelSecundario.Controls.Add(panelresumo);
                panelresumo.BringToFront();
                redmResumo.Image = global::DashBoard.Properties.Resources.icons8_arrows_32;
                maximizeResumo = true;
            }
            else
            {
                tableLayoutPanel7.Controls.Add(panelresumo);
                redmResumo.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
                maximizeResumo = false;
            }
        }

        /// <summary>
        /// Price-range chart panel, which returns to tableLayoutPanel8 like panelVendas.
        /// </summary>
        private void redmVendasPorFaixa_Click(object sender, EventArgs e)
        {
            if (!maximizePorFaixa)
            {
                this.chartControlVendaPorFaixa.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
                panelSecundario.Controls.Add(panelPorFaixa);
                panelPorFaixa.BringToFront();
                redmVendasPorFaixa.Image = global::DashBoard.Properties.Resources.icons8_arrows_32;
                maximizePorFaixa = true;
            }
            else
            {
                this.chartControlVendaPorFaixa.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                tableLayoutPanel8.Controls.Add(panelPorFaixa);
                redmVendasPorFaixa.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
                maximizePorFaixa = false;
            }
        }
        //Toggle Switch Agrupamento
        private void toggleSwitchAgrupaamento_Toggled(object sender, EventArgs e)
        {
            // Turning grouping off scopes the three charts to the focused unit and retitles them.
            // Turning it on reloads them for all units and leaves their titles alone.
            if (!toggleSwitchAgrupaamento.IsOn)
            {
                // The profitability panel refreshes before the row-count check, so it reloads even
                // when the grid has one row or none.
                if (toggleSwitchRentabilidade.IsOn) { rentabilidade(unidadesInt); }
                else { rentabilidadePorFornecedor(); }

                mostraSubgrupo = false;
                if (gridViewResumo.RowCount > 1)
                {
                    // For each chart the refresh runs first and Titles.Clear follows. Each chart
                    // therefore ends with exactly two titles: the heading, then the unit name.
                    vendasPorFaixa(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                    ChartTitle titleFaixa = new ChartTitle();
                    titleFaixa.Text = "Por Faixa de Preços";
                    ChartTitle nomeFaixa = new ChartTitle();
                    // Conexao.getUnidades supplies the unit's display text from the Und value and
                    // nomeloja.
                    nomeFaixa.Text = Conexao.getUnidades(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);
                    chartControlVendaPorFaixa.Titles.Clear();
                    chartControlVendaPorFaixa.Titles.AddRange(new[] { titleFaixa });
                    chartControlVendaPorFaixa.Titles.AddRange(new[] { nomeFaixa });
                    // The group ranking follows the same refresh-then-retitle order as the
                    // price-range chart above.
                    rankingGrupo(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));

                    ChartTitle titleGrup = new ChartTitle();
                    titleGrup.Text = "Top 10 - Grupos Mercadorias";
                    ChartTitle nomeGrup = new ChartTitle();
                    nomeGrup.Text = Conexao.getUnidades(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);
                    chartControlRkgGrupo.Titles.Clear();
                    chartControlRkgGrupo.Titles.AddRange(new[] { titleGrup });
                    chartControlRkgGrupo.Titles.AddRange(new[] { nomeGrup });

                    // The hourly chart is handled the same way, last of the three.
                    vendasPorHora(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                    ChartTitle titleHora = new ChartTitle();
                    titleHora.Text = "Vendas por horário";
                    ChartTitle nomeHora = new ChartTitle();
                    nomeHora.Text = Conexao.getUnidades(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);
                    chartControlHorarios.Titles.Clear();
                    chartControlHorarios.Titles.AddRange(new[] { titleHora });
                    chartControlHorarios.Titles.AddRange(new[] { nomeHora });
                }
            }
            else
            {
                // With grouping on, the profitability choice is the same as with it off, and the
                // three charts load for all units.
                if (toggleSwitchRentabilidade.IsOn) { rentabilidade(unidadesInt); }
                else { rentabilidadePorFornecedor(); }
                vendasPorFaixa();
                rankingGrupo();
                vendasPorHora();
            }
        }

        private void toggleSwitchAtualizar_Toggled(object sender, EventArgs e)
        {
            // Only shows or hides the minutes field. counter keeps its value, and timer1_Tick
            // checks this toggle on each tick.
            if (toggleSwitchAtualizar.IsOn)
            {
                lblMinutos.Visible = true;
                txtMinutos.Visible = true;
            }
            else
            {
                lblMinutos.Visible = false;
                txtMinutos.Visible = false;
            }
        }

        /// <summary>
        /// Converts the typed minutes into ticks for counter, so "2" gives 120. Each edit restarts
        /// the countdown from the new value.
        /// </summary>
        private void txtMinutos_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that is not a whole number throws here, which leaves counter unchanged and
                // shows the error message.
                counter = int.Parse(txtMinutos.Text) * 60;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
            }
        }

        private void toggleSwitchComparativo_Toggled(object sender, EventArgs e)
        {
            // For one store name, unidadesInt is copied and unit 5 is removed from the copy. For
            // any other name, unidadesNova is the same list object as unidadesInt, not a copy.
            List<int> unidadesNova = new List<int>();
            if (nomeloja == "welsanix")
            {
                unidadesNova.AddRange(unidadesInt);
                unidadesNova.Remove(5);
            }
            else
            {
                unidadesNova = unidadesInt;
            }
            // Only the summary grid and the profitability panel reload here; the other charts keep
            // their data.
            if (toggleSwitchComparativo.IsOn)
            {
                atualizadados(unidadesNova, true);
            }
            else
            {
                atualizadados(unidadesNova, false);
            }
            // rentabilidade runs whatever the profitability toggle's state, using the same unit
            // list as the grid reload.
            rentabilidade(unidadesNova);
        }

        /// <summary>
        /// Drills from a group into its subgroups when a bar is double-clicked.
        /// </summary>
        private void chartControlRkgGrupo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // CalcHitInfo maps the mouse position to chart elements. SeriesPoint is null when the
            // click lands off a point, and then nothing happens.
            ChartHitInfo hi = chartControlRkgGrupo.CalcHitInfo(e.X, e.Y);
            SeriesPoint point = hi.SeriesPoint;

            if (point != null)
            {
                // Drill-down goes only one level deep. While mostraSubgrupo is true, further
                // double-clicks are ignored until btnVoltarGrupo_Click or a period reload clears
                // it.
                if (!mostraSubgrupo)
                { 
                    mostraSubgrupo = true;
                    cmbGrupo.Visible = false;
                    // The clicked point's argument is passed as the group. With grouping off, the
                    // focused row's unit is passed as well.
                    if (toggleSwitchAgrupaamento.IsOn)
                        rankingSubGrupo(point.Argument);
                    else
                        rankingSubGrupo(point.Argument, int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
                    // cmbGrupo stays hidden and the back button visible until btnVoltarGrupo_Click
                    // swaps them back.
                    btnVoltarGrupo.Visible = true;
                    // A different palette base color marks the subgroup view; btnVoltarGrupo_Click
                    // sets it back to 0.
                    chartControlRkgGrupo.PaletteBaseColorNumber = 1;
                    
                }
            }
        }

        /// <summary>
        /// Leaves the subgroup drill-down and reloads the group ranking at the current grouping.
        /// </summary>
        private void btnVoltarGrupo_Click(object sender, EventArgs e)
        {
            mostraSubgrupo = false;
            if (!toggleSwitchAgrupaamento.IsOn)
            {
                // With one row or none the chart is not reloaded, but the drill-down state is
                // still cleared below.
                if (gridViewResumo.RowCount > 1)
                    rankingGrupo(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()));
            }
            else
            {
                rankingGrupo();
            }
            btnVoltarGrupo.Visible = false;
            cmbGrupo.Visible = true;
            chartControlRkgGrupo.PaletteBaseColorNumber = 0;
        }

        /// <summary>
        /// Goals panel, same pattern, returning to tableLayoutPanelMetas.
        /// </summary>
        private void redmMetas_Click(object sender, EventArgs e)
        {
            if (!maximizeMetas)
            {
                panelSecundario.Controls.Add(panelmetas);
                panelmetas.BringToFront();
                redmMetas.Image = global::DashBoard.Properties.Resources.icons8_arrows_32;
                maximizeMetas = true;
            }
            else
            {
                tableLayoutPanelMetas.Controls.Add(panelmetas);
                redmMetas.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
                maximizeMetas = false;
            }
        }

        private void dateEditMeta_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ctrl+C copies the focused cell's text to the clipboard; other keys pass through
        /// untouched.
        /// </summary>
        private void gridViewResumo_KeyDown(object sender, KeyEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Control && e.KeyCode == Keys.C)
            {
                // Null values and empty text get the same message. Only non-empty text reaches the
                // clipboard.
                if (view.GetRowCellValue(view.FocusedRowHandle, view.FocusedColumn) != null)
                {
                    if (view.GetRowCellValue(view.FocusedRowHandle, view.FocusedColumn).ToString() != String.Empty)
                    {
                        System.Windows.Forms.Clipboard.SetText(view.GetRowCellValue(view.FocusedRowHandle, view.FocusedColumn).ToString());
                    }
                    else { System.Windows.Forms.MessageBox.Show("The value in the selected cell is null or empty!"); }
                }
                else { System.Windows.Forms.MessageBox.Show("The value in the selected cell is null or empty!"); }
                // Marking the key as handled stops the grid from processing this Ctrl+C any
                // further.
                e.Handled = true;
            }
        }
    }
}
