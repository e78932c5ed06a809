using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Linq;
using Oracle.ManagedDataAccess.Client;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using MySql.Data.MySqlClient;
using DevExpress.XtraCharts;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DevExpress.XtraGauges.Win.Gauges.Linear;
using DevExpress.XtraGauges.Core.Model;
using System.Runtime.ConstrainedExecution;
using DevExpress.XtraWaitForm;
using System.Configuration;
using DevExpress.Utils;
using DevExpress.XtraBars;

using DevExpress.XtraGrid.Views.Base;

namespace DashBoard
{
    public partial class frmHome : DevExpress.XtraEditors.XtraForm
    {
        private OracleDataReader reader2;
        private OracleDataReader readermesAnterior;
        /// <summary>
        /// Numeric view of unidadesAtivas, rebuilt from it after loading and after every toggle
        /// change so both lists stay in step.
        /// </summary>
        private List<int> unidadesInt;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMetas;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.DateEdit dtpStartDate;
        private DevExpress.XtraEditors.DateEdit dtpEndDate;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.PictureEdit pictureEditLogo;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panelVendas;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panelRentabilidade;
        private System.Windows.Forms.Panel panelGruMerc;
        private System.Windows.Forms.Panel panel11;
        private DevExpress.XtraEditors.CheckButton btnEsteMes;
        private DevExpress.XtraEditors.CheckButton btn30Dias;
        private DevExpress.XtraEditors.CheckButton btn7Dias;
        private DevExpress.XtraEditors.CheckButton btnHoje;
        private DevExpress.XtraEditors.CheckButton btnPersonalizar;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraEditors.LabelControl lblQntdVendas;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblValorTotal;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblTicketMedio;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraGrid.GridControl gridControlResumo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewResumo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraCharts.ChartControl chartControlHorarios;
        private DevExpress.XtraEditors.PictureEdit pictureEdit5;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit3;
        private System.Windows.Forms.Panel panelHorario;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.Utils.SvgImageCollection svgImageCollection1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitchAtualizar;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraCharts.ChartControl chartControlRentabilidade;
        private DevExpress.XtraGrid.GridControl gridControlRentabilidade;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRentabilidade;
        private System.Windows.Forms.Panel panelSecundario;
        private System.Windows.Forms.PictureBox redmVendas;
        private System.Windows.Forms.PictureBox redmRentabilidade;
        private System.Windows.Forms.PictureBox redmGruMerc;
        private System.Windows.Forms.PictureBox redmHorario;
        private System.Windows.Forms.PictureBox redmResumo;
        private System.Windows.Forms.Panel panelresumo;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraCharts.ChartControl chartControlVendaPorFaixa;
        private System.Windows.Forms.Panel panelPorFaixa;
        private System.Windows.Forms.PictureBox redmVendasPorFaixa;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitchAgrupaamento;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lblMinutos;
        private DevExpress.XtraEditors.TextEdit txtMinutos;
        private DevExpress.XtraBars.BarStaticItem barUltimaAtualizacao;
        private DevExpress.XtraBars.BarToolbarsListItem barToolbarsListItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem barTempo;
        private DevExpress.XtraCharts.ChartControl chartControlComparativo;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitchComparativo;
        private DevExpress.XtraCharts.ChartControl chartControlRkgGrupo;
        private System.Windows.Forms.PictureBox btnVoltarGrupo;
        private System.Windows.Forms.Panel panelmetas;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Panel panel9;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private System.Windows.Forms.Panel panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControlMetaGrupal;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearGauge linearGauge3;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent linearScaleComponentGrupal;
        private DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleLevelComponent linearScaleLevelComponent1;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControl1;
        private System.Windows.Forms.PictureBox redmMetas;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl lblBigMeta;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.PictureEdit pictureEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl lblMeta;
        private DevExpress.XtraBars.BarSubItem barSubItemMenuPrincipal;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.Utils.WorkspaceManager workspaceManager1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitchHora;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private System.Windows.Forms.Timer timer2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitchRentabilidade;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraEditors.ComboBoxEdit cmbRentabilidade;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent2;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent4;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraCharts.ChartControl chartControlVendas;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControlMetaIndividual;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge cGauge1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent1;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent1;
        private DevExpress.XtraGauges.Win.Base.LabelComponent labelComponent3;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent arcScaleNeedleComponent1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbGrupo;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckedComboBoxEdit chbUnidades;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConexoes;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItem1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSelecionaMeta;
        private DevExpress.XtraEditors.LabelControl lblDdeCD;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl lblDdeGrupal;
        private DevExpress.XtraEditors.LabelControl labelControl16;

