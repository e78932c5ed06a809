/*
 * Tests for the main form. One test opens it and checks the store toggles, logo, version caption,
 * Today button and total label against sums queried directly from the database. Another calls the
 * private BuscarNomeFantasia lookup for a store row whose fantasy name is null. The third runs the
 * real executable out of process against a closed port and expects exit code 1. The first two work
 * in process through the Tela helpers, while the third copies the build output so its edited
 * config never touches the one the test host reads.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;

namespace DashBoard.Tests
{
    public class HomeTests
    {
        [Fact]
        public void AbreComAsLojasDoProtonNoMenuAVersaoNaBarraEOsDadosDeHoje()
        {
            using (var frm = Tela.AbreHome())
            {
                // Only the toggle-switch items of the main menu are taken, in menu order, so the
                // expected captions also fix the order of the stores.
                var lojas = Tela.Controle<BarSubItem>(frm, "barSubItemMenuPrincipal").LinksPersistInfo.Select(l => l.Item).OfType<BarToggleSwitchItem>().ToList();
                Assert.Equal(new[] { "Loja Matriz", "Loja Salvador", "Loja Feira de Santana" }, lojas.Select(l => l.Caption));
                // Every store starts checked, which is why the total below sums all stores with no
                // store filter.
                Assert.All(lojas, l => Assert.True(l.Checked));

                Assert.Equal("varejo", Tela.Controle<PictureEdit>(frm, "pictureEditLogo").ToolTip);
                Assert.NotNull(Tela.Controle<PictureEdit>(frm, "pictureEditLogo").Image);
                Assert.Equal("DashBoard, Versão: 1.0.0 <href=https://github.com/brimerel/dashboard/releases>CliqueAqui</href>", Tela.Controle<BarStaticItem>(frm, "barStaticItem1").Caption);

                // With Today pressed the start date is today, matching the TRUNC(SYSDATE) filters
                // in both queries.
                Assert.True(Tela.Controle<CheckButton>(frm, "btnHoje").Checked);
                Assert.Equal(DateTime.Today, Tela.Controle<DateEdit>(frm, "dtpStartDate").DateTime);
                // The decimal cast needs a non-null sum, so at least one matching order must exist
                // today; the returns query wraps its sum in NVL, so a day with no returns gives 0.
                decimal hoje = (decimal)Tela.Proton(@"SELECT SUM(TPED_VALOR_TOTAL_PEDIDO) FROM TPED_PEDIDO_VENDA
                    WHERE TPED_DATA_EMISSAO = TRUNC(SYSDATE) AND TPED_STATUS_PEDIDO = 'MA' AND TPED_NATUREZA_MOVIMENTACAO = 'VM'").Rows[0][0];
                decimal devolucoes = (decimal)Tela.Proton(@"SELECT NVL(SUM(TMOV_VALOR_TOTAL), 0) FROM TMOV_EXTRA WHERE TMOV_DATA_DOCUMENTO = TRUNC(SYSDATE)
                    AND TMOV_NATUREZA_MOVIMENTACAO = 'DC' AND TMOV_ESTADO_MOVIMENTACAO = 'CL' AND TMOV_APENAS_IMPRESSAO = 'N'").Rows[0][0];
                // The label shows sales minus returns as currency, e.g. 1500 in sales and 200 in
                // returns give 1300 formatted with "C" in the current culture.
                Assert.Equal((hoje - devolucoes).ToString("C"), Tela.Controle<LabelControl>(frm, "lblValorTotal").Text);
            }
        }

        [Fact]
        public void LojaSemNomeFantasiaNoProtonFicaSemNomeParaOMenuUsarOPadrao()
        {
            // frmHome is only constructed, never shown, because the test reaches
            // BuscarNomeFantasia directly with its own open connection.
            using (var frm = new frmHome())
            using (var con = new Oracle.ManagedDataAccess.Client.OracleConnection(Conexao.getconnString("OracleProton")))
            {
                con.Open();
                // The finally block deletes row 9 even when the assertion fails, so a later run
                // starts without it.
                Tela.Proton("INSERT INTO TUND_UNIDADE (TUND_UNIDADE_PK, TUND_FANTASIA) VALUES (9, NULL)");
                // A null fantasy name must come back as the empty string, not null.
                try { Assert.Equal("", Tela.Chama(frm, "BuscarNomeFantasia", con, "9")); }
                finally { Tela.Proton("DELETE FROM TUND_UNIDADE WHERE TUND_UNIDADE_PK = 9"); }
            }
        }

        [Fact]
        public void SemOProtonMostraOfflineEEncerraComCodigo1()
        {
            // O programa de verdade, fora do processo, numa cópia com o Próton na porta fechada.
            string origem = AppDomain.CurrentDomain.BaseDirectory;
            // A new GUID folder per run keeps runs apart; finally deletes it whatever the outcome.
            string pasta = Path.Combine(Path.GetTempPath(), "dashboard-offline-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            Process programa = null;
            try
            {
                // Every DLL beside the test assembly is copied, plus DashBoard.exe, which must sit
                // in the same output folder.
                foreach (var arquivo in Directory.GetFiles(origem, "*.dll").Concat(new[] { Path.Combine(origem, "DashBoard.exe") }))
                    File.Copy(arquivo, Path.Combine(pasta, Path.GetFileName(arquivo)));
                // The copy's config is the test host's own config with port 5432 replaced by 5439,
                // so only the database port changes.
                File.WriteAllText(Path.Combine(pasta, "DashBoard.exe.config"),
                    File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("(PORT = 5432)", "(PORT = 5439)"));
                // MONO_IOMAP=all makes Mono ignore file name case and path separators, and LANG
                // sets a Brazilian Portuguese locale.
                var inicio = new ProcessStartInfo("mono", "DashBoard.exe") { WorkingDirectory = pasta, UseShellExecute = false };
                inicio.EnvironmentVariables["MONO_IOMAP"] = "all";
                inicio.EnvironmentVariables["LANG"] = "pt_BR.UTF-8";
                programa = Process.Start(inicio);

                // A caixa "Offline" aparece; Enter responde OK (repetido até ela já aceitar a tecla).
                var fim = DateTime.Now.AddSeconds(60);
                // Each pass waits up to one second for exit, then sends Return to a window titled
                // exactly Offline; an xdotool run stuck over ten seconds is killed so the
                // 60-second deadline still holds.
                while (!programa.WaitForExit(1000) && DateTime.Now < fim)
                    using (var xdotool = Process.Start("xdotool", "search --name ^Offline$ windowfocus --sync key Return"))
                        if (!xdotool.WaitForExit(10000)) xdotool.Kill();
                Assert.True(programa.HasExited, "O programa não encerrou.");
                Assert.Equal(1, programa.ExitCode);
            }
            finally
            {
                // Kills a program still running so it doesn't outlive the test before its folder
                // is removed.
                if (programa != null && !programa.HasExited) programa.Kill();
                Directory.Delete(pasta, true);
            }
        }
    }
}
