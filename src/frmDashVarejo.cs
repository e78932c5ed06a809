using DevExpress.XtraEditors;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DashBoard
{
    public partial class frmDashVarejo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// As duas partes do argumento da barra clicada no gráfico de vendas, separadas no '-':
        /// no comparativo, "codUnidade" traz o código da unidade ("01 ") e "nomeUnidade" o nome dela.
        /// </summary>
        string nomeUnidade;
        string codUnidade;
        DateTime dataInicial;
        DateTime dataFinal;
        Color cor;
        Stopwatch stopwatch = new Stopwatch();

        public frmDashVarejo(string NomeUnidade, string CodUnidade, DateTime DataInicial, DateTime DataFinal, Color Cor)
        {
            InitializeComponent();

            nomeUnidade = NomeUnidade;
            codUnidade = CodUnidade;
            dataInicial = DataInicial;
            dataFinal = DataFinal;
            cor = Cor;
        }
        /// <summary>
        /// Vendas por dia da unidade clicada no período, menos as devoluções do dia, como no
        /// gráfico diário da tela principal.
        /// </summary>
        private void atualizaDados()
        {
            try
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Vendas por Dia");

                lblTitulo.Text = codUnidade.Trim() + " - " + nomeUnidade.Trim() + " (" + dataInicial.ToString("dd/MM/yyyy") + " - " + dataFinal.ToString("dd/MM/yyyy") + ")";

                stopwatch.Reset();
                stopwatch.Start();

                using (OracleConnection conexao = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    conexao.Open();
                    using (OracleCommand cmd = new OracleCommand())
                    {
                        cmd.BindByName = true;
                        cmd.Connection = conexao;
                        cmd.CommandText = @"
SELECT
    VENDAS.TPED_DATA_EMISSAO AS DATA,
    SUM(VENDAS.TPED_VALOR_TOTAL_PEDIDO) - NVL((SELECT SUM(TMOV_VALOR_TOTAL)
                                                 FROM TMOV_EXTRA
                                                WHERE TMOV_EXTRA.TMOV_UNIDADE_FK = :UNIDADE
                                                  AND TMOV_EXTRA.TMOV_NATUREZA_MOVIMENTACAO = 'DC'
                                                  AND TMOV_EXTRA.TMOV_ESTADO_MOVIMENTACAO = 'CL'
                                                  AND TMOV_EXTRA.TMOV_APENAS_IMPRESSAO = 'N'
                                                  AND TMOV_EXTRA.TMOV_DATA_DOCUMENTO = VENDAS.TPED_DATA_EMISSAO), 0) AS VALOR,
    COUNT(*) AS QTD
FROM
(
    SELECT TPED_DATA_EMISSAO, TPED_VALOR_TOTAL_PEDIDO
      FROM TPED_PEDIDO_VENDA
     WHERE TPED_UNIDADE_FK_PK = :UNIDADE
       AND TPED_DATA_EMISSAO BETWEEN :DATAINICIAL AND :DATAFINAL
       AND TPED_STATUS_PEDIDO = 'MA'
       AND TPED_NATUREZA_MOVIMENTACAO = 'VM'
    UNION ALL
    SELECT TPED_DATA_EMISSAO, TPED_VALOR_TOTAL_PEDIDO
      FROM TPED_HISTORICO_VENDA
     WHERE TPED_UNIDADE_FK_PK = :UNIDADE
       AND TPED_DATA_EMISSAO BETWEEN :DATAINICIAL AND :DATAFINAL
       AND TPED_STATUS_PEDIDO = 'MA'
       AND TPED_NATUREZA_MOVIMENTACAO = 'VM'
) VENDAS
GROUP BY
    VENDAS.TPED_DATA_EMISSAO
ORDER BY
    1";
                        cmd.Parameters.Add("UNIDADE", OracleDbType.Varchar2).Value = codUnidade.Trim();
                        cmd.Parameters.Add("DATAINICIAL", OracleDbType.Date).Value = dataInicial.Date;
                        cmd.Parameters.Add("DATAFINAL", OracleDbType.Date).Value = dataFinal.Date;

                        DataTable dt = new DataTable();
                        using (OracleDataReader reader = cmd.ExecuteReader())
                        {
                            dt.Load(reader);
                        }

                        stopwatch.Stop();
                        barTempo.Text = "Tempo de resposta: " + stopwatch.Elapsed.TotalSeconds.ToString("0.##") + " segundos.";

                        chartControlVendas.Series[0].Name = nomeUnidade.Trim();
                        chartControlVendas.Series[0].DataSource = dt;
                        if (cor != Color.Empty)
                            chartControlVendas.Series[0].View.Color = cor;
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }

        private void frmDashVarejo_Load(object sender, EventArgs e)
        {
            atualizaDados();
        }

        private void frmDashVarejo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals((int)Keys.Escape))
            {
                this.Close();
            }
        }
    }
}