        private System.ComponentModel.IContainer components = null;
        
        
        public frmHome()
        {
            InitializeComponent();
            // Subscribing here, after InitializeComponent has created gridViewResumo, attaches the
            // handler to the designer-built view; the same pattern applies to every control
            // touched below, which would be null before that call.
            gridViewResumo.CustomColumnDisplayText += gridViewResumo_CustomColumnDisplayText;

            // This runs before the field initializers are needed, but C# runs field initializers
            // ahead of the constructor body, so nomeloja and painelMetas are already read. It also
            // opens a database connection inside the constructor. An unreachable database leaves
            // the units menu empty, and frmHome_Load then shows its offline message.
            CarregarUnidades();
            // Convert.ToBoolean on a string accepts "true" or "false" in any letter case and
            // returns false for a null string, so a missing "metas" key hides the goals row. Any
            // other text throws FormatException here, inside the constructor.
            if (Convert.ToBoolean(painelMetas) == true)
            {
                // Three percent rows are rebuilt each time so the first row alone decides whether
                // the goals area is visible; 28.34283 + 38.32383 + 33.33333 adds up to about 100.
                tableLayoutPanelMetas.RowStyles.Clear();
                tableLayoutPanelMetas.RowStyles.Add(new RowStyle(SizeType.Percent, 28.34283F));
                tableLayoutPanelMetas.RowStyles.Add(new RowStyle(SizeType.Percent, 38.32383F));
                tableLayoutPanelMetas.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
                panel6.Visible = true;
            }
            else
            {
                tableLayoutPanelMetas.RowStyles.Clear();
                // With the first row at 0%, the layout splits space between the other two rows in
                // proportion to their percentages: 38.32383 / 71.65716 is about 53.5% and 33.33333
                // / 71.65716 is about 46.5%.
                tableLayoutPanelMetas.RowStyles.Add(new RowStyle(SizeType.Percent, 0.0F));
                tableLayoutPanelMetas.RowStyles.Add(new RowStyle(SizeType.Percent, 38.32383F));
                tableLayoutPanelMetas.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
                panel6.Visible = false;
            }

            pictureEditLogo.ToolTip = nomeloja;
            string demo = ConfigurationManager.AppSettings["demo"];

            // The comparison is exact and case-sensitive, so only the value "N" picks a
            // store-specific logo; any other value, including a missing key (null), shows the
            // generic LOGO resource.
            if (demo == "N")
            {
                // nomeloja is matched case-sensitively against two fixed names, and any other
                // value, null included, falls through to the default _10_CIA image.
                if (nomeloja == "welsanix")
                {
                    pictureEditLogo.Image = DashBoard.Properties.Resources.WELSANIX_;
                }
                else if (nomeloja == "elveria")
                {
                    pictureEditLogo.Image = DashBoard.Properties.Resources.LOGO_ELVERIA; ;
                }
                else
                {
                    pictureEditLogo.Image = DashBoard.Properties.Resources._10_CIA;
                }
            }
                
            else
            {
                pictureEditLogo.Image = DashBoard.Properties.Resources.LOGO;
            }

            // Obtém a versão do aplicativo
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // The version comes from the file-version resource of the executing assembly's file on
            // disk, so ProductName and ProductVersion are whatever that file was stamped with.
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            // HTML text must be enabled before the caption is assigned, or the href tag in the
            // caption would be drawn as literal text instead of a clickable link.
            barStaticItem1.AllowHtmlText = DefaultBoolean.True;
            // Atualiza o texto da barra de status com o nome e versão do programa
            barStaticItem1.Caption = fileVersionInfo.ProductName + ", Versão: " + fileVersionInfo.ProductVersion + " <href=https://github.com/brimerel/dashboard/releases>CliqueAqui</href>";
            // The hint uses the same name and version without the href markup.
            barStaticItem1.Hint = fileVersionInfo.ProductName + ", Versão: " + fileVersionInfo.ProductVersion;
        }
        /// <summary>
        /// Only the DDE column is touched: a null or DBNull cell shows a placeholder, and every
        /// other value in every column keeps the grid's default formatting.
        /// </summary>
        private void gridViewResumo_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)

        {
            if (e.Column.FieldName == "DDE")
            {
                if (e.Value == null || e.Value == DBNull.Value)
                {
                    e.DisplayText = "Calculando...";
                }
            }
        }

