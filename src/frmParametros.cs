/*
 * Maintains dashboard settings across two databases: connection records come from a MySQL table,
 * while checkouts, monthly goals and daily goal weights come from Oracle. Each loader follows one
 * pattern: close any wait form still open, show a new one, open a connection in a using block,
 * fill a fresh DataTable, bind it to its grid and relabel columns, report any exception in a
 * message box, and in finally reset the cursor and close the wait form. Loading weights chains
 * into inserirValorGridMeta, which multiplies each weight by the goal typed in txtMetaMeta and
 * then redraws the chart's Meta series from the grid rows, so that text must be filled before
 * weights load.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraCharts;
namespace DashBoard
{
    public partial class frmParametros : DevExpress.XtraEditors.XtraForm
    {
        // offset do cursor em px
        private int startX;
        // posição inicial da divisão em % de onde clicou
        private float startPercent;

        /// <summary>
        /// Designer controls from here down; they exist only after InitializeComponent runs, so any
        /// code that touches them must come after that call in the constructor.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlParametros;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewParametros;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtNome;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitchConexao;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitchStatus;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtCodUnidade;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtPass;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtUser;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtSID;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtPorta;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtHostRemoto;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtHostLocal;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.SimpleButton btnSalvar;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraEditors.CheckButton btnNovo;
        private DevExpress.XtraEditors.CheckButton btnChecaConexoes;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraGrid.GridControl gridControlCheckouts;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCheckouts;
        private DevExpress.XtraEditors.CheckButton checkButton1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.DateEdit dateEditMeta;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraGrid.GridControl gridControlMetas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMetas;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txtMetaTktMedio;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txtMetaBiGMeta;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txtMetaMeta;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txtMetaFantasia;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtMetaCodUnd;
        private DevExpress.XtraGrid.GridControl gridControlSugestao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSugestao;
        private DevExpress.XtraEditors.LabelControl lblIdEmpresa;
        private DevExpress.XtraEditors.ComboBoxEdit cmbIdEmpresa;
        private DevExpress.XtraEditors.GroupControl group1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.TextEdit txtMetaCrescDesejado;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txtMetaVenda1Ano;
        private DevExpress.XtraEditors.TextEdit txtMetaVenda2Anos;
        private System.Windows.Forms.RadioButton chkTotal1Ano;
        private System.Windows.Forms.RadioButton chkTotal2Anos;
        private DevExpress.XtraEditors.TextEdit txtMetaTktDesejado;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txtTkt2Anos;
        private DevExpress.XtraEditors.TextEdit txtTkt1Ano;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.SimpleButton btnSalvarPesos;
        private DevExpress.XtraGrid.GridControl gridControlPesos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPesos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.SimpleButton btnPreenchePesos;
        private DevExpress.XtraEditors.SimpleButton btnCarregaHistorico;
        private DevExpress.XtraEditors.SimpleButton btnSelecionaMesMeta;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.SimpleButton btnPreenchePesosVazio;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.SimpleButton btnNovaMeta;
        private DevExpress.XtraEditors.SimpleButton btnSalvarMeta;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnD1;
        private DevExpress.XtraEditors.GroupControl grpConsideraOutraUND;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit txtMetaCodUnd1Ano;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit txtMetaCodUnd2Anos;
        private DevExpress.XtraEditors.SimpleButton btnOkConsideraOutraUND;
        private DevExpress.XtraEditors.SimpleButton btnAplicaCrescimento;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private DevExpress.XtraCharts.ChartControl chartControlVendas;
        private DevExpress.XtraCharts.ChartControl chartControlHistorico;
        private DevExpress.XtraEditors.TextEdit txtBiGMetaCrescDesejado;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        private DevExpress.XtraGrid.GridControl gridControlUsuario;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUsuario;
        private DevExpress.XtraEditors.CheckButton checkButton2;
        private DevExpress.XtraEditors.GroupControl groupControl12;
        private DevExpress.XtraEditors.CheckButton btnUsuNovo;
        private DevExpress.XtraEditors.SimpleButton btnApagar;
        private DevExpress.XtraEditors.SimpleButton btnUsuSalvar;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.ToggleSwitch swtUsuAdmin;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.TextEdit txtUsuSenha;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.TextEdit txtUsuCodigo;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.TextEdit txtUsuNome;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.TextEdit txtUsuRepeteSenha;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.TextEdit txtUsuUnidades;
        private DevExpress.XtraEditors.ToggleSwitch swtUsuDiretoria;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.TextEdit txbCxBalcao;
        private DevExpress.XtraEditors.CheckButton btnCxNovo;
        private DevExpress.XtraEditors.SimpleButton btnCxApagar;
        private DevExpress.XtraEditors.SimpleButton btnCxSalvar;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.TextEdit txbCxPDV;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.TextEdit txbCxUnidade;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.TextEdit txbCxDescricao;

        /// <summary>
        /// Holds the last connection table read; atualizaDados replaces it with a new instance on
        /// every call instead of clearing it, so a reference taken earlier keeps the old rows.
        /// </summary>
        DataTable dtParametros = new DataTable();
        DataTable dtCheckouts = new DataTable();

        /// <summary>
        /// Selection keys for the record being edited in each tab; all start at 0, and
        /// limpaControlesMeta puts metaSelecionada back to 0 when the goal editor is cleared.
        /// </summary>
        int codSelecionado = 0;
        int usuCodSelecionado = 0;
        int cxCodSelecionado = 0;
        int metaSelecionada = 0;

        /// <summary>
        /// Read once when the form is constructed; ConfigurationManager returns null if the
        /// nomeloja key is absent from appSettings, and later edits to the config file are not seen
        /// by this instance.
        /// </summary>
        string nomeloja = ConfigurationManager.AppSettings["nomeloja"];

        bool consideraOutraUND = false;

        bool resizing = false;

        private System.ComponentModel.IContainer components = null;

        public frmParametros()
        {
            // Must run first: every control used below is created here, so the ShowingEditor
            // subscription and the split container styling would otherwise hit null fields.
            InitializeComponent();
            // Subscribed so the weights grid raises gridViewPesos_ShowingEditor before any cell
            // editor opens, which gives the handler a chance to cancel editing for that cell.
            gridViewPesos.ShowingEditor += gridViewPesos_ShowingEditor;
            // Starts the goal month picker on the current day and time instead of leaving it
            // empty.
            dateEditMeta.EditValue = System.DateTime.Now;

            // Each split container drops the application-wide skin and uses the flat style so the
            // custom back color set below is actually painted instead of being drawn over by the
            // skin.
            splitContainerControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            splitContainerControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            splitContainerControl1.Appearance.BackColor = Color.FromArgb(42, 45, 86);
            splitContainerControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            splitContainerControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            splitContainerControl2.Appearance.BackColor = Color.FromArgb(42, 45, 86);
            splitContainerControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            splitContainerControl3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            splitContainerControl3.Appearance.BackColor = Color.FromArgb(42, 45, 86);
        }

        /// <summary>
        /// Reloads the connection list from the MySQL table conexoes_proton into dtParametros and
        /// gridControlParametros; the company, password, active and local-connection fields stay in
        /// the table but are hidden as grid columns.
        /// </summary>
        private void atualizaDados()
        {
            try
            {
                // A wait form left open by another loader is closed first, so ShowWaitForm is not
                // called while one is already displayed.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Trafegando dados na Nuvem");
                using (MySqlConnection con = new MySqlConnection(Conexao.getconnString("MySQLNuvem")))
                {
                    // A new table per call means columns and rows from the previous load never mix
                    // with the new result.
                    dtParametros = new DataTable();
                    con.Open();
                    //MySQL
                    MySqlDataAdapter da = new MySqlDataAdapter("SELECT * FROM conexoes_proton", con);
                    // SELECT * makes the grid columns follow whatever the table currently has; the
                    // caption lines below expect the listed fields, and a missing one makes
                    // Columns[...] return null so the assignment throws into the catch.
                    da.Fill(dtParametros);
                    // Clearing the source first makes the grid drop its old binding before it
                    // takes the new table.
                    gridControlParametros.DataSource = null;
                    gridControlParametros.DataSource = dtParametros;
                    gridViewParametros.Columns["id"].Caption = "Cód";
                    gridViewParametros.Columns["empresa"].Caption = "Id_Empresa";
                    gridViewParametros.Columns["empresa"].Visible = false;
                    gridViewParametros.Columns["nome"].Caption = "Nome";
                    gridViewParametros.Columns["hostLocal"].Caption = "Host Local";
                    gridViewParametros.Columns["hostRemoto"].Caption = "Host Remoto";
                    gridViewParametros.Columns["porta"].Caption = "Porta";
                    gridViewParametros.Columns["sid"].Caption = "SID";
                    gridViewParametros.Columns["user"].Caption = "User";
                    gridViewParametros.Columns["pass"].Caption = "Pass";
                    // The password remains in dtParametros but is not shown as a grid column.
                    gridViewParametros.Columns["pass"].Visible = false;
                    gridViewParametros.Columns["ativo"].Visible = false;
                    gridViewParametros.Columns["codUnidade"].Caption = "Cod Unds";
                    gridViewParametros.Columns["conexaoLocal"].Visible = false;
                    // Sizes the columns after the captions change, since header text affects the
                    // width each column needs.
                    gridViewParametros.BestFitColumns();
                }
            }
            catch (Exception ex)
            {
                // The wait form is closed before the message box so the modal error is not shown
                // while the wait form is still up.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success and after the catch alike, so the cursor is reset and the
                // wait form closed on every exit path.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Lists every row of BIG_CHECKOUTS, ordered by unit and then description, into
        /// gridControlCheckouts; the table is local to the call and reachable afterwards only
        /// through the grid's DataSource.
        /// </summary>
        private void CarregarCheckouts()
        {
            try
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                using (OracleConnection con = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    DataTable dt = new DataTable();
                    con.Open();
                    //Oracle
                    OracleDataAdapter da = new OracleDataAdapter(@"                        
                                SELECT
                                    CHE_UNIDADE_FK_PK,
                                    CHE_DESCRICAO,
                                    CHE_PDV_FK_PK,
                                    CHE_BALCAO_FK_PK
                                FROM BIG_CHECKOUTS
                                ORDER BY CHE_UNIDADE_FK_PK, CHE_DESCRICAO 
                        ", con);
                    // Unquoted Oracle identifiers come back upper-case, matching the names the
                    // caption lookups below use.
                    da.Fill(dt);

                    gridControlCheckouts.DataSource = null;
                    gridControlCheckouts.DataSource = dt;
                    gridViewCheckouts.Columns["CHE_UNIDADE_FK_PK"].Caption = "Unidade";
                    gridViewCheckouts.Columns["CHE_DESCRICAO"].Caption = "Descrição";
                    gridViewCheckouts.Columns["CHE_PDV_FK_PK"].Caption = "CX PDV";
                    gridViewCheckouts.Columns["CHE_BALCAO_FK_PK"].Caption = "CX Balcão";
                    gridViewCheckouts.BestFitColumns();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Loads all units' goals for one month from BIG_METAS; data must be a two-digit month, a
        /// slash and a four-digit year to match the 'MM/YYYY' mask in TO_DATE, otherwise Oracle
        /// raises an error that the catch shows.
        /// </summary>
        private void atualizaMetas(string data)
        {
            try
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                using (OracleConnection con = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    DataTable dt = new DataTable();
                    con.Open();
                    //Oracle
                    OracleCommand cmd = new OracleCommand(@"
                        SELECT
                            BIG_METAS.MTA_UNIDADE_FK_PK,
                            CASE 
                                WHEN BIG_METAS.MTA_UNIDADE_FK_PK = 9999 THEN 'Central Exemplo'
                                ELSE TUND_UNIDADE.TUND_FANTASIA
                            END AS TUND_FANTASIA,
                            BIG_METAS.MTA_META,
                            BIG_METAS.MTA_BIG_META,
                            ROUND(BIG_METAS.MTA_META_TKT_MEDIO,2) AS MTA_META_TKT_MEDIO
                        FROM
                            DBAUSER.BIG_METAS
                            LEFT JOIN TUND_UNIDADE ON TUND_UNIDADE.TUND_UNIDADE_PK = BIG_METAS.MTA_UNIDADE_FK_PK
                        WHERE
                            TRUNC(BIG_METAS.MTA_MES_ANO, 'MM') = TO_DATE(:data, 'MM/YYYY') ORDER BY 1

                        ", con);
                    // ODP.NET binds parameters by position unless BindByName is set; this makes
                    // :data bind by its name.
                    cmd.BindByName = true;
                    // Passed as text; the conversion to a date happens inside Oracle through
                    // TO_DATE.
                    cmd.Parameters.Add("data", data);
                    OracleDataAdapter da = new OracleDataAdapter(cmd);
                    da.Fill(dt);

                    gridControlMetas.DataSource = null;
                    gridControlMetas.DataSource = dt;
                    gridViewMetas.Columns["MTA_UNIDADE_FK_PK"].Caption = "Cód";
                    gridViewMetas.Columns["TUND_FANTASIA"].Caption = "Descrição";
                    gridViewMetas.Columns["MTA_META"].Caption = "Meta";
                    gridViewMetas.Columns["MTA_BIG_META"].Caption = "BiG Meta";
                    gridViewMetas.Columns["MTA_META_TKT_MEDIO"].Caption = "Tkt Médio";
                    gridViewMetas.BestFitColumns();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Loads one unit's daily weights for one month from BIG_METAS_PESO, adds a weekday column
        /// and hands the table to inserirValorGridMeta for daily totals and the chart; unidade and
        /// data are bound as text, with data in the same month/year form that atualizaMetas uses.
        /// </summary>
        private void atualizaPesos(string unidade, string data)
        {
            try
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                //atualiza pesos de acordo com unidade selecionada e mês da meta
                using (OracleConnection con = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    DataTable dt = new DataTable();
                    con.Open();
                    //Oracle
                    OracleCommand cmd = new OracleCommand(@"
                                                                        SELECT	
                                                                            BIG_METAS_PESO.MTA_DATA,
                                                                            BIG_METAS_PESO.MTA_PESO	 
                                                                        FROM
                                                                            DBAUSER.BIG_METAS_PESO 
                                                                        WHERE
                                                                            BIG_METAS_PESO.MTA_UNIDADE_FK_PK = :unidade AND TRUNC(BIG_METAS_PESO.MTA_DATA, 'MM') = TO_DATE(:data, 'MM/YYYY') ORDER BY MTA_DATA
                                                                    ", con);
                    cmd.BindByName = true;
                    cmd.Parameters.Add("unidade", unidade);
                    cmd.Parameters.Add("data", data);
                    OracleDataAdapter da = new OracleDataAdapter(cmd);
                    da.Fill(dt);
                    //adiciona dia da semana
                    dt.Columns.Add("DiaSemana", typeof(string));

                    foreach (DataRow row in dt.Rows)
                    {
                        DateTime dia = Convert.ToDateTime(row["MTA_DATA"]);
                        // Uses pt-BR abbreviated weekday names regardless of the machine's
                        // culture; the stored time of day does not affect the result.
                        row["DiaSemana"] = dia.ToString("ddd", new CultureInfo("pt-BR"));
                    }
                    // Unlike the other loaders, the source is not cleared first; PopulateColumns
                    // then rebuilds the view's columns from this table's schema.
                    gridControlPesos.DataSource = dt;
                    gridViewPesos.PopulateColumns();
                    gridViewPesos.RefreshData();
                    gridViewPesos.BestFitColumns();
                    // Runs inside this try; inserirValorGridMeta and atualizaGraficoMeta close the
                    // wait form in their own finally blocks, so it is already gone when control
                    // returns here.
                    inserirValorGridMeta();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Dá a cada dia da grade de pesos a sua parte da meta do mês (TOTAL_DO_DIA = peso × meta),
        /// deixa só o peso editável e redesenha o gráfico da meta.
        /// </summary>
        private void inserirValorGridMeta()
        {
            try
            {
                // Works on whatever table the grid is bound to; if no weights were loaded, the
                // source is null and dt.Columns throws into the catch.
                DataTable dt = (DataTable)gridControlPesos.DataSource;
                decimal meta;
                // Parsed with the current culture; empty or non-numeric text leaves meta at 0, so
                // every daily total becomes 0. Example: a peso of 0.04 with a meta of 100000 gives
                // a daily total of 4000.
                decimal.TryParse(txtMetaMeta.Text, out meta);
                // Added only once, so calling this again after the goal changes overwrites the
                // totals in place instead of failing on a duplicate column.
                if (!dt.Columns.Contains("TOTAL_DO_DIA"))
                    dt.Columns.Add("TOTAL_DO_DIA", typeof(decimal));
                // Rows with a null weight are skipped and keep their previous total, which is null
                // on the first pass.
                foreach (DataRow row in dt.Rows)
                    if (row["MTA_PESO"] != DBNull.Value)
                        row["TOTAL_DO_DIA"] = Convert.ToDecimal(row["MTA_PESO"]) * meta;

                // Rebuilt so the new TOTAL_DO_DIA column appears; rebuilding recreates the
                // columns, which is why editability and captions are applied again right after.
                gridViewPesos.PopulateColumns();
                foreach (DevExpress.XtraGrid.Columns.GridColumn coluna in gridViewPesos.Columns)
                    coluna.OptionsColumn.AllowEdit = coluna.FieldName == "MTA_PESO";
                gridViewPesos.Columns["MTA_DATA"].Caption = "Data";
                gridViewPesos.Columns["MTA_PESO"].Caption = "Peso";
                gridViewPesos.Columns["DiaSemana"].Caption = "Dia";
                gridViewPesos.Columns["TOTAL_DO_DIA"].Caption = "Meta do dia";
                gridViewPesos.Columns["TOTAL_DO_DIA"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                // Shown as currency with two decimals, using the current culture's symbol and
                // separators.
                gridViewPesos.Columns["TOTAL_DO_DIA"].DisplayFormat.FormatString = "c2";
                gridViewPesos.BestFitColumns();

                atualizaGraficoMeta();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Returns the goal editor to its empty state. It clears the selection, the typed goals,
        /// the history figures and the alternate-unit codes, unbinds the weights and suggestion
        /// grids and both charts, and disables btnCarregaHistorico.
        /// </summary>
        private void limpaControlesMeta()
        {
            metaSelecionada = 0;
            txtMetaCodUnd.Text = string.Empty;
            txtMetaFantasia.Text = string.Empty;
            txtMetaCrescDesejado.Text = string.Empty;
            txtBiGMetaCrescDesejado.Text = string.Empty;
            txtMetaTktDesejado.Text = string.Empty;
            txtMetaMeta.Text = string.Empty;
            txtMetaBiGMeta.Text = string.Empty;
            txtMetaTktMedio.Text = string.Empty;

            // Both radio buttons end up unchecked, so neither history period is chosen.
            chkTotal2Anos.Checked = false;
            txtMetaVenda2Anos.Text = string.Empty;
            txtTkt2Anos.Text = string.Empty;
            chkTotal1Ano.Checked = false;
            txtMetaVenda1Ano.Text = string.Empty;
            txtTkt1Ano.Text = string.Empty;

            txtMetaCodUnd1Ano.Text = string.Empty;
            txtMetaCodUnd2Anos.Text = string.Empty;

            btnCarregaHistorico.Enabled = false;

            // Unbinding drops the displayed rows, and the RefreshData calls below repaint the
            // grids empty.
            gridControlPesos.DataSource = null;
            gridControlSugestao.DataSource = null;
            chartControlVendas.DataSource = null;
            chartControlHistorico.DataSource = null;

            gridViewSugestao.RefreshData();
            gridViewPesos.RefreshData();
        }

        /// <summary>
        /// Rebuilds the Meta series from the weights grid, with one point per row: a DateTime
        /// argument and the weight as its value. The chart therefore shows the weight curve, not
        /// the currency totals.
        /// </summary>
        private void atualizaGraficoMeta()
        {
            try
            {
                // Indexing by name returns null when the chart has no Meta series, and the next
                // line then throws into the catch.
                Series serie = chartControlVendas.Series["Meta"];
                serie.Points.Clear();

                // Walks row handles in view order, so the points follow the grid's current sorting
                // and filtering.
                for (int i = 0; i < gridViewPesos.RowCount; i++)
                {
                    if (!gridViewPesos.IsValidRowHandle(i))
                        continue;

                    object dataObj = gridViewPesos.GetRowCellValue(i, "MTA_DATA");
                    object pesoObj = gridViewPesos.GetRowCellValue(i, "MTA_PESO");
                    object totalObj = gridViewPesos.GetRowCellValue(i, "TOTAL_DO_DIA");

                    // Rows with a null or non-date MTA_DATA, or with a weight that does not parse,
                    // are left out of the chart; DBNull is not a DateTime, so empty dates fall
                    // here.
                    if (dataObj is DateTime && pesoObj != null && double.TryParse(pesoObj.ToString(), out double peso))
                    {
                        DateTime data = (DateTime)dataObj;

                        var point = new SeriesPoint(data, new double[] { peso });

                        if (totalObj != null && decimal.TryParse(totalObj.ToString(), out decimal totalDia))
                        {
                            // The day's total travels with the point as an anonymous object in
                            // Tag, for code that inspects the point; rows without a total get no
                            // Tag.
                            point.Tag = new { TOTAL_DO_DIA = totalDia };
                        }

                        serie.Points.Add(point);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
            }
        }

        //atualiza gráfico de acordo com valores calculados do % de crescimento
        private void atualizaGraficoMeta(DateTime dataEditada, double valor)
        {
            try
            {
                // Walks the rows like the other overload, but each argument is the date as
                // day/month text, and the point matching dataEditada gets valor instead of its
                // weight. Text arguments put the series on a qualitative axis, and no Tag with the
                // daily total is attached.
                chartControlVendas.Series["Meta"].Points.Clear();

                for (int i = 0; i < gridViewPesos.RowCount; i++)
                {
                    if (!gridViewPesos.IsValidRowHandle(i))
                        continue;

                    object dataObj = gridViewPesos.GetRowCellValue(i, "MTA_DATA");
                    object pesoObj = gridViewPesos.GetRowCellValue(i, "MTA_PESO");

                    if (dataObj is DateTime && pesoObj != null && double.TryParse(pesoObj.ToString(), out double peso))
                    {
                        DateTime data = (DateTime)dataObj;
                        // The comparison is exact, time included, so valor appears only if dataEditada
                        // carries the same time of day as the stored MTA_DATA.
                        if (dataEditada == data)
                            chartControlVendas.Series["Meta"].Points.Add(new SeriesPoint(data.ToString("dd/MM"), new double[] { valor }));
                        else
                            chartControlVendas.Series["Meta"].Points.Add(new SeriesPoint(data.ToString("dd/MM"), new double[] { peso }));
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Fills the connection grid and then the checkout grid. Each call handles its own errors,
        /// so a MySQL failure is reported and the Oracle load still runs. Goals and weights are not
        /// loaded here.
        /// </summary>
        private void frmParametros_Load(object sender, EventArgs e)
        {
            atualizaDados();
            CarregarCheckouts();
        }
    }
}
