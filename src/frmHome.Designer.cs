using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DashBoard
{
    public partial class frmHome : DevExpress.XtraEditors.XtraForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Método necessário para o suporte ao Designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraBars.Bar bar2 = new DevExpress.XtraBars.Bar();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY1 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView3 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView2 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView3 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series7 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView4 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series8 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.Series series9 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.Series series10 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.Series series11 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.DoughnutSeriesView doughnutSeriesView1 = new DevExpress.XtraCharts.DoughnutSeriesView();
            DevExpress.XtraCharts.Series series12 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView5 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series13 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView6 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series14 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.Series series15 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraGrid.Columns.GridColumn colNome = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn colLucro = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn colRentabilidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barSubItemMenuPrincipal = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemConexoes = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.barTempo = new DevExpress.XtraBars.BarStaticItem();
            this.barUltimaAtualizacao = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureEditLogo = new DevExpress.XtraEditors.PictureEdit();
            this.btnHoje = new DevExpress.XtraEditors.CheckButton();
            this.btn7Dias = new DevExpress.XtraEditors.CheckButton();
            this.btn30Dias = new DevExpress.XtraEditors.CheckButton();
            this.btnEsteMes = new DevExpress.XtraEditors.CheckButton();
            this.btnPersonalizar = new DevExpress.XtraEditors.CheckButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dtpStartDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dtpEndDate = new DevExpress.XtraEditors.DateEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chbUnidades = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblValorTotal = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblQntdVendas = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblTicketMedio = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.lblDdeCD = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.lblDdeGrupal = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.toggleSwitchAgrupaamento = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.toggleSwitchAtualizar = new DevExpress.XtraEditors.ToggleSwitch();
            this.lblMinutos = new DevExpress.XtraEditors.LabelControl();
            this.txtMinutos = new DevExpress.XtraEditors.TextEdit();
            this.panelSecundario = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.panelVendas = new System.Windows.Forms.Panel();
            this.toggleSwitchComparativo = new DevExpress.XtraEditors.ToggleSwitch();
            this.cmbSelecionaMeta = new DevExpress.XtraEditors.ComboBoxEdit();
            this.redmVendas = new System.Windows.Forms.PictureBox();
            this.chartControlVendas = new DevExpress.XtraCharts.ChartControl();
            this.chartControlComparativo = new DevExpress.XtraCharts.ChartControl();
            this.panelPorFaixa = new System.Windows.Forms.Panel();
            this.redmVendasPorFaixa = new System.Windows.Forms.PictureBox();
            this.chartControlVendaPorFaixa = new DevExpress.XtraCharts.ChartControl();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.panelresumo = new System.Windows.Forms.Panel();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.redmResumo = new System.Windows.Forms.PictureBox();
            this.gridControlResumo = new DevExpress.XtraGrid.GridControl();
            this.gridViewResumo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelHorario = new System.Windows.Forms.Panel();
            this.toggleSwitchHora = new DevExpress.XtraEditors.ToggleSwitch();
            this.redmHorario = new System.Windows.Forms.PictureBox();
            this.chartControlHorarios = new DevExpress.XtraCharts.ChartControl();
            this.tableLayoutPanelMetas = new System.Windows.Forms.TableLayoutPanel();
            this.panelmetas = new System.Windows.Forms.Panel();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.redmMetas = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.gaugeControlMetaIndividual = new DevExpress.XtraGauges.Win.GaugeControl();
            this.cGauge1 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            this.arcScaleBackgroundLayerComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.arcScaleNeedleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent();
            this.labelComponent1 = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.labelComponent3 = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.gaugeControlMetaGrupal = new DevExpress.XtraGauges.Win.GaugeControl();
            this.linearGauge3 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearGauge();
            this.linearScaleBackgroundLayerComponent1 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent();
            this.linearScaleComponentGrupal = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent();
            this.linearScaleLevelComponent1 = new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleLevelComponent();
            this.labelComponent2 = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.labelComponent4 = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.panel6 = new System.Windows.Forms.Panel();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.lblMeta = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.lblBigMeta = new DevExpress.XtraEditors.LabelControl();
            this.panelRentabilidade = new System.Windows.Forms.Panel();
            this.toggleSwitchRentabilidade = new DevExpress.XtraEditors.ToggleSwitch();
            this.cmbRentabilidade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.redmRentabilidade = new System.Windows.Forms.PictureBox();
            this.chartControlRentabilidade = new DevExpress.XtraCharts.ChartControl();
            this.gridControlRentabilidade = new DevExpress.XtraGrid.GridControl();
            this.gridViewRentabilidade = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panelGruMerc = new System.Windows.Forms.Panel();
            this.cmbGrupo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnVoltarGrupo = new System.Windows.Forms.PictureBox();
            this.redmGruMerc = new System.Windows.Forms.PictureBox();
            this.chartControlRkgGrupo = new DevExpress.XtraCharts.ChartControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DashBoard.WaitForm1), true, true);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelSecundario.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.panelVendas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.redmVendas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlVendas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlComparativo)).BeginInit();
            this.panelPorFaixa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.redmVendasPorFaixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlVendaPorFaixa)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.panelresumo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.redmResumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlResumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewResumo)).BeginInit();
            this.panelHorario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.redmHorario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlHorarios)).BeginInit();
            this.tableLayoutPanelMetas.SuspendLayout();
            this.panelmetas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.redmMetas)).BeginInit();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeControlMetaIndividual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeControlMetaGrupal)).BeginInit();
            this.panel6.SuspendLayout();
            this.panelRentabilidade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.redmRentabilidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlRentabilidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRentabilidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRentabilidade)).BeginInit();
            this.panel11.SuspendLayout();
            this.panelGruMerc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnVoltarGrupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.redmGruMerc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlRkgGrupo)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItemMenuPrincipal,
            this.barSubItem2,
            this.barButtonItem1,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem2,
            this.barButtonItemConexoes,
            this.barStaticItem1,
            this.barStaticItem5,
            this.barTempo,
            this.barUltimaAtualizacao});
            this.barManager1.MainMenu = bar2;
            this.barManager1.MaxItemId = 11;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemMenuPrincipal),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConexoes)});
            bar2.Text = "Main menu";
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem5, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barTempo, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUltimaAtualizacao, true)});
            this.bar3.Text = "Status bar";
            // 
            // barSubItemMenuPrincipal
            // 
            this.barSubItemMenuPrincipal.Caption = "Lojas";
            this.barSubItemMenuPrincipal.Id = 0;
            this.barSubItemMenuPrincipal.Name = "barSubItemMenuPrincipal";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Relatórios";
            this.barSubItem2.Id = 1;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Ranking por participação";
            this.barButtonItem1.Id = 2;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Rentabilidade por mercadoria";
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Vendas por checkout";
            this.barButtonItem4.Id = 4;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Parâmetros";
            this.barButtonItem2.Id = 5;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItemConexoes
            // 
            this.barButtonItemConexoes.Caption = "Conexões";
            this.barButtonItemConexoes.Id = 6;
            this.barButtonItemConexoes.Name = "barButtonItemConexoes";
            this.barButtonItemConexoes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConexoes_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "DashBoard";
            this.barStaticItem1.Id = 7;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.barStaticItem1_HyperlinkClick);
            // 
            // barStaticItem5
            // 
            this.barStaticItem5.Caption = "Vendas dos PDVs não integradas não serão contabilizadas. ";
            this.barStaticItem5.Id = 8;
            this.barStaticItem5.Name = "barStaticItem5";
            // 
            // barTempo
            // 
            this.barTempo.Caption = "Tempo de resposta:";
            this.barTempo.Id = 9;
            this.barTempo.Name = "barTempo";
            // 
            // barUltimaAtualizacao
            // 
            this.barUltimaAtualizacao.Caption = "Última atualização:";
            this.barUltimaAtualizacao.Id = 10;
            this.barUltimaAtualizacao.Name = "barUltimaAtualizacao";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1090, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 678);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1090, 22);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 654);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1090, 24);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 654);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(45)))), ((int)(((byte)(86)))));
            this.panel1.Controls.Add(this.pictureEditLogo);
            this.panel1.Controls.Add(this.btnHoje);
            this.panel1.Controls.Add(this.btn7Dias);
            this.panel1.Controls.Add(this.btn30Dias);
            this.panel1.Controls.Add(this.btnEsteMes);
            this.panel1.Controls.Add(this.btnPersonalizar);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.dtpStartDate);
            this.panel1.Controls.Add(this.labelControl3);
            this.panel1.Controls.Add(this.dtpEndDate);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.labelControl4);
            this.panel1.Controls.Add(this.lblValorTotal);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.lblQntdVendas);
            this.panel1.Controls.Add(this.labelControl7);
            this.panel1.Controls.Add(this.lblTicketMedio);
            this.panel1.Controls.Add(this.labelControl14);
            this.panel1.Controls.Add(this.lblDdeCD);
            this.panel1.Controls.Add(this.labelControl16);
            this.panel1.Controls.Add(this.lblDdeGrupal);
            this.panel1.Controls.Add(this.labelControl5);
            this.panel1.Controls.Add(this.chbUnidades);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 92);
            this.panel1.TabIndex = 0;
            // 
            // pictureEditLogo
            // 
            this.pictureEditLogo.Location = new System.Drawing.Point(8, 22);
            this.pictureEditLogo.Name = "pictureEditLogo";
            this.pictureEditLogo.Size = new System.Drawing.Size(130, 48);
            this.pictureEditLogo.TabIndex = 0;
            // 
            // btnHoje
            // 
            this.btnHoje.GroupIndex = 1;
            this.btnHoje.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(66)))), ((int)(((byte)(118)))));
            this.btnHoje.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnHoje.Appearance.Options.UseBackColor = true;
            this.btnHoje.Appearance.Options.UseForeColor = true;
            this.btnHoje.Location = new System.Drawing.Point(146, 10);
            this.btnHoje.Name = "btnHoje";
            this.btnHoje.Size = new System.Drawing.Size(60, 28);
            this.btnHoje.TabIndex = 1;
            this.btnHoje.Text = "Hoje";
            this.btnHoje.CheckedChanged += new System.EventHandler(this.btnHoje_CheckedChanged);
            this.btnHoje.Click += new System.EventHandler(this.btnHoje_Click);
            // 
            // btn7Dias
            // 
            this.btn7Dias.GroupIndex = 1;
            this.btn7Dias.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(66)))), ((int)(((byte)(118)))));
            this.btn7Dias.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn7Dias.Appearance.Options.UseBackColor = true;
            this.btn7Dias.Appearance.Options.UseForeColor = true;
            this.btn7Dias.Location = new System.Drawing.Point(210, 10);
            this.btn7Dias.Name = "btn7Dias";
            this.btn7Dias.Size = new System.Drawing.Size(60, 28);
            this.btn7Dias.TabIndex = 2;
            this.btn7Dias.Text = "7 dias";
            this.btn7Dias.CheckedChanged += new System.EventHandler(this.btn7Dias_CheckedChanged);
            this.btn7Dias.Click += new System.EventHandler(this.btn7Dias_Click);
            // 
            // btn30Dias
            // 
            this.btn30Dias.GroupIndex = 1;
            this.btn30Dias.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(66)))), ((int)(((byte)(118)))));
            this.btn30Dias.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn30Dias.Appearance.Options.UseBackColor = true;
            this.btn30Dias.Appearance.Options.UseForeColor = true;
            this.btn30Dias.Location = new System.Drawing.Point(274, 10);
            this.btn30Dias.Name = "btn30Dias";
            this.btn30Dias.Size = new System.Drawing.Size(60, 28);
            this.btn30Dias.TabIndex = 3;
            this.btn30Dias.Text = "30 dias";
            this.btn30Dias.Click += new System.EventHandler(this.btn30Dias_Click);
            // 
            // btnEsteMes
            // 
            this.btnEsteMes.GroupIndex = 1;
            this.btnEsteMes.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(66)))), ((int)(((byte)(118)))));
            this.btnEsteMes.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnEsteMes.Appearance.Options.UseBackColor = true;
            this.btnEsteMes.Appearance.Options.UseForeColor = true;
            this.btnEsteMes.Location = new System.Drawing.Point(338, 10);
            this.btnEsteMes.Name = "btnEsteMes";
            this.btnEsteMes.Size = new System.Drawing.Size(72, 28);
            this.btnEsteMes.TabIndex = 4;
            this.btnEsteMes.Text = "Este mês";
            this.btnEsteMes.Click += new System.EventHandler(this.btnEsteMes_Click);
            // 
            // btnPersonalizar
            // 
            this.btnPersonalizar.GroupIndex = 1;
            this.btnPersonalizar.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(66)))), ((int)(((byte)(118)))));
            this.btnPersonalizar.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPersonalizar.Appearance.Options.UseBackColor = true;
            this.btnPersonalizar.Appearance.Options.UseForeColor = true;
            this.btnPersonalizar.Location = new System.Drawing.Point(414, 10);
            this.btnPersonalizar.Name = "btnPersonalizar";
            this.btnPersonalizar.Size = new System.Drawing.Size(90, 28);
            this.btnPersonalizar.TabIndex = 5;
            this.btnPersonalizar.Text = "Personalizar";
            this.btnPersonalizar.Click += new System.EventHandler(this.btnPersonalizar_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(512, 17);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "De:";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Enabled = false;
            this.dtpStartDate.Location = new System.Drawing.Point(536, 13);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(100, 24);
            this.dtpStartDate.TabIndex = 7;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Location = new System.Drawing.Point(644, 17);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "Até:";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Enabled = false;
            this.dtpEndDate.Location = new System.Drawing.Point(672, 13);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(100, 24);
            this.dtpEndDate.TabIndex = 9;
            // 
            // btnOk
            // 
            this.btnOk.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(66)))), ((int)(((byte)(118)))));
            this.btnOk.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnOk.Appearance.Options.UseBackColor = true;
            this.btnOk.Appearance.Options.UseForeColor = true;
            this.btnOk.Location = new System.Drawing.Point(778, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 28);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "OK";
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(146, 46);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.TabIndex = 11;
            this.labelControl4.Text = "Faturamento";
            // 
            // lblValorTotal
            // 
            this.lblValorTotal.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblValorTotal.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblValorTotal.Appearance.Options.UseFont = true;
            this.lblValorTotal.Appearance.Options.UseForeColor = true;
            this.lblValorTotal.Location = new System.Drawing.Point(146, 62);
            this.lblValorTotal.Name = "lblValorTotal";
            this.lblValorTotal.TabIndex = 12;
            this.lblValorTotal.Text = "R$ 0,00";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(300, 46);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = "Qtd. vendas";
            // 
            // lblQntdVendas
            // 
            this.lblQntdVendas.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblQntdVendas.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblQntdVendas.Appearance.Options.UseFont = true;
            this.lblQntdVendas.Appearance.Options.UseForeColor = true;
            this.lblQntdVendas.Location = new System.Drawing.Point(300, 62);
            this.lblQntdVendas.Name = "lblQntdVendas";
            this.lblQntdVendas.TabIndex = 14;
            this.lblQntdVendas.Text = "0";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            this.labelControl7.Location = new System.Drawing.Point(394, 46);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.TabIndex = 15;
            this.labelControl7.Text = "Ticket médio";
            // 
            // lblTicketMedio
            // 
            this.lblTicketMedio.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblTicketMedio.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTicketMedio.Appearance.Options.UseFont = true;
            this.lblTicketMedio.Appearance.Options.UseForeColor = true;
            this.lblTicketMedio.Location = new System.Drawing.Point(394, 62);
            this.lblTicketMedio.Name = "lblTicketMedio";
            this.lblTicketMedio.TabIndex = 16;
            this.lblTicketMedio.Text = "R$ 0,000";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.labelControl14.Appearance.Options.UseForeColor = true;
            this.labelControl14.Location = new System.Drawing.Point(528, 46);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.TabIndex = 17;
            this.labelControl14.Text = "DDE CD";
            // 
            // lblDdeCD
            // 
            this.lblDdeCD.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblDdeCD.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblDdeCD.Appearance.Options.UseFont = true;
            this.lblDdeCD.Appearance.Options.UseForeColor = true;
            this.lblDdeCD.Location = new System.Drawing.Point(528, 62);
            this.lblDdeCD.Name = "lblDdeCD";
            this.lblDdeCD.TabIndex = 18;
            this.lblDdeCD.Text = "...";
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.labelControl16.Appearance.Options.UseForeColor = true;
            this.labelControl16.Location = new System.Drawing.Point(602, 46);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.TabIndex = 19;
            this.labelControl16.Text = "DDE Grupal";
            // 
            // lblDdeGrupal
            // 
            this.lblDdeGrupal.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblDdeGrupal.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblDdeGrupal.Appearance.Options.UseFont = true;
            this.lblDdeGrupal.Appearance.Options.UseForeColor = true;
            this.lblDdeGrupal.Location = new System.Drawing.Point(602, 62);
            this.lblDdeGrupal.Name = "lblDdeGrupal";
            this.lblDdeGrupal.TabIndex = 20;
            this.lblDdeGrupal.Text = "...";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            this.labelControl5.Location = new System.Drawing.Point(690, 46);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.TabIndex = 21;
            this.labelControl5.Text = "Lojas ativas";
            // 
            // chbUnidades
            // 
            this.chbUnidades.Location = new System.Drawing.Point(690, 62);
            this.chbUnidades.Name = "chbUnidades";
            this.chbUnidades.Size = new System.Drawing.Size(120, 24);
            this.chbUnidades.TabIndex = 22;
            this.chbUnidades.EditValueChanged += new System.EventHandler(this.chbUnidades_EditValueChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelControl9);
            this.panel2.Controls.Add(this.toggleSwitchAgrupaamento);
            this.panel2.Controls.Add(this.labelControl8);
            this.panel2.Controls.Add(this.toggleSwitchAtualizar);
            this.panel2.Controls.Add(this.lblMinutos);
            this.panel2.Controls.Add(this.txtMinutos);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(830, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(260, 92);
            this.panel2.TabIndex = 23;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl9.Appearance.Options.UseForeColor = true;
            this.labelControl9.Location = new System.Drawing.Point(6, 17);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "Agrupar lojas";
            // 
            // toggleSwitchAgrupaamento
            // 
            this.toggleSwitchAgrupaamento.EditValue = true;
            this.toggleSwitchAgrupaamento.ForeColor = System.Drawing.Color.White;
            this.toggleSwitchAgrupaamento.Location = new System.Drawing.Point(96, 13);
            this.toggleSwitchAgrupaamento.Name = "toggleSwitchAgrupaamento";
            this.toggleSwitchAgrupaamento.Properties.OffText = "Por loja";
            this.toggleSwitchAgrupaamento.Properties.OnText = "Todas";
            this.toggleSwitchAgrupaamento.Size = new System.Drawing.Size(110, 24);
            this.toggleSwitchAgrupaamento.TabIndex = 1;
            this.toggleSwitchAgrupaamento.Toggled += new System.EventHandler(this.toggleSwitchAgrupaamento_Toggled);
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl8.Appearance.Options.UseForeColor = true;
            this.labelControl8.Location = new System.Drawing.Point(6, 57);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.TabIndex = 2;
            this.labelControl8.Text = "Auto atualizar";
            // 
            // toggleSwitchAtualizar
            // 
            this.toggleSwitchAtualizar.EditValue = false;
            this.toggleSwitchAtualizar.ForeColor = System.Drawing.Color.White;
            this.toggleSwitchAtualizar.Location = new System.Drawing.Point(96, 53);
            this.toggleSwitchAtualizar.Name = "toggleSwitchAtualizar";
            this.toggleSwitchAtualizar.Properties.OffText = "Não";
            this.toggleSwitchAtualizar.Properties.OnText = "Sim";
            this.toggleSwitchAtualizar.Size = new System.Drawing.Size(70, 24);
            this.toggleSwitchAtualizar.TabIndex = 3;
            this.toggleSwitchAtualizar.Toggled += new System.EventHandler(this.toggleSwitchAtualizar_Toggled);
            // 
            // lblMinutos
            // 
            this.lblMinutos.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblMinutos.Appearance.Options.UseForeColor = true;
            this.lblMinutos.Location = new System.Drawing.Point(172, 57);
            this.lblMinutos.Name = "lblMinutos";
            this.lblMinutos.TabIndex = 4;
            this.lblMinutos.Text = "Min:";
            this.lblMinutos.Visible = false;
            // 
            // txtMinutos
            // 
            this.txtMinutos.EditValue = "10";
            this.txtMinutos.Location = new System.Drawing.Point(202, 53);
            this.txtMinutos.Name = "txtMinutos";
            this.txtMinutos.Size = new System.Drawing.Size(40, 24);
            this.txtMinutos.TabIndex = 5;
            this.txtMinutos.Visible = false;
            this.txtMinutos.EditValueChanged += new System.EventHandler(this.txtMinutos_EditValueChanged);
            // 
            // panelSecundario
            // 
            this.panelSecundario.Controls.Add(this.tableLayoutPanel1);
            this.panelSecundario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSecundario.Location = new System.Drawing.Point(0, 116);
            this.panelSecundario.Name = "panelSecundario";
            this.panelSecundario.Padding = new System.Windows.Forms.Padding(3);
            this.panelSecundario.Size = new System.Drawing.Size(1090, 562);
            this.panelSecundario.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelMetas, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1084, 556);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel8, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 54F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(790, 616);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel8.Controls.Add(this.panelVendas, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.panelPorFaixa, 1, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(790, 283);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // panelVendas
            // 
            this.panelVendas.BackColor = System.Drawing.Color.White;
            this.panelVendas.Controls.Add(this.chartControlVendas);
            this.panelVendas.Controls.Add(this.chartControlComparativo);
            this.panelVendas.Controls.Add(this.toggleSwitchComparativo);
            this.panelVendas.Controls.Add(this.cmbSelecionaMeta);
            this.panelVendas.Controls.Add(this.redmVendas);
            this.panelVendas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVendas.Location = new System.Drawing.Point(3, 3);
            this.panelVendas.Name = "panelVendas";
            this.panelVendas.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.panelVendas.Size = new System.Drawing.Size(468, 277);
            this.panelVendas.TabIndex = 0;
            // 
            // toggleSwitchComparativo
            // 
            this.toggleSwitchComparativo.EditValue = true;
            this.toggleSwitchComparativo.Location = new System.Drawing.Point(6, 3);
            this.toggleSwitchComparativo.Name = "toggleSwitchComparativo";
            this.toggleSwitchComparativo.Properties.OffText = "Diário por loja";
            this.toggleSwitchComparativo.Properties.OnText = "Comparativo do mês";
            this.toggleSwitchComparativo.Size = new System.Drawing.Size(180, 24);
            this.toggleSwitchComparativo.TabIndex = 0;
            this.toggleSwitchComparativo.Toggled += new System.EventHandler(this.toggleSwitchComparativo_Toggled);
            // 
            // cmbSelecionaMeta
            // 
            this.cmbSelecionaMeta.Location = new System.Drawing.Point(192, 4);
            this.cmbSelecionaMeta.Name = "cmbSelecionaMeta";
            this.cmbSelecionaMeta.Properties.Items.AddRange(new object[] {
            "Meta",
            "BiG Meta"});
            this.cmbSelecionaMeta.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSelecionaMeta.Size = new System.Drawing.Size(100, 22);
            this.cmbSelecionaMeta.TabIndex = 1;
            // 
            // redmVendas
            // 
            this.redmVendas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.redmVendas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.redmVendas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.redmVendas.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
            this.redmVendas.Location = new System.Drawing.Point(440, 3);
            this.redmVendas.Name = "redmVendas";
            this.redmVendas.Size = new System.Drawing.Size(24, 24);
            this.redmVendas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.redmVendas.TabIndex = 2;
            this.redmVendas.TabStop = false;
            this.redmVendas.Click += new System.EventHandler(this.pictureBoxRedimensionar_Click);
            // 
            // chartControlVendas
            // 
            secondaryAxisY1.Name = "Secondary AxisY 1";
            xyDiagram1.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] {
            secondaryAxisY1});
            this.chartControlVendas.Diagram = xyDiagram1;
            this.chartControlVendas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlVendas.Location = new System.Drawing.Point(0, 30);
            this.chartControlVendas.Name = "chartControlVendas";
            this.chartControlVendas.RuntimeHitTesting = true;
            series1.ArgumentDataMember = "DATA";
            series1.Name = "Loja 1";
            series1.ValueDataMembers.AddRange(new string[] {
            "VALOR"});
            series1.View = lineSeriesView1;
            series1.Visible = false;
            series2.ArgumentDataMember = "DATA";
            series2.Name = "Loja 2";
            series2.ValueDataMembers.AddRange(new string[] {
            "VALOR"});
            series2.View = lineSeriesView2;
            series2.Visible = false;
            series3.ArgumentDataMember = "DATA";
            series3.Name = "Loja 3";
            series3.ValueDataMembers.AddRange(new string[] {
            "VALOR"});
            series3.View = lineSeriesView3;
            series3.Visible = false;
            sideBySideBarSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(129)))), ((int)(((byte)(189)))));
            series4.Name = "Atual";
            series4.View = sideBySideBarSeriesView1;
            sideBySideBarSeriesView2.Color = System.Drawing.Color.Silver;
            series5.Name = "Ano anterior";
            series5.View = sideBySideBarSeriesView2;
            sideBySideBarSeriesView3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(150)))), ((int)(((byte)(70)))));
            series6.Name = "Meta";
            series6.View = sideBySideBarSeriesView3;
            sideBySideBarSeriesView4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(187)))), ((int)(((byte)(89)))));
            series7.Name = "BigMeta";
            series7.View = sideBySideBarSeriesView4;
            pointSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(80)))), ((int)(((byte)(77)))));
            pointSeriesView1.AxisY = secondaryAxisY1;
            series8.Name = "Projecao";
            series8.View = pointSeriesView1;
            this.chartControlVendas.Series.AddRange(new DevExpress.XtraCharts.Series[] {
            series1,
            series2,
            series3,
            series4,
            series5,
            series6,
            series7,
            series8});
            this.chartControlVendas.Size = new System.Drawing.Size(468, 247);
            this.chartControlVendas.TabIndex = 3;
            this.chartControlVendas.DoubleClick += new System.EventHandler(this.chartControlVendas_DoubleClick);
            this.chartControlVendas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.chartControlVendas_MouseDoubleClick);
            // 
            // chartControlComparativo
            // 
            this.chartControlComparativo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlComparativo.Location = new System.Drawing.Point(0, 30);
            this.chartControlComparativo.Name = "chartControlComparativo";
            series9.Name = "Atual";
            series10.Name = "Ano anterior";
            this.chartControlComparativo.Series.AddRange(new DevExpress.XtraCharts.Series[] {
            series9,
            series10});
            this.chartControlComparativo.Size = new System.Drawing.Size(468, 247);
            this.chartControlComparativo.TabIndex = 4;
            this.chartControlComparativo.Visible = false;
            // 
            // panelPorFaixa
            // 
            this.panelPorFaixa.BackColor = System.Drawing.Color.White;
            this.panelPorFaixa.Controls.Add(this.chartControlVendaPorFaixa);
            this.panelPorFaixa.Controls.Add(this.redmVendasPorFaixa);
            this.panelPorFaixa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPorFaixa.Location = new System.Drawing.Point(477, 3);
            this.panelPorFaixa.Name = "panelPorFaixa";
            this.panelPorFaixa.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.panelPorFaixa.Size = new System.Drawing.Size(310, 277);
            this.panelPorFaixa.TabIndex = 1;
            // 
            // redmVendasPorFaixa
            // 
            this.redmVendasPorFaixa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.redmVendasPorFaixa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.redmVendasPorFaixa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.redmVendasPorFaixa.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
            this.redmVendasPorFaixa.Location = new System.Drawing.Point(282, 3);
            this.redmVendasPorFaixa.Name = "redmVendasPorFaixa";
            this.redmVendasPorFaixa.Size = new System.Drawing.Size(24, 24);
            this.redmVendasPorFaixa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.redmVendasPorFaixa.TabIndex = 0;
            this.redmVendasPorFaixa.TabStop = false;
            this.redmVendasPorFaixa.Click += new System.EventHandler(this.redmVendasPorFaixa_Click);
            // 
            // chartControlVendaPorFaixa
            // 
            this.chartControlVendaPorFaixa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlVendaPorFaixa.Location = new System.Drawing.Point(0, 30);
            this.chartControlVendaPorFaixa.Name = "chartControlVendaPorFaixa";
            series11.Name = "Faixa de preços";
            series11.View = doughnutSeriesView1;
            this.chartControlVendaPorFaixa.Series.AddRange(new DevExpress.XtraCharts.Series[] {
            series11});
            this.chartControlVendaPorFaixa.Size = new System.Drawing.Size(310, 247);
            this.chartControlVendaPorFaixa.TabIndex = 1;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.panelresumo, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.panelHorario, 0, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 283);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(790, 333);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // panelresumo
            // 
            this.panelresumo.BackColor = System.Drawing.Color.White;
            this.panelresumo.Controls.Add(this.gridControlResumo);
            this.panelresumo.Controls.Add(this.labelControl6);
            this.panelresumo.Controls.Add(this.redmResumo);
            this.panelresumo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelresumo.Location = new System.Drawing.Point(3, 3);
            this.panelresumo.Name = "panelresumo";
            this.panelresumo.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.panelresumo.Size = new System.Drawing.Size(784, 160);
            this.panelresumo.TabIndex = 0;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Location = new System.Drawing.Point(8, 6);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "Resumo por loja";
            // 
            // redmResumo
            // 
            this.redmResumo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.redmResumo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.redmResumo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.redmResumo.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
            this.redmResumo.Location = new System.Drawing.Point(756, 3);
            this.redmResumo.Name = "redmResumo";
            this.redmResumo.Size = new System.Drawing.Size(24, 24);
            this.redmResumo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.redmResumo.TabIndex = 1;
            this.redmResumo.TabStop = false;
            this.redmResumo.Click += new System.EventHandler(this.redmResumo_Click);
            // 
            // gridControlResumo
            // 
            this.gridControlResumo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlResumo.Location = new System.Drawing.Point(0, 30);
            this.gridControlResumo.MainView = this.gridViewResumo;
            this.gridControlResumo.Name = "gridControlResumo";
            this.gridControlResumo.Size = new System.Drawing.Size(784, 130);
            this.gridControlResumo.TabIndex = 2;
            this.gridControlResumo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewResumo});
            // 
            // gridViewResumo
            // 
            this.gridViewResumo.GridControl = this.gridControlResumo;
            this.gridViewResumo.Name = "gridViewResumo";
            this.gridViewResumo.OptionsBehavior.Editable = false;
            this.gridViewResumo.OptionsView.ColumnAutoWidth = false;
            this.gridViewResumo.OptionsView.ShowGroupPanel = false;
            this.gridViewResumo.OptionsView.ShowIndicator = false;
            this.gridViewResumo.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewResumo_FocusedRowChanged);
            this.gridViewResumo.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewResumo_SelectionChanged);
            this.gridViewResumo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewResumo_KeyDown);
            // 
            // panelHorario
            // 
            this.panelHorario.BackColor = System.Drawing.Color.White;
            this.panelHorario.Controls.Add(this.chartControlHorarios);
            this.panelHorario.Controls.Add(this.toggleSwitchHora);
            this.panelHorario.Controls.Add(this.redmHorario);
            this.panelHorario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHorario.Location = new System.Drawing.Point(3, 169);
            this.panelHorario.Name = "panelHorario";
            this.panelHorario.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.panelHorario.Size = new System.Drawing.Size(784, 161);
            this.panelHorario.TabIndex = 1;
            // 
            // toggleSwitchHora
            // 
            this.toggleSwitchHora.EditValue = true;
            this.toggleSwitchHora.Location = new System.Drawing.Point(6, 3);
            this.toggleSwitchHora.Name = "toggleSwitchHora";
            this.toggleSwitchHora.Properties.OffText = "Ticket médio por hora";
            this.toggleSwitchHora.Properties.OnText = "Total por hora";
            this.toggleSwitchHora.Size = new System.Drawing.Size(200, 24);
            this.toggleSwitchHora.TabIndex = 0;
            this.toggleSwitchHora.Toggled += new System.EventHandler(this.toggleSwitchHora_Toggled);
            // 
            // redmHorario
            // 
            this.redmHorario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.redmHorario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.redmHorario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.redmHorario.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
            this.redmHorario.Location = new System.Drawing.Point(756, 3);
            this.redmHorario.Name = "redmHorario";
            this.redmHorario.Size = new System.Drawing.Size(24, 24);
            this.redmHorario.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.redmHorario.TabIndex = 1;
            this.redmHorario.TabStop = false;
            this.redmHorario.Click += new System.EventHandler(this.redmHorario_Click);
            // 
            // chartControlHorarios
            // 
            this.chartControlHorarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlHorarios.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControlHorarios.Location = new System.Drawing.Point(0, 30);
            this.chartControlHorarios.Name = "chartControlHorarios";
            series12.Name = "Vendas";
            series12.View = sideBySideBarSeriesView5;
            this.chartControlHorarios.Series.AddRange(new DevExpress.XtraCharts.Series[] {
            series12});
            this.chartControlHorarios.Size = new System.Drawing.Size(784, 131);
            this.chartControlHorarios.TabIndex = 2;
            // 
            // tableLayoutPanelMetas
            // 
            this.tableLayoutPanelMetas.ColumnCount = 2;
            this.tableLayoutPanelMetas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanelMetas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanelMetas.Controls.Add(this.panelmetas, 0, 0);
            this.tableLayoutPanelMetas.Controls.Add(this.panel6, 1, 0);
            this.tableLayoutPanelMetas.Controls.Add(this.panelRentabilidade, 0, 1);
            this.tableLayoutPanelMetas.Controls.Add(this.panel11, 0, 2);
            this.tableLayoutPanelMetas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMetas.Location = new System.Drawing.Point(790, 0);
            this.tableLayoutPanelMetas.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMetas.Name = "tableLayoutPanelMetas";
            this.tableLayoutPanelMetas.RowCount = 3;
            this.tableLayoutPanelMetas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.34283F));
            this.tableLayoutPanelMetas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38.32383F));
            this.tableLayoutPanelMetas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelMetas.SetColumnSpan(this.panelRentabilidade, 2);
            this.tableLayoutPanelMetas.SetColumnSpan(this.panel11, 2);
            this.tableLayoutPanelMetas.Size = new System.Drawing.Size(484, 616);
            this.tableLayoutPanelMetas.TabIndex = 1;
            // 
            // panelmetas
            // 
            this.panelmetas.BackColor = System.Drawing.Color.White;
            this.panelmetas.Controls.Add(this.tableLayoutPanel9);
            this.panelmetas.Controls.Add(this.labelControl11);
            this.panelmetas.Controls.Add(this.labelControl18);
            this.panelmetas.Controls.Add(this.redmMetas);
            this.panelmetas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelmetas.Location = new System.Drawing.Point(3, 3);
            this.panelmetas.Name = "panelmetas";
            this.panelmetas.Padding = new System.Windows.Forms.Padding(0, 36, 0, 0);
            this.panelmetas.Size = new System.Drawing.Size(308, 168);
            this.panelmetas.TabIndex = 0;
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl11.AutoEllipsis = true;
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl11.Location = new System.Drawing.Point(6, 3);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(270, 16);
            this.labelControl11.TabIndex = 0;
            this.labelControl11.Text = "Metas da loja";
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl18.Appearance.Options.UseForeColor = true;
            this.labelControl18.Location = new System.Drawing.Point(6, 19);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.TabIndex = 1;
            this.labelControl18.Text = "MM/aaaa";
            // 
            // redmMetas
            // 
            this.redmMetas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.redmMetas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.redmMetas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.redmMetas.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
            this.redmMetas.Location = new System.Drawing.Point(280, 3);
            this.redmMetas.Name = "redmMetas";
            this.redmMetas.Size = new System.Drawing.Size(24, 24);
            this.redmMetas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.redmMetas.TabIndex = 2;
            this.redmMetas.TabStop = false;
            this.redmMetas.Click += new System.EventHandler(this.redmMetas_Click);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Controls.Add(this.gaugeControlMetaIndividual, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.gaugeControlMetaGrupal, 1, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(308, 138);
            this.tableLayoutPanel9.TabIndex = 3;
            // 
            // gaugeControlMetaIndividual
            // 
            this.gaugeControlMetaIndividual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gaugeControlMetaIndividual.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
            this.cGauge1});
            this.gaugeControlMetaIndividual.Location = new System.Drawing.Point(3, 3);
            this.gaugeControlMetaIndividual.Name = "gaugeControlMetaIndividual";
            this.gaugeControlMetaIndividual.Size = new System.Drawing.Size(148, 132);
            this.gaugeControlMetaIndividual.TabIndex = 0;
            // 
            // cGauge1
            // 
            this.cGauge1.BackgroundLayers.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent[] {
            this.arcScaleBackgroundLayerComponent1});
            this.cGauge1.Labels.AddRange(new DevExpress.XtraGauges.Win.Base.LabelComponent[] {
            this.labelComponent1,
            this.labelComponent3});
            this.cGauge1.Name = "cGauge1";
            this.cGauge1.Needles.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent[] {
            this.arcScaleNeedleComponent1});
            this.cGauge1.Scales.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent[] {
            this.arcScaleComponent1});
            // 
            // arcScaleBackgroundLayerComponent1
            // 
            this.arcScaleBackgroundLayerComponent1.ArcScale = this.arcScaleComponent1;
            this.arcScaleBackgroundLayerComponent1.Name = "bg";
            // 
            // arcScaleComponent1
            // 
            this.arcScaleComponent1.EndAngle = 0F;
            this.arcScaleComponent1.MaxValue = 100F;
            this.arcScaleComponent1.MinValue = 0F;
            this.arcScaleComponent1.Name = "scale1";
            this.arcScaleComponent1.StartAngle = -180F;
            this.arcScaleComponent1.Value = 0F;
            // 
            // arcScaleNeedleComponent1
            // 
            this.arcScaleNeedleComponent1.ArcScale = this.arcScaleComponent1;
            this.arcScaleNeedleComponent1.Name = "needle";
            // 
            // labelComponent1
            // 
            this.labelComponent1.Name = "circularGauge1_Label1";
            this.labelComponent1.Text = "0,00%";
            // 
            // labelComponent3
            // 
            this.labelComponent3.Name = "circularGauge1_Label2";
            this.labelComponent3.Text = "Meta da loja";
            // 
            // gaugeControlMetaGrupal
            // 
            this.gaugeControlMetaGrupal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gaugeControlMetaGrupal.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
            this.linearGauge3});
            this.gaugeControlMetaGrupal.Location = new System.Drawing.Point(157, 3);
            this.gaugeControlMetaGrupal.Name = "gaugeControlMetaGrupal";
            this.gaugeControlMetaGrupal.Size = new System.Drawing.Size(148, 132);
            this.gaugeControlMetaGrupal.TabIndex = 1;
            // 
            // linearGauge3
            // 
            this.linearGauge3.BackgroundLayers.AddRange(new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleBackgroundLayerComponent[] {
            this.linearScaleBackgroundLayerComponent1});
            this.linearGauge3.Labels.AddRange(new DevExpress.XtraGauges.Win.Base.LabelComponent[] {
            this.labelComponent2,
            this.labelComponent4});
            this.linearGauge3.Levels.AddRange(new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleLevelComponent[] {
            this.linearScaleLevelComponent1});
            this.linearGauge3.Name = "linearGauge3";
            this.linearGauge3.Scales.AddRange(new DevExpress.XtraGauges.Win.Gauges.Linear.LinearScaleComponent[] {
            this.linearScaleComponentGrupal});
            // 
            // linearScaleBackgroundLayerComponent1
            // 
            this.linearScaleBackgroundLayerComponent1.LinearScale = this.linearScaleComponentGrupal;
            this.linearScaleBackgroundLayerComponent1.Name = "bg";
            // 
            // linearScaleComponentGrupal
            // 
            this.linearScaleComponentGrupal.MaxValue = 100F;
            this.linearScaleComponentGrupal.MinValue = 0F;
            this.linearScaleComponentGrupal.Name = "scale1";
            this.linearScaleComponentGrupal.Value = 0F;
            // 
            // linearScaleLevelComponent1
            // 
            this.linearScaleLevelComponent1.LinearScale = this.linearScaleComponentGrupal;
            this.linearScaleLevelComponent1.Name = "level1";
            // 
            // labelComponent2
            // 
            this.labelComponent2.Name = "linearGauge3_Label1";
            this.labelComponent2.Text = "0,00%";
            // 
            // labelComponent4
            // 
            this.labelComponent4.Name = "linearGauge3_Label2";
            this.labelComponent4.Text = "Meta da rede";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.labelControl13);
            this.panel6.Controls.Add(this.labelControl17);
            this.panel6.Controls.Add(this.labelControl15);
            this.panel6.Controls.Add(this.lblMeta);
            this.panel6.Controls.Add(this.labelControl19);
            this.panel6.Controls.Add(this.lblBigMeta);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(317, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(164, 168);
            this.panel6.TabIndex = 1;
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.Location = new System.Drawing.Point(8, 8);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.TabIndex = 0;
            this.labelControl13.Text = "Metas da rede";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl17.Appearance.Options.UseForeColor = true;
            this.labelControl17.Location = new System.Drawing.Point(8, 26);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.TabIndex = 1;
            this.labelControl17.Text = "MM/aaaa";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl15.Appearance.Options.UseForeColor = true;
            this.labelControl15.Location = new System.Drawing.Point(8, 54);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.TabIndex = 2;
            this.labelControl15.Text = "Meta";
            // 
            // lblMeta
            // 
            this.lblMeta.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMeta.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(45)))), ((int)(((byte)(86)))));
            this.lblMeta.Appearance.Options.UseFont = true;
            this.lblMeta.Appearance.Options.UseForeColor = true;
            this.lblMeta.Location = new System.Drawing.Point(8, 70);
            this.lblMeta.Name = "lblMeta";
            this.lblMeta.TabIndex = 3;
            this.lblMeta.Text = "R$ 0,00";
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl19.Appearance.Options.UseForeColor = true;
            this.labelControl19.Location = new System.Drawing.Point(8, 100);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.TabIndex = 4;
            this.labelControl19.Text = "BiG Meta";
            // 
            // lblBigMeta
            // 
            this.lblBigMeta.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblBigMeta.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(45)))), ((int)(((byte)(86)))));
            this.lblBigMeta.Appearance.Options.UseFont = true;
            this.lblBigMeta.Appearance.Options.UseForeColor = true;
            this.lblBigMeta.Location = new System.Drawing.Point(8, 116);
            this.lblBigMeta.Name = "lblBigMeta";
            this.lblBigMeta.TabIndex = 5;
            this.lblBigMeta.Text = "R$ 0,00";
            // 
            // panelRentabilidade
            // 
            this.panelRentabilidade.BackColor = System.Drawing.Color.White;
            this.panelRentabilidade.Controls.Add(this.chartControlRentabilidade);
            this.panelRentabilidade.Controls.Add(this.gridControlRentabilidade);
            this.panelRentabilidade.Controls.Add(this.toggleSwitchRentabilidade);
            this.panelRentabilidade.Controls.Add(this.cmbRentabilidade);
            this.panelRentabilidade.Controls.Add(this.redmRentabilidade);
            this.panelRentabilidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRentabilidade.Location = new System.Drawing.Point(3, 177);
            this.panelRentabilidade.Name = "panelRentabilidade";
            this.panelRentabilidade.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.panelRentabilidade.Size = new System.Drawing.Size(478, 230);
            this.panelRentabilidade.TabIndex = 2;
            // 
            // toggleSwitchRentabilidade
            // 
            this.toggleSwitchRentabilidade.EditValue = true;
            this.toggleSwitchRentabilidade.Location = new System.Drawing.Point(6, 3);
            this.toggleSwitchRentabilidade.Name = "toggleSwitchRentabilidade";
            this.toggleSwitchRentabilidade.Properties.OffText = "Por fornecedor";
            this.toggleSwitchRentabilidade.Properties.OnText = "Por loja";
            this.toggleSwitchRentabilidade.Size = new System.Drawing.Size(150, 24);
            this.toggleSwitchRentabilidade.TabIndex = 0;
            this.toggleSwitchRentabilidade.Toggled += new System.EventHandler(this.toggleSwitchRentabilidade_Toggled);
            // 
            // cmbRentabilidade
            // 
            this.cmbRentabilidade.Location = new System.Drawing.Point(162, 4);
            this.cmbRentabilidade.Name = "cmbRentabilidade";
            this.cmbRentabilidade.Properties.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "50",
            "TODOS"});
            this.cmbRentabilidade.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbRentabilidade.EditValue = "30";
            this.cmbRentabilidade.Size = new System.Drawing.Size(80, 22);
            this.cmbRentabilidade.TabIndex = 1;
            this.cmbRentabilidade.Visible = false;
            this.cmbRentabilidade.SelectedValueChanged += new System.EventHandler(this.cmbRentabilidade_SelectedValueChanged);
            // 
            // redmRentabilidade
            // 
            this.redmRentabilidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.redmRentabilidade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.redmRentabilidade.Cursor = System.Windows.Forms.Cursors.Hand;
            this.redmRentabilidade.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
            this.redmRentabilidade.Location = new System.Drawing.Point(450, 3);
            this.redmRentabilidade.Name = "redmRentabilidade";
            this.redmRentabilidade.Size = new System.Drawing.Size(24, 24);
            this.redmRentabilidade.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.redmRentabilidade.TabIndex = 2;
            this.redmRentabilidade.TabStop = false;
            this.redmRentabilidade.Click += new System.EventHandler(this.redmRentabilidade_Click);
            // 
            // chartControlRentabilidade
            // 
            this.chartControlRentabilidade.Diagram = xyDiagram2;
            this.chartControlRentabilidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlRentabilidade.Location = new System.Drawing.Point(0, 30);
            this.chartControlRentabilidade.Name = "chartControlRentabilidade";
            this.chartControlRentabilidade.RuntimeHitTesting = true;
            series13.Name = "Margem bruta";
            series13.View = sideBySideBarSeriesView6;
            this.chartControlRentabilidade.Series.AddRange(new DevExpress.XtraCharts.Series[] {
            series13});
            this.chartControlRentabilidade.Size = new System.Drawing.Size(283, 200);
            this.chartControlRentabilidade.TabIndex = 3;
            this.chartControlRentabilidade.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.chartControlRentabilidade_MouseDoubleClick);
            // 
            // gridControlRentabilidade
            // 
            this.gridControlRentabilidade.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridControlRentabilidade.Location = new System.Drawing.Point(283, 30);
            this.gridControlRentabilidade.MainView = this.gridViewRentabilidade;
            this.gridControlRentabilidade.Name = "gridControlRentabilidade";
            this.gridControlRentabilidade.Size = new System.Drawing.Size(195, 200);
            this.gridControlRentabilidade.TabIndex = 4;
            this.gridControlRentabilidade.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRentabilidade});
            // 
            // gridViewRentabilidade
            // 
            colNome.Caption = "Loja";
            colNome.FieldName = "Nome";
            colNome.Name = "colNome";
            colNome.Visible = true;
            colNome.VisibleIndex = 0;
            colLucro.Caption = "Margem contrib.";
            colLucro.DisplayFormat.FormatString = "c2";
            colLucro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colLucro.FieldName = "Lucro";
            colLucro.Name = "colLucro";
            colLucro.Visible = true;
            colLucro.VisibleIndex = 1;
            colRentabilidade.Caption = "M. Bruta";
            colRentabilidade.DisplayFormat.FormatString = "p2";
            colRentabilidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colRentabilidade.FieldName = "Rentabilidade";
            colRentabilidade.Name = "colRentabilidade";
            colRentabilidade.Visible = true;
            colRentabilidade.VisibleIndex = 2;
            this.gridViewRentabilidade.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colNome,
            colLucro,
            colRentabilidade});
            this.gridViewRentabilidade.GridControl = this.gridControlRentabilidade;
            this.gridViewRentabilidade.Name = "gridViewRentabilidade";
            this.gridViewRentabilidade.OptionsBehavior.Editable = false;
            this.gridViewRentabilidade.OptionsView.ShowGroupPanel = false;
            this.gridViewRentabilidade.OptionsView.ShowIndicator = false;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.panelGruMerc);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(3, 413);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(478, 200);
            this.panel11.TabIndex = 3;
            // 
            // panelGruMerc
            // 
            this.panelGruMerc.BackColor = System.Drawing.Color.White;
            this.panelGruMerc.Controls.Add(this.chartControlRkgGrupo);
            this.panelGruMerc.Controls.Add(this.cmbGrupo);
            this.panelGruMerc.Controls.Add(this.btnVoltarGrupo);
            this.panelGruMerc.Controls.Add(this.redmGruMerc);
            this.panelGruMerc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGruMerc.Location = new System.Drawing.Point(0, 0);
            this.panelGruMerc.Name = "panelGruMerc";
            this.panelGruMerc.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.panelGruMerc.Size = new System.Drawing.Size(478, 200);
            this.panelGruMerc.TabIndex = 0;
            // 
            // cmbGrupo
            // 
            this.cmbGrupo.Location = new System.Drawing.Point(6, 4);
            this.cmbGrupo.Name = "cmbGrupo";
            this.cmbGrupo.Properties.Items.AddRange(new object[] {
            "5",
            "10",
            "15",
            "20",
            "TODOS"});
            this.cmbGrupo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbGrupo.EditValue = "10";
            this.cmbGrupo.Size = new System.Drawing.Size(80, 22);
            this.cmbGrupo.TabIndex = 0;
            this.cmbGrupo.SelectedValueChanged += new System.EventHandler(this.cmbGrupo_SelectedValueChanged);
            // 
            // btnVoltarGrupo
            // 
            this.btnVoltarGrupo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(45)))), ((int)(((byte)(86)))));
            this.btnVoltarGrupo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVoltarGrupo.Location = new System.Drawing.Point(92, 3);
            this.btnVoltarGrupo.Name = "btnVoltarGrupo";
            this.btnVoltarGrupo.Size = new System.Drawing.Size(24, 24);
            this.btnVoltarGrupo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnVoltarGrupo.TabIndex = 1;
            this.btnVoltarGrupo.TabStop = false;
            this.btnVoltarGrupo.Visible = false;
            this.btnVoltarGrupo.Click += new System.EventHandler(this.btnVoltarGrupo_Click);
            // 
            // redmGruMerc
            // 
            this.redmGruMerc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.redmGruMerc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.redmGruMerc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.redmGruMerc.Image = global::DashBoard.Properties.Resources.icons8_arrow_32;
            this.redmGruMerc.Location = new System.Drawing.Point(450, 3);
            this.redmGruMerc.Name = "redmGruMerc";
            this.redmGruMerc.Size = new System.Drawing.Size(24, 24);
            this.redmGruMerc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.redmGruMerc.TabIndex = 2;
            this.redmGruMerc.TabStop = false;
            this.redmGruMerc.Click += new System.EventHandler(this.redmGruMerc_Click);
            // 
            // chartControlRkgGrupo
            // 
            this.chartControlRkgGrupo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlRkgGrupo.Location = new System.Drawing.Point(0, 30);
            this.chartControlRkgGrupo.Name = "chartControlRkgGrupo";
            this.chartControlRkgGrupo.RuntimeHitTesting = true;
            series14.Name = "Atual";
            series15.Name = "Ano anterior";
            this.chartControlRkgGrupo.Series.AddRange(new DevExpress.XtraCharts.Series[] {
            series14,
            series15});
            this.chartControlRkgGrupo.Size = new System.Drawing.Size(478, 170);
            this.chartControlRkgGrupo.TabIndex = 3;
            this.chartControlRkgGrupo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.chartControlRkgGrupo_MouseDoubleClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 250;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // frmHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(232)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(1090, 700);
            this.Controls.Add(this.panelSecundario);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "frmHome";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DashBoard - Painel de Vendas";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmHome_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelSecundario.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.panelVendas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.redmVendas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlVendas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlComparativo)).EndInit();
            this.panelPorFaixa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.redmVendasPorFaixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlVendaPorFaixa)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.panelresumo.ResumeLayout(false);
            this.panelresumo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.redmResumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewResumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlResumo)).EndInit();
            this.panelHorario.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.redmHorario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlHorarios)).EndInit();
            this.tableLayoutPanelMetas.ResumeLayout(false);
            this.panelmetas.ResumeLayout(false);
            this.panelmetas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.redmMetas)).EndInit();
            this.tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gaugeControlMetaIndividual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeControlMetaGrupal)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panelRentabilidade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.redmRentabilidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlRentabilidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRentabilidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRentabilidade)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panelGruMerc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnVoltarGrupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.redmGruMerc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlRkgGrupo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void rankingGrupo(int codUND)
        {
            try
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Top Grupos");

                using (var cn = new Oracle.ManagedDataAccess.Client.OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    string maxRows = "0";

                    var chartTitleComparativo = new DevExpress.XtraCharts.ChartTitle();
                    chartControlRkgGrupo.Titles.Clear();

                    if (cmbGrupo.Text == "TODOS")
                    {
                        maxRows = "9999";
                        chartTitleComparativo.Text = "Grupo Mercadorias";
                        chartControlRkgGrupo.Titles.Clear();
                        chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitleComparativo });
                    }
                    else
                    {
                        maxRows = cmbGrupo.Text;
                        chartTitleComparativo.Text = "Top " + cmbGrupo.Text + " - Grupo Mercadorias";
                        chartControlRkgGrupo.Titles.Clear();
                        chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitleComparativo });
                    }


                    cn.Open();

                    using (var cmd = new Oracle.ManagedDataAccess.Client.OracleCommand())
                    {
                        cmd.BindByName = true;
                        cmd.Connection = cn;
                        cmd.CommandText = @"SELECT *
                                                FROM
                                                (
                                                SELECT
                                                    SUM(VALOR) AS VALOR,
                                                    SUBSTR(COD || ' - ' || GRUPO, 0,15)   AS GRUPO
                                                FROM
                                                    (
                                                    SELECT
                                                        SUM(TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM) AS VALOR,
                                                        TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK AS COD,
                                                        TMER_GRUPO_MERCADORIA.TMER_DESCRICAO AS GRUPO
                                                    FROM
                                                        TPED_PEDIDO_VENDA_ITEM
                                                        LEFT JOIN TPED_PEDIDO_VENDA ON TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_PEDIDO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
                                                        LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_PEDIDO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
                                                        LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
                                                        LEFT JOIN TMER_GRUPO_MERCADORIA ON TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_GRUPO_MERCADORIA_FK
                                                    WHERE
                                                        TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = " + codUND + @" AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK  = " + codUND + " AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK  = " + codUND
                            + @"  AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
                                                        AND TPED_STATUS_PEDIDO = 'MA'
                                                        AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM'
                                                    GROUP BY TMER_GRUPO_MERCADORIA.TMER_DESCRICAO, TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK
                                                UNION ALL
                                                SELECT
                                                        SUM(TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM) AS VALOR,
                                                        TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK AS COD,
                                                        TMER_GRUPO_MERCADORIA.TMER_DESCRICAO AS GRUPO
                                                    FROM
                                                        TPED_HISTORICO_VENDA_ITEM
                                                        LEFT JOIN TPED_HISTORICO_VENDA ON TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_HISTORICO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
                                                        LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_HISTORICO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
                                                        LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
                                                        LEFT JOIN TMER_GRUPO_MERCADORIA ON TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_GRUPO_MERCADORIA_FK
                                                    WHERE
                                                        TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = " + codUND + " AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = " + codUND + " AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK = " + codUND
                            + @"  AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
                                                        AND TPED_STATUS_PEDIDO = 'MA'
                                                        AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM'
                                                    GROUP BY TMER_GRUPO_MERCADORIA.TMER_DESCRICAO, TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK
                                                    )
                                                GROUP BY COD || ' - ' || GRUPO
                                                ORDER BY 1 DESC) WHERE ROWNUM <= :maxrows";

                        cmd.Parameters.Add("datainicial", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = dtpStartDate.EditValue;
                        cmd.Parameters.Add("datafinal", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = dtpEndDate.EditValue;
                        cmd.Parameters.Add("maxrows", Oracle.ManagedDataAccess.Client.OracleDbType.Int32).Value = int.Parse(maxRows);

                        var dr = cmd.ExecuteReader();
                        var dt = new System.Data.DataTable();
                        dt.Load(dr);

                        chartControlRkgGrupo.Series[0].DataSource = null;
                        chartControlRkgGrupo.Series[0].ArgumentDataMember = "GRUPO";
                        chartControlRkgGrupo.Series[0].ColorDataMember = "GRUPO";
                        chartControlRkgGrupo.Series[0].ValueDataMembers.AddRange(new string[] { "VALOR" });
                        chartControlRkgGrupo.Series[0].DataSource = dt;

                        dr.Close();
                        cmd.Parameters.Clear();

                        cmd.Parameters.Add("datainicial", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = ((DateTime)dtpStartDate.EditValue).AddYears(-1);
                        cmd.Parameters.Add("datafinal", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = ((DateTime)dtpEndDate.EditValue).AddYears(-1);
                        cmd.Parameters.Add("maxrows", Oracle.ManagedDataAccess.Client.OracleDbType.Int32).Value = int.Parse(maxRows);

                        var dr2 = cmd.ExecuteReader();
                        dt = new System.Data.DataTable();
                        dt.Load(dr2);

                        chartControlRkgGrupo.Series[1].DataSource = null;
                        chartControlRkgGrupo.Series[1].ArgumentDataMember = "GRUPO";
                        chartControlRkgGrupo.Series[1].ColorDataMember = "GRUPO";
                        chartControlRkgGrupo.Series[1].ValueDataMembers.AddRange(new string[] { "VALOR" });
                        chartControlRkgGrupo.Series[1].DataSource = dt;
                        chartControlRkgGrupo.Series[1].Name = (((DateTime)dtpStartDate.EditValue).Year - 1).ToString();

                        dr2.Close();


                        if (mostraSubgrupo)
                        {
                            var chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                            chartTitle1.Text = "SubGrupos Mercadorias";

                            var chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
                            chartTitle2.Text = Conexao.getUnidades(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);

                            chartControlRkgGrupo.Titles.Clear();
                            chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                            chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle2 });

                            chartControlRkgGrupo.PaletteBaseColorNumber = 1;
                        }
                        else
                        {
                            var chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                            chartTitle1.Text = chartTitleComparativo.Text;

                            var chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
                            chartTitle2.Text = Conexao.getUnidades(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);

                            chartControlRkgGrupo.Titles.Clear();
                            chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                            chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle2 });

                            chartControlRkgGrupo.PaletteBaseColorNumber = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;

                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }

        private void rankingSubGrupo(string grupo)
        {
            try
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Top Grupos");

                using (var cn = new Oracle.ManagedDataAccess.Client.OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    cn.Open();

                    using (var comm = new Oracle.ManagedDataAccess.Client.OracleCommand())
                    {
                        comm.Connection = cn;
                        comm.BindByName = true;
                        comm.Parameters.Clear();

                        var unidadeParams = new List<string>();

                        for (int i = 0; i < unidadesAtivas.Count; i++)
                        {
                            string paramName = string.Format("unidade{0}", i);
                            unidadeParams.Add(":" + paramName);
                            comm.Parameters.Add(paramName, Oracle.ManagedDataAccess.Client.OracleDbType.Int32).Value = int.Parse(unidadesAtivas[i]);
                        }

                        string unidadesIn = string.Join(", ", unidadeParams);

                        comm.CommandText = @"
                                                    SELECT
                                                        *
                                                    FROM
                                                    (
                                                        SELECT
                                                            SUM(VALOR) AS VALOR,
                                                            (COD || ' - ' || SUBGRUPO) AS SUBGRUPO
                                                        FROM
                                                        (
                                                            SELECT
                                                                SUM(TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM) AS VALOR,
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK AS COD,
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_DESCRICAO AS SUBGRUPO
                                                            FROM
                                                                TPED_PEDIDO_VENDA_ITEM
                                                                LEFT JOIN TPED_PEDIDO_VENDA
                                                                    ON TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_PEDIDO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
                                                                LEFT JOIN TMER_ESTOQUE
                                                                    ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_PEDIDO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
                                                                LEFT JOIN TMER_MERCADORIA
                                                                    ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
                                                                LEFT JOIN TMER_SUBGRUPO_MERCADORIA
                                                                    ON TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_FK
                                                            WHERE
                                                                TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN (" + unidadesIn + @")
                                                                AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN (" + unidadesIn + @")
                                                                AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN (" + unidadesIn + @")
                                                                AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
                                                                AND TPED_STATUS_PEDIDO = 'MA'
                                                                AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM'
                                                                AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK
                                                                AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK
                                                                AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK
                                                                AND TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK LIKE :grupo
                                                            GROUP BY
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_DESCRICAO,
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK

                                                            UNION ALL

                                                            SELECT
                                                                SUM(TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM) AS VALOR,
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK AS COD,
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_DESCRICAO AS SUBGRUPO
                                                            FROM
                                                                TPED_HISTORICO_VENDA_ITEM
                                                                LEFT JOIN TPED_HISTORICO_VENDA
                                                                    ON TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_HISTORICO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
                                                                LEFT JOIN TMER_ESTOQUE
                                                                    ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_HISTORICO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
                                                                LEFT JOIN TMER_MERCADORIA
                                                                    ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
                                                                LEFT JOIN TMER_SUBGRUPO_MERCADORIA
                                                                    ON TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_FK
                                                            WHERE
                                                                TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN (" + unidadesIn + @")
                                                                AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN (" + unidadesIn + @")
                                                                AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN (" + unidadesIn + @")
                                                                AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
                                                                AND TPED_STATUS_PEDIDO = 'MA'
                                                                AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM'
                                                                AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK
                                                                AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK
                                                                AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK
                                                                AND TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK LIKE :grupo
                                                            GROUP BY
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_DESCRICAO,
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK
                                                        )
                                                        GROUP BY
                                                            COD || ' - ' || SUBGRUPO
                                                        ORDER BY
                                                            1 DESC
                                                    )
                                                    ORDER BY
                                                        2";

                        comm.Parameters.Add("datainicial", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = ((DateTime)dtpStartDate.EditValue).Date;
                        comm.Parameters.Add("datafinal", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = ((DateTime)dtpEndDate.EditValue).Date;
                        comm.Parameters.Add("grupo", Oracle.ManagedDataAccess.Client.OracleDbType.Varchar2).Value = grupo.Substring(0, grupo.IndexOf(" - ")) + "%";

                        using (var dataReader = comm.ExecuteReader())
                        {
                            var dt = new System.Data.DataTable();
                            dt.Load(dataReader);

                            chartControlRkgGrupo.Series[0].DataSource = null;
                            chartControlRkgGrupo.Series[0].ArgumentDataMember = "SUBGRUPO";
                            chartControlRkgGrupo.Series[0].ColorDataMember = "SUBGRUPO";
                            chartControlRkgGrupo.Series[0].ValueDataMembers.Clear();
                            chartControlRkgGrupo.Series[0].ValueDataMembers.AddRange(new string[] { "VALOR" });
                            chartControlRkgGrupo.Series[0].Name = ((DateTime)dtpStartDate.EditValue).Year.ToString();
                            chartControlRkgGrupo.Series[0].DataSource = dt;
                        }

                        comm.Parameters.Remove(comm.Parameters["datainicial"]);
                        comm.Parameters.Remove(comm.Parameters["datafinal"]);
                        comm.Parameters.Remove(comm.Parameters["grupo"]);

                        comm.Parameters.Add("datainicial", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = ((DateTime)dtpStartDate.EditValue).Date.AddYears(-1);
                        comm.Parameters.Add("datafinal", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = ((DateTime)dtpEndDate.EditValue).Date.AddYears(-1);
                        comm.Parameters.Add("grupo", Oracle.ManagedDataAccess.Client.OracleDbType.Varchar2).Value = grupo.Substring(0, grupo.IndexOf(" - ")) + "%";

                        using (var dataReader = comm.ExecuteReader())
                        {
                            var dt = new System.Data.DataTable();
                            dt.Load(dataReader);

                            chartControlRkgGrupo.Series[1].DataSource = null;
                            chartControlRkgGrupo.Series[1].ArgumentDataMember = "SUBGRUPO";
                            chartControlRkgGrupo.Series[1].ColorDataMember = "SUBGRUPO";
                            chartControlRkgGrupo.Series[1].ValueDataMembers.Clear();
                            chartControlRkgGrupo.Series[1].ValueDataMembers.AddRange(new string[] { "VALOR" });
                            chartControlRkgGrupo.Series[1].Name = (((DateTime)dtpStartDate.EditValue).Year - 1).ToString();
                            chartControlRkgGrupo.Series[1].DataSource = dt;
                        }

                        if (mostraSubgrupo)
                        {
                            if (toggleSwitchAgrupaamento.IsOn)
                            {
                                var chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle1.Text = "SubGrupo - " + grupo;

                                chartControlRkgGrupo.Titles.Clear();
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                            }
                            else
                            {
                                var chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle1.Text = "SubGrupo - " + grupo;

                                var chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle2.Text = Conexao.getUnidades(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);

                                chartControlRkgGrupo.Titles.Clear();
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1, chartTitle2 });
                            }
                        }
                        else
                        {
                            if (toggleSwitchAgrupaamento.IsOn)
                            {
                                var chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle1.Text = "Top 10 - Grupos Mercadorias";

                                chartControlRkgGrupo.Titles.Clear();
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                            }
                            else
                            {
                                var chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle1.Text = "Top 10 - Grupos Mercadorias";

                                var chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle2.Text = Conexao.getUnidades(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);

                                chartControlRkgGrupo.Titles.Clear();
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1, chartTitle2 });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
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