        /// <summary>
        /// The body is empty and base.OnShown is not called, so the form's Shown event is not
        /// raised to any subscriber.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
        }

        /// <summary>
        /// Read from app settings when the form instance is created; a missing key yields null,
        /// which the constructor's logo choice treats as an unknown store.
        /// </summary>
        string nomeloja = System.Configuration.ConfigurationManager.AppSettings["nomeloja"];
        /// <summary>
        /// Kept as the raw setting string; the constructor converts it with Convert.ToBoolean to
        /// decide whether the goals row gets height.
        /// </summary>
        string painelMetas = System.Configuration.ConfigurationManager.AppSettings["metas"];

        Stopwatch stopwatch = new Stopwatch();

        public List<RevenueByDate> GrossRevenueList { get; private set; }

        public int NumOrders { get; set; }
        public decimal TotalRevenue { get; set; }
        public decimal TotalProfit { get; set; }

        private DataTable dtResumoPeriodo = new DataTable();

        private DataTable dtMetasPorLoja = new DataTable();

        decimal faturamento = 0;
        int totalVendas = 0;

        // Flag para alternar entre os dois modos
        private bool primeiraSelecaoFeita = false;

        private int counter = 600;

        private DataTable dtResumo = new DataTable();

        private bool maximizeVendas = false;
        private bool maximizeRentabilidade = false;
        private bool maximizeMetas = false;
        private bool maximizeGruMerc = false;
        private bool maximizeHorario = false;
        private bool maximizeResumo = false;
        private bool maximizePorFaixa = false;

        private bool mostraSubgrupo = false;

        private DataTable dtMeta = new DataTable();
        private DataTable dtMetaGrupo = new DataTable();

        /// <summary>
        /// Unit codes as strings, in config order after CarregarUnidades, then kept in numeric
        /// order by Toggle_CheckedChanged; frmHome_Load copies them into chbUnidades.
        /// </summary>
        private List<string> unidadesAtivas = new List<string>();
        /// <summary>
        /// Lets Toggle_CheckedChanged recover which unit a menu switch stands for, since the switch
        /// itself only carries a display caption.
        /// </summary>
        private Dictionary<BarToggleSwitchItem, string> mapaToggleParaUnidade = new Dictionary<BarToggleSwitchItem, string>();

        private DataTable dtUnidades = new DataTable();

        private int offsetCounter = 0;

        /// <summary>
        /// Reads the comma-separated "unidades" setting, opens one Oracle connection and reuses it
        /// for every trade-name lookup. Each unit becomes a checked switch in the main menu. For
        /// "10,20" this yields two switches captioned with each trade name, or "Unidade 10" and
        /// "Unidade 20" when no name is found.
        /// </summary>
        private void CarregarUnidades()
        {
            string unidadesConfig = ConfigurationManager.AppSettings["unidades"];
            // An empty or missing setting skips the database entirely and leaves unidadesAtivas
            // empty.
            if (!string.IsNullOrEmpty(unidadesConfig))
            {
                var unidades = unidadesConfig.Split(',');
                using (var conn = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    // Any failure to open the connection ends the method silently, before any unit
                    // is added to unidadesAtivas or the menu.
                    try { conn.Open(); } catch { return; }
                    foreach (var unidade in unidades)
                    {
                        unidadesAtivas.Add(unidade);
                        string nomeFantasia = BuscarNomeFantasia(conn, unidade);
                        // Checked is set in the initializer, before CheckedChanged is subscribed,
                        // so building the switch does not run Toggle_CheckedChanged.
                        var toggleItem = new BarToggleSwitchItem
                        {
                            Caption = string.IsNullOrEmpty(nomeFantasia) ? "Unidade " + unidade : nomeFantasia,
                            Checked = true
                        };

                        // The switch instance is the key, so each switch maps back to exactly the
                        // unit string it was built from.
                        mapaToggleParaUnidade[toggleItem] = unidade;
                        toggleItem.CheckedChanged += Toggle_CheckedChanged; // Adicionando o evento
                        barSubItemMenuPrincipal.AddItem(toggleItem);
                        
                    }
                 
                    conn.Close();
                }

            }

            // Entries that are not whole numbers are dropped and duplicates are kept, so
            // "10,abc,10" gives [10, 10]; int.TryParse also tolerates surrounding spaces, so " 20"
            // becomes 20.
            unidadesInt = unidadesAtivas
            .Where(u => int.TryParse(u, out _)) // Apenas unidades numéricas
            .Select(int.Parse)
            .ToList();



        }

        /// <summary>
        /// Returns "" when there is no matching row or TUND_FANTASIA is NULL, and callers treat ""
        /// as "no trade name". This expects an open connection from the caller and does not close
        /// it.
        /// </summary>
        private string BuscarNomeFantasia(OracleConnection conn, string unidade)

        {
            string nomeFantasia = "";

            string sql = "SELECT TUND_FANTASIA FROM TUND_UNIDADE WHERE TUND_UNIDADE_PK = :unidade";

            using (OracleCommand cmd = new OracleCommand(sql, conn))
            {
                // The unit is bound as an Int32 parameter rather than spliced into the SQL text,
                // so Convert.ToInt32 throws FormatException here for a non-numeric unit code.
                cmd.Parameters.Add("unidade", OracleDbType.Int32).Value = Convert.ToInt32(unidade);

                using (OracleDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first row is read; any further rows for the same key are ignored.
                    if (reader.Read())
                    {
                        nomeFantasia = reader.IsDBNull(0) ? "" : reader.GetString(0);
                    }
                }
            }

            return nomeFantasia;

        }

        /// <summary>
        /// Keeps unidadesAtivas in step with the menu switches: checking adds the unit once, and
        /// unchecking removes its first occurrence. Only the two lists change here; neither
        /// chbUnidades nor any chart or grid is refreshed by this handler.
        /// </summary>
        private void Toggle_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var toggle = sender as BarToggleSwitchItem;
            if (toggle != null && mapaToggleParaUnidade.TryGetValue(toggle, out string unidade))
            {
                if (toggle.Checked)
                {
                    // The Contains check keeps a re-checked unit from being listed twice.
                    if (!unidadesAtivas.Contains(unidade))
                        unidadesAtivas.Add(unidade);
                }
                else
                {
                    unidadesAtivas.Remove(unidade);
                }
                // Manter a lista ordenada após qualquer alteração:
                unidadesAtivas.Sort((a, b) => int.Parse(a).CompareTo(int.Parse(b)));
                // The sort compares numerically, so ["20","3","10"] becomes ["3","10","20"] rather
                // than the string order ["10","20","3"]; unidadesInt is then rebuilt in that same
                // order.
                unidadesInt = unidadesAtivas
                .Where(u => int.TryParse(u, out _))
                .Select(int.Parse)
                .ToList();
            }
        }

        /// <summary>
        /// Opens a throwaway connection only to prove the database is reachable, and disposes it at
        /// once. It then sets up the profitability chart, the unit list and the initial "today"
        /// period, and turns on gauge animation.
        /// </summary>
        private void frmHome_Load(object sender, EventArgs e)
        {
            using (OracleConnection conn = new OracleConnection(Conexao.getconnString("OracleProton")))
            {
                try
                {
                    conn.Open();

                }
                catch
                {
                    // The message box blocks until the user closes it, so the exit calls below run
                    // only after the notice is acknowledged.
                    DevExpress.XtraEditors.XtraMessageBox.Show("Não foi possível conectar ao banco de dados. A aplicação será encerrada.", "Offline");


                    // Fecha a instância atual do aplicativo
                    System.Windows.Forms.Application.Exit();

                    // No caso de você chamar de outro lugar que não seja a UI thread, este comando encerra o processo:
                    System.Environment.Exit(1);
                }
            }

            // Scrolling and zooming are enabled on both axes of the profitability chart's XY
            // diagram, letting the user pan and zoom long category lists.
            var diagrama = chartControlRentabilidade.Diagram as XYDiagram;
            diagrama.EnableAxisXScrolling = true;
            diagrama.EnableAxisXZooming = true;
            diagrama.EnableAxisYScrolling = true;
            diagrama.EnableAxisYZooming = true;

            // Clearing first means the checked list reflects unidadesAtivas exactly as it stands
            // when the form loads, in the same order.
            chbUnidades.Properties.Items.Clear();

            // Adiciona as unidades ativas
            foreach (string unidade in this.unidadesAtivas)
            {
                chbUnidades.Properties.Items.Add(unidade);
            }



            // The button is marked checked and focused, then PerformClick raises its Click event
            // as a user press would, so the initial period goes through the button's own handler.
            btnHoje.Checked = true;
            btnHoje.Select();
            btnHoje.PerformClick();

            // Quadratic ease-in-out animation on both goal scales makes later value changes move
            // smoothly instead of jumping.
            linearScaleComponentGrupal.EnableAnimation = true;
            linearScaleComponentGrupal.EasingFunction = new QuadraticEase();
            linearScaleComponentGrupal.EasingMode = EasingMode.EaseInOut;
            arcScaleComponent1.EnableAnimation = true;
            arcScaleComponent1.EasingFunction = new QuadraticEase();
            arcScaleComponent1.EasingMode = EasingMode.EaseInOut;
        }
        /// <summary>
        /// A pair of sale date and gross revenue, used as the element type of GrossRevenueList.
        /// </summary>
        public class RevenueByDate
        {
            public DateTime SalesDate { get; set; }
            public decimal GrossRevenue { get; set; }
        }
    }
}
