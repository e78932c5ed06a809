/*
 * Lets a logged-in user change their own password. The form keeps the numeric user id passed to
 * its constructor. On the Alterar click it checks that all three fields are filled and that the
 * two new-password fields match. It then confirms the current password against BIG_USUARIOS with
 * ValidarSenhaAtualPorLogin before AlterarSenhaPorLogin writes the new value. A wait form and wait
 * cursor stay up during the work and are cleared on every exit path.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Oracle.ManagedDataAccess.Client;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors;

namespace DashBoard
{
    public partial class frmAlterarSenha : XtraForm
    {
        /// <summary>
        /// Resolved once, when the type is first used; a failure while reading or decrypting the
        /// config entry then surfaces as a TypeInitializationException on that first use.
        /// </summary>
        private static string connString = Conexao.getconnString("OracleProton");

        /// <summary>
        /// User id used as the login key in both queries, passed in as a string.
        /// </summary>
        private int usuario = 0;
        public frmAlterarSenha(int Usuario)
        {
            usuario = Usuario;
            InitializeComponent();

        }
        /// <summary>
        /// Returns true when at least one row matches both the user key and the given password
        /// text.
        /// </summary>
        public static bool ValidarSenhaAtualPorLogin(string login, string senhaAtual)
        {
            using (var connection = new OracleConnection(connString))
            using (var cmd = new OracleCommand())
            {
                // Binding by name makes the parameters match :usuario and :senha by name instead
                // of by position.
                cmd.BindByName = true;
                cmd.Connection = connection;
                cmd.CommandText = @"
                                                SELECT COUNT(1)
                                                  FROM BIG_USUARIOS
                                                 WHERE USU_USUARIO_FK_PK = :usuario
                                                   AND USU_SENHA = :senha";

                cmd.Parameters.Add(new OracleParameter("usuario", login));
                cmd.Parameters.Add(new OracleParameter("senha", senhaAtual));

                connection.Open();
                // ExecuteScalar returns an Oracle numeric, so Convert.ToInt32 turns it into an int
                // before the comparison.
                int count = Convert.ToInt32(cmd.ExecuteScalar());

                return count > 0;
            }
        }

        /// <summary>
        /// Overwrites the stored password for every row whose key equals login; no prior check is
        /// done here, so callers must validate first.
        /// </summary>
        public void AlterarSenhaPorLogin(string login, string novaSenha)
        {
            using (var connection = new OracleConnection(connString))
            using (var cmd = new OracleCommand())
            {
                // Required here because the SQL names :senha before :usuario while the parameters
                // are added in the opposite order; positional binding would swap the two values.
                cmd.BindByName = true;
                cmd.Connection = connection;
                cmd.CommandType = CommandType.Text;

                cmd.CommandText = @"
                                    UPDATE BIG_USUARIOS
                                       SET USU_SENHA = :senha
                                     WHERE USU_USUARIO_FK_PK = :usuario";

                cmd.Parameters.Add(new OracleParameter("usuario", login));
                cmd.Parameters.Add(new OracleParameter("senha", novaSenha));

                connection.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private void btnAlterar_Click(object sender, EventArgs e)
        {
            try
            {
                #region Inicio Waiting
                // Closes any wait form left visible so ShowWaitForm always starts from a closed
                // state.
                if (splashScreenManager1 != null)
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();

                splashScreenManager1.ShowWaitForm();
                this.Cursor = Cursors.WaitCursor;
                #endregion

                #region validar campos
                string senhaAtual = txtSenhaAtual.Text;
                string novaSenha = txtNovaSenha.Text;
                string repetirSenha = txtRepetirSenha.Text;

                // Whitespace-only input counts as empty and is rejected before any database call.
                if (string.IsNullOrWhiteSpace(senhaAtual) ||
                    string.IsNullOrWhiteSpace(novaSenha) ||
                    string.IsNullOrWhiteSpace(repetirSenha))
                {
                    #region Stop Waiting
                    this.Cursor = Cursors.Default;
                    if (splashScreenManager1 != null)
                        if (splashScreenManager1.IsSplashFormVisible)
                            splashScreenManager1.CloseWaitForm();
                    #endregion

                    XtraMessageBox.Show(this, "Por favor, preencha todos os campos.", "Aviso",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Exact, case-sensitive comparison; the database is not touched when the two
                // fields differ.
                if (novaSenha != repetirSenha)
                {
                    #region Stop Waiting
                    this.Cursor = Cursors.Default;
                    if (splashScreenManager1 != null)
                        if (splashScreenManager1.IsSplashFormVisible)
                            splashScreenManager1.CloseWaitForm();
                    #endregion

                    XtraMessageBox.Show(this, "As senhas não coincidem. Tente novamente.", "Erro",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion

                #region validar senha atual
                // The int id is turned into text to match the login parameter; database errors
                // thrown here go to the catch below.
                bool senhaCorreta = ValidarSenhaAtualPorLogin(usuario.ToString(), txtSenhaAtual.Text);

                if (!senhaCorreta)
                {
                    #region Stop Waiting
                    this.Cursor = Cursors.Default;
                    if (splashScreenManager1 != null)
                        if (splashScreenManager1.IsSplashFormVisible)
                            splashScreenManager1.CloseWaitForm();
                    #endregion

                    XtraMessageBox.Show(this, "Senha atual incorreta.", "Erro",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion

                // Runs only after the field checks and the current-password check have all passed.
                AlterarSenhaPorLogin(usuario.ToString(), novaSenha);

                #region Stop Waiting
                this.Cursor = Cursors.Default;
                if (splashScreenManager1 != null)
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();
                #endregion

                XtraMessageBox.Show(this, "Senha alterada com sucesso! Inicie novamente o Dashboard.",
                    "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Closes the form after the message; the text asks the user to restart the
                // dashboard for the new password to apply.
                this.Close();
            }
            catch (Exception ex)
            {
                #region Stop Waiting
                this.Cursor = Cursors.Default;
                if (splashScreenManager1 != null)
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();
                #endregion

                // Shows only the exception message.
                XtraMessageBox.Show(this, ex.Message);
            }
            finally
            {
                #region Stop Waiting
                // Runs after early returns too; the visibility check keeps the repeated close from
                // acting on a wait form that is already closed.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1 != null)
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();
                #endregion
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();

        }
    }
}
