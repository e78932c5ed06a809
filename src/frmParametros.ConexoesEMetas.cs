/*
 * Edits the branch connection records kept in the cloud MySQL table conexoes_proton, tests each
 * branch's Oracle connection, and drives a goals tab fed by the main Oracle database. Selecting a
 * grid row copies it into the editors and sets codSelecionado, and btnSalvar_Click reads that
 * field to choose between INSERT (0) and UPDATE. The connection check walks dtParametros and
 * rewrites each record's ativo flag from the result of an Oracle Open. On the goals side,
 * valorAnoAnterior loads a unit's month goal and its sales from one and two years back, and writes
 * ":code" into the history checkbox captions that btnSugerirPesos_CheckedChanged later splits to
 * get the unit. Every action opens splashScreenManager1's wait form and closes it again on
 * success, on error and in finally.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;

using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
namespace DashBoard
{
    public partial class frmParametros : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs whenever grid focus moves. A null cell in ativo or conexaoLocal makes
        /// Convert.ToBoolean throw, and the catch reports that in a message box while leaving the
        /// editors filled only up to the failing line.
        /// </summary>
        private void gridViewParametros_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Any wait form left open by an earlier action is closed first, since ShowWaitForm
                // cannot open a second one while one is already visible.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                splashScreenManager1.ShowWaitForm();

                // With an empty grid, the editors and codSelecionado keep whatever they held
                // before, so a following save acts on those earlier values.
                if (gridViewParametros.RowCount > 0)
                {
                    // The whole selected row is copied into the edit controls and codSelecionado
                    // takes its id, so a later save updates this row instead of inserting a new
                    // one.
                    codSelecionado = Convert.ToInt32(gridViewParametros.GetRowCellValue(gridViewParametros.FocusedRowHandle, "id"));

                    toggleSwitchStatus.EditValue = Convert.ToBoolean(gridViewParametros.GetRowCellValue(gridViewParametros.FocusedRowHandle, "ativo"));
                    // conexaoLocal is stored as the text "True"/"False", which Convert.ToBoolean
                    // parses back into the toggle's bool.
                    toggleSwitchConexao.EditValue = Convert.ToBoolean(gridViewParametros.GetRowCellValue(gridViewParametros.FocusedRowHandle, "conexaoLocal"));
                    cmbIdEmpresa.EditValue = gridViewParametros.GetRowCellValue(gridViewParametros.FocusedRowHandle, "empresa");
                    txtNome.EditValue = gridViewParametros.GetRowCellValue(gridViewParametros.FocusedRowHandle, "nome");
                    txtHostLocal.EditValue = gridViewParametros.GetRowCellValue(gridViewParametros.FocusedRowHandle, "hostLocal");
                    txtHostRemoto.EditValue = gridViewParametros.GetRowCellValue(gridViewParametros.FocusedRowHandle, "hostRemoto");
                    txtPorta.EditValue = gridViewParametros.GetRowCellValue(gridViewParametros.FocusedRowHandle, "porta");
                    txtSID.EditValue = gridViewParametros.GetRowCellValue(gridViewParametros.FocusedRowHandle, "sid");
                    txtUser.EditValue = gridViewParametros.GetRowCellValue(gridViewParametros.FocusedRowHandle, "user");
                    txtPass.EditValue = gridViewParametros.GetRowCellValue(gridViewParametros.FocusedRowHandle, "pass");
                    txtCodUnidade.EditValue = gridViewParametros.GetRowCellValue(gridViewParametros.FocusedRowHandle, "codUnidade");
                }
            }
            catch (Exception ex)
            {
                // The wait form is closed before the message box so the error isn't hidden behind
                // it. The finally block then finds it already closed, and the IsSplashFormVisible
                // check stops a second CloseWaitForm call.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after both success and failure, so the cursor and wait form are reset on
                // every path out of the handler.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Discards unsaved edits by reloading the data through atualizaDados, and leaves
        /// new-record mode by unchecking Novo.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                splashScreenManager1.ShowWaitForm();

                atualizaDados();
                btnNovo.Checked = false;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Writes the editor values to the cloud MySQL table. A MySqlException from Open or Execute
        /// is handled inside and returns early. Any other exception, such as a failure building the
        /// connection string, reaches the outer catch instead.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {

                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Trafegando dados na Nuvem");
                // The using block disposes the cloud connection on every exit, including the early
                // returns from the MySqlException handlers.
                using (MySqlConnection _conn = new MySqlConnection(Conexao.getconnString("MySQLNuvem")))
                {
                    string sql = "";
                    // codSelecionado of 0 means a new record, set by btnNovo_CheckedChanged, and
                    // leads to INSERT; any other value updates the row with that id.
                    if (codSelecionado == 0)
                    {
                        // conexaoLocal is saved as the text "True"/"False", the form the grid and the
                        // connection check read back.
                        sql = $@"INSERT INTO conexoes_proton(nome, empresa, hostLocal, hostRemoto, porta, sid, user, pass, ativo, codUnidade, conexaoLocal) 
                                                VALUES (@nome, @empresa, @hostLocal, @hostRemoto, @porta, @sid, @user, @pass, @ativo, @codUnidade, @conexaoLocal)";

                        using (MySqlCommand _insert = new MySqlCommand(sql, _conn))
                        {
                            _insert.Parameters.AddWithValue("@nome", txtNome.EditValue);
                            _insert.Parameters.AddWithValue("@empresa", cmbIdEmpresa.EditValue);
                            _insert.Parameters.AddWithValue("@hostLocal", txtHostLocal.EditValue);
                            _insert.Parameters.AddWithValue("@hostRemoto", txtHostRemoto.EditValue);
                            _insert.Parameters.AddWithValue("@porta", txtPorta.EditValue);
                            _insert.Parameters.AddWithValue("@sid", txtSID.EditValue);
                            _insert.Parameters.AddWithValue("@user", txtUser.EditValue);
                            _insert.Parameters.AddWithValue("@pass", txtPass.EditValue);
                            // ativo is sent as the toggle's EditValue, which is a bool after a row
                            // load or a Novo reset. conexaoLocal, by contrast, goes as
                            // IsOn.ToString(), so the two flags reach the table in different
                            // forms.
                            _insert.Parameters.AddWithValue("@ativo", toggleSwitchStatus.EditValue);
                            _insert.Parameters.AddWithValue("@codUnidade", txtCodUnidade.EditValue);
                            _insert.Parameters.AddWithValue("@conexaoLocal", toggleSwitchConexao.IsOn.ToString());
                            // A MySQL error is shown and the save stops there, without the success
                            // message or the reload, so the typed values stay in the editors.
                            try
                            {
                                _conn.Open();
                                _insert.ExecuteNonQuery();
                            }
                            catch (MySqlException ex)
                            {
                                this.Cursor = Cursors.Default;
                                if (splashScreenManager1.IsSplashFormVisible)
                                    splashScreenManager1.CloseWaitForm();
                                XtraMessageBox.Show(ex.Message);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Every column is set, so an update rewrites the whole record from the
                        // editors; an editor left empty overwrites the stored value.
                        sql = $@"UPDATE conexoes_proton SET nome = @nome, empresa = @empresa, hostLocal = @hostLocal, hostRemoto = @hostRemoto, porta = @porta, sid = @sid, user = @user, pass = @pass, ativo = @ativo, codUnidade = @codUnidade, conexaoLocal = @conexaoLocal   
                                                WHERE id = @id";
                        using (MySqlCommand _update = new MySqlCommand(sql, _conn))
                        {
                            // The parameters are matched by name, so the order of the Add calls
                            // here need not follow the order in the SQL.
                            _update.Parameters.AddWithValue("@id", codSelecionado);
                            _update.Parameters.AddWithValue("@empresa", cmbIdEmpresa.EditValue);
                            _update.Parameters.AddWithValue("@nome", txtNome.EditValue);
                            _update.Parameters.AddWithValue("@hostLocal", txtHostLocal.EditValue);
                            _update.Parameters.AddWithValue("@hostRemoto", txtHostRemoto.EditValue);
                            _update.Parameters.AddWithValue("@porta", txtPorta.EditValue);
                            _update.Parameters.AddWithValue("@sid", txtSID.EditValue);
                            _update.Parameters.AddWithValue("@user", txtUser.EditValue);
                            _update.Parameters.AddWithValue("@pass", txtPass.EditValue);
                            _update.Parameters.AddWithValue("@ativo", toggleSwitchStatus.EditValue);
                            _update.Parameters.AddWithValue("@codUnidade", txtCodUnidade.EditValue);
                            _update.Parameters.AddWithValue("@conexaoLocal", toggleSwitchConexao.IsOn.ToString());
                            try
                            {
                                _conn.Open();
                                _update.ExecuteNonQuery();
                            }
                            catch (MySqlException ex)
                            {
                                this.Cursor = Cursors.Default;
                                if (splashScreenManager1.IsSplashFormVisible)
                                    splashScreenManager1.CloseWaitForm();
                                XtraMessageBox.Show(ex.Message);
                                return;
                            }
                        }
                    }
                }
                // Reached only when the command ran without a MySqlException. The wait form is
                // closed before the success box so the message is visible.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show("Dados salvos com sucesso!", "Sucesso");

                // Reloading the data and unchecking Novo returns the form to editing the list
                // after a save.
                atualizaDados();
                // Unchecking Novo after a save means the next edit starts from the reloaded list
                // instead of new-record mode.
                btnNovo.Checked = false;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// This runs when Novo is either checked or unchecked. It resets the id to 0 and clears the
        /// editors, leaving new records active by default.
        /// </summary>
        private void btnNovo_CheckedChanged(object sender, EventArgs e)
        {
            // Zero is the value btnSalvar_Click treats as "insert a new row", so any save after
            // this point creates a record.
            codSelecionado = 0;

            toggleSwitchStatus.EditValue = true;
            // The local-connection toggle starts off, so a new record is checked through
            // hostRemoto unless the user switches it on.
            toggleSwitchConexao.EditValue = false;
            cmbIdEmpresa.EditValue = null;
            txtNome.EditValue = null;
            txtHostLocal.EditValue = null;
            txtHostRemoto.EditValue = null;
            txtPorta.EditValue = null;
            txtSID.EditValue = null;
            txtUser.EditValue = null;
            txtPass.EditValue = null;
            txtCodUnidade.EditValue = null;
        }

        /// <summary>
        /// Tests every stored branch in turn by opening an Oracle connection built from that row,
        /// then rewrites the row in the cloud table with ativo set from the result. No query runs
        /// against the branch; only Open is attempted.
        /// </summary>
        private void btnChecaConexoes_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (DataRow _dr in dtParametros.Rows)
                {
                    string id = _dr["id"].ToString();
                    string nome = _dr["nome"].ToString();
                    string ip = string.Empty;
                    string _sql = string.Empty;
                    // The stored text "True"/"False" chooses the host. For example, a row with
                    // conexaoLocal "True" connects to hostLocal, and any other stored value that
                    // parses to false connects to hostRemoto.
                    if (Convert.ToBoolean(_dr["conexaoLocal"]))
                        ip = _dr["hostLocal"].ToString();
                    else
                        ip = _dr["hostRemoto"].ToString();

                    // The Oracle connect descriptor is built from the row's own fields, choosing
                    // hostLocal or hostRemoto by the conexaoLocal flag; port, service name, user
                    // and password go in as stored text, so an empty field yields an empty slot in
                    // the descriptor.
                    var strConn = @"Data Source=(DESCRIPTION =(ADDRESS = (PROTOCOL = TCP)(HOST = " + ip + ")(PORT = " + _dr["porta"]?.ToString() + "))(CONNECT_DATA =(SERVER = DEDICATED)(SERVICE_NAME = " + _dr["sid"]?.ToString() + ")));User Id= " + _dr["user"]?.ToString() + ";Password= " + _dr["pass"]?.ToString() + ";";
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();

                    // The wait form is reopened for each row so its description shows the name of
                    // the branch now being tested.
                    splashScreenManager1.ShowWaitForm();
                    splashScreenManager1.SetWaitFormCaption("Testando Conexão...");
                    splashScreenManager1.SetWaitFormDescription(nome);

                    // A failed Open on the branch connection lands in the bare catch below and
                    // rewrites the row with ativo = false; a successful Open rewrites it with
                    // ativo = true. Every row is re-saved either way, with all columns copied back
                    // from the grid's DataTable as strings.
                    using (OracleConnection conn = new OracleConnection(strConn))
                    {
                        try
                        {
                            // The Oracle connection is only opened. The using block disposes it
                            // once the update is done, so no branch session stays open across
                            // rows.
                            conn.Open();
                            using (MySqlConnection _conn = new MySqlConnection(Conexao.getconnString("MySQLNuvem")))
                            {
                                _sql = $@"UPDATE conexoes_proton SET nome = @nome, empresa = @empresa, hostLocal = @hostLocal, hostRemoto = @hostRemoto, porta = @porta, sid = @sid, user = @user, pass = @pass, ativo = @ativo, codUnidade = @codUnidade, conexaoLocal = @conexaoLocal  
                                                WHERE id = @id";
                                using (MySqlCommand _update = new MySqlCommand(_sql, _conn))
                                {
                                    _update.Parameters.AddWithValue("@id", _dr["id"].ToString());
                                    _update.Parameters.AddWithValue("@nome", _dr["nome"].ToString());
                                    _update.Parameters.AddWithValue("@empresa", _dr["empresa"].ToString());
                                    _update.Parameters.AddWithValue("@hostLocal", _dr["hostLocal"].ToString());
                                    _update.Parameters.AddWithValue("@hostRemoto", _dr["hostRemoto"].ToString());
                                    _update.Parameters.AddWithValue("@porta", _dr["porta"].ToString());
                                    _update.Parameters.AddWithValue("@sid", _dr["sid"].ToString());
                                    _update.Parameters.AddWithValue("@user", _dr["user"].ToString());
                                    _update.Parameters.AddWithValue("@pass", _dr["pass"].ToString());
                                    // A successful Open marks the branch active, whatever ativo
                                    // held before.
                                    _update.Parameters.AddWithValue("@ativo", true);
                                    _update.Parameters.AddWithValue("@codUnidade", _dr["codUnidade"].ToString());
                                    _update.Parameters.AddWithValue("@conexaoLocal", _dr["conexaoLocal"].ToString());
                                    try
                                    {
                                        _conn.Open();
                                        _update.ExecuteNonQuery();
                                    }
                                    catch (MySqlException ex)
                                    {
                                        this.Cursor = Cursors.Default;
                                        if (splashScreenManager1.IsSplashFormVisible)
                                            splashScreenManager1.CloseWaitForm();
                                        XtraMessageBox.Show(ex.Message);
                                        // Returning here ends the whole check: later rows are not
                                        // tested, and atualizaDados is not called. The finally
                                        // still resets the cursor and the wait form.
                                        return;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // The bare catch also receives non-MySQL exceptions thrown while
                            // updating a branch that did connect, so such a row is then rewritten
                            // with ativo = false.
                            this.Cursor = Cursors.Default;
                            if (splashScreenManager1.IsSplashFormVisible)
                                splashScreenManager1.CloseWaitForm();
                            // Close the wait form before this update so a MySQL error message
                            // below is not hidden behind it; the loop then goes on to the next
                            // row.
                            using (MySqlConnection _conn = new MySqlConnection(Conexao.getconnString("MySQLNuvem")))
                            {
                                _sql = $@"UPDATE conexoes_proton SET nome = @nome, empresa = @empresa, hostLocal = @hostLocal, hostRemoto = @hostRemoto, porta = @porta, sid = @sid, user = @user, pass = @pass, ativo = @ativo, codUnidade = @codUnidade, conexaoLocal = @conexaoLocal  
                                                WHERE id = @id";
                                using (MySqlCommand _update = new MySqlCommand(_sql, _conn))
                                {
                                    _update.Parameters.AddWithValue("@id", _dr["id"].ToString());
                                    _update.Parameters.AddWithValue("@empresa", _dr["empresa"].ToString());
                                    _update.Parameters.AddWithValue("@nome", _dr["nome"].ToString());
                                    _update.Parameters.AddWithValue("@hostLocal", _dr["hostLocal"].ToString());
                                    _update.Parameters.AddWithValue("@hostRemoto", _dr["hostRemoto"].ToString());
                                    _update.Parameters.AddWithValue("@porta", _dr["porta"].ToString());
                                    _update.Parameters.AddWithValue("@sid", _dr["sid"].ToString());
                                    _update.Parameters.AddWithValue("@user", _dr["user"].ToString());
                                    _update.Parameters.AddWithValue("@pass", _dr["pass"].ToString());
                                    // A failed Open marks the branch inactive. Only a
                                    // MySqlException from this update stops the loop.
                                    _update.Parameters.AddWithValue("@ativo", false);
                                    _update.Parameters.AddWithValue("@codUnidade", _dr["codUnidade"].ToString());
                                    _update.Parameters.AddWithValue("@conexaoLocal", _dr["conexaoLocal"].ToString());
                                    try
                                    {
                                        _conn.Open();
                                        _update.ExecuteNonQuery();
                                    }
                                    catch (MySqlException ex)
                                    {
                                        this.Cursor = Cursors.Default;
                                        if (splashScreenManager1.IsSplashFormVisible)
                                            splashScreenManager1.CloseWaitForm();
                                        XtraMessageBox.Show(ex.Message);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                // A row that fails to connect is saved as inactive and the loop goes on; a
                // failed update in the cloud stops the check before this success message.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show("Conexões checadas com sucesso", "Sucesso");

                // The data is reloaded so the grid shows the ativo flags just written by the loop.
                atualizaDados();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Clears the goal controls and reloads goals for the month picked, passed as MM/yyyy text;
        /// with no month picked there is nothing to load.
        /// </summary>
        private void checkButton5_CheckedChanged(object sender, EventArgs e)
        {
            limpaControlesMeta();
            if (dateEditMeta.EditValue == null)
                return;
            // The cast assumes EditValue holds a DateTime. For example, 15 March 2025 becomes
            // "03/2025", so only the month and year are passed on.
            atualizaMetas(((DateTime)dateEditMeta.EditValue).ToString("MM/yyyy"));
        }

        /// <summary>
        /// Builds a daily weight table for the target month from one or two years of past sales for
        /// the unit named in the checkbox caption. The result is shown in gridControlSugestao and
        /// plotted on the chart's "Meta" series.
        /// </summary>
        private void btnSugerirPesos_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens, and no message is shown, when no month is selected or neither
                // history option is checked.
                if (dateEditMeta.EditValue != null && (chkTotal1Ano.Checked || chkTotal2Anos.Checked))
                {
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();

                    splashScreenManager1.ShowWaitForm();
                    if (chkTotal1Ano.Checked || chkTotal2Anos.Checked)
                    {
                        using (OracleConnection _conn = new OracleConnection(Conexao.getconnString("OracleProton")))
                        {
                            var _dt = new DataTable();
                            _conn.Open();
                            DateTime dataInicio;
                            DateTime dataFim;
                            // When both options are checked, the one-year history wins, for both
                            // the date range and the unit caption read below.
                            if (chkTotal1Ano.Checked)
                            {
                                // The range is the whole of the target month one year back: start
                                // on day 1, end on the day before the following month's first day.
                                // Example: a target of March 2025 gives 01/03/2024 to 31/03/2024.
                                dataInicio = new DateTime(dateEditMeta.DateTime.Year, dateEditMeta.DateTime.Month, 1).AddYears(-1);
                                // Subtracting one day from the next month's first day gives the
                                // real month end. For example, February 2024 yields 29/02/2024.
                                dataFim = dataInicio.AddMonths(1).AddDays(-1);
                            }
                            else
                            {
                                // Same month two years back. For example, a target of March 2025
                                // gives 01/03/2023 to 31/03/2023.
                                dataInicio = new DateTime(dateEditMeta.DateTime.Year, dateEditMeta.DateTime.Month, 1).AddYears(-2);
                                dataFim = dataInicio.AddMonths(1).AddDays(-1);
                            }
                            // valorAnoAnterior writes the captions as "1 ano - und.:" or "2 anos -
                            // und.:" plus the code, so the code is whatever follows the colon.
                            // Until that method has run, the caption holds no code to read.
                            string _unidade = string.Empty;
                            // The unit code is the text after the first colon in the checkbox
                            // caption, so the caption must keep the form "label:code"; a caption
                            // without a colon throws IndexOutOfRange here, and that is reported by
                            // the outer catch.
                            if (chkTotal1Ano.Checked)
                                _unidade = chkTotal1Ano.Text.Split(':')[1];
                            else if (chkTotal2Anos.Checked)
                                _unidade = chkTotal2Anos.Text.Split(':')[1];

                            // CALENDARIO produces one row per day from dataInicio to dataFim, so
                            // days with no sales still appear with a total of 0 through the LEFT
                            // JOIN and NVL. Sales are summed from both the current and the history
                            // order tables for the unit, and each day's weight is its share of the
                            // period total, rounded to 4 places; if the period total is 0 every
                            // weight is 0. Example: daily totals 100, 300 and 0 give weights 0.25,
                            // 0.75 and 0.
                            OracleDataAdapter _da = new OracleDataAdapter(@"
                                                                                WITH CALENDARIO AS (
                                                                                    SELECT TO_DATE(:dataInicio, 'DD/MM/YYYY') + LEVEL - 1 AS DATA FROM DUAL
                                                                                    CONNECT BY LEVEL <= TO_DATE(:dataFim, 'DD/MM/YYYY') - TO_DATE(:dataInicio, 'DD/MM/YYYY') + 1 ),
                                                                                CTE AS (
                                                                                    SELECT
                                                                                        TPED_DATA_EMISSAO,
                                                                                        SUM(TPED_VALOR_TOTAL_PEDIDO) AS TOTAL_DO_DIA
                                                                                    FROM TPED_PEDIDO_VENDA
                                                                                    WHERE
                                                                                        TPED_UNIDADE_FK_PK = :unidade AND TPED_DATA_EMISSAO BETWEEN TO_DATE(:dataInicio, 'DD/MM/YYYY') AND TO_DATE(:dataFim, 'DD/MM/YYYY') AND TPED_STATUS_PEDIDO = 'MA' 
                                                                                        AND TPED_NATUREZA_MOVIMENTACAO = 'VM'
                                                                                    GROUP BY TPED_DATA_EMISSAO
                                                                                    UNION ALL
                                                                                    SELECT
                                                                                        TPED_DATA_EMISSAO,
                                                                                        SUM(TPED_VALOR_TOTAL_PEDIDO) AS TOTAL_DO_DIA
                                                                                    FROM TPED_HISTORICO_VENDA
                                                                                    WHERE
                                                                                        TPED_UNIDADE_FK_PK = :unidade AND TPED_DATA_EMISSAO BETWEEN TO_DATE(:dataInicio, 'DD/MM/YYYY') AND TO_DATE(:dataFim, 'DD/MM/YYYY') AND TPED_STATUS_PEDIDO = 'MA' 
                                                                                        AND TPED_NATUREZA_MOVIMENTACAO = 'VM'
                                                                                    GROUP BY TPED_DATA_EMISSAO
                                                                                ),
                                                                                RESULTADO AS (
                                                                                    SELECT 
                                                                                        CAL.DATA AS TPED_DATA_EMISSAO,
                                                                                        NVL(SUM(CTE.TOTAL_DO_DIA), 0) AS TOTAL_DO_DIA
                                                                                    FROM CALENDARIO CAL
                                                                                    LEFT JOIN CTE ON CAL.DATA = CTE.TPED_DATA_EMISSAO
                                                                                    GROUP BY CAL.DATA
                                                                                )
                                                                                SELECT
                                                                                    TPED_DATA_EMISSAO,
                                                                                    TOTAL_DO_DIA,
                                                                                    CASE 
                                                                                        WHEN SUM(TOTAL_DO_DIA) OVER () > 0 THEN ROUND((TOTAL_DO_DIA / SUM(TOTAL_DO_DIA) OVER ()), 4)
                                                                                        ELSE 0
                                                                                    END AS PERCENTUAL_DO_DIA
                                                                                FROM RESULTADO
                                                                                ORDER BY TPED_DATA_EMISSAO

                                                                                ", _conn);
                            // BindByName is needed because :dataInicio and :unidade each appear
                            // several times in the query; with positional binding the three added
                            // parameters would not line up with the placeholders.
                            _da.SelectCommand.BindByName = true;
                            // Dates are sent as dd/MM/yyyy text to match the 'DD/MM/YYYY' mask in
                            // TO_DATE, so both formats must change together.
                            _da.SelectCommand.Parameters.Add("dataInicio", dataInicio.ToString("dd/MM/yyyy"));
                            _da.SelectCommand.Parameters.Add("dataFim", dataFim.ToString("dd/MM/yyyy"));
                            // The unit code is sent as text taken from the caption, without
                            // trimming, exactly as valorAnoAnterior wrote it.
                            _da.SelectCommand.Parameters.Add("unidade", _unidade);
                            // The connection was opened above, so Fill uses it as is and the using
                            // block closes it at the end.
                            _da.Fill(_dt);

                            // Adiciona a coluna "DIA_SEMANA" mantendo a coluna original de data
                            _dt.Columns.Add("DIA_SEMANA", typeof(string));
                            foreach (DataRow row in _dt.Rows)
                            {
                                // Convert.ToDateTime accepts the date value Oracle returns for the
                                // calendar column, so the weekday can be taken from it.
                                DateTime data = Convert.ToDateTime(row["TPED_DATA_EMISSAO"]);
                                // Weekday names are formatted with pt-BR so the abbreviation is
                                // always in Portuguese, whatever the machine's culture.
                                row["DIA_SEMANA"] = data.ToString("ddd", new System.Globalization.CultureInfo("pt-BR"));
                            }

                            // Clearing DataSource first makes the grid rebuild its columns for the
                            // new table, which has the added DIA_SEMANA column.
                            gridControlSugestao.DataSource = null;
                            gridControlSugestao.DataSource = _dt;
                            // Columns are looked up by the query's column aliases and the added
                            // DIA_SEMANA. Renaming an alias without changing these lines leaves
                            // the indexer with no column to return, and the outer catch reports
                            // that.
                            gridViewSugestao.Columns["DIA_SEMANA"].Caption = "Dia";
                            // VisibleIndex 0 moves the weekday column to the front, ahead of the
                            // date.
                            gridViewSugestao.Columns["DIA_SEMANA"].VisibleIndex = 0;
                            gridViewSugestao.Columns["TPED_DATA_EMISSAO"].Caption = "Data";
                            gridViewSugestao.Columns["TOTAL_DO_DIA"].Caption = "Total";
                            gridViewSugestao.Columns["TOTAL_DO_DIA"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            // The "c2" format shows currency with two decimals in the current
                            // culture.
                            gridViewSugestao.Columns["TOTAL_DO_DIA"].DisplayFormat.FormatString = "c2";
                            gridViewSugestao.Columns["PERCENTUAL_DO_DIA"].Caption = "Peso";
                            gridViewSugestao.Columns["PERCENTUAL_DO_DIA"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            // The "p2" format multiplies by 100. For example, a stored weight of
                            // 0.0323 is displayed as 3.23%.
                            gridViewSugestao.Columns["PERCENTUAL_DO_DIA"].DisplayFormat.FormatString = "p2";

                            // Best-fit runs after the captions are set, so column widths fit the
                            // new captions.
                            gridViewSugestao.BestFitColumns();
                            gridViewSugestao.OptionsView.ShowFooter = true;
                            // The existing summary items are cleared first so repeated runs don't
                            // stack several sum items on the footer. The footer sum comes near
                            // 100%, but each weight is rounded to four places, so it may miss by a
                            // little.
                            gridViewSugestao.Columns["PERCENTUAL_DO_DIA"].Summary.Clear();
                            // Adicione um resumo à coluna desejada
                            gridViewSugestao.Columns["PERCENTUAL_DO_DIA"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "PERCENTUAL_DO_DIA", "{0:P2}");

                            gridViewSugestao.RefreshData();

                            // The chart must already contain a series named "Meta". Its points are
                            // cleared so that each run replaces the previous plot instead of
                            // adding to it.
                            var _seriesMeta = chartControlHistorico.Series["Meta"];
                            _seriesMeta.Points.Clear();
                            foreach (DataRow _row in _dt.Rows)
                            {
                                // The direct cast to DateTime assumes the Oracle column comes back
                                // as a date; the Tag keeps the day's money total next to the
                                // plotted weight.
                                DateTime data = (DateTime)_row["TPED_DATA_EMISSAO"];
                                double percentual = Convert.ToDouble(_row["PERCENTUAL_DO_DIA"]);
                                decimal totalDia = Convert.ToDecimal(_row["TOTAL_DO_DIA"]);
                                // The X value is the calendar day, and the Y value is the weight
                                // as a fraction, not a percentage.
                                var point = new DevExpress.XtraCharts.SeriesPoint(data, new[] { percentual });
                                point.Tag = new Chart_Data<decimal>(totalDia);
                                _seriesMeta.Points.Add(point);
                            }
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        if (splashScreenManager1.IsSplashFormVisible)
                            splashScreenManager1.CloseWaitForm();
                        XtraMessageBox.Show("Selecione uma data no histórico.");
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// The previous year's value is looked up from whatever unit code has been typed each time
        /// the field is validated.
        /// </summary>
        private void txtMetaCodUnd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // e.Cancel is never set, so focus always leaves the field, even when the lookup fails
            // or finds no unit.
            valorAnoAnterior(txtMetaCodUnd.Text);
        }

        private void txtMetaCrescDesejado_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Preenche o editor de metas para a unidade digitada e o mês de dateEditMeta: nome da
        /// unidade, meta do mês (vazia se não houver), vendas e ticket médio do mesmo mês um e dois
        /// anos antes; põe ":<código>" no fim das opções de histórico, libera o histórico e carrega
        /// os pesos diários da unidade.
        /// </summary>
        private void valorAnoAnterior(string codUnidade)
        {
            // Surrounding spaces are removed before the check. A blank code or an empty month
            // returns before any wait form or query, leaving the controls unchanged.
            codUnidade = codUnidade.Trim();
            if (codUnidade == "" || dateEditMeta.EditValue == null)
                return;
            try
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                // The month is normalised to its first day, so later AddYears calls and "MM/yyyy"
                // formatting ignore the day that was picked.
                DateTime mes = new DateTime(dateEditMeta.DateTime.Year, dateEditMeta.DateTime.Month, 1);
                using (OracleConnection con = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    con.Open();
                    DataTable dt = new DataTable();
                    // The LEFT JOIN keeps the unit row even when it has no goal for the month, so
                    // zero rows here means the unit code itself doesn't exist. TRUNC to 'MM'
                    // matches a goal stored on any day of that month.
                    OracleCommand cmd = new OracleCommand(@"
                        SELECT
                            TUND_UNIDADE.TUND_FANTASIA,
                            BIG_METAS.MTA_META,
                            BIG_METAS.MTA_BIG_META,
                            ROUND(BIG_METAS.MTA_META_TKT_MEDIO,2) AS MTA_META_TKT_MEDIO
                        FROM
                            TUND_UNIDADE
                            LEFT JOIN DBAUSER.BIG_METAS ON BIG_METAS.MTA_UNIDADE_FK_PK = TUND_UNIDADE.TUND_UNIDADE_PK
                                AND TRUNC(BIG_METAS.MTA_MES_ANO, 'MM') = TO_DATE(:data, 'MM/YYYY')
                        WHERE
                            TUND_UNIDADE.TUND_UNIDADE_PK = :unidade
                        ", con);
                    // BindByName is needed for these named parameters to line up with :data and
                    // :unidade.
                    cmd.BindByName = true;
                    cmd.Parameters.Add("data", mes.ToString("MM/yyyy"));
                    cmd.Parameters.Add("unidade", codUnidade);
                    new OracleDataAdapter(cmd).Fill(dt);
                    // On an unknown unit, the goal controls are cleared and the method returns
                    // before the history captions and the weights load.
                    if (dt.Rows.Count == 0)
                    {
                        limpaControlesMeta();
                        this.Cursor = Cursors.Default;
                        if (splashScreenManager1.IsSplashFormVisible)
                            splashScreenManager1.CloseWaitForm();
                        XtraMessageBox.Show("Unidade não encontrada.");
                        return;
                    }
                    // string.Format deixa vazio o campo cuja meta não existe (DBNull).
                    txtMetaFantasia.Text = dt.Rows[0]["TUND_FANTASIA"].ToString();
                    // The "n2" format shows two decimals with the current culture's group
                    // separators.
                    txtMetaMeta.Text = string.Format("{0:n2}", dt.Rows[0]["MTA_META"]);
                    txtMetaBiGMeta.Text = string.Format("{0:n2}", dt.Rows[0]["MTA_BIG_META"]);
                    txtMetaTktMedio.Text = string.Format("{0:n2}", dt.Rows[0]["MTA_META_TKT_MEDIO"]);

                    // Vendas e ticket médio do mesmo mês um e dois anos antes, uma linha por ano.
                    dt = new DataTable();
                    // Orders from the live table and the history table are pooled, then grouped by
                    // calendar year. TKT_MEDIO is the total divided by the number of orders; for
                    // example, 3 orders worth 300 in all give 100.00. A year with no orders
                    // produces no row.
                    cmd = new OracleCommand(@"
                        SELECT
                            EXTRACT(YEAR FROM TPED_DATA_EMISSAO) AS ANO,
                            SUM(TPED_VALOR_TOTAL_PEDIDO) AS TOTAL,
                            ROUND(SUM(TPED_VALOR_TOTAL_PEDIDO) / COUNT(*), 2) AS TKT_MEDIO
                        FROM
                        (
                            SELECT TPED_DATA_EMISSAO, TPED_VALOR_TOTAL_PEDIDO FROM TPED_PEDIDO_VENDA
                            WHERE TPED_UNIDADE_FK_PK = :unidade AND TRUNC(TPED_DATA_EMISSAO, 'MM') IN (TO_DATE(:mes1Ano, 'MM/YYYY'), TO_DATE(:mes2Anos, 'MM/YYYY'))
                                AND TPED_STATUS_PEDIDO = 'MA' AND TPED_NATUREZA_MOVIMENTACAO = 'VM'
                            UNION ALL
                            SELECT TPED_DATA_EMISSAO, TPED_VALOR_TOTAL_PEDIDO FROM TPED_HISTORICO_VENDA
                            WHERE TPED_UNIDADE_FK_PK = :unidade AND TRUNC(TPED_DATA_EMISSAO, 'MM') IN (TO_DATE(:mes1Ano, 'MM/YYYY'), TO_DATE(:mes2Anos, 'MM/YYYY'))
                                AND TPED_STATUS_PEDIDO = 'MA' AND TPED_NATUREZA_MOVIMENTACAO = 'VM'
                        )
                        GROUP BY EXTRACT(YEAR FROM TPED_DATA_EMISSAO)
                        ", con);
                    cmd.BindByName = true;
                    cmd.Parameters.Add("unidade", codUnidade);
                    cmd.Parameters.Add("mes1Ano", mes.AddYears(-1).ToString("MM/yyyy"));
                    // Both months are sent as "MM/yyyy". For example, a target of 03/2025 passes
                    // 03/2024 and 03/2023.
                    cmd.Parameters.Add("mes2Anos", mes.AddYears(-2).ToString("MM/yyyy"));
                    new OracleDataAdapter(cmd).Fill(dt);
                    // Index 0 of each array holds the one-year-back editor and index 1 the
                    // two-year-back editor, matching i in the loop below.
                    TextEdit[] venda = { txtMetaVenda1Ano, txtMetaVenda2Anos }, tkt = { txtTkt1Ano, txtTkt2Anos };
                    for (int i = 0; i < 2; i++)
                    {
                        // The year is derived from the target month. For example, for 2025, i = 0
                        // selects ANO 2024 and i = 1 selects ANO 2023. A year with no row shows
                        // "0.00" instead of an empty field.
                        DataRow[] ano = dt.Select("ANO = " + (mes.Year - 1 - i));
                        venda[i].Text = string.Format("{0:n2}", ano.Length > 0 ? ano[0]["TOTAL"] : 0m);
                        tkt[i].Text = string.Format("{0:n2}", ano.Length > 0 ? ano[0]["TKT_MEDIO"] : 0m);
                    }
                    txtMetaCodUnd1Ano.Text = codUnidade;
                    txtMetaCodUnd2Anos.Text = codUnidade;
                    // btnSugerirPesos_CheckedChanged lê a unidade do texto depois do ':'.
                    chkTotal1Ano.Text = "1 ano - und.:" + codUnidade;
                    chkTotal2Anos.Text = "2 anos - und.:" + codUnidade;
                    // The history button is enabled only after a unit has loaded, because the
                    // suggestion relies on the captions set just above.
                    btnCarregaHistorico.Enabled = true;
                }
                // Runs after the Oracle connection has been disposed but still inside the try, so
                // its errors reach the same message box and the wait form is closed by finally.
                atualizaPesos(codUnidade, mes.ToString("MM/yyyy"));
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }
    }
}
