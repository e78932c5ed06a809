/*
 * Ranks the goods sold in a date range across a comma-separated list of units by each one's share
 * of the sales value, and shows them in a grid. The constructor keeps the dates and splits the
 * units. Load calls atualizaDados, which shows a wait form, runs a timed Oracle query over current
 * and historical sales orders, binds the resulting DataTable to the grid and then sets footer
 * totals, captions and formats. Any exception is shown in a message box, the wait form is closed
 * in every case, and Escape closes the form.
 */
using DevExpress.XtraEditors;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace DashBoard
{
    public partial class frmRankingPorParticipacao : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Datas em texto DD/MM/YYYY, como aparecem nos seletores da tela principal; a consulta as
        /// converte com TO_DATE.
        /// </summary>
        string dataInicial;
        string dataFinal;
        string[] unidades;
        Stopwatch stopwatch = new Stopwatch();

        public frmRankingPorParticipacao(string DataInicial, string DataFinal, string Unidades)
        {
            InitializeComponent();

            dataInicial = DataInicial;
            dataFinal = DataFinal;
            // A text such as "1, 2" becomes "1" and " 2", and the spaces are removed only when
            // binding; a null Unidades throws here, before the form is shown.
            unidades = Unidades.Split(',');
        }
        /// <summary>
        /// Ordena as mercadorias vendidas no período pelas unidades pela participação de cada uma
        /// no total vendido.
        /// </summary>
        private void atualizaDados()
        {
            try
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Ranking por Participação");

                lblTitulo.Text = "Ranking por Participação (" + dataInicial + " - " + dataFinal + ")";

                // The timer covers opening the connection, running the query and filling the
                // DataTable, and it stops before the grid is bound.
                stopwatch.Reset();
                stopwatch.Start();

                using (OracleConnection conexao = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    conexao.Open();
                    using (OracleCommand cmd = new OracleCommand())
                    {
                        // Binding by name is required: each unit placeholder and both date
                        // placeholders occur twice in the text, once per UNION ALL branch, but
                        // each parameter is added only once; bound by position, ODP.NET would
                        // expect one parameter per occurrence.
                        cmd.BindByName = true;
                        cmd.Connection = conexao;
                        // Um parâmetro por unidade da lista: :UNIDADE0, :UNIDADE1, ...
                        string listaUnidades = string.Join(", ", unidades.Select((u, i) => ":UNIDADE" + i));
                        // The inner UNION ALL stacks the items of current and historical orders
                        // under the same unit, date, status and nature filters, and it keeps
                        // repeated rows. PARTICIPACAO divides each good's sum by the grand total
                        // from SUM(SUM(...)) OVER (): goods selling 300 and 100 get 75.00 and
                        // 25.00. ROW_NUMBER numbers ties consecutively in no fixed order. The LEFT
                        // JOIN keeps codes that have no TMER_MERCADORIA row, with a null
                        // description. TO_DATE gives midnight, so the final day counts only for
                        // emission dates stored without a time part.
                        cmd.CommandText = $@"
SELECT
    ROW_NUMBER() OVER (ORDER BY SUM(VENDAS.VALOR) DESC) AS POSICAO,
    VENDAS.CODIGO,
    TMER_MERCADORIA.TMER_DESCRICAO AS DESCRICAO,
    SUM(VENDAS.QTDE) AS QTDE,
    SUM(VENDAS.VALOR) AS VALOR,
    ROUND(SUM(VENDAS.VALOR) / SUM(SUM(VENDAS.VALOR)) OVER () * 100, 2) AS PARTICIPACAO
FROM
(
    SELECT
        I.TPED_CODIGO_PRI_FK_PK AS CODIGO,
        I.TPED_QTDE_PEDIDA AS QTDE,
        I.TPED_VALOR_TOTAL_ITEM AS VALOR
    FROM TPED_PEDIDO_VENDA_ITEM I
    JOIN TPED_PEDIDO_VENDA P
        ON P.TPED_UNIDADE_FK_PK = I.TPED_UNIDADE_FK_PK
       AND P.TPED_NUMERO_PEDIDO_PK = I.TPED_NUMERO_PEDIDO_FK_PK
    WHERE P.TPED_UNIDADE_FK_PK IN ({listaUnidades})
      AND P.TPED_DATA_EMISSAO BETWEEN TO_DATE(:DATAINICIAL, 'DD/MM/YYYY') AND TO_DATE(:DATAFINAL, 'DD/MM/YYYY')
      AND P.TPED_STATUS_PEDIDO = 'MA'
      AND P.TPED_NATUREZA_MOVIMENTACAO = 'VM'

    UNION ALL

    SELECT
        I.TPED_CODIGO_PRI_FK_PK AS CODIGO,
        I.TPED_QTDE_PEDIDA AS QTDE,
        I.TPED_VALOR_TOTAL_ITEM AS VALOR
    FROM TPED_HISTORICO_VENDA_ITEM I
    JOIN TPED_HISTORICO_VENDA H
        ON H.TPED_UNIDADE_FK_PK = I.TPED_UNIDADE_FK_PK
       AND H.TPED_NUMERO_PEDIDO_PK = I.TPED_NUMERO_PEDIDO_FK_PK
    WHERE H.TPED_UNIDADE_FK_PK IN ({listaUnidades})
      AND H.TPED_DATA_EMISSAO BETWEEN TO_DATE(:DATAINICIAL, 'DD/MM/YYYY') AND TO_DATE(:DATAFINAL, 'DD/MM/YYYY')
      AND H.TPED_STATUS_PEDIDO = 'MA'
      AND H.TPED_NATUREZA_MOVIMENTACAO = 'VM'
) VENDAS
LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = VENDAS.CODIGO
GROUP BY
    VENDAS.CODIGO,
    TMER_MERCADORIA.TMER_DESCRICAO
ORDER BY
    POSICAO";
                        // Parameters are named without the colon, and ODP.NET matches them to
                        // :UNIDADE0, :UNIDADE1 and so on; both lists come from the same array, so
                        // their counts always agree.
                        for (int i = 0; i < unidades.Length; i++)
                            cmd.Parameters.Add("UNIDADE" + i, OracleDbType.Varchar2).Value = unidades[i].Trim();
                        // Dates are sent as text; a string that does not match DD/MM/YYYY fails
                        // inside TO_DATE at execution and ends in the catch block.
                        cmd.Parameters.Add("DATAINICIAL", OracleDbType.Varchar2).Value = dataInicial;
                        cmd.Parameters.Add("DATAFINAL", OracleDbType.Varchar2).Value = dataFinal;

                        DataTable dt = new DataTable();
                        using (OracleDataReader reader = cmd.ExecuteReader())
                        {
                            dt.Load(reader);
                        }

                        stopwatch.Stop();
                        barTempo.Text = "Tempo de resposta: " + stopwatch.Elapsed.TotalSeconds.ToString("0.##") + " segundos.";
                        gridControlRanking.DataSource = dt;

                        gridViewRanking.Columns["VALOR"].Summary.Clear();
                        gridViewRanking.Columns["PARTICIPACAO"].Summary.Clear();
                        gridViewRanking.Columns["VALOR"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "VALOR", "Total = {0:c2}");
                        // The footer adds up the rounded shares, so it can miss 100 slightly:
                        // three equal goods give 33.33 each and 99.99 in total.
                        gridViewRanking.Columns["PARTICIPACAO"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "PARTICIPACAO", "{0:n2} %");

                        gridViewRanking.Columns["POSICAO"].Caption = "Posição";
                        gridViewRanking.Columns["CODIGO"].Caption = "Código";
                        gridViewRanking.Columns["DESCRICAO"].Caption = "Mercadoria";
                        gridViewRanking.Columns["QTDE"].Caption = "Qnt Vendida";
                        gridViewRanking.Columns["VALOR"].Caption = "Valor Vendido";
                        gridViewRanking.Columns["PARTICIPACAO"].Caption = "Participação (%)";

                        gridViewRanking.Columns["VALOR"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        gridViewRanking.Columns["VALOR"].DisplayFormat.FormatString = "C";
                        gridViewRanking.Columns["PARTICIPACAO"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        gridViewRanking.Columns["PARTICIPACAO"].DisplayFormat.FormatString = "n2";

                        gridViewRanking.BestFitColumns();
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // The wait form is closed before the message box so it does not stay on screen
                // while the error is shown; the finally block checks visibility first, so closing
                // again there does no harm.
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

        private void frmRankingPorParticipacao_Load(object sender, EventArgs e)
        {
            // The query runs synchronously on the UI thread during Load, so the form does not
            // respond until it finishes.
            atualizaDados();
        }

        private void frmRankingPorParticipacao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals((int)Keys.Escape))
            {
                this.Close();
            }
        }
    }
}
