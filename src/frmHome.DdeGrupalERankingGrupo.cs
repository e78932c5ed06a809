/*
 * Computes two dashboard figures for the home form from Oracle sales and stock tables.
 * CarregarDdeGrupalDoBanco returns one grouped coverage figure in days for a date range: it
 * divides unit 1's stock value by the summed daily sales cost of the eligible units, or returns
 * null when that cannot be worked out. rankingGrupo fills both series of chartControlRkgGrupo with
 * net sales per merchandise group. The first series covers the selected period, the second the
 * same period one year earlier, each cut to the top N chosen in cmbGrupo. Both methods build their
 * unit filter from the shared unidadesAtivas list and open their own connection on each call.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DashBoard
{
    public partial class frmHome : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the unit list, runs the query as a scalar, and converts the single value to
        /// decimal. It returns null when the query yields no row or a NULL, for example when the
        /// summed daily cost is 0. Exceptions from opening the connection or running the command
        /// are not caught here and reach the caller.
        /// </summary>
        private decimal? CarregarDdeGrupalDoBanco(DateTime dataInicio, DateTime dataFim)
        {
            // Stays null unless the query returns a real number, so callers must handle the
            // no-result case.
            decimal? ddeGrupal = null;
            // Keeps only entries that parse as integers and are not "2", "3" or "4". For example,
            // {"1","2","5","x"} becomes "1,5". The list is spliced straight into the SQL text
            // rather than bound. If nothing survives the filter, the IN lists are empty and
            // execution throws.
            string unidades = string.Join(",", unidadesAtivas.Where(u => u != "2" && u != "3" && u != "4" && int.TryParse(u, out _)));
            // Per unit, the daily cost is (sales cost minus the cost of 'DC' return movements) /
            // 90, rounded to 2 places. These daily costs are summed over units, and unit 1's stock
            // value (average cost × quantity) is divided by that sum; a sum of 0 gives null.
            // Example: stock 900,000 and daily costs of 12,000 + 18,000 = 30,000 give 30.00 days.
            string sqlDdeGrupal = $@"SELECT
	                            ROUND(SUM( TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL * TMER_ESTOQUE.TMER_ESTOQUE_TOTAL ) /
                            (
                            SELECT
	                            NULLIF( SUM (CUSTO_DIV_POR_90), 0 ) AS MEDIA_VEND_DIA_10CIA
                            FROM
	                            (
	                            SELECT
		                            TPED_UNIDADE_FK_PK AS UND,
		                            CUSTO_ABATE_DEVOL_90DIAS,
		                            ROUND( CUSTO_ABATE_DEVOL_90DIAS / 90, 2 ) AS CUSTO_DIV_POR_90,
		                            ( SELECT SUM( TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL * TMER_ESTOQUE.TMER_ESTOQUE_TOTAL ) AS CUSTO_MEDIO FROM TMER_ESTOQUE WHERE TMER_ESTOQUE.TMER_UNIDADE_FK_PK = TPED_UNIDADE_FK_PK ) AS ESTQ_ATUAL 
	                            FROM
		                            (
		                            SELECT
			                            TPED_UNIDADE_FK_PK,
			                            (
				                            SUM( CUSTO_VENDA ) - NVL(
					                            (
					                            SELECT
						                            SUM(
							                            TMOV_EXTRA_ITEM.TMOV_QTDE_IMPRESSAO * ( SELECT TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL FROM TMER_ESTOQUE WHERE TMER_ESTOQUE.TMER_UNIDADE_FK_PK = TMOV_EXTRA.TMOV_UNIDADE_FK AND TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TMOV_EXTRA_ITEM.TMOV_CODIGO_PRI_FKN ) 
						                            ) AS CUSTO_ABATE_DEVOL 
					                            FROM
						                            TMOV_EXTRA
						                            LEFT JOIN TMOV_EXTRA_ITEM ON ( TMOV_EXTRA_ITEM.TMOV_UNIDADE_FK = TMOV_EXTRA.TMOV_UNIDADE_FK AND TMOV_EXTRA_ITEM.TMOV_CODIGO_FK_PK = TMOV_EXTRA.TMOV_CODIGO_PK ) 
					                            WHERE
						                            TMOV_EXTRA.TMOV_UNIDADE_FK = TPED_UNIDADE_FK_PK 
						                            AND TMOV_EXTRA.TMOV_NATUREZA_MOVIMENTACAO = 'DC' 
						                            AND TMOV_ESTADO_MOVIMENTACAO = 'CL' 
						                            AND TMOV_APENAS_IMPRESSAO = 'N' 
						                            AND TMOV_EXTRA.TMOV_DATA_DOCUMENTO BETWEEN :datainicial AND :datafinal 
					                            ),
					                            0 
				                            ) 
			                            ) AS CUSTO_ABATE_DEVOL_90DIAS
			
		                            FROM
			                            (
			                            SELECT
				                            TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK,
				                            TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK,
				                            SUM( TPED_PEDIDO_VENDA_ITEM.TPED_QTDE_PEDIDA ) AS QNT_VENDIDA,
				                            SUM( TPED_PEDIDO_VENDA_ITEM.TPED_QTDE_PEDIDA * TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL ) AS CUSTO_VENDA 
			                            FROM
				                            TPED_PEDIDO_VENDA_ITEM
				                            LEFT JOIN TPED_PEDIDO_VENDA ON TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_PEDIDO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
				                            LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_PEDIDO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK 
			                            WHERE
				                             TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN ({unidades}) AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN ({unidades}) AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN ({unidades}) AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
				                            AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
				                            AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK 
				                            AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal AND TPED_STATUS_PEDIDO = 'MA' 
				                            AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
			                            GROUP BY
				                            TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK,
				                            TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK UNION ALL
			                            SELECT
				                            TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK,
				                            TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK,
				                            SUM( TPED_HISTORICO_VENDA_ITEM.TPED_QTDE_PEDIDA ) AS QNT_VENDIDA,
				                            SUM( TPED_HISTORICO_VENDA_ITEM.TPED_QTDE_PEDIDA * TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL ) AS CUSTO_VENDA 
			                            FROM
				                            TPED_HISTORICO_VENDA_ITEM
				                            LEFT JOIN TPED_HISTORICO_VENDA ON TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_HISTORICO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
				                            LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_HISTORICO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK 
			                            WHERE
				                            TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN ({unidades}) AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN ({unidades}) AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN ({unidades}) AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
				                            AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK 
				                            AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal AND TPED_STATUS_PEDIDO = 'MA' 
				                            AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
			                            GROUP BY
				                            TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK,
				                            TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK 
			                            ) 
		                            GROUP BY
			                            TPED_UNIDADE_FK_PK 
		                            ) 
	                            ORDER BY
	                            UND 
	                            )
                            ), 2) AS DDE_CD
                            FROM
	                            TMER_ESTOQUE 
                            WHERE
	                            TMER_ESTOQUE.TMER_UNIDADE_FK_PK = 1
                            GROUP BY TMER_ESTOQUE.TMER_UNIDADE_FK_PK";

            // A new connection is created per call and disposed by the using block, even when the
            // command throws.
            using (OracleConnection conn = new OracleConnection(Conexao.getconnString("OracleProton")))
            {
                conn.Open();
                using (OracleCommand cmdDdeGrupal = new OracleCommand(sqlDdeGrupal, conn))
                {
                    // :datainicial and :datafinal each appear several times in the SQL. Binding by
                    // name lets one parameter of each name serve every occurrence, where
                    // positional binding would expect one parameter per placeholder, in order.
                    cmdDdeGrupal.BindByName = true;
                    // Both bounds are cut to midnight, and BETWEEN includes both ends. A range of
                    // 1 Jan 14:00 to 31 Mar 09:00 is therefore sent as 1 Jan 00:00 to 31 Mar
                    // 00:00.
                    cmdDdeGrupal.Parameters.Add("datainicial", OracleDbType.Date).Value = dataInicio.Date;
                    cmdDdeGrupal.Parameters.Add("datafinal", OracleDbType.Date).Value = dataFim.Date;
                    // The outer query filters and groups on unit 1 only, so it returns at most one
                    // row. With no stock rows for unit 1 there is no row at all, and ExecuteScalar
                    // gives null.
                    object result = cmdDdeGrupal.ExecuteScalar();
                    // Covers both a missing row (null) and a SQL NULL result (DBNull) before
                    // converting.
                    if (result != null && result != DBNull.Value)
                        ddeGrupal = Convert.ToDecimal(result);
                }
            }
            return ddeGrupal;
        }

        /// <summary>
        /// Shows a wait form, fills chart series 0 with the current-period group ranking and series
        /// 1 with the prior-year ranking from the same SQL, then applies subgroup titles if
        /// mostraSubgrupo is set. Any exception, from SQL, casts or parsing, is shown in a message
        /// box, and the finally block always restores the cursor and closes the wait form.
        /// </summary>
        private void rankingGrupo()
        {
            try
            {                
                // Closes any wait form still visible before showing a new one, so the new caption
                // and description start from a closed state.
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Ranking Grupos");
                

                //ATUALIZAR CHART RANKING
                using (OracleConnection conn = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    // Limit for the outer ROWNUM filter. It stays a string because it is bound as
                    // a Varchar2 parameter.
                    string limit = "0";
                    DevExpress.XtraCharts.ChartTitle chtitle = new DevExpress.XtraCharts.ChartTitle();
                    chartControlRkgGrupo.Titles.Clear();
                    if (cmbGrupo.Text == "TODOS")
                    {
                        limit = "9999";
                        chtitle.Text = "Grupo Mercadorias";
                        chartControlRkgGrupo.Titles.Clear();
                        chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[]
                        {
                            chtitle
                        });
                    }
                    else
                    {
                        // Any other combo text is used directly as the row limit. For example,
                        // "10" gives the ten highest-selling groups and the title "Top 10 - Grupo
                        // Mercadorias".
                        limit = cmbGrupo.Text;
                        chtitle.Text = "Top " + cmbGrupo.Text + " - Grupo Mercadorias";
                        chartControlRkgGrupo.Titles.Clear();
                        chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[]
                        {
                            chtitle
                        });
                    }
                    // Unlike the DDE query, all numeric units are kept here, including 2, 3 and 4.
                    // An empty list would produce empty IN lists and an exception, which the catch
                    // block reports.
                    string unidades = string.Join(",", unidadesAtivas.Where(u => int.TryParse(u, out _)));
                    conn.Open();    
                    using (OracleCommand cmd = new OracleCommand())
                    {
                        cmd.BindByName = true;
                        // The query sums net item value per group from current and historical
                        // orders, which are merged with UNION ALL. It regroups by "code -
                        // description", cut to 15 characters as the chart label, and orders by
                        // value descending. ROWNUM is applied in the outer SELECT after that
                        // ordering, so it keeps the top N rather than N arbitrary rows.
                        cmd.Connection = conn;
                        // Configure command text
                        cmd.CommandText = $@"SELECT
	                                                    * 
                                                    FROM
	                                                    (
	                                                    SELECT
		                                                    SUM( VALOR ) AS VALOR,
		                                                    SUBSTR( COD || ' - ' || GRUPO, 0, 15 ) AS GRUPO 
	                                                    FROM
		                                                    (
		                                                    SELECT
			                                                    SUM( TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM ) AS VALOR,
			                                                    TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK AS COD,
			                                                    TMER_GRUPO_MERCADORIA.TMER_DESCRICAO AS GRUPO 
		                                                    FROM
			                                                    TPED_PEDIDO_VENDA_ITEM
			                                                    LEFT JOIN TPED_PEDIDO_VENDA ON TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_PEDIDO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
			                                                    LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_PEDIDO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
			                                                    LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
			                                                    LEFT JOIN TMER_GRUPO_MERCADORIA ON TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_GRUPO_MERCADORIA_FK 
		                                                    WHERE
			                                                    TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN ( {unidades} ) AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN ( {unidades} ) AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN ( {unidades} ) AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
			                                                    AND TPED_STATUS_PEDIDO = 'MA' 
			                                                    AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
			                                                    AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK
			                                                    AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK
			                                                    AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK
			
		                                                    GROUP BY
			                                                    TMER_GRUPO_MERCADORIA.TMER_DESCRICAO,
			                                                    TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK UNION ALL
		                                                    SELECT
			                                                    SUM( TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM ) AS VALOR,
			                                                    TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK AS COD,
			                                                    TMER_GRUPO_MERCADORIA.TMER_DESCRICAO AS GRUPO 
		                                                    FROM
			                                                    TPED_HISTORICO_VENDA_ITEM
			                                                    LEFT JOIN TPED_HISTORICO_VENDA ON TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_HISTORICO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
			                                                    LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_HISTORICO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
			                                                    LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
			                                                    LEFT JOIN TMER_GRUPO_MERCADORIA ON TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_GRUPO_MERCADORIA_FK 
		                                                    WHERE
			                                                    TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN ( {unidades} ) AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN ( {unidades} ) AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN ( {unidades} ) AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
			                                                    AND TPED_STATUS_PEDIDO = 'MA' 
			                                                    AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
			                                                    AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK
			                                                    AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK
			                                                    AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK
		                                                    GROUP BY
			                                                    TMER_GRUPO_MERCADORIA.TMER_DESCRICAO,
			                                                    TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK 
		                                                    ) 
	                                                    GROUP BY
		                                                    COD || ' - ' || GRUPO 
	                                                    ORDER BY
		                                                    1 DESC 
	                                                    ) 
                                                    WHERE
	                                                    ROWNUM <= :limite";
                        // Unlike CarregarDdeGrupalDoBanco, the editor values are passed as they
                        // are, without truncating the time part.
                        cmd.Parameters.Add("datainicial", OracleDbType.Date).Value = dtpStartDate.EditValue;
                        cmd.Parameters.Add("datafinal", OracleDbType.Date).Value = dtpEndDate.EditValue;
                        // Oracle converts this string to a number when comparing it with ROWNUM.
                        // Non-numeric combo text fails at execution and ends in the catch block.
                        cmd.Parameters.Add("limite", OracleDbType.Varchar2).Value = limit;
                        // The reader is fully loaded into a DataTable before the chart is rebound,
                        // so the chart holds no open reader.
                        OracleDataReader dr = cmd.ExecuteReader();
                        DataTable dt = new DataTable();
                        dt.Load(dr);
                        // Detaching the data source first means the member changes below are not
                        // applied against the old table.
                        chartControlRkgGrupo.Series[0].DataSource = null;
                        chartControlRkgGrupo.Series[0].ArgumentDataMember = "GRUPO";
                        chartControlRkgGrupo.Series[0].ColorDataMember = "GRUPO";
                        chartControlRkgGrupo.Series[0].ValueDataMembers.AddRange(new string[]
                        {
                            "VALOR"
                        });
                        // Binding the table to the series draws one point per row, with GRUPO as
                        // both argument and colour key and VALOR as the value.
                        chartControlRkgGrupo.Series[0].DataSource = dt;
                        dr.Close();

                        // SERIES NÚMERICA (2)
                        cmd.Parameters.Clear();
                        // Reuses the same command text with both dates moved back one year. For
                        // example, 01/03/2024–31/03/2024 becomes 01/03/2023–31/03/2023, and
                        // 29/02/2024 becomes 28/02/2023. A null EditValue makes the cast throw,
                        // which the catch block handles.
                        cmd.Parameters.Add("datainicial", OracleDbType.Date).Value = ((DateTime)dtpStartDate.EditValue).AddYears(-1);
                        cmd.Parameters.Add("datafinal", OracleDbType.Date).Value = ((DateTime)dtpEndDate.EditValue).AddYears(-1);
                        // The limit is applied to the prior year on its own terms, so the top
                        // groups in series 1 can differ from those in series 0.
                        cmd.Parameters.Add("limite", OracleDbType.Varchar2).Value = limit;
                        OracleDataReader dr2 = cmd.ExecuteReader();
                        dt = new DataTable();
                        dt.Load(dr2);
                        chartControlRkgGrupo.Series[1].DataSource = null;
                        chartControlRkgGrupo.Series[1].ArgumentDataMember = "GRUPO";
                        chartControlRkgGrupo.Series[1].ColorDataMember = "GRUPO";
                        chartControlRkgGrupo.Series[1].ValueDataMembers.AddRange(new string[]
                        {
                            "VALOR"
                        });
                        chartControlRkgGrupo.Series[1].DataSource = dt;
                        // The legend name is the start year minus one, for example a 2024 start
                        // gives "2023". It is taken from the start date even if the end date falls
                        // in another year.
                        chartControlRkgGrupo.Series[1].Name = (((DateTime)dtpStartDate.EditValue).Year - 1).ToString();
                        dr2.Close();

                        //CODIGO PARA SUBGRUPO
                        if (mostraSubgrupo)
                        {
                            // Only the titles and palette change in this block; the series data
                            // bound above stays as it is. The chart ends up with two titles: a
                            // fixed heading, then text built from the focused summary row.
                            DevExpress.XtraCharts.ChartTitle chtitles = new DevExpress.XtraCharts.ChartTitle();
                            chtitles.Text = "SubGrupos Mercadorias";
                            DevExpress.XtraCharts.ChartTitle chtitlen = new DevExpress.XtraCharts.ChartTitle();
                            // Reads the "Und" cell of the focused row in gridViewResumo. A missing
                            // or non-numeric value makes ToString or int.Parse throw, and the
                            // catch block reports it.
                            chtitlen.Text = Conexao.getUnidades(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);
                            chartControlRkgGrupo.Titles.Clear();
                            chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[]
                            {
                                chtitles
                            });
                            chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[]
                            {
                                chtitlen
                            });
                            // Moves the palette's base colour index, so the subgroup view is
                            // coloured differently from the group view.
                            chartControlRkgGrupo.PaletteBaseColorNumber = 1;
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // The wait form is closed before the message box is shown, so the error box does
                // not appear while the wait form is still up.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on both success and failure. On success this is the point where the wait
                // form opened at the start is closed.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
            }
        }

    }
}
