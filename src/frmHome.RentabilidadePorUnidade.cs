/*
 * Loads gross margin per business unit from Oracle for the date range chosen on the form, and
 * shows it both as a chart and in a summary grid. The rentabilidade method shows a wait form,
 * resets the chart title, runs one aggregate query filtered by the unidadesAtivas list, and loads
 * the rows into a DataTable. That table is bound to the first chart series and merged into
 * dtResumo, the table behind gridViewResumo. Chart point labels are then replaced with names from
 * Conexao.getUnidades. Errors end in a message box, and the finally block resets the cursor and
 * wait form whether or not the load succeeds.
 */
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DevExpress.XtraSplashScreen;

namespace DashBoard {
    public partial class frmHome : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Takes its inputs from form state: dates from dtpStartDate and dtpEndDate, units from
        /// unidadesAtivas, and the label context from nomeloja. Each call replaces the chart title
        /// and the series data source, and refreshes the summary grid rows keyed by unit.
        /// </summary>
        private void rentabilidade(int unidade)
        {
            try
            {
                // Closes a wait form still open from an earlier load, so the new one starts from a
                // hidden state.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                // The wait form stays up until either the catch or the finally block closes it.
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Margem Bruta");

                ChartTitle title = new ChartTitle();
                title.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                title.Text = "Margem Bruta por Unidade";

                // Clearing first keeps repeated loads from stacking a new title on top of the
                // previous ones.
                chartControlRentabilidade.Titles.Clear();
                chartControlRentabilidade.Titles.AddRange(new ChartTitle[] { title });                              
              
                // The using block disposes the connection on both normal exit and exception, after
                // the reader has been used.
                using (OracleConnection cn = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    cn.Open();
                    using (OracleCommand cmd = new OracleCommand())
                    {
                        // Binding by name is needed because :datainicial and :datafinal appear
                        // several times in the SQL, and the parameters are added in an order that
                        // does not match their positions in the text.
                        cmd.BindByName = true;
                        cmd.Connection = cn;
                        // Builds one placeholder per active unit. For example, three units give
                        // ":und0,:und1,:und2", and that string is inserted into each of the six IN
                        // lists below. The values themselves are bound as parameters later, never
                        // concatenated into the SQL.
                        string unidadesParam = string.Join(",", unidadesAtivas.Select((und, i) => ":und" + i));
                        // Open orders and sales history are summed per unit and combined with
                        // UNION ALL, then grouped again by UND so each unit gets one row. Closed
                        // 'DC' movements that are not print-only, dated within the range, are
                        // subtracted from VALOR and CUSTO for that unit. NVL turns "no returns"
                        // into 0. RENTABILIDADE is LUCRO / VALOR after those subtractions, rounded
                        // to 4 places (null when VALOR is 0); for example, LUCRO 250 and VALOR 1000
                        // give 0.25. Rows are ordered by the first column, UND.
                        cmd.CommandText = $@"SELECT 
                                                     UND, TUND_FANTASIA, QntMerc, VALOR, CUSTO, VALOR-CUSTO AS LUCRO, ROUND( ( VALOR-CUSTO ) / NULLIF( VALOR, 0 ), 4 ) AS RENTABILIDADE
                                                    FROM
                                                    (
                                                    SELECT
                                                     UND,
                                                     TUND_UNIDADE.TUND_FANTASIA,
                                                     QNT AS QntMerc,
                                                     SUM( VALOR ) - NVL(
                                                      (
                                                      SELECT
                                                       SUM( TMOV_VALOR_TOTAL ) 
                                                      FROM
                                                       TMOV_EXTRA 
                                                      WHERE
                                                       TMOV_EXTRA.TMOV_UNIDADE_FK = UND 
                                                       AND TMOV_EXTRA.TMOV_NATUREZA_MOVIMENTACAO = 'DC' 
                                                       AND TMOV_ESTADO_MOVIMENTACAO = 'CL' 
                                                       AND TMOV_APENAS_IMPRESSAO = 'N' 
                                                       AND TMOV_EXTRA.TMOV_DATA_DOCUMENTO BETWEEN :datainicial AND :datafinal
                                                      ),
                                                      0 
                                                     ) AS VALOR,
                                                     CUSTO - NVL(
                                                      (
                                                      SELECT
                                                       SUM( TMOV_EXTRA_ITEM.TMOV_QTDE_IMPRESSAO * TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL ) AS CUSTO 
                                                      FROM
                                                       TMOV_EXTRA_ITEM
                                                       LEFT JOIN TMOV_EXTRA ON TMOV_EXTRA.TMOV_CODIGO_PK = TMOV_EXTRA_ITEM.TMOV_CODIGO_FK_PK
                                                       LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TMOV_EXTRA_ITEM.TMOV_CODIGO_PRI_FKN 
                                                      WHERE
                                                       TMOV_EXTRA.TMOV_UNIDADE_FK = UND 
                                                       AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = UND 
                                                       AND TMOV_EXTRA.TMOV_DATA_DOCUMENTO BETWEEN :datainicial AND :datafinal
                                                       AND TMOV_EXTRA.TMOV_NATUREZA_MOVIMENTACAO = 'DC' 
                                                       AND TMOV_ESTADO_MOVIMENTACAO = 'CL' 
                                                       AND TMOV_APENAS_IMPRESSAO = 'N' 
                                                      ),
                                                      0 
                                                     ) AS CUSTO,
                                                     LUCRO,
                                                     ROUND( LUCRO / NULLIF( VALOR, 0 ), 4 ) AS RENTABILIDADE 
                                                    FROM
                                                     (
                                                     SELECT
                                                      UND,
                                                      SUM( QNT ) AS QNT,
                                                      SUM( VALOR ) AS VALOR,
                                                      SUM( CUSTO ) AS CUSTO,
                                                      SUM( LUCRO ) AS LUCRO 		
                                                     FROM
                                                      (
                                                      SELECT
                                                       TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK AS UND,
                                                       SUM( TPED_PEDIDO_VENDA_ITEM.TPED_QTDE_PEDIDA ) AS QNT,
                                                       SUM( TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM ) AS VALOR,
                                                       SUM( TPED_PEDIDO_VENDA_ITEM.TPED_QTDE_PEDIDA * TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL ) AS CUSTO,
                                                       SUM( TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM - TPED_PEDIDO_VENDA_ITEM.TPED_QTDE_PEDIDA * TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL ) AS LUCRO 
                                                      FROM
                                                       TPED_PEDIDO_VENDA_ITEM
                                                       LEFT JOIN TPED_PEDIDO_VENDA ON TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_PEDIDO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
                                                       LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_PEDIDO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
                                                       LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK 
                                                      WHERE
                                                       TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN( {unidadesParam} ) AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN( {unidadesParam} ) AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN( {unidadesParam} ) AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
                                                       AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK 
                                                       AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
                                                       AND TPED_STATUS_PEDIDO = 'MA' 
                                                       AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
                                                      GROUP BY
                                                       TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK 
                                                    UNION ALL
                                                      SELECT
                                                       TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK AS UND,
                                                       SUM( TPED_HISTORICO_VENDA_ITEM.TPED_QTDE_PEDIDA ) AS QNT,
                                                       SUM( TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM ) AS VALOR,
                                                       SUM( TPED_HISTORICO_VENDA_ITEM.TPED_QTDE_PEDIDA * TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL ) AS CUSTO,
                                                       SUM( TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM - (TPED_HISTORICO_VENDA_ITEM.TPED_QTDE_PEDIDA * TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL) ) AS LUCRO 
                                                      FROM
                                                       TPED_HISTORICO_VENDA_ITEM
                                                       LEFT JOIN TPED_HISTORICO_VENDA ON TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_HISTORICO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
                                                       LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_HISTORICO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
                                                       LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK 
                                                      WHERE
                                                       TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN( {unidadesParam} ) AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN( {unidadesParam} ) AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN({unidadesParam}) AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
                                                       AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK 
                                                       AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
                                                       AND TPED_STATUS_PEDIDO = 'MA' 
                                                       AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
                                                      GROUP BY
                                                       TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK 
                                                      ) 
                                                     GROUP BY
                                                      UND 
                                                     )
                                                     LEFT JOIN TUND_UNIDADE ON TUND_UNIDADE.TUND_UNIDADE_PK = und 
                                                    GROUP BY
                                                     UND,
                                                     TUND_FANTASIA,
                                                     QNT,
                                                     CUSTO,
                                                     LUCRO,
                                                     ROUND( LUCRO / NULLIF( VALOR, 0 ), 4 ) 
                                                     )
                                                    ORDER BY 1";

                        // EditValue is passed as-is as an Oracle Date. Both bounds go to BETWEEN,
                        // so rows dated on either end date are included.
                        cmd.Parameters.Add("datainicial", OracleDbType.Date).Value = dtpStartDate.EditValue;
                        cmd.Parameters.Add("datafinal", OracleDbType.Date).Value = dtpEndDate.EditValue;
                        // Names "und0", "und1", … must match the placeholders built above index
                        // for index. The colon is omitted because binding is by name.
                        for (int i = 0; i < unidadesAtivas.Count; i++)
                            cmd.Parameters.Add("und" + i, OracleDbType.Varchar2).Value = unidadesAtivas[i];

                        // The reader is closed explicitly further down, after the table has
                        // already copied every row.
                        OracleDataReader reader = cmd.ExecuteReader();
                        DataTable table = new DataTable();
                        // Load pulls all rows and creates columns named after the query aliases.
                        // Unquoted Oracle aliases come back upper-case, giving UND, TUND_FANTASIA,
                        // QNTMERC, VALOR, CUSTO, LUCRO and RENTABILIDADE.
                        table.Load(reader);
                        // Detaching the old source first means the series is rebound only once.
                        // That happens after the argument and value members below have been set,
                        // when the new table is attached.
                        chartControlRentabilidade.Series[0].DataSource = null;
                        chartControlRentabilidade.Series[0].ArgumentDataMember = "TUND_FANTASIA";
                        chartControlRentabilidade.Series[0].ValueDataMembers.AddRange(
                            new string[] {
                                "RENTABILIDADE"});

                        // The chart creates one point per row, in the query's ORDER BY UND order.
                        // The relabel loop below depends on that order to match points to rows by
                        // index.
                        chartControlRentabilidade.Series[0].DataSource = table;

                        // Each loaded row maps to one chart point by index. Each point's argument
                        // is replaced with the label Conexao.getUnidades gives for that row's UND.
                        // The two try blocks are separate, so a failure on one series still lets
                        // the other series be relabelled.
                        for (int i = 0; i < table.Rows.Count; i++)
                        {

                            // If the lookup or conversion throws, for example on a DBNull UND, the
                            // point keeps TUND_FANTASIA as its label and the loop moves on.
                            try
                            {
                                chartControlRentabilidade.Series[0].Points[i].Argument = Conexao.getUnidades(Convert.ToInt32(table.Rows[i]["UND"]), nomeloja);
                            }
                            catch { }
                            try
                            {
                                // Series[1] gets the same label by the same row index. If it has
                                // fewer points than the table has rows, the index error is
                                // swallowed here.
                                chartControlRentabilidade.Series[1].Points[i].Argument = Conexao.getUnidades(Convert.ToInt32(table.Rows[i]["UND"]), nomeloja);
                            }
                            catch { }
                        }
                        // With Und as the primary key, Merge below matches incoming rows to
                        // existing summary rows by unit instead of appending duplicates.
                        dtResumo.PrimaryKey = new DataColumn[] {
                            dtResumo.Columns["Und"] };

                        // Passing false lets incoming values overwrite the current ones. For
                        // example, if dtResumo already holds Und 5 and the new table has UND 5,
                        // that row's values are replaced. Units not yet present are added as new
                        // rows.
                        dtResumo.Merge(table, false);
                        // Reached only on success. The table has already copied every row, so
                        // closing here does not affect the chart or grid data.
                        reader.Close();

                        // Resizes the grid columns to fit the values just merged in.
                        gridViewResumo.BestFitColumns();
                    }
                }             
            }                        
            catch (Exception ex)
            {
                // The wait form is closed before the message box so that the error text is not
                // hidden behind it.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on both the success path and the error path. The IsSplashFormVisible check
                // makes this close a no-op when the catch block has already closed the wait form.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }
    }
}
