using System;
using System.Windows.Forms;
using Oracle.ManagedDataAccess.Client;
using DevExpress.XtraEditors;

namespace DashBoard
{
    public partial class frmLogin : XtraForm
    {
        /// <summary>
        /// Com true, só um usuário administrador (USU_ADMIN = 'S') passa pelo login.
        /// </summary>
        private bool somenteAdmin = false;

        public frmLogin(bool SomenteAdmin)
        {
            somenteAdmin = SomenteAdmin;
            InitializeComponent();
        }

        public static bool UsuarioAdmin(string login)
        {
            using (var connection = new OracleConnection(Conexao.getconnString("OracleProton")))
            using (var cmd = new OracleCommand())
            {
                cmd.BindByName = true;
                cmd.Connection = connection;
                cmd.CommandText = @"
                                                SELECT USU_ADMIN
                                                  FROM BIG_USUARIOS
                                                 WHERE USU_USUARIO_FK_PK = :usuario";

                cmd.Parameters.Add(new OracleParameter("usuario", login));

                connection.Open();
                return Convert.ToString(cmd.ExecuteScalar()) == "S";
            }
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            try
            {
                #region Inicio Waiting
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                splashScreenManager1.ShowWaitForm();
                this.Cursor = Cursors.WaitCursor;
                #endregion

                string usuario = txtUsuario.Text;
                string senha = txtSenha.Text;

                string mensagem = null;
                if (string.IsNullOrWhiteSpace(usuario) || string.IsNullOrWhiteSpace(senha))
                    mensagem = "Por favor, preencha usuário e senha.";
                else if (!int.TryParse(usuario, out _) || !frmAlterarSenha.ValidarSenhaAtualPorLogin(usuario, senha))
                    mensagem = "Usuário ou senha incorretos.";
                else if (somenteAdmin && !UsuarioAdmin(usuario))
                    mensagem = "Acesso permitido somente a administradores.";

                #region Stop Waiting
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                #endregion

                if (mensagem != null)
                {
                    XtraMessageBox.Show(this, mensagem, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                XtraMessageBox.Show(this, ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }

        private void btnAlterarSenha_Click(object sender, EventArgs e)
        {
            // A troca de senha é do usuário digitado, que precisa ser um código numérico.
            if (!int.TryParse(txtUsuario.Text, out int usuario))
            {
                XtraMessageBox.Show(this, "Informe o código do usuário.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            frmAlterarSenha frm = new frmAlterarSenha(usuario);
            frm.ShowDialog();
        }
    }
}
