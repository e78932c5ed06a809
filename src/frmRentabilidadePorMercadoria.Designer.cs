namespace DashBoard
{
    partial class frmRentabilidadePorMercadoria
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new DevExpress.XtraEditors.LabelControl();
            this.barTempo = new DevExpress.XtraEditors.LabelControl();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DashBoard.WaitForm1), true, true);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridControlRentabilidade = new DevExpress.XtraGrid.GridControl();
            this.gridViewRentabilidade = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRentabilidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRentabilidade)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F);
            this.lblTitulo.Appearance.Options.UseFont = true;
            this.lblTitulo.Appearance.Options.UseTextOptions = true;
            this.lblTitulo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitulo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTitulo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Location = new System.Drawing.Point(5, 5);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblTitulo.Size = new System.Drawing.Size(1072, 45);
            this.lblTitulo.TabIndex = 23;
            this.lblTitulo.Text = "Rentabilidade por Mercadoria";
            // 
            // barTempo
            // 
            this.barTempo.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.barTempo.Appearance.Options.UseFont = true;
            this.barTempo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.barTempo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barTempo.Location = new System.Drawing.Point(5, 703);
            this.barTempo.Name = "barTempo";
            this.barTempo.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.barTempo.Size = new System.Drawing.Size(1072, 31);
            this.barTempo.TabIndex = 24;
            this.barTempo.Text = "Tempo de resposta";
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridControlRentabilidade);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(5, 50);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(1072, 653);
            this.groupControl1.TabIndex = 25;
            this.groupControl1.Text = "groupControl1";
            // 
            // gridControlRentabilidade
            // 
            this.gridControlRentabilidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlRentabilidade.Location = new System.Drawing.Point(2, 2);
            this.gridControlRentabilidade.MainView = this.gridViewRentabilidade;
            this.gridControlRentabilidade.Name = "gridControlRentabilidade";
            this.gridControlRentabilidade.Size = new System.Drawing.Size(1068, 649);
            this.gridControlRentabilidade.TabIndex = 4;
            this.gridControlRentabilidade.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRentabilidade});
            // 
            // gridViewRentabilidade
            // 
            this.gridViewRentabilidade.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewRentabilidade.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewRentabilidade.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewRentabilidade.Appearance.Row.Options.UseFont = true;
            this.gridViewRentabilidade.GridControl = this.gridControlRentabilidade;
            this.gridViewRentabilidade.Name = "gridViewRentabilidade";
            this.gridViewRentabilidade.OptionsBehavior.Editable = false;
            this.gridViewRentabilidade.OptionsView.ColumnAutoWidth = false;
            this.gridViewRentabilidade.OptionsView.ShowFooter = true;
            this.gridViewRentabilidade.OptionsView.ShowGroupPanel = false;
            this.gridViewRentabilidade.OptionsView.ShowIndicator = false;
            this.gridViewRentabilidade.RowHeight = 30;
            // 
            // frmRentabilidadePorMercadoria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1082, 739);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.barTempo);
            this.Controls.Add(this.lblTitulo);
            this.IconOptions.Image = global::DashBoard.Properties.Resources.dash_welsanix;
            this.KeyPreview = true;
            this.Name = "frmRentabilidadePorMercadoria";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rentabilidade por Mercadoria";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmRentabilidadePorMercadoria_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRentabilidadePorMercadoria_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRentabilidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRentabilidade)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl lblTitulo;
        private DevExpress.XtraEditors.LabelControl barTempo;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridControlRentabilidade;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRentabilidade;
    }
}
