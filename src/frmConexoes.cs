using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DashBoard
{
    public partial class frmConexoes : DevExpress.XtraEditors.XtraForm
    {
        string nomeloja = System.Configuration.ConfigurationManager.AppSettings["nomeloja"];
        Stopwatch stopwatch = new Stopwatch();

        public frmConexoes()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Lista as conexões locais (conexoes_proton do banco de parâmetros) com a situação
        /// gravada na última checagem.
        /// </summary>
        private void atualizaDados()
        {
            try
            {
                string banco = string.Empty;
                // Mesmo arquivo de parâmetros que checaConexao usa.
                if (nomeloja == "welsanix")
                {
                    banco = "\\DBParametrosWelsaNix.db";
                }
                else
                {
                    banco = "\\DBParametros.db";
                }
                using (SQLiteConnection conn = new SQLiteConnection(@"Data Source=" + Directory.GetCurrentDirectory() + banco))
                {
                    conn.Open();
                    SQLiteDataAdapter da = new SQLiteDataAdapter(@"SELECT id, nome, hostLocal, hostRemoto, porta, sid, user, codUnidade,
                                                                          CASE WHEN ativo = 1 THEN 'Ativa' ELSE 'Inativa' END AS status
                                                                     FROM conexoes_proton ORDER BY id", conn);
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    gridControlConexoes.DataSource = dt;
                }

                gridViewConexoes.Columns["id"].Caption = "Id";
                gridViewConexoes.Columns["nome"].Caption = "Nome";
                gridViewConexoes.Columns["hostLocal"].Caption = "Host Local";
                gridViewConexoes.Columns["hostRemoto"].Caption = "Host Remoto";
                gridViewConexoes.Columns["porta"].Caption = "Porta";
                gridViewConexoes.Columns["sid"].Caption = "SID";
                gridViewConexoes.Columns["user"].Caption = "Usuário";
                gridViewConexoes.Columns["codUnidade"].Caption = "Cod Unds";
                gridViewConexoes.Columns["status"].Caption = "Status";
                gridViewConexoes.BestFitColumns();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnChecar_Click(object sender, EventArgs e)
        {
            string retorno = string.Empty;
            try
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Testando Conexões...");

                stopwatch.Reset();
                stopwatch.Start();

                retorno = new checaConexao().checar();

                stopwatch.Stop();
                barTempo.Text = "Tempo de resposta: " + stopwatch.Elapsed.TotalSeconds.ToString("0.##") + " segundos.";
            }
            finally
            {
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }

            XtraMessageBox.Show(retorno, "Conexões");
            atualizaDados();
        }

        private void frmConexoes_Load(object sender, EventArgs e)
        {
            atualizaDados();
        }

        private void frmConexoes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals((int)Keys.Escape))
            {
                this.Close();
            }
        }
    }
}
