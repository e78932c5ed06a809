/*
 * Tests for the login form in both modes. The administrator mode refuses empty fields, wrong
 * passwords and a non-administrator before accepting the administrator. The normal mode opens the
 * change-password dialog, checks each validation message, saves a new password and logs in with
 * it. Entra drives one attempt by filling both boxes and clicking the enter button, and the second
 * test restores user 2's password afterwards so the database is left as both tests expect.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace DashBoard.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Returns the form's DialogResult after the click, which stays None while an attempt is
        /// refused, and passes back the first captured message, or null when none was shown.
        /// </summary>
        static DialogResult Entra(frmLogin frm, string usuario, string senha, out string mensagem)
        {
            Tela.Controle<TextEdit>(frm, "txtUsuario").Text = usuario;
            Tela.Controle<TextEdit>(frm, "txtSenha").Text = senha;
            var mensagens = Tela.Mensagens(() => Tela.Controle<SimpleButton>(frm, "btnEntrar").PerformClick());
            mensagem = mensagens.Count > 0 ? mensagens[0] : null;
            return frm.DialogResult;
        }

        [Fact]
        public void LoginDeAdministradorRecusaCamposVaziosSenhaErradaEUsuarioComum()
        {
            // true selects the administrator-only mode, as the refusal messages below show.
            using (var frm = new frmLogin(true))
            {
                frm.Show();
                string mensagem;
                Assert.Equal(DialogResult.None, Entra(frm, "", "", out mensagem));
                Assert.Equal("Por favor, preencha usuário e senha.", mensagem);
                // The same password 1234 is refused for VENDEDOR but passes for user 2, who then
                // fails only the administrator check.
                Assert.Equal(DialogResult.None, Entra(frm, "1", "errada", out mensagem));
                Assert.Equal("Usuário ou senha incorretos.", mensagem);
                Assert.Equal(DialogResult.None, Entra(frm, "VENDEDOR", "1234", out mensagem));
                Assert.Equal("Usuário ou senha incorretos.", mensagem);
                Assert.Equal(DialogResult.None, Entra(frm, "2", "1234", out mensagem));
                Assert.Equal("Acesso permitido somente a administradores.", mensagem);
                // Four refusals leave the form shown; a failed attempt never closes it.
                Assert.True(frm.Visible);
                // Only user 1 with password admin gets OK, and no message appears.
                Assert.Equal(DialogResult.OK, Entra(frm, "1", "admin", out mensagem));
                Assert.Null(mensagem);
            }
        }

        [Fact]
        public void AlterarSenhaPeloLoginConfereOsCamposEDepoisEntraComANovaSenha()
        {
            try
            {
                // false is the normal mode, where user 2 is accepted.
                using (var frm = new frmLogin(false))
                {
                    frm.Show();
                    Tela.Controle<TextEdit>(frm, "txtUsuario").Text = "2";
                    // The user code is filled before the click; the callback works on the
                    // frmAlterarSenha that the click opens.
                    Tela.NaJanela<frmAlterarSenha>(() => Tela.Controle<SimpleButton>(frm, "btnAlterarSenha").PerformClick(), alt =>
                    {
                        var atual = Tela.Controle<TextEdit>(alt, "txtSenhaAtual");
                        var nova = Tela.Controle<TextEdit>(alt, "txtNovaSenha");
                        var repetir = Tela.Controle<TextEdit>(alt, "txtRepetirSenha");
                        var alterar = Tela.Controle<SimpleButton>(alt, "btnAlterar");

                        Assert.Equal(new[] { "Por favor, preencha todos os campos." }, Tela.Mensagens(() => alterar.PerformClick()));
                        // The current password is right but the repeats differ, so the mismatch is
                        // reported first.
                        atual.Text = "1234"; nova.Text = "nova1"; repetir.Text = "nova2";
                        Assert.Equal(new[] { "As senhas não coincidem. Tente novamente." }, Tela.Mensagens(() => alterar.PerformClick()));
                        // Now the repeats match but the current password is wrong.
                        atual.Text = "errada"; repetir.Text = "nova1";
                        Assert.Equal(new[] { "Senha atual incorreta." }, Tela.Mensagens(() => alterar.PerformClick()));
                        // With all three fields correct, nova1 is saved for user 2.
                        atual.Text = "1234";
                        Assert.Equal(new[] { "Senha alterada com sucesso! Inicie novamente o Dashboard." }, Tela.Mensagens(() => alterar.PerformClick()));
                    });

                    string mensagem;
                    // Back on the login form the new password is accepted, so the change reached
                    // the database.
                    Assert.Equal(DialogResult.OK, Entra(frm, "2", "nova1", out mensagem));
                }
            }
            finally
            {
                // Puts password 1234 back for user 2 even on failure, since the administrator test
                // logs in with it; values are bound as :p0 and :p1.
                Tela.Proton("UPDATE BIG_USUARIOS SET USU_SENHA = :p0 WHERE USU_USUARIO_FK_PK = :p1", "1234", 2);
            }
        }
    }
}
