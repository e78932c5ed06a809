namespace DashBoard
{
    partial class frmAlterarSenha
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtRepetirSenha = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnAlterar = new DevExpress.XtraEditors.SimpleButton();
            this.txtNovaSenha = new DevExpress.XtraEditors.TextEdit();
            this.txtSenhaAtual = new DevExpress.XtraEditors.TextEdit();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DashBoard.WaitForm1), true, true);
            ((System.ComponentModel.ISupportInitialize)(this.txtRepetirSenha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNovaSenha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenhaAtual.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(38, 358);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(259, 39);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(38, 205);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(119, 17);
            this.labelControl3.TabIndex = 17;
            this.labelControl3.Text = "Repetir Nova Senha:";
            // 
            // txtRepetirSenha
            // 
            this.txtRepetirSenha.EditValue = "";
            this.txtRepetirSenha.EnterMoveNextControl = true;
            this.txtRepetirSenha.Location = new System.Drawing.Point(38, 228);
            this.txtRepetirSenha.Name = "txtRepetirSenha";
            this.txtRepetirSenha.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.txtRepetirSenha.Properties.Appearance.Options.UseFont = true;
            this.txtRepetirSenha.Properties.PasswordChar = '●';
            this.txtRepetirSenha.Properties.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.True;
            this.txtRepetirSenha.Properties.UseSystemPasswordChar = true;
            this.txtRepetirSenha.Size = new System.Drawing.Size(259, 32);
            this.txtRepetirSenha.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(38, 138);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(73, 17);
            this.labelControl2.TabIndex = 16;
            this.labelControl2.Text = "Nova Senha:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(38, 71);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(71, 17);
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = "Senha Atual:";
            // 
            // btnAlterar
            // 
            this.btnAlterar.Appearance.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.btnAlterar.Appearance.Options.UseFont = true;
            this.btnAlterar.Location = new System.Drawing.Point(38, 300);
            this.btnAlterar.Name = "btnAlterar";
            this.btnAlterar.Size = new System.Drawing.Size(259, 39);
            this.btnAlterar.TabIndex = 3;
            this.btnAlterar.Text = "Alterar Senha";
            this.btnAlterar.Click += new System.EventHandler(this.btnAlterar_Click);
            // 
            // txtNovaSenha
            // 
            this.txtNovaSenha.EditValue = "";
            this.txtNovaSenha.EnterMoveNextControl = true;
            this.txtNovaSenha.Location = new System.Drawing.Point(38, 161);
            this.txtNovaSenha.Name = "txtNovaSenha";
            this.txtNovaSenha.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.txtNovaSenha.Properties.Appearance.Options.UseFont = true;
            this.txtNovaSenha.Properties.PasswordChar = '●';
            this.txtNovaSenha.Properties.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.True;
            this.txtNovaSenha.Properties.UseSystemPasswordChar = true;
            this.txtNovaSenha.Size = new System.Drawing.Size(259, 32);
            this.txtNovaSenha.TabIndex = 1;
            // 
            // txtSenhaAtual
            // 
            this.txtSenhaAtual.EditValue = "";
            this.txtSenhaAtual.EnterMoveNextControl = true;
            this.txtSenhaAtual.Location = new System.Drawing.Point(38, 94);
            this.txtSenhaAtual.Name = "txtSenhaAtual";
            this.txtSenhaAtual.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.txtSenhaAtual.Properties.Appearance.Options.UseFont = true;
            this.txtSenhaAtual.Properties.PasswordChar = '●';
            this.txtSenhaAtual.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused) | DevExpress.XtraEditors.ShowNullValuePromptOptions.NullValue));
            this.txtSenhaAtual.Properties.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.True;
            this.txtSenhaAtual.Size = new System.Drawing.Size(259, 32);
            this.txtSenhaAtual.TabIndex = 0;
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // frmAlterarSenha
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 468);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtRepetirSenha);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnAlterar);
            this.Controls.Add(this.txtNovaSenha);
            this.Controls.Add(this.txtSenhaAtual);
            this.IconOptions.Image = global::DashBoard.Properties.Resources.dash_welsanix;
            this.MaximizeBox = false;
            this.Name = "frmAlterarSenha";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alterar Senha";
            ((System.ComponentModel.ISupportInitialize)(this.txtRepetirSenha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNovaSenha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenhaAtual.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtRepetirSenha;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnAlterar;
        private DevExpress.XtraEditors.TextEdit txtNovaSenha;
        private DevExpress.XtraEditors.TextEdit txtSenhaAtual;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
    }
}
