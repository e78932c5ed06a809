/*
 * Two methods fill the home form's sales charts from an Oracle database. Both read the date range
 * from dtpStartDate and dtpEndDate. Both show splashScreenManager1's wait form while they run and
 * close it in finally. Any exception is reported in a message box and not rethrown. vendasPorHora
 * runs one of two hourly queries, chosen by toggleSwitchHora. It binds the result to
 * chartControlHorarios and titles the chart with the store name from the focused row of
 * gridViewResumo. rentabilidade binds one parameter per unit and runs a gross-margin query. It
 * plots the result on chartControlRentabilidade and merges the same rows into dtResumo, which also
 * feeds gridControlRentabilidade.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Oracle.ManagedDataAccess.Client;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;

namespace DashBoard
{
    public partial class frmHome : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Loads sales per hour for one unit and binds them to chartControlHorarios. codUND goes
        /// into the SQL text as its decimal digits; only the two dates are bind variables. The
        /// result has two columns: VALOR, and HORA as a two-digit hour string from "00" to "23".
        /// </summary>
        private void vendasPorHora(int codUND)
        {
            try
            {
                // A wait form left open by an earlier call is closed first, so ShowWaitForm always
                // starts with none visible.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                // Atualiza a Splash
                splashScreenManager1.ShowWaitForm();
                // Caption and description can only be set once the wait form has been shown on the
                // line above.
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Vendas por Horário");

                // The connection and command are disposed when their using blocks end, both on
                // success and when an exception jumps to the catch.
                using (var connection = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    connection.Open();

                    using (OracleCommand comando = new OracleCommand())
                    {
                        // The query text uses each of :datainicial and :datafinal twice. Binding
                        // by name lets the single pair of parameters added below fill every
                        // occurrence. With positional binding, ODP.NET's default, each occurrence
                        // would need its own parameter, added in order.
                        comando.BindByName = true;
                        comando.Connection = connection;

                        // When the switch is on, the chart shows total sales per hour. When it is
                        // off, it shows the average order value per hour.
                        if (toggleSwitchHora.IsOn)
                        {
                            // Each inner branch groups one table by hour, and UNION ALL keeps both
                            // sets of rows. The outer GROUP BY then adds the current and history
                            // totals for the same hour. For example, hour '14' with 1000 in
                            // TPED_PEDIDO_VENDA and 500 in TPED_HISTORICO_VENDA gives one row with
                            // VALOR 1500. HORA is built by joining the date and time as text and
                            // parsing them with the 'DD/MM/YYYY hh24:mi:ss' mask, so both must
                            // render in that shape. ORDER BY 2 sorts on HORA, and because HORA is
                            // zero-padded, text order equals hour order.
                            comando.CommandText = @"SELECT
	                                                        * 
                                                        FROM
	                                                        (
	                                                        SELECT
		                                                        SUM( VALOR ) AS VALOR,
		                                                        HORA 
	                                                        FROM
		                                                        (		
			                                                        SELECT
			                                                        SUM( TPED_VALOR_LIQUIDO_PEDIDO ) AS VALOR,
			                                                        TO_CHAR( TO_DATE( TPED_DATA_EMISSAO || ' ' || TPED_HORA_EMISSAO, 'DD/MM/YYYY hh24:mi:ss' ), 'HH24' ) AS HORA 
		                                                        FROM
			                                                        TPED_PEDIDO_VENDA	
		                                                        WHERE
			                                                        TPED_UNIDADE_FK_PK IN (  " + codUND + @" ) AND TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
			                                                        AND TPED_STATUS_PEDIDO = 'MA' 
			                                                        AND TPED_NATUREZA_MOVIMENTACAO = 'VM' 
		                                                        GROUP BY
			                                                        TO_CHAR( TO_DATE( TPED_DATA_EMISSAO || ' ' || TPED_HORA_EMISSAO, 'DD/MM/YYYY hh24:mi:ss' ), 'HH24' ) 
                                                        UNION ALL
		                                                        SELECT
			                                                        SUM( TPED_VALOR_LIQUIDO_PEDIDO ) AS VALOR,
			                                                        TO_CHAR( TO_DATE( TPED_DATA_EMISSAO || ' ' || TPED_HORA_EMISSAO, 'DD/MM/YYYY hh24:mi:ss' ), 'HH24' ) AS HORA 
		                                                        FROM
			                                                        TPED_HISTORICO_VENDA 
		                                                        WHERE
			                                                        TPED_UNIDADE_FK_PK IN ( " + codUND + @" ) AND TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
			                                                        AND TPED_STATUS_PEDIDO = 'MA' 
			                                                        AND TPED_NATUREZA_MOVIMENTACAO = 'VM' 
		                                                        GROUP BY
			                                                        TO_CHAR( TO_DATE( TPED_DATA_EMISSAO || ' ' || TPED_HORA_EMISSAO, 'DD/MM/YYYY hh24:mi:ss' ), 'HH24' ) 
		                                                        ) 
	                                                        GROUP BY
		                                                        HORA 
	                                                        ORDER BY
	                                                        2 
	                                                        )";
                        }
                        else
                        {
                            // Here the rows are not grouped before the UNION ALL, so every order
                            // row counts once in its hour. VALOR is the hour's sum divided by its
                            // row count, rounded to 2 decimals. For example, orders of 100, 50 and
                            // 30 at hour '09' give 180 / 3 = 60.00. COUNT counts rows, not
                            // distinct order numbers. Hours with no orders produce no row, so
                            // nothing divides by zero.
                            comando.CommandText = @"SELECT
	                                                        ROUND( SUM( VALOR ) / COUNT( PEDIDO ), 2 ) AS VALOR,
	                                                        HORA 
                                                        FROM
	                                                        (
	                                                        SELECT
		                                                        TPED_VALOR_LIQUIDO_PEDIDO AS VALOR,
		                                                        TPED_NUMERO_PEDIDO_PK AS PEDIDO,
		                                                        TO_CHAR( TO_DATE( TPED_DATA_EMISSAO || ' ' || TPED_HORA_EMISSAO, 'DD/MM/YYYY hh24:mi:ss' ), 'HH24' ) AS HORA 
	                                                        FROM
		                                                        TPED_PEDIDO_VENDA 
	                                                        WHERE
		                                                        TPED_UNIDADE_FK_PK IN ( " + codUND + @" ) AND TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal 
		                                                        AND TPED_STATUS_PEDIDO = 'MA' 
		                                                        AND TPED_NATUREZA_MOVIMENTACAO = 'VM' 
                                                        UNION ALL
                                                        SELECT
		                                                        TPED_VALOR_LIQUIDO_PEDIDO AS VALOR,
		                                                        TPED_NUMERO_PEDIDO_PK AS PEDIDO,
		                                                        TO_CHAR( TO_DATE( TPED_DATA_EMISSAO || ' ' || TPED_HORA_EMISSAO, 'DD/MM/YYYY hh24:mi:ss' ), 'HH24' ) AS HORA 
	                                                        FROM
		                                                        TPED_HISTORICO_VENDA 
	                                                        WHERE
		                                                        TPED_UNIDADE_FK_PK IN ( " + codUND + @" ) AND TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal 
		                                                        AND TPED_STATUS_PEDIDO = 'MA' 
		                                                        AND TPED_NATUREZA_MOVIMENTACAO = 'VM' 
	                                                        ) 
                                                        GROUP BY HORA ORDER BY HORA";
                        }


                        // The EditValue objects are passed as Oracle DATE values. BETWEEN includes
                        // both bounds, so orders dated on the start day and on the end day are
                        // both counted.
                        comando.Parameters.Add("datainicial", OracleDbType.Date).Value = dtpStartDate.EditValue;
                        comando.Parameters.Add("datafinal", OracleDbType.Date).Value = dtpEndDate.EditValue;


                        // ExecuteReader runs whichever query text was chosen above, with the two
                        // date parameters attached.
                        OracleDataReader oracleDataReader = comando.ExecuteReader();
                        DataTable dtResumoHoras = new DataTable();
                        // DataTable.Load reads every row from the reader, so the table is complete
                        // before the chart binds to it and before the reader is closed below.
                        dtResumoHoras.Load(oracleDataReader);

                        // The series is set up by column name, so these names must match the
                        // aliases HORA and VALOR in both query variants.
                        chartControlHorarios.Series[0].ArgumentDataMember = "HORA";
                        // Points are colored by their HORA value, which gives each hour its own
                        // color.
                        chartControlHorarios.Series[0].ColorDataMember = "HORA";
                        chartControlHorarios.Series[0].ValueDataMembers.AddRange("VALOR");
                        // bind the chart with the data table
                        chartControlHorarios.Series[0].DataSource = dtResumoHoras;

                        // Closed only after Load, because Load has already copied all the rows
                        // into dtResumoHoras.
                        oracleDataReader.Close();

                        // Título:
                        ChartTitle chartTitle = new ChartTitle();
                        // The first title is fixed text. The second title carries the store name.
                        chartTitle.Text = "Vendas por horário";
                        ChartTitle chartTitleLoja = new ChartTitle();
                        // The store name comes from the "Und" cell of gridViewResumo's focused
                        // row, not from codUND. The title matches the plotted data only when the
                        // caller passes that row's unit. The cell must hold an integer; otherwise
                        // int.Parse throws, and the catch reports the error after the series has
                        // already been bound.
                        chartTitleLoja.Text = Conexao.getUnidades(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);
                        // Clearing first means a repeated call replaces the two titles instead of
                        // piling up more.
                        chartControlHorarios.Titles.Clear();
                        // The titles are added in this order, so the chart title sits above the
                        // store name.
                        chartControlHorarios.Titles.AddRange(new ChartTitle[] { chartTitle });
                        chartControlHorarios.Titles.AddRange(new ChartTitle[] { chartTitleLoja });

                    }


                }


            }
            catch (Exception ex)
            {
                // The cursor is reset and the wait form closed before the message box opens, so
                // the error is not shown while the wait form is still up.
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                // Only the exception message is shown; the method then returns normally through
                // finally.
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Finally runs after both success and the catch. The visibility check skips a
                // second close when the catch has already closed the wait form.
                Cursor = Cursors.Default;

                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Computes gross margin per unit for every code in unidades. It charts RENTABILIDADE
        /// against each unit's name and merges all result columns into dtResumo, keyed on its "Und"
        /// column. RENTABILIDADE is a fraction rounded to 4 decimals, not a percentage.
        /// </summary>
        private void rentabilidade(List<int> unidades)
        {
            try
            {

                // As in vendasPorHora, any visible wait form is closed before a new one is shown.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                // Atualiza a Splash
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Margem Bruta");

                // Título
                DevExpress.XtraCharts.ChartTitle chartTitle = new DevExpress.XtraCharts.ChartTitle();
                // A 14.25-point regular Tahoma font. The last argument is the GDI character set
                // byte.
                chartTitle.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                chartTitle.Text = @"Margem Bruta por Unidade";
                // Clearing first makes repeated calls keep exactly one title on the chart.
                chartControlRentabilidade.Titles.Clear();
                chartControlRentabilidade.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle });

                using (var connection = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    connection.Open();

                    using (OracleCommand comando = new OracleCommand())
                    {
                        comando.BindByName = true;
                        comando.Connection = connection;

                        // Each unit passed in gets its own bind variable, :und0, :und1, and so on.
                        // The names are joined into the IN lists below. With three units the list
                        // is ":und0,:und1,:und2". With no units the IN list is empty, and Oracle
                        // rejects the statement, which lands in the catch.
                        List<string> parametrosUnidades = new List<string>();
                        // The loop index sets both the parameter name and its place in the IN
                        // lists, so unidades[i] always binds to :und{i}.
                        for (int i = 0; i < unidades.Count; i++)
                        {
                            parametrosUnidades.Add(":und" + i);
                            // The parameter name has no colon, which appears only in the SQL text.
                            // For unidades [3, 7], this adds und0 = 3 and und1 = 7.
                            comando.Parameters.Add("und" + i, OracleDbType.Int32).Value = unidades[i];
                        }
                        // The same list is placed three times in each of the two UNION branches,
                        // six times in all. Because binding is by name, each :undN occurrence
                        // takes the value of the single parameter with that name.
                        string listaUnidades = string.Join(",", parametrosUnidades);

                        // Per unit, sales lines from the current and history item tables are
                        // summed. Cost is quantity times TMER_CUSTO_MEDIO_REAL, with stock rows
                        // matched on the same unit. Returned value and cost from TMOV_EXTRA with
                        // nature 'DC' are then subtracted, defaulting to 0 when there are none.
                        // The outer LUCRO is VALOR minus CUSTO after those subtractions, and the
                        // outer RENTABILIDADE is that LUCRO / VALOR (null when VALOR is 0).
                        comando.CommandText = @"SELECT 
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
                                                       TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN( " + listaUnidades + @" ) AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN( " + listaUnidades + @" ) AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN( " + listaUnidades + @" ) AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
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
                                                       TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN( " + listaUnidades + @" ) AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN( " + listaUnidades + @" ) AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN(" + listaUnidades + @") AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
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


                        // The date pair is added once, after the unit parameters. By name it binds
                        // into both sales branches and into the two TMOV_EXTRA subqueries. A DATE
                        // value carries a time part, which BETWEEN takes into account.
                        comando.Parameters.Add("datainicial", OracleDbType.Date).Value = dtpStartDate.EditValue;
                        comando.Parameters.Add("datafinal", OracleDbType.Date).Value = dtpEndDate.EditValue;

                        // The query returns one row per unit that has matching sales, ordered by
                        // UND. A unit with no sales in the range gives no row.
                        OracleDataReader oracleDataReader = comando.ExecuteReader();
                        DataTable dtResult = new DataTable();
                        dtResult.Load(oracleDataReader);

                        // The old table is detached before the argument and value members change.
                        // The new table is attached only after both are set.
                        chartControlRentabilidade.Series[0].DataSource = null;
                        // Bars are labelled by store name. Because TUND_UNIDADE is joined with a
                        // LEFT JOIN, a unit without a matching row there gets a null name.
                        chartControlRentabilidade.Series[0].ArgumentDataMember = "TUND_FANTASIA";
                        // The plotted value is the fraction. For example, VALOR 1000 and CUSTO 700
                        // after subtractions give LUCRO 300 and RENTABILIDADE 0.3000.
                        chartControlRentabilidade.Series[0].ValueDataMembers.AddRange("RENTABILIDADE");

                        // bind the chart with the data table
                        chartControlRentabilidade.Series[0].DataSource = dtResult;

                        // DataTable.Load can mark columns read-only from the reader's schema.
                        // Clearing the flag on TUND_FANTASIA lets dtResumo take and edit that
                        // column after the merge.
                        dtResult.Columns["TUND_FANTASIA"].ReadOnly = false;
                        // The grid shows dtResumo, not dtResult, so it shows the existing summary
                        // rows widened with the margin columns merged in below.
                        gridControlRentabilidade.DataSource = dtResumo;

                        // Merge matches incoming rows to existing ones through this key. Setting
                        // it throws if dtResumo has null or duplicate "Und" values, which sends
                        // control to the catch.
                        dtResumo.PrimaryKey = new DataColumn[] { dtResumo.Columns["Und"] };
                        // With preserveChanges false, incoming values overwrite the matched rows'
                        // current values. Columns missing from dtResumo, such as LUCRO and
                        // RENTABILIDADE, are added. Result rows whose unit is not yet in dtResumo
                        // are appended as new rows.
                        dtResumo.Merge(dtResult, false);

                        // The reader has already been fully consumed by Load, so closing it here
                        // does not affect dtResult or the merged rows.
                        oracleDataReader.Close();
                        // Columns are resized after the merge so the widths fit the new margin
                        // columns and their values.
                        gridViewResumo.BestFitColumns();

                    }
                }

            }
            catch (Exception ex)
            {
                // Same cleanup as in vendasPorHora: reset the cursor and close the wait form
                // before the error message appears.
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                // Errors from the query, including Oracle rejecting an empty IN list, surface here
                // as a message and do not reach the caller.
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after either path. The wait form is closed only if the catch has not
                // already closed it.
                Cursor = Cursors.Default;

                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }
    }
}
