/*
 * Draws the gross margin per supplier chart on the home form. It sums each supplier's net item
 * value and profit (net value minus quantity times average real cost) over current and historical
 * sales orders in the chosen date range, then divides profit by value and binds the result to the
 * first series of chartControlRentabilidade. cmbRentabilidade picks either every supplier or a row
 * cap. toggleSwitchAgrupaamento picks either every unit in unidadesAtivas or the single unit
 * focused in gridViewResumo. A wait form covers the work, and errors end up in a message box.
 */
using System;
using System.Collections.Generic;
using Oracle.ManagedDataAccess.Client;
using DevExpress.Export;
using DevExpress.XtraCharts;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using System.Security.Cryptography.X509Certificates;
using System.Net.Mail;
using System.Drawing;
namespace DashBoard
{
    public partial class frmHome : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Rebuilds the chart title, legend visibility, query and series binding on each call. It
        /// reads form state: the combo text, the toggle, maximizeRentabilidade, unidadesAtivas, the
        /// focused gridViewResumo row and both date pickers. It returns nothing and reports
        /// failures only through the message box in the catch block.
        /// </summary>
        private void rentabilidadePorFornecedor()
        {
            // Any exception raised while querying or binding, including one from a bad combo value
            // or an empty unit list, is caught below and shown to the user instead of escaping the
            // method.
            try
            {
                // Closes a wait form left open by an earlier load before opening a new one, so
                // only this method's caption and description are on screen.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Margem Bruta Forncededor");

                // The connection string comes from Conexao under the key "OracleProton". The two
                // using blocks dispose the command and the connection even when an exception is
                // thrown, before the catch and finally blocks run.
                using (OracleConnection Conn = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    Conn.Open();
                    using (OracleCommand cmd = new OracleCommand())
                    {
                        // Binding by name is required here. Parameters are added in a different
                        // order from where they appear in the SQL (limite first, then unidade,
                        // then the dates), and :unidade, :datainicial and :datafinal each occur
                        // several times. Binding by position would pair them wrongly.
                        cmd.BindByName = true;
                        cmd.Connection = Conn;

                        string filtroLimite = string.Empty;
                        if (cmbRentabilidade.Text == "TODOS")
                        {
                            chartControlRentabilidade.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                        }
                        else
                        {
                            // The ROWNUM filter sits outside the parenthesised, already ordered
                            // subquery. Oracle therefore numbers rows after sorting, so a limit of
                            // 30 keeps the 30 highest margins. Inside the subquery it would number
                            // rows before the ORDER BY and keep an arbitrary 30.
                            filtroLimite = "WHERE ROWNUM <= :limite";
                            cmd.Parameters.Add("limite", OracleDbType.Varchar2).Value = cmbRentabilidade.Text;
                            // The legend is hidden only when a row cap is active and
                            // maximizeRentabilidade is true. Otherwise it stays visible.
                            if (maximizeRentabilidade == true)
                                chartControlRentabilidade.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
                            else
                                chartControlRentabilidade.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                        }

                        // Declared before the branch because both query variants share the same
                        // execution and binding steps below.
                        OracleDataReader Reader;

                        // When the toggle is on, the unit codes in unidadesAtivas are joined with
                        // commas and written straight into six IN lists in the SQL text. If
                        // unidadesAtivas is empty, each list becomes "IN ( )", the statement is
                        // invalid and the catch shows the Oracle error.
                        if (toggleSwitchAgrupaamento.IsOn)
                        {
                            // A new title object is built on each call. Clearing the titles before
                            // AddRange leaves the chart with exactly one title instead of stacking
                            // one per reload.
                            ChartTitle chartTitle1 = new ChartTitle();

                            chartTitle1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            chartTitle1.Text = "Top 30 - M. Bruta por Fornec.";

                            chartControlRentabilidade.Titles.Clear();
                            // The title and the query below apply to the aggregated view across
                            // all active units.
                            chartControlRentabilidade.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                            // Margin is total profit divided by total net value, rounded to 4
                            // places. For example, net value 1000 and profit 250 give 0.25. A
                            // supplier whose net value is 0 gets a null margin, listed last.
                            // Current orders and historical orders are summed separately. UNION
                            // ALL keeps a supplier's row from both sources, and the outer GROUP BY
                            // then adds the two together before the ratio is taken, so the ratio
                            // covers both periods as a whole.
                            cmd.CommandText = $@"SELECT 
	                                                    TMER_FORNECEDOR_PRINCIPAL_FK || ' - ' || TFOR_NOME_RAZAO AS FORNECEDOR,
	                                                    ROUND( LUCRO / NULLIF( VALOR, 0 ), 4 ) AS RENTABILIDADE  
	                                                    FROM
	                                                    (
                                                        SELECT
	                                                        TMER_FORNECEDOR_PRINCIPAL_FK,
	                                                        TFOR_NOME_RAZAO,
	                                                        SUM(VALOR) as VALOR,
		                                                    SUM(LUCRO) as LUCRO
                                                        FROM
	                                                        (
	                                                        SELECT
		                                                        TMER_ESTOQUE.TMER_FORNECEDOR_PRINCIPAL_FK,
		                                                        TFOR_FORNECEDOR.TFOR_NOME_RAZAO,
		                                                        SUM( TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM ) AS VALOR,
		                                                        SUM( TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM - ( TPED_PEDIDO_VENDA_ITEM.TPED_QTDE_PEDIDA * TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL ) ) AS LUCRO 
	                                                        FROM
		                                                        TPED_PEDIDO_VENDA_ITEM
		                                                        LEFT JOIN TPED_PEDIDO_VENDA ON TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_PEDIDO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
		                                                        LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_PEDIDO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
		                                                        LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
		                                                        LEFT JOIN TFOR_FORNECEDOR ON TFOR_FORNECEDOR.TFOR_FORNECEDOR_PK = TMER_ESTOQUE.TMER_FORNECEDOR_PRINCIPAL_FK 
	                                                        WHERE
		                                                        TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN ( {string.Join(",", unidadesAtivas)} ) AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN ( {string.Join(",", unidadesAtivas)} ) AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN ( {string.Join(",", unidadesAtivas)} ) AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
		                                                        AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK 
		                                                        AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal  
		                                                        AND TPED_STATUS_PEDIDO = 'MA' 
		                                                        AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
	                                                        GROUP BY
		                                                        TMER_FORNECEDOR_PRINCIPAL_FK,
		                                                        TFOR_NOME_RAZAO
                                                        UNION ALL
	                                                        SELECT
		                                                        TMER_ESTOQUE.TMER_FORNECEDOR_PRINCIPAL_FK,
		                                                        TFOR_FORNECEDOR.TFOR_NOME_RAZAO,
		                                                        SUM( TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM ) AS VALOR,
		                                                        SUM( TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM - ( TPED_HISTORICO_VENDA_ITEM.TPED_QTDE_PEDIDA * TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL ) ) AS LUCRO 
	                                                        FROM
		                                                        TPED_HISTORICO_VENDA_ITEM
		                                                        LEFT JOIN TPED_HISTORICO_VENDA ON TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_HISTORICO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
		                                                        LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_HISTORICO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
		                                                        LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
		                                                        LEFT JOIN TFOR_FORNECEDOR ON TFOR_FORNECEDOR.TFOR_FORNECEDOR_PK = TMER_ESTOQUE.TMER_FORNECEDOR_PRINCIPAL_FK 
	                                                        WHERE
		                                                        TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN ( {string.Join(",", unidadesAtivas)} ) AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN( {string.Join(",", unidadesAtivas)} ) AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN( {string.Join(",", unidadesAtivas)} ) AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
		                                                        AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK 
		                                                        AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal 
		                                                        AND TPED_STATUS_PEDIDO = 'MA' 
		                                                        AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
	                                                        GROUP BY
		                                                        TMER_FORNECEDOR_PRINCIPAL_FK,
		                                                        TFOR_NOME_RAZAO 
	                                                        ) 
                                                        GROUP BY
	                                                        TMER_FORNECEDOR_PRINCIPAL_FK,
	                                                        TFOR_NOME_RAZAO
                                                        ORDER BY
	                                                        ROUND( LUCRO / NULLIF( VALOR, 0 ), 4 ) DESC NULLS LAST
                                                    	    ) {filtroLimite}";
                        }
                        else
                        {
                            // When the toggle is off, the chart is limited to the unit on the
                            // focused gridViewResumo row. Its title comes from that row's second
                            // column.
                            ChartTitle chartTitle1 = new ChartTitle();

                            chartTitle1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            // If the focused row has no value in that column, ToString throws on
                            // null and the method ends in the catch with no chart update.
                            chartTitle1.Text = gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, gridViewResumo.Columns[1]).ToString()+" - Rentb. por Fornc.";
                            chartControlRentabilidade.Titles.Clear();
                            chartControlRentabilidade.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                            // Same query as the aggregated branch, except that each unit filter is
                            // the bound :unidade instead of an inlined list. With BindByName the
                            // single parameter added below fills all six occurrences. The value is
                            // one code compared as one value, so a comma-separated string would
                            // not act as a list.
                            cmd.CommandText = $@"SELECT 
	                                                    TMER_FORNECEDOR_PRINCIPAL_FK || ' - ' || TFOR_NOME_RAZAO AS FORNECEDOR,
	                                                    ROUND( LUCRO / NULLIF( VALOR, 0 ), 4 ) AS RENTABILIDADE  
	                                                    FROM
	                                                    (
                                                        SELECT
	                                                        TMER_FORNECEDOR_PRINCIPAL_FK,
	                                                        TFOR_NOME_RAZAO,
	                                                        SUM(VALOR) as VALOR,
		                                                    SUM(LUCRO) as LUCRO
                                                        FROM
	                                                        (
	                                                        SELECT
		                                                        TMER_ESTOQUE.TMER_FORNECEDOR_PRINCIPAL_FK,
		                                                        TFOR_FORNECEDOR.TFOR_NOME_RAZAO,
		                                                        SUM( TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM ) AS VALOR,
		                                                        SUM( TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM - ( TPED_PEDIDO_VENDA_ITEM.TPED_QTDE_PEDIDA * TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL ) ) AS LUCRO 
	                                                        FROM
		                                                        TPED_PEDIDO_VENDA_ITEM
		                                                        LEFT JOIN TPED_PEDIDO_VENDA ON TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_PEDIDO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
		                                                        LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_PEDIDO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
		                                                        LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
		                                                        LEFT JOIN TFOR_FORNECEDOR ON TFOR_FORNECEDOR.TFOR_FORNECEDOR_PK = TMER_ESTOQUE.TMER_FORNECEDOR_PRINCIPAL_FK 
	                                                        WHERE
		                                                        TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN ( :unidade ) AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN ( :unidade ) AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN ( :unidade ) AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
		                                                        AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK 
		                                                        AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal  
		                                                        AND TPED_STATUS_PEDIDO = 'MA' 
		                                                        AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
	                                                        GROUP BY
		                                                        TMER_FORNECEDOR_PRINCIPAL_FK,
		                                                        TFOR_NOME_RAZAO
                                                        UNION ALL
	                                                        SELECT
		                                                        TMER_ESTOQUE.TMER_FORNECEDOR_PRINCIPAL_FK,
		                                                        TFOR_FORNECEDOR.TFOR_NOME_RAZAO,
		                                                        SUM( TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM ) AS VALOR,
		                                                        SUM( TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM - ( TPED_HISTORICO_VENDA_ITEM.TPED_QTDE_PEDIDA * TMER_ESTOQUE.TMER_CUSTO_MEDIO_REAL ) ) AS LUCRO 
	                                                        FROM
		                                                        TPED_HISTORICO_VENDA_ITEM
		                                                        LEFT JOIN TPED_HISTORICO_VENDA ON TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_HISTORICO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
		                                                        LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_HISTORICO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
		                                                        LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
		                                                        LEFT JOIN TFOR_FORNECEDOR ON TFOR_FORNECEDOR.TFOR_FORNECEDOR_PK = TMER_ESTOQUE.TMER_FORNECEDOR_PRINCIPAL_FK 
	                                                        WHERE
		                                                        TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN ( :unidade ) AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN( :unidade ) AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN( :unidade ) AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
		                                                        AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK 
		                                                        AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal 
		                                                        AND TPED_STATUS_PEDIDO = 'MA' 
		                                                        AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
	                                                        GROUP BY
		                                                        TMER_FORNECEDOR_PRINCIPAL_FK,
		                                                        TFOR_NOME_RAZAO 
	                                                        ) 
                                                        GROUP BY
	                                                        TMER_FORNECEDOR_PRINCIPAL_FK,
	                                                        TFOR_NOME_RAZAO
                                                        ORDER BY
	                                                        ROUND( LUCRO / NULLIF( VALOR, 0 ), 4 ) DESC NULLS LAST
                                                    	    ) {filtroLimite}";
                            // Added after CommandText is set. The order is harmless because
                            // parameters bind by name. The unit code comes from the focused row's
                            // first column and is turned into text before binding.
                            cmd.Parameters.Add("unidade", OracleDbType.Varchar2).Value = gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, gridViewResumo.Columns[0]).ToString();

                        }

                        // Both date parameters serve both halves of the UNION ALL in either
                        // branch. BETWEEN includes both ends, so orders emitted on the start or
                        // end date are counted.
                        cmd.Parameters.Add("datainicial", OracleDbType.Date).Value = dtpStartDate.EditValue;
                        cmd.Parameters.Add("datafinal", OracleDbType.Date).Value = dtpEndDate.EditValue;
                        // Executes whichever CommandText the toggle chose, with limite present
                        // only when a row cap is active.
                        Reader = cmd.ExecuteReader();
                        DataTable dataTable = new DataTable();
                        // Load copies every result row into memory. The chart therefore keeps its
                        // data after the using blocks close the connection.
                        dataTable.Load(Reader);

                        // Rebinds the series on each call: the old source is detached, the
                        // FORNECEDOR column is named as the point label and RENTABILIDADE as the
                        // value, then the new table is attached. Rows keep the query's order,
                        // highest margin first, and suppliers with zero net value come last with a
                        // null margin.
                        chartControlRentabilidade.Series[0].DataSource = null;
                        chartControlRentabilidade.Series[0].ArgumentDataMember = "FORNECEDOR";
                        chartControlRentabilidade.Series[0].ValueDataMembers.AddRange(new string[] { "RENTABILIDADE" });
                        chartControlRentabilidade.Series[0].DataSource = dataTable;

                    }
                }
            }
            catch (Exception ex)
            {
                // Resets the cursor and closes the wait form before the message box opens, so the
                // error message does not appear under the wait form.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                // Only the exception message is shown. The chart keeps whatever series data and
                // title it had when the failure occurred.
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success and after the catch alike. On success this is what closes the
                // wait form. After the catch, the visibility check makes the second close a no-op.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }

    }
}
