/*
 * Computes DDE, a unit's stock value divided by its average daily net cost of sales, and shows it
 * in the summary grid and in a label. atualizaDDEAsync prepares the grid's DDE column, runs
 * CarregarDDEDoBanco on a worker thread and matches the returned rows back to grid rows by unit
 * number. Both query methods build a list of :und placeholders from a list of units. They then
 * rely on AdicionarParametros binding parameters under those same names, from the same list in the
 * same order. CarregarDdeCDDoBanco returns one figure for unit 1's stock against the pooled daily
 * cost of a reduced set of units. atualizaDdeGrupalAsync writes a scalar result into lblDdeGrupal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading.Tasks;

using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using Oracle.ManagedDataAccess.Client;


namespace DashBoard
{
    public partial class frmHome : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Everything before the first await, including the exception below, runs synchronously on
        /// the calling thread; after that the caller has already regained control. Being async
        /// void, the method gives the caller no task to await and no way to catch what it throws.
        /// </summary>
        private async void atualizaDDEAsync(DateTime dataInicio, DateTime dataFim)
        {

            // The grid must be bound directly to a DataTable, because DDE values are written into
            // its rows rather than into the view; any other source, such as a DataView or a list,
            // fails the cast and the method stops before changing anything.
            DataTable dtgridViewResumo = gridViewResumo.GridControl.DataSource as DataTable;
            if (dtgridViewResumo == null)
                throw new Exception("Datasource do grid não é um DataTable.");

            // garante coluna DDE
            if (!dtgridViewResumo.Columns.Contains("DDE"))
                dtgridViewResumo.Columns.Add("DDE", typeof(decimal));

            // garante coluna visual DDE
            var col = gridViewResumo.Columns["DDE"];
            // When the view has no DDE column, one is created bound to the new field and placed
            // after the existing ones, since VisibleIndex is set to the current column count.
            if (col == null)
            {
                col = gridViewResumo.Columns.AddField("DDE");
                col.Caption = "DDE";
                col.Visible = true;
                col.VisibleIndex = gridViewResumo.Columns.Count;
                col.Width = 90;
            }

            // The format is applied on every call, so it also covers a DDE column that already
            // existed; n2 shows two decimals, matching the ROUND to 2 places in the query.
            col.DisplayFormat.FormatType = FormatType.Numeric;
            col.DisplayFormat.FormatString = "n2";

            // 👉 limpa dados anteriores
            foreach (DataRow row in dtgridViewResumo.Rows)
                row["DDE"] = DBNull.Value;

            // The query runs on a thread-pool thread so the form stays responsive;
            // CarregarDDEDoBanco touches no controls. Rows were cleared just before, so if the
            // query throws, the grid shows empty DDE cells rather than values from an earlier date
            // range. When this method starts on the UI thread, the loop below resumes there, which
            // WinForms requires for changing bound data.
            DataTable dtDDE = await Task.Run(() => CarregarDDEDoBanco(dataInicio, dataFim));

            // 🔑 Preenche pela coluna Und
            foreach (DataRow row in dtgridViewResumo.Rows)
            {
                // Rows with no unit are skipped and keep the null set by the clearing loop.
                if (row["Und"] == DBNull.Value)
                    continue;

                // The unit becomes an int so the filter below is a numeric comparison; a grid row
                // with Und 5 gives the expression UND = 5.
                int und = Convert.ToInt32(row["Und"]);

                // DataTable.Select scans dtDDE once per grid row. The query groups by unit and
                // builds its rows from sales lines, so it returns at most one row per unit, and
                // only for units with qualifying sales in the range; a unit without them finds
                // nothing and gets null.
                DataRow[] found = dtDDE.Select($"UND = {und}");

                // Only the first match is read; a DDE that came back null from the query also ends
                // as null in the grid.
                if (found.Length > 0 && found[0]["DDE"] != DBNull.Value)
                    row["DDE"] = Convert.ToDecimal(found[0]["DDE"]);
                else
                    row["DDE"] = DBNull.Value;
            }

            // RefreshData makes the view redraw from the DataTable rows changed above.
            gridViewResumo.RefreshData();
        }


        /// <summary>
        /// Runs on a worker thread and reads only its arguments and unidadesAtivas, then returns a
        /// new DataTable holding the UND and DDE columns the query selects.
        /// </summary>
        private DataTable CarregarDDEDoBanco(DateTime dataInicio, DateTime dataFim)
        {
            DataTable dt = new DataTable();
            // One named placeholder per active unit; three units give :und0,:und1,:und2. The same
            // text is pasted into six IN clauses, and because parameters are bound by name, each
            // of the three values is added once and serves every occurrence.
            string str_und = string.Join(",", unidadesAtivas.Select((u, i) => ":und" + i));
            // Per unit, DDE = current stock value / (net cost of sales over the period / 90). Net
            // cost is the cost of sales from open and historical orders, minus returned items
            // valued at current average cost. Example: net cost 270,000 gives 3,000 per day; stock
            // worth 90,000 gives DDE 30.00. The divisor is always 90, whatever the length of the
            // range. NVL makes a unit with no returns subtract 0 instead of turning the result
            // into null. A daily cost that rounds to 0 gives a null DDE. Stock excludes the listed
            // merchandise groups, but the sales side does not filter them.
            string SQLVendMedia90Dias_Post30Oct = @"SELECT
	                            UND,
	                            ROUND( ESTQ_ATUAL / NULLIF( CUSTO_DIV_POR_90, 0 ), 2 ) AS DDE 
                            FROM
	                            (
	                            SELECT
		                            TPED_UNIDADE_FK_PK AS UND,
		                            CUSTO_ABATE_DEVOL_90DIAS,
		                            ROUND( CUSTO_ABATE_DEVOL_90DIAS / 90, 2 ) AS CUSTO_DIV_POR_90,
		                            ( SELECT
			                            SUM( TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL * TMER_ESTOQUE.TMER_ESTOQUE_TOTAL ) AS CUSTO_MEDIO 
		                            FROM
			                            TMER_ESTOQUE 
			                            LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
		                            WHERE
			                            TMER_ESTOQUE.TMER_UNIDADE_FK_PK = TPED_UNIDADE_FK_PK
			                            AND TMER_MERCADORIA.TMER_GRUPO_MERCADORIA_FK NOT IN ('002', '003', 'W', 'Z', '001')
                                ) AS ESTQ_ATUAL 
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
					                            AND TMOV_EXTRA.TMOV_DATA_DOCUMENTO BETWEEN  :dataInicio AND :dataFim ),
				                            0 
			                            ) 
		                            ) AS CUSTO_ABATE_DEVOL_90DIAS --/ 90 AS MEDIA_CUSTO_DIA
			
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
			                            TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN (" + str_und + @") 
                                    AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN (" + str_und + @") 
                                    AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN (" + str_und + @") 
                                    AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
			                                AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK 
			                                AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN  :dataInicio AND :dataFim 
                                            AND TPED_STATUS_PEDIDO = 'MA' 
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
			                            TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN (" + str_und + @") 
                                    AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN (" + str_und + @") 
                                    AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN (" + str_und + @") 
                                    AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
			                                AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK 
			                                AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN  :dataInicio AND :dataFim 
                                            AND TPED_STATUS_PEDIDO = 'MA' 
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
	                            )";

            // A fresh connection is opened per call and the using blocks close the reader, command
            // and connection once the rows are in dt, including when the query throws.
            using (var connection = new OracleConnection(Conexao.getconnString("OracleProton")))
            {
                connection.Open();
                using (var cmd = new OracleCommand(SQLVendMedia90Dias_Post30Oct, connection))
                {
                    // unidadesAtivas is passed again so that parameter undN is the same unit as
                    // placeholder :undN in str_und; a different list or order would bind other
                    // units or leave names unbound.
                    AdicionarParametros(cmd, unidadesAtivas, dataInicio, dataFim);
                    using (var reader = cmd.ExecuteReader())
                    {
                        // DataTable.Load takes its column names from the result set, so dt gets
                        // UND and DDE, the names atualizaDDEAsync filters on and reads.
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }


        /// <summary>
        /// Adds one undN parameter per unit, in list order, plus the two dates. BindByName is
        /// required because the SQL uses each name several times and in an order unlike the order
        /// they are added; with positional binding each occurrence would take the next parameter in
        /// the collection.
        /// </summary>
        private static void AdicionarParametros(OracleCommand cmd, IList<string> unidades, DateTime dataInicio, DateTime dataFim)
        {
            cmd.BindByName = true;
            for (int i = 0; i < unidades.Count; i++)
                cmd.Parameters.Add("und" + i, unidades[i]);
            // .Date drops the time of day, so both bounds are midnight of their days and BETWEEN
            // includes both; a range from 1 to 31 March binds dataFim as 31 March at 00:00.
            cmd.Parameters.Add("dataInicio", OracleDbType.Date).Value = dataInicio.Date;
            cmd.Parameters.Add("dataFim", OracleDbType.Date).Value = dataFim.Date;
        }


        /// <summary>
        /// Returns one DDE for unit 1's whole stock, or null when the query gives no row or a null
        /// value. Unlike the per-unit query, the stock numerator here does not exclude any
        /// merchandise groups.
        /// </summary>
        private decimal? CarregarDdeCDDoBanco(DateTime dataInicio, DateTime dataFim)
        {
            decimal? ddeCd = null;

            // Units "2", "3" and "4" are left out of the pooled daily cost; with active units "1",
            // "2" and "5" the list is "1" and "5", giving :und0,:und1. This same list, not
            // unidadesAtivas, must go to AdicionarParametros so the names line up.
            List<string> unidadesCD = unidadesAtivas.Where(u => u != "2" && u != "3" && u != "4").ToList();
            string strUnd = string.Join(",", unidadesCD.Select((u, i) => ":und" + i));

            // The outer SELECT takes unit 1's stock value and divides it by the sum of each unit's
            // CUSTO_DIV_POR_90, rounded to 2 places; a sum of 0 gives null. Only the DDE_CD scalar
            // is read.
            string sql = @"SELECT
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
					                            AND TMOV_EXTRA.TMOV_DATA_DOCUMENTO BETWEEN :dataInicio AND :dataFim 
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
			                             TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN (" + strUnd + @") 
                                    AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN (" + strUnd + @") 
                                    AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN (" + strUnd + @") 
                                    AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
                                    AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
                                    AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK 
			                                AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :dataInicio AND :dataFim 
                                            AND TPED_STATUS_PEDIDO = 'MA' 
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
			                            TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN (" + strUnd + @") 
                                    AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN (" + strUnd + @") 
                                    AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN (" + strUnd + @") 
                                    AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
                                    AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK 
			                                AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :dataInicio AND :dataFim 
                                            AND TPED_STATUS_PEDIDO = 'MA' 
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


            using (var connection = new OracleConnection(Conexao.getconnString("OracleProton")))
            using (var cmd = new OracleCommand(sql, connection))
            {
                connection.Open();
                AdicionarParametros(cmd, unidadesCD, dataInicio, dataFim);

                // ExecuteScalar reads the first column of the first row, the DDE_CD value. When
                // unit 1 has no stock rows, the GROUP BY yields no row and the result is null.
                var result = cmd.ExecuteScalar();

                // A zero pooled cost turns into a null denominator through NULLIF and arrives as
                // DBNull; both that and a missing row leave ddeCd null.
                if (result != null && result != DBNull.Value)
                    ddeCd = Convert.ToDecimal(result);
            }

            return ddeCd;
        }


        /// <summary>
        /// Follows the same pattern as atualizaDDEAsync: the query runs on a worker thread and the
        /// label is set after the await, on the calling context.
        /// </summary>
        private async void atualizaDdeGrupalAsync(DateTime dataInicio, DateTime dataFim)
        {
            decimal? ddeGrupal = await Task.Run(() => CarregarDdeGrupalDoBanco(dataInicio, dataFim));
            // A null result shows N/A. Otherwise decimal.ToString uses the current culture and no
            // fixed number of decimals, unlike the n2 format of the grid column.
            lblDdeGrupal.Text = ddeGrupal?.ToString() ?? "N/A";
        }
    }
}
