/*
 * Edits checkout records and adjusts daily weights on a parameters form that is backed by
 * DevExpress grids. In the weights grid, the mouse wheel nudges the cell being edited and redraws
 * the goal chart through atualizaGraficoMeta, and rows whose weight is zero are highlighted. In
 * the checkouts grid, focusing a row copies its fields into the editors and stores its unit in
 * cxCodSelecionado. Toggling btnCxNovo resets that field to 0. Save and delete read
 * cxCodSelecionado to choose between INSERT, UPDATE and DELETE on DBAUSER.BIG_CHECKOUTS, keyed on
 * unit plus description, and then reload the grid with CarregarCheckouts.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGauges.Core.Caption.ComplexCaption;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DashBoard
{
    public partial class frmParametros : XtraForm
    {
        /// <summary>
        /// Each wheel notch moves the value by exactly 0.001, whatever the size of e.Delta, and
        /// "0.###" drops trailing zeros. For example, 1.250 scrolled up becomes "1.251", and 1.999
        /// scrolled up becomes "2".
        /// </summary>
        private void ActiveEditor_MouseWheel(object sender, MouseEventArgs e)
        {
            TextEdit txtCelula = gridViewPesos.ActiveEditor as TextEdit;
            decimal valor = 0;
            if (txtCelula != null)
            {
                if (decimal.TryParse(txtCelula.Text, out var valorAtual))
                {
                    valor = valorAtual + (e.Delta > 0 ? 0.001m : -0.001m);
                    txtCelula.Text = valor.ToString("0.###");
                }
                // Puts the caret after the last digit so that further typing continues the number
                // instead of replacing a selection.
                txtCelula.Select(txtCelula.Text.Length, 0);
                // The chart is given the focused row's MTA_DATA and the value that is still only
                // in the editor, so it reflects the change before the cell is posted.
                atualizaGraficoMeta((DateTime)gridViewPesos.GetRowCellValue(gridViewPesos.FocusedRowHandle, "MTA_DATA"), (double)valor);
            }
        }
        private void gridViewPesos_MouseWheel(object sender, MouseEventArgs e)
        {
           

        }

       

        private void gridViewPesos_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            GridView view = sender as GridView;

            // Negative handles are not data rows (group rows or the new-item row), so there is no
            // weight to read.
            if (e.RowHandle < 0)
                return;

            var peso = view.GetRowCellValue(e.RowHandle, "MTA_PESO");

            // A null or database-null weight is left unstyled. Convert.ToDecimal throws on text
            // that is not a number.
            if (peso != null && peso != DBNull.Value && Convert.ToDecimal(peso) == 0m)
            {
                // Only a weight that is exactly zero gets the salmon background with white text.
                e.Appearance.BackColor = Color.LightSalmon;
                e.Appearance.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Any exception, for example from a null unit cell, is reported in a message box rather
        /// than thrown out of the focus event.
        /// </summary>
        private void gridViewCheckouts_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                if (gridViewCheckouts.RowCount > 0)
                {
                    // A nonzero value here marks edit mode for save and delete; for example, a
                    // unit of "12" stores 12. A row whose unit is 0 would be treated as a new
                    // checkout.
                    cxCodSelecionado = Convert.ToInt32(gridViewCheckouts.GetRowCellValue(gridViewCheckouts.FocusedRowHandle, "CHE_UNIDADE_FK_PK").ToString());

                    txbCxUnidade.Text = gridViewCheckouts.GetRowCellValue(gridViewCheckouts.FocusedRowHandle, "CHE_UNIDADE_FK_PK").ToString();
                    txbCxDescricao.EditValue = gridViewCheckouts.GetRowCellValue(gridViewCheckouts.FocusedRowHandle, "CHE_DESCRICAO");
                    txbCxPDV.EditValue = gridViewCheckouts.GetRowCellValue(gridViewCheckouts.FocusedRowHandle, "CHE_PDV_FK_PK");
                    txbCxBalcao.EditValue = gridViewCheckouts.GetRowCellValue(gridViewCheckouts.FocusedRowHandle, "CHE_BALCAO_FK_PK");

                    // Unit and description form the key in the UPDATE and DELETE WHERE clauses, so
                    // they are locked while a row is selected; editing them would make the command
                    // target a different record.
                    txbCxUnidade.Enabled = false;
                    txbCxDescricao.Enabled = false;
                }
            }
            catch (Exception ex)
            {
             
                // Restores the cursor and closes the wait form before the message box appears.
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Runs in this order: a non-empty unit, the user's confirmation, then a selected row
        /// (cxCodSelecionado nonzero). The row that is deleted is the one matching the unit and
        /// description currently in the editors.
        /// </summary>
        private void btnCxApagar_Click(object sender, EventArgs e)
        {
           
            
            try

            {
                if (txbCxUnidade.Text != "")
                {
                    if (XtraMessageBox.Show("Tem certeza que deseja apagar o checkout?", "Confirmação", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Closes any wait form that is already open before opening a new one, so
                        // only one is ever shown.
                        if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                        splashScreenManager1.ShowWaitForm();
                        using (OracleConnection conn = new OracleConnection(Conexao.getconnString("OracleProton")))
                        {
                            
                            string sql = "";

                            // Zero means no grid row has been focused since btnCxNovo was last
                            // toggled, so there is no stored record to delete.
                            if (cxCodSelecionado != 0)
                            {
                                sql = "DELETE FROM DBAUSER.BIG_CHECKOUTS WHERE CHE_UNIDADE_FK_PK = :CHE_UNIDADE_FK_PK AND CHE_DESCRICAO = :CHE_DESCRICAO";
                                using (OracleCommand cmd = new OracleCommand(sql, conn))
                                {
                                    // Parameters are added in the same order as the placeholders
                                    // in the SQL, which matters because Oracle commands bind by
                                    // position unless BindByName is set.
                                    cmd.Parameters.Add(":CHE_UNIDADE_FK_PK", txbCxUnidade.EditValue);
                                    cmd.Parameters.Add(":CHE_DESCRICAO", txbCxDescricao.EditValue);
                                    try
                                    {
                                        if (conn.State != ConnectionState.Open) conn.Open();
                                        cmd.ExecuteNonQuery();
                                        
                                    }
                                    catch (MySql.Data.MySqlClient.MySqlException ex)
                                    {
                                     
                                        Cursor = Cursors.Default;
                                        if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                                        XtraMessageBox.Show(ex.Message);

                                    }
                                }
                            }
                            else
                            {
                              
                                Cursor = Cursors.Default;
                                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                                XtraMessageBox.Show("Um checkout precisa estar selecionado!", "Erro");
                                return;
                            }
                        }
                        
                        // Reached after the connection is disposed; the grid is reloaded and
                        // btnNovo is unchecked.
                        Cursor = Cursors.Default;
                        if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                        XtraMessageBox.Show("Checkout deletado com sucesso!", "Sucesso");
                        CarregarCheckouts();
                        btnNovo.Checked = false;
                    }
                }
                else
                {
             
                    Cursor = Cursors.Default;
                    if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                    XtraMessageBox.Show("Você precisa informar um checkout válido", "Erro", MessageBoxButtons.OK);
                    return;
                }
            }
            catch (Exception ex)
            {
              
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // This finally block runs on every path, including the early returns, so the user
                // list is always reloaded and txtUsuCodigo is always disabled.
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                txtUsuCodigo.Enabled = false;
                carregaUsuario();
            }
        }

        /// <summary>
        /// Fires both when the toggle is turned on and when it is turned off, and clears the form
        /// either way. Setting cxCodSelecionado to 0 makes the next save insert a new row instead
        /// of updating one.
        /// </summary>
        private void btnCxNovo_CheckedChanged(object sender, EventArgs e)
        {
            
            cxCodSelecionado = 0;

            txbCxUnidade.Text = null;
            txbCxDescricao.EditValue = null;
            txbCxPDV.EditValue = null;
            txbCxBalcao.EditValue = null;

            txbCxUnidade.Enabled = true;
            txbCxDescricao.Enabled = true;
        }

        /// <summary>
        /// Requires a non-empty description. When cxCodSelecionado is 0 a new row is inserted;
        /// otherwise only PDV and balcão are updated, because unit and description are the locked
        /// key.
        /// </summary>
        private void btnCxSalvar_Click(object sender, EventArgs e)
        {
            
            try
            {

                if (txbCxDescricao.Text != "")
                {
                    if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                    splashScreenManager1.ShowWaitForm();


                    using (OracleConnection conn = new OracleConnection(Conexao.getconnString("OracleProton")))
                    {
                       
                        string sql = "";

                        if (cxCodSelecionado == 0)
                        {
                            sql = @"INSERT INTO DBAUSER.BIG_CHECKOUTS (CHE_UNIDADE_FK_PK, CHE_DESCRICAO, CHE_PDV_FK_PK, CHE_BALCAO_FK_PK ) 
                                                            VALUES (:CHE_UNIDADE_FK_PK, :CHE_DESCRICAO, :CHE_PDV_FK_PK, :CHE_BALCAO_FK_PK )";

                            using (OracleCommand cmd = new OracleCommand(sql, conn))
                            {
                                // Added in the same order as the VALUES list, so positional
                                // binding pairs each value with the right column.
                                cmd.Parameters.Add(":CHE_UNIDADE_FK_PK", txbCxUnidade.EditValue);
                                cmd.Parameters.Add(":CHE_DESCRICAO", txbCxDescricao.Text);
                                cmd.Parameters.Add(":CHE_PDV_FK_PK", txbCxPDV.Text);
                                cmd.Parameters.Add(":CHE_BALCAO_FK_PK", txbCxBalcao.Text);
                                try
                                {
                                    if (conn.State != ConnectionState.Open) conn.Open();
                                    cmd.ExecuteNonQuery();
                                    
                                }
                                catch (MySqlException ex)
                                {
                                 
                                    Cursor = Cursors.Default;
                                    if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                                    XtraMessageBox.Show(ex.Message);

                                }
                            }

                        }
                        else
                        {
                            sql = @"UPDATE DBAUSER.BIG_CHECKOUTS SET 
                                                CHE_PDV_FK_PK = :CHE_PDV_FK_PK, 
                                                CHE_BALCAO_FK_PK = :CHE_BALCAO_FK_PK 
                                                WHERE CHE_UNIDADE_FK_PK = :CHE_UNIDADE_FK_PK AND CHE_DESCRICAO = :CHE_DESCRICAO";
                            using (OracleCommand cmd = new OracleCommand(sql, conn))
                            {

                                cmd.Parameters.Clear();
                                // In the UPDATE, the SET placeholders (PDV, balcão) come before
                                // the WHERE ones (unit, description), but the parameters below are
                                // added key-first. Binding by name keeps each value matched to its
                                // own placeholder despite the different order.
                                cmd.BindByName = true; // Necessário para bind correto pelo nome

                               
                                cmd.Parameters.Add(":CHE_UNIDADE_FK_PK", txbCxUnidade.EditValue);
                                cmd.Parameters.Add(":CHE_DESCRICAO", txbCxDescricao.Text);
                                cmd.Parameters.Add(":CHE_PDV_FK_PK", txbCxPDV.Text);
                                cmd.Parameters.Add(":CHE_BALCAO_FK_PK", txbCxBalcao.Text);

                           
                                try
                                {
                                    if (conn.State != ConnectionState.Open) conn.Open();



                                    int rowsAffected = cmd.ExecuteNonQuery();
                                    // Zero affected rows means no record has this unit and
                                    // description pair.
                                    if (rowsAffected == 0)
                                    {
                                        Cursor = Cursors.Default;
                                        if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                                        XtraMessageBox.Show("Nenhum registro foi atualizado. Verifique se o checkout existe.");
                                    }
                                }
                                catch (OracleException ex)
                                {
                                    Cursor = Cursors.Default;
                                    if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                                    XtraMessageBox.Show("Erro ao atualizar checkout: " + ex.Message);
                                    // Returning here skips the success message and the reload; the
                                    // outer finally block still runs.
                                    return;
                                }
                            }
                        }

                        
                    }
                    // Reached once the using block has closed the connection; the grid is reloaded
                    // and btnNovo is unchecked.
                    Cursor = Cursors.Default;
                    if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                    XtraMessageBox.Show("Dados salvos com sucesso!", "Sucesso");
                    CarregarCheckouts();
                    btnNovo.Checked = false;
                }
                else
                {
               
                    Cursor = Cursors.Default;
                    if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                    XtraMessageBox.Show("Você precisa informar um checkout válido", "Erro", MessageBoxButtons.OK);
                    return;
                }
            }
            catch (Exception ex)
            {
               
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every exit, including the early returns above, so the user list is
                // refreshed after every save attempt.
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                txtUsuCodigo.Enabled = false;
                carregaUsuario();
            }
        }

        /// <summary>
        /// Releases the designer-created components before the base form disposes its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
