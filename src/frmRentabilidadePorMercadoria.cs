/*
 * Shows the profit per good for a date range and a list of units, optionally for one main supplier
 * only, in a grid sorted from highest to lowest profit. The other three constructors chain to the
 * one that takes the unit list and the supplier as text, which stores the filters. Load calls
 * atualizaDados, which shows a wait form, runs a timed Oracle query that joins current and
 * historical sale items to the unit's stock for their cost, binds the DataTable and then sets
 * footer totals, captions and formats. Errors go to a message box, the wait form is closed in
 * every case, and Escape closes the form.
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
    public partial class frmRentabilidadePorMercadoria : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Datas em texto DD/MM/YYYY, como aparecem nos seletores da tela principal; a consulta as
        /// converte com TO_DATE.
        /// </summary>
        string dataInicial;
        string dataFinal;
        string[] unidades;
        /// <summary>
        /// Used only in the title shown in lblTitulo; it plays no part in the query.
        /// </summary>
        string nome;
        /// <summary>
        /// Código do fornecedor da barra clicada no gráfico de margem; nulo quando o relatório vem
        /// do menu e cobre todos os fornecedores.
        /// </summary>
        string fornecedor;
        Stopwatch stopwatch = new Stopwatch();

        /// <summary>
        /// Takes a comma list of units and covers every supplier.
        /// </summary>
        public frmRentabilidadePorMercadoria(string DataInicial, string DataFinal, string Unidades, string Nome)
            : this(DataInicial, DataFinal, Unidades, Nome, null)
        {
        }

        /// <summary>
        /// A single unit number becomes a one-item list: 5 gives "5".
        /// </summary>
        public frmRentabilidadePorMercadoria(string DataInicial, string DataFinal, int Unidade, string Nome)
            : this(DataInicial, DataFinal, Unidade.ToString(), Nome, null)
        {
        }

        public frmRentabilidadePorMercadoria(string DataInicial, string DataFinal, int Unidade, string Nome, string Fornecedor)
            : this(DataInicial, DataFinal, Unidade.ToString(), Nome, Fornecedor)
        {
        }

        public frmRentabilidadePorMercadoria(string DataInicial, string DataFinal, string Unidades, string Nome, string Fornecedor)
        {
            InitializeComponent();

            dataInicial = DataInicial;
            dataFinal = DataFinal;
            unidades = Unidades.Split(',');
            nome = Nome;
            // A null supplier stays null; one made only of spaces trims to an empty string, which
            // the checks below treat as no supplier, so the report comes out unfiltered.
            fornecedor = Fornecedor?.Trim();
        }
        /// <summary>
        /// Lucro por mercadoria no período e nas unidades: venda líquida menos a quantidade pelo
        /// custo médio real do estoque da unidade.
        /// </summary>
        private void atualizaDados()
        {
            try
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Rentabilidade por Mercadoria");

                // The supplier part appears only when fornecedor is non-empty, the same test that
                // decides whether the query is filtered.
                lblTitulo.Text = "Rentabilidade por Mercadoria - " + nome + (string.IsNullOrEmpty(fornecedor) ? "" : " - Fornecedor " + fornecedor) + " (" + dataInicial + " - " + dataFinal + ")";

                stopwatch.Reset();
                stopwatch.Start();

                using (OracleConnection conexao = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    conexao.Open();
                    using (OracleCommand cmd = new OracleCommand())
                    {
                        // Named binding is needed because the unit, date and supplier placeholders
                        // each occur twice, once per UNION ALL branch, while each parameter is
                        // added only once.
                        cmd.BindByName = true;
                        cmd.Connection = conexao;
                        // Um parâmetro por unidade da lista: :UNIDADE0, :UNIDADE1, ...
                        string listaUnidades = string.Join(", ", unidades.Select((u, i) => ":UNIDADE" + i));
                        // E is the TMER_ESTOQUE alias, so the supplier is tested on the unit's
                        // stock row; the same text goes into both branches, and :FORNECEDOR is
                        // bound below only when this filter is present.
                        string filtroFornecedor = string.IsNullOrEmpty(fornecedor) ? "" : "AND E.TMER_FORNECEDOR_PRINCIPAL_FK = :FORNECEDOR";
                        // The inner join to TMER_ESTOQUE drops sale items that have no stock row
                        // for their unit and code, leaving them out of both value and cost. CUSTO
                        // prices each item at the stock row's average real cost as it reads at
                        // query time. For example, VALOR 200 and CUSTO 150 give LUCRO 50 and
                        // MARGEM 25.00; NULLIF turns a zero sales total into a null margin instead
                        // of a division error. Under DESC, Oracle places a null LUCRO first.
                        cmd.CommandText = $@"
SELECT
    VENDAS.CODIGO,
    TMER_MERCADORIA.TMER_DESCRICAO AS DESCRICAO,
    SUM(VENDAS.QTDE) AS QTDE,
    SUM(VENDAS.VALOR) AS VALOR,
    SUM(VENDAS.CUSTO) AS CUSTO,
    SUM(VENDAS.VALOR) - SUM(VENDAS.CUSTO) AS LUCRO,
    ROUND((SUM(VENDAS.VALOR) - SUM(VENDAS.CUSTO)) / NULLIF(SUM(VENDAS.VALOR), 0) * 100, 2) AS MARGEM
FROM
(
    SELECT
        I.TPED_CODIGO_PRI_FK_PK AS CODIGO,
        I.TPED_QTDE_PEDIDA AS QTDE,
        I.TPED_VALOR_LIQUIDO_ITEM AS VALOR,
        I.TPED_QTDE_PEDIDA * E.TMER_CUSTO_MEDIO_REAL AS CUSTO
    FROM TPED_PEDIDO_VENDA_ITEM I
    JOIN TPED_PEDIDO_VENDA P
        ON P.TPED_UNIDADE_FK_PK = I.TPED_UNIDADE_FK_PK
       AND P.TPED_NUMERO_PEDIDO_PK = I.TPED_NUMERO_PEDIDO_FK_PK
    JOIN TMER_ESTOQUE E
        ON E.TMER_UNIDADE_FK_PK = I.TPED_UNIDADE_FK_PK
       AND E.TMER_CODIGO_PRI_FK_PK = I.TPED_CODIGO_PRI_FK_PK
    WHERE P.TPED_UNIDADE_FK_PK IN ({listaUnidades})
      AND P.TPED_DATA_EMISSAO BETWEEN TO_DATE(:DATAINICIAL, 'DD/MM/YYYY') AND TO_DATE(:DATAFINAL, 'DD/MM/YYYY')
      AND P.TPED_STATUS_PEDIDO = 'MA'
      AND P.TPED_NATUREZA_MOVIMENTACAO = 'VM'
      {filtroFornecedor}

    UNION ALL

    SELECT
        I.TPED_CODIGO_PRI_FK_PK AS CODIGO,
        I.TPED_QTDE_PEDIDA AS QTDE,
        I.TPED_VALOR_LIQUIDO_ITEM AS VALOR,
        I.TPED_QTDE_PEDIDA * E.TMER_CUSTO_MEDIO_REAL AS CUSTO
    FROM TPED_HISTORICO_VENDA_ITEM I
    JOIN TPED_HISTORICO_VENDA H
        ON H.TPED_UNIDADE_FK_PK = I.TPED_UNIDADE_FK_PK
       AND H.TPED_NUMERO_PEDIDO_PK = I.TPED_NUMERO_PEDIDO_FK_PK
    JOIN TMER_ESTOQUE E
        ON E.TMER_UNIDADE_FK_PK = I.TPED_UNIDADE_FK_PK
       AND E.TMER_CODIGO_PRI_FK_PK = I.TPED_CODIGO_PRI_FK_PK
    WHERE H.TPED_UNIDADE_FK_PK IN ({listaUnidades})
      AND H.TPED_DATA_EMISSAO BETWEEN TO_DATE(:DATAINICIAL, 'DD/MM/YYYY') AND TO_DATE(:DATAFINAL, 'DD/MM/YYYY')
      AND H.TPED_STATUS_PEDIDO = 'MA'
      AND H.TPED_NATUREZA_MOVIMENTACAO = 'VM'
      {filtroFornecedor}
) VENDAS
LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = VENDAS.CODIGO
GROUP BY
    VENDAS.CODIGO,
    TMER_MERCADORIA.TMER_DESCRICAO
ORDER BY
    LUCRO DESC";
                        // Names without the colon match :UNIDADE0, :UNIDADE1 and so on; codes are
                        // trimmed here, and both lists come from the same array.
                        for (int i = 0; i < unidades.Length; i++)
                            cmd.Parameters.Add("UNIDADE" + i, OracleDbType.Varchar2).Value = unidades[i].Trim();
                        // Dates are sent as text; one that is not in DD/MM/YYYY form fails inside
                        // TO_DATE at execution and reaches the catch block.
                        cmd.Parameters.Add("DATAINICIAL", OracleDbType.Varchar2).Value = dataInicial;
                        cmd.Parameters.Add("DATAFINAL", OracleDbType.Varchar2).Value = dataFinal;
                        if (!string.IsNullOrEmpty(fornecedor))
                            cmd.Parameters.Add("FORNECEDOR", OracleDbType.Varchar2).Value = fornecedor;

                        DataTable dt = new DataTable();
                        using (OracleDataReader reader = cmd.ExecuteReader())
                        {
                            dt.Load(reader);
                        }

                        // The timer stops before binding, so the time shown covers the connection,
                        // the query and the DataTable fill; "0.##" prints 1.5 as "1.5" and 2 as
                        // "2".
                        stopwatch.Stop();
                        barTempo.Text = "Tempo de resposta: " + stopwatch.Elapsed.TotalSeconds.ToString("0.##") + " segundos.";
                        // The lookups below expect the view to have columns named after the query
                        // aliases once this table is bound.
                        gridControlRentabilidade.DataSource = dt;

                        // Footer summaries are cleared before they are added, so another load does
                        // not stack them.
                        gridViewRentabilidade.Columns["VALOR"].Summary.Clear();
                        gridViewRentabilidade.Columns["CUSTO"].Summary.Clear();
                        gridViewRentabilidade.Columns["LUCRO"].Summary.Clear();
                        gridViewRentabilidade.Columns["VALOR"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "VALOR", "Total = {0:c2}");
                        gridViewRentabilidade.Columns["CUSTO"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "CUSTO", "Total = {0:c2}");
                        gridViewRentabilidade.Columns["LUCRO"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "LUCRO", "Total = {0:c2}");

                        gridViewRentabilidade.Columns["CODIGO"].Caption = "Código";
                        gridViewRentabilidade.Columns["DESCRICAO"].Caption = "Mercadoria";
                        gridViewRentabilidade.Columns["QTDE"].Caption = "Qnt Vendida";
                        gridViewRentabilidade.Columns["VALOR"].Caption = "Valor Vendido";
                        gridViewRentabilidade.Columns["CUSTO"].Caption = "Custo";
                        gridViewRentabilidade.Columns["LUCRO"].Caption = "Lucro";
                        gridViewRentabilidade.Columns["MARGEM"].Caption = "Margem (%)";

                        // Money columns use the currency format "C", while MARGEM is shown as a
                        // number with two decimals.
                        foreach (string coluna in new[] { "VALOR", "CUSTO", "LUCRO" })
                        {
                            gridViewRentabilidade.Columns[coluna].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridViewRentabilidade.Columns[coluna].DisplayFormat.FormatString = "C";
                        }
                        gridViewRentabilidade.Columns["MARGEM"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        gridViewRentabilidade.Columns["MARGEM"].DisplayFormat.FormatString = "n2";

                        // Called last, so the widths fit the formatted values.
                        gridViewRentabilidade.BestFitColumns();
                    }
                }
            }
            catch (Exception ex)
            {
                // Closing the wait form before the message box keeps it from staying on screen
                // over the error; the visibility check in finally makes a second close harmless.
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

        private void frmRentabilidadePorMercadoria_Load(object sender, EventArgs e)
        {
            // Runs the query synchronously on the UI thread while the form loads.
            atualizaDados();
        }

        private void frmRentabilidadePorMercadoria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals((int)Keys.Escape))
            {
                this.Close();
            }
        }
    }
}
