namespace DashBoard
{
    partial class frmRankingPorParticipacao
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
            this.gridControlRanking = new DevExpress.XtraGrid.GridControl();
            this.gridViewRanking = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRanking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRanking)).BeginInit();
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
            this.lblTitulo.Text = "Ranking por Participação";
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
            this.groupControl1.Controls.Add(this.gridControlRanking);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(5, 50);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(1072, 653);
            this.groupControl1.TabIndex = 25;
            this.groupControl1.Text = "groupControl1";
            // 
            // gridControlRanking
            // 
            this.gridControlRanking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlRanking.Location = new System.Drawing.Point(2, 2);
            this.gridControlRanking.MainView = this.gridViewRanking;
            this.gridControlRanking.Name = "gridControlRanking";
            this.gridControlRanking.Size = new System.Drawing.Size(1068, 649);
            this.gridControlRanking.TabIndex = 4;
            this.gridControlRanking.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRanking});
            // 
            // gridViewRanking
            // 
            this.gridViewRanking.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewRanking.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewRanking.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewRanking.Appearance.Row.Options.UseFont = true;
            this.gridViewRanking.GridControl = this.gridControlRanking;
            this.gridViewRanking.Name = "gridViewRanking";
            this.gridViewRanking.OptionsBehavior.Editable = false;
            this.gridViewRanking.OptionsView.ColumnAutoWidth = false;
            this.gridViewRanking.OptionsView.ShowFooter = true;
            this.gridViewRanking.OptionsView.ShowGroupPanel = false;
            this.gridViewRanking.OptionsView.ShowIndicator = false;
            this.gridViewRanking.RowHeight = 30;
            // 
            // frmRankingPorParticipacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1082, 739);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.barTempo);
            this.Controls.Add(this.lblTitulo);
            this.IconOptions.Image = global::DashBoard.Properties.Resources.dash_welsanix;
            this.KeyPreview = true;
            this.Name = "frmRankingPorParticipacao";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ranking por Participação";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmRankingPorParticipacao_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRankingPorParticipacao_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRanking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRanking)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl lblTitulo;
        private DevExpress.XtraEditors.LabelControl barTempo;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridControlRanking;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRanking;
    }
}
