namespace DashBoard
{
    partial class frmConexoes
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
            this.gridControlConexoes = new DevExpress.XtraGrid.GridControl();
            this.gridViewConexoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnChecar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlConexoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConexoes)).BeginInit();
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
            this.lblTitulo.Text = "Conexões";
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
            this.groupControl1.Controls.Add(this.gridControlConexoes);
            this.groupControl1.Controls.Add(this.btnChecar);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(5, 50);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(1072, 653);
            this.groupControl1.TabIndex = 25;
            this.groupControl1.Text = "groupControl1";
            // 
            // gridControlConexoes
            // 
            this.gridControlConexoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlConexoes.Location = new System.Drawing.Point(2, 2);
            this.gridControlConexoes.MainView = this.gridViewConexoes;
            this.gridControlConexoes.Name = "gridControlConexoes";
            this.gridControlConexoes.Size = new System.Drawing.Size(1068, 609);
            this.gridControlConexoes.TabIndex = 4;
            this.gridControlConexoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewConexoes});
            // 
            // gridViewConexoes
            // 
            this.gridViewConexoes.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewConexoes.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewConexoes.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewConexoes.Appearance.Row.Options.UseFont = true;
            this.gridViewConexoes.GridControl = this.gridControlConexoes;
            this.gridViewConexoes.Name = "gridViewConexoes";
            this.gridViewConexoes.OptionsBehavior.Editable = false;
            this.gridViewConexoes.OptionsView.ColumnAutoWidth = false;
            this.gridViewConexoes.OptionsView.ShowGroupPanel = false;
            this.gridViewConexoes.OptionsView.ShowIndicator = false;
            this.gridViewConexoes.RowHeight = 30;
            // 
            // btnChecar
            // 
            this.btnChecar.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnChecar.Appearance.Options.UseFont = true;
            this.btnChecar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnChecar.Location = new System.Drawing.Point(2, 611);
            this.btnChecar.Name = "btnChecar";
            this.btnChecar.Size = new System.Drawing.Size(1068, 40);
            this.btnChecar.TabIndex = 6;
            this.btnChecar.Text = "Checar Conexões";
            this.btnChecar.Click += new System.EventHandler(this.btnChecar_Click);
            // 
            // frmConexoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1082, 739);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.barTempo);
            this.Controls.Add(this.lblTitulo);
            this.IconOptions.Image = global::DashBoard.Properties.Resources.dash_welsanix;
            this.KeyPreview = true;
            this.Name = "frmConexoes";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Conexões";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmConexoes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConexoes_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlConexoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConexoes)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl lblTitulo;
        private DevExpress.XtraEditors.LabelControl barTempo;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridControlConexoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewConexoes;
        private DevExpress.XtraEditors.SimpleButton btnChecar;
    }
}
