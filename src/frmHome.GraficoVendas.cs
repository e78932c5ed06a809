/*
 * Refreshes the sales dashboard for a list of store ids and picks one of two chart modes from
 * toggleSwitchComparativo. When the toggle is on, it queries one row per store for the whole month
 * of the end date, with targets, a per-store projection and last year's same month. When it is
 * off, it binds one series per store to that store's daily sales and may add a prior-year line.
 * Both modes then run a period summary that rebuilds dtResumo and the total labels, binds the grid
 * and fills each row's share and prior-year growth. The fields faturamento, dtMetasPorLoja and
 * dtResumo carry results between these steps.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Data;
using System.Data.Common;
using Oracle.ManagedDataAccess.Client;
using System.Data.SQLite;
using System.Configuration;
using System.Security;
using DevExpress.XtraCharts;

namespace DashBoard
{
    public partial class frmHome : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// unidade holds the store ids to show. Each id is joined into quoted SQL IN lists, and in
        /// daily mode each id gets its own query and the chart series at its position. An empty
        /// list yields IN ( '' ), which Oracle treats as NULL, so it matches no rows. barras is
        /// read only in daily mode, where true adds last year's daily line for the stores in
        /// unidadesAtivas.
        /// </summary>
        private void atualizadados(List<int> unidade, bool barras)
        {
            // Every step below runs inside this try. An exception that no inner handler catches
            // ends the refresh here with a message box, and the finally block restores the cursor
            // and closes the wait form on every exit path.
            try
            {
                // Sets the goal selector back to its first entry on each refresh. If the index
                // actually changes, the combo's change event fires before any data is loaded.
                cmbSelecionaMeta.SelectedIndex = 0;
                // Only a placeholder: the prior-year growth step assigns anoanterior the table it
                // loads, and nothing reads it before that.
                DataTable anoanterior = new DataTable();

                // faturamento and totalVendas are form-level totals. Daily mode adds each store's
                // figures to them, and the summary step zeroes them again before summing its own
                // rows, so the labels show the summary query's totals.
                faturamento = 0;
                totalVendas = 0;

                // A wait form left open by an earlier call is closed first, so the caption and
                // description set next go to a freshly shown one.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Gráfico de Vendas");

                GrossRevenueList = new List<RevenueByDate>();
                TotalProfit = 0;

                // dtResumo is rebuilt from scratch on each refresh, with twelve columns in a fixed
                // order. Later code reads grid cells by position: column 0 as Und, 3 as Vendas, 9
                // as Representatividade, 10 as VendaAnoAnterior and 11 as CrescAnoAnterior. This
                // order must therefore match the grid's column order, and inserting or moving a
                // column here shifts those indices.
                dtResumo = new DataTable();
                dtResumo.Columns.Add("Und");
                dtResumo.Columns.Add("Nome");
                dtResumo.Columns.Add("QntVendas");
                dtResumo.Columns.Add("Vendas");
                dtResumo.Columns.Add("TktMedio");
                dtResumo.Columns.Add("QntMerc");
                dtResumo.Columns.Add("Custo");
                dtResumo.Columns.Add("Lucro");
                dtResumo.Columns.Add("Rentabilidade");
                dtResumo.Columns.Add("Representatividade");
                dtResumo.Columns.Add("VendaAnoAnterior");
                dtResumo.Columns.Add("CrescAnoAnterior");
                // Columns added without a type default to string. Their DataType can still be
                // changed here because the table holds no rows yet. Nome, QntVendas and QntMerc
                // stay string, so QntVendas stores order counts as text.
                dtResumo.Columns["Und"].DataType = System.Type.GetType("System.Int32");
                dtResumo.Columns["Vendas"].DataType = System.Type.GetType("System.Decimal");
                dtResumo.Columns["TktMedio"].DataType = System.Type.GetType("System.Decimal");
                dtResumo.Columns["Custo"].DataType = System.Type.GetType("System.Decimal");
                dtResumo.Columns["Lucro"].DataType = System.Type.GetType("System.Decimal");
                dtResumo.Columns["Rentabilidade"].DataType = System.Type.GetType("System.Decimal");
                dtResumo.Columns["Representatividade"].DataType = System.Type.GetType("System.Decimal");
                dtResumo.Columns["VendaAnoAnterior"].DataType = System.Type.GetType("System.Decimal");
                dtResumo.Columns["CrescAnoAnterior"].DataType = System.Type.GetType("System.Decimal");

                // The previous-year line of an earlier refresh goes away; barras adds it again below.
                if (chartControlVendas.Series["comparativo"] != null)
                    chartControlVendas.Series.Remove(chartControlVendas.Series["comparativo"]);

                // On selects the per-store month view, whose series are filled point by point. Off
                // selects the daily view, with one bound series per store over the picked date
                // range.
                if (toggleSwitchComparativo.IsOn)
                {
                    // Only series with an empty ArgumentDataMember stay visible. Series that take
                    // their arguments from a bound column are hidden, because this branch adds
                    // SeriesPoint objects with their own arguments instead of binding.
                    foreach (Series s in chartControlVendas.Series) s.Visible = string.IsNullOrEmpty(s.ArgumentDataMember);
                    // Each BringToFront puts its control on top. Calling it on the chart first and
                    // on the other controls after keeps cmbSelecionaMeta, redmVendas and the
                    // toggle drawn above the chart.
                    chartControlVendas.BringToFront();
                    cmbSelecionaMeta.BringToFront();
                    redmVendas.BringToFront();
                    toggleSwitchComparativo.BringToFront();

                    // Each store's projection query replaces dtProjecao; this empty table stands
                    // only until the first of them runs.
                    var dtProjecao = new DataTable();

                    // The comparative mode always covers the whole calendar month of the end date,
                    // whatever the start picker holds. Example: end date 17 March gives primeiroDia 1
                    // March and nextMonth 1 April, so endDay is 31 March. Stepping back one day
                    // from the next month's first day also gives 28 or 29 for February.
                    DateTime dataFim = (DateTime)dtpEndDate.EditValue;
                    DateTime primeiroDia = new DateTime(dataFim.Year, dataFim.Month, 1);
                    DateTime nextMonth = new DateTime(dataFim.Year, dataFim.Month, 1);
                    nextMonth = nextMonth.AddMonths(1);
                    DateTime endDay = nextMonth.AddDays(-1);



                    #region Query Real Time
                    // One connection is opened for the whole block and shared by every command in
                    // it, including one projection query per store row. The using disposes it
                    // after the chart title is set.
                    using (var conOracle = new OracleConnection(Conexao.getconnString("OracleProton")))
                    {
                        conOracle.Open();
                        using (OracleCommand comando = new OracleCommand())
                        {
                            comando.Connection = conOracle;
                            // BindByName lets a named placeholder such as :primeirodia appear
                            // several times in the text and still bind to one parameter. Otherwise
                            // ODP.NET binds by position, which would need one parameter per
                            // occurrence.
                            comando.BindByName = true;

                            // VALOR per store is the sum of order totals from TPED_PEDIDO_VENDA
                            // and TPED_HISTORICO_VENDA with status 'MA' and nature 'VM', minus the
                            // TMOV_EXTRA amounts flagged 'DC', 'CL', 'N' in the same dates.
                            // Example: 10,000 in open orders plus 2,000 in history, less 500 of
                            // such movements, gives 11,500. QTD counts the orders, so 40 plus 8
                            // gives 48. Store ids are joined as quoted literals, so {1, 5} becomes
                            // IN ( '1', '5' ).
                            comando.CommandText = @"SELECT 
	                                                        TPED_UNIDADE_FK_PK,
                                                            TUND_UNIDADE.TUND_FANTASIA AS TUND_FANTASIA2,
	                                                        LPAD(TPED_UNIDADE_FK_PK, 2, '0') || ' - ' || TUND_UNIDADE.TUND_FANTASIA AS TUND_FANTASIA,
	                                                        VALOR,
	                                                        QTD,
	                                                        BIG_METAS.MTA_META,
	                                                        BIG_METAS.MTA_BIG_META 
                                                        FROM
	
                                                        (
                                                        SELECT
	                                                        TPED_UNIDADE_FK_PK,
	                                                        SUM( TPED_VALOR_TOTAL_PEDIDO ) - NVL(
	                                                        (
	                                                        SELECT
		                                                        SUM( TMOV_VALOR_TOTAL ) 
	                                                        FROM
		                                                        TMOV_EXTRA 
	                                                        WHERE
		                                                        TMOV_EXTRA.TMOV_UNIDADE_FK = TPED_UNIDADE_FK_PK 
		                                                        AND TMOV_EXTRA.TMOV_NATUREZA_MOVIMENTACAO = 'DC' 
		                                                        AND TMOV_ESTADO_MOVIMENTACAO = 'CL' 
		                                                        AND TMOV_APENAS_IMPRESSAO = 'N' 
		                                                        AND TMOV_EXTRA.TMOV_DATA_DOCUMENTO BETWEEN :primeirodia AND :ultimodia
	                                                        ),
	                                                        0 
                                                        ) AS VALOR,
	                                                        SUM( QTD ) AS QTD 
                                                        FROM
	                                                        (
	                                                        SELECT
		                                                        TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK,
		                                                        COUNT( TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK ) AS QTD,
		                                                        SUM( TPED_PEDIDO_VENDA.TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
	                                                        FROM
		                                                        TPED_PEDIDO_VENDA 
	                                                        WHERE
		                                                        TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN ( '" + string.Join("', '", unidade) + @"' ) AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :primeirodia AND :ultimodia
		                                                        AND TPED_STATUS_PEDIDO = 'MA' 
		                                                        AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
	                                                        GROUP BY
		                                                        TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK 
                                                        UNION ALL
	                                                        SELECT
		                                                        TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK,
		                                                        COUNT( TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK ) AS QTD,
		                                                        SUM( TPED_HISTORICO_VENDA.TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
	                                                        FROM
		                                                        TPED_HISTORICO_VENDA 
	                                                        WHERE
		                                                        TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN ( '" + string.Join("', '", unidade) + @"' ) AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :primeirodia AND :ultimodia
		                                                        AND TPED_STATUS_PEDIDO = 'MA' 
		                                                        AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
	                                                        GROUP BY
		                                                        TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK,
		                                                        TPED_UNIDADE_FK_PK 
	                                                        ) 
                                                        GROUP BY
	                                                        TPED_UNIDADE_FK_PK 
                                                        ORDER BY
	                                                        1,2
                                                        ) 
                                                        LEFT JOIN TUND_UNIDADE ON TUND_UNIDADE.TUND_UNIDADE_PK = TPED_UNIDADE_FK_PK

                                                        LEFT JOIN DBAUSER.BIG_METAS ON BIG_METAS.MTA_UNIDADE_FK_PK = TPED_UNIDADE_FK_PK 
	                                                        AND BIG_METAS.MTA_MES_ANO = :primeirodia 
	
                                                        LEFT JOIN DBAUSER.BIG_METAS_PESO ON BIG_METAS_PESO.MTA_UNIDADE_FK_PK = TPED_UNIDADE_FK_PK 
	                                                        AND BIG_METAS_PESO.MTA_DATA BETWEEN :primeirodia AND :ultimodia
	
                                                        GROUP BY
	                                                        TPED_UNIDADE_FK_PK,
                                                            TUND_UNIDADE.TUND_FANTASIA,
	                                                        LPAD(TPED_UNIDADE_FK_PK, 2, '0') || ' - ' || TUND_UNIDADE.TUND_FANTASIA,
	                                                        VALOR,
	                                                        QTD,
	                                                        BIG_METAS.MTA_META,
	                                                        BIG_METAS.MTA_BIG_META,
	                                                        (VALOR / NULLIF(BIG_METAS.MTA_META, 0))
                                                        ORDER BY TPED_UNIDADE_FK_PK ASC";
                            comando.Parameters.Clear();
                            comando.BindByName = true;
                            // :primeirodia also matches BIG_METAS.MTA_MES_ANO, so a store's
                            // targets are found only when they are stored against the first day of
                            // the month. BIG_METAS_PESO is joined once per dated row but none of
                            // its columns is selected. The outer GROUP BY folds those repeated
                            // rows back into one row per store.
                            comando.Parameters.Add("primeirodia", OracleDbType.Date).Value = primeiroDia;
                            comando.Parameters.Add("ultimodia", OracleDbType.Date).Value = endDay;
                            try
                            {
                                OracleDataReader reader = comando.ExecuteReader();
                                dtMetasPorLoja = new DataTable();
                                dtMetasPorLoja.Load(reader);
                            }
                            catch (Exception ex)
                            {
                                // When the query fails, dtMetasPorLoja becomes an empty table and
                                // the method carries on. The store loops below then run zero
                                // times, and Atual, Meta and BigMeta end up with no points.
                                dtMetasPorLoja = new DataTable();
                                if (splashScreenManager1.IsSplashFormVisible)
                                    splashScreenManager1.CloseWaitForm();
                                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                                this.Cursor = Cursors.Default;
                                if (splashScreenManager1.IsSplashFormVisible)
                                    splashScreenManager1.CloseWaitForm();
                            }

                            // Projecao keeps the points this loop adds. The Atual, Meta and
                            // BigMeta points added here are cleared again after the prior-year
                            // step and rebuilt from the same rows.
                            chartControlVendas.Series["Atual"].Points.Clear();
                            chartControlVendas.Series["Projecao"].Points.Clear();
                            // Every series gets exactly one point per row of dtMetasPorLoja, all with the same
                            // argument label. LPAD pads the store id to two digits, so store 5
                            // shows as "05 - " followed by its name, and labels sort in id order.
                            for (int i = 0; dtMetasPorLoja.Rows.Count > i; i++)
                            {
                                // A DBNull cell becomes an empty string, so TryParse fails and
                                // leaves 0. A store with no BIG_METAS row for the month therefore
                                // plots zero for Meta and BigMeta. The text round-trips through
                                // the current culture, which both ToString and TryParse use.
                                decimal.TryParse(dtMetasPorLoja.Rows[i]["VALOR"].ToString(), out decimal valor);
                                decimal.TryParse(dtMetasPorLoja.Rows[i]["MTA_META"].ToString(), out decimal valormeta);
                                decimal.TryParse(dtMetasPorLoja.Rows[i]["MTA_BIG_META"].ToString(), out decimal valorbigmeta);

                                chartControlVendas.Series["Atual"].Points.Add(new DevExpress.XtraCharts.SeriesPoint(dtMetasPorLoja.Rows[i]["TUND_FANTASIA"], new object[] { valor }));
                                chartControlVendas.Series["Meta"].Points.Add(new DevExpress.XtraCharts.SeriesPoint(dtMetasPorLoja.Rows[i]["TUND_FANTASIA"], new object[] { valormeta }));
                                chartControlVendas.Series["BigMeta"].Points.Add(new DevExpress.XtraCharts.SeriesPoint(dtMetasPorLoja.Rows[i]["TUND_FANTASIA"], new object[] { valorbigmeta }));

                                // A second command on the same open connection computes the
                                // projection for this store alone, one round trip per store row.
                                using (OracleCommand comando1 = new OracleCommand())
                                {
                                    comando1.Connection = conOracle;
                                    // PROJECAO is ROUND(VALOR / (META * PESO), 4). VALOR is the
                                    // store's sales less the flagged movements, META its monthly
                                    // target and PESO the sum of its daily weights in the window.
                                    // Example: VALOR 45,000, META 100,000 and PESO 0.5 give 0.9. A
                                    // missing target or weight makes the result NULL. A zero
                                    // product makes Oracle raise a division error, which the catch
                                    // below reports for this store. The store id is inserted
                                    // unquoted from the row.
                                    comando1.CommandText = @"SELECT
	                                                                    LPAD( TPED_UNIDADE_FK_PK, 2, '0' ) || ' - ' || TUND_UNIDADE.TUND_FANTASIA AS TUND_FANTASIA,
	                                                                    ROUND( VALOR / ( META * PESO ), 4 ) AS PROJECAO 
                                                                    FROM
	                                                                    (
	                                                                    SELECT
		                                                                    TPED_UNIDADE_FK_PK,
		                                                                    VALOR,
		                                                                    ( SELECT SUM( MTA_PESO ) FROM DBAUSER.BIG_METAS_PESO WHERE MTA_DATA BETWEEN :primeirodia AND :ultimodia 
                                                                                AND MTA_UNIDADE_FK_PK = TPED_UNIDADE_FK_PK GROUP BY MTA_UNIDADE_FK_PK ) AS PESO,
		                                                                    ( SELECT BIG_METAS.MTA_META FROM DBAUSER.BIG_METAS WHERE BIG_METAS.MTA_MES_ANO = :primeirodia 
			                                                                     AND MTA_UNIDADE_FK_PK = TPED_UNIDADE_FK_PK ) AS META 
	                                                                    FROM
		                                                                    (
		                                                                    SELECT
			                                                                    TPED_UNIDADE_FK_PK,
			                                                                    SUM( TPED_VALOR_TOTAL_PEDIDO ) - NVL(
				                                                                    (
				                                                                    SELECT
					                                                                    SUM( TMOV_VALOR_TOTAL ) 
				                                                                    FROM
					                                                                    TMOV_EXTRA 
				                                                                    WHERE
					                                                                    TMOV_UNIDADE_FK = TPED_UNIDADE_FK_PK 
					                                                                    AND TMOV_NATUREZA_MOVIMENTACAO = 'DC' 
					                                                                    AND TMOV_ESTADO_MOVIMENTACAO = 'CL' 
					                                                                    AND TMOV_APENAS_IMPRESSAO = 'N' 
					                                                                    AND TMOV_DATA_DOCUMENTO BETWEEN :primeirodia AND :ultimodia 
				                                                                    ),
				                                                                    0 
			                                                                    ) AS VALOR 
		                                                                    FROM
			                                                                    (
			                                                                    SELECT
				                                                                    TPED_UNIDADE_FK_PK,
				                                                                    SUM( TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
			                                                                    FROM
				                                                                    TPED_PEDIDO_VENDA 
			                                                                    WHERE
				                                                                    TPED_UNIDADE_FK_PK IN ( " + dtMetasPorLoja.Rows[i]["TPED_UNIDADE_FK_PK"]?.ToString() + @" ) AND TPED_DATA_EMISSAO BETWEEN :primeirodia AND :ultimodia 
				                                                                    AND TPED_STATUS_PEDIDO = 'MA' 
				                                                                    AND TPED_NATUREZA_MOVIMENTACAO = 'VM' 
			                                                                    GROUP BY
				                                                                    TPED_UNIDADE_FK_PK UNION ALL
			                                                                    SELECT
				                                                                    TPED_UNIDADE_FK_PK,
				                                                                    SUM( TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
			                                                                    FROM
				                                                                    TPED_HISTORICO_VENDA 
			                                                                    WHERE
				                                                                    TPED_UNIDADE_FK_PK IN ( " + dtMetasPorLoja.Rows[i]["TPED_UNIDADE_FK_PK"]?.ToString() + @" ) AND TPED_DATA_EMISSAO BETWEEN :primeirodia AND :ultimodia 
				                                                                    AND TPED_STATUS_PEDIDO = 'MA' 
				                                                                    AND TPED_NATUREZA_MOVIMENTACAO = 'VM' 
			                                                                    GROUP BY
				                                                                    TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK,
				                                                                    TPED_UNIDADE_FK_PK 
			                                                                    ) 
		                                                                    GROUP BY
			                                                                    TPED_UNIDADE_FK_PK 
		                                                                    ORDER BY
			                                                                    1,
			                                                                    2 
		                                                                    ) 
	                                                                    )
	                                                                    LEFT JOIN TUND_UNIDADE ON TUND_UNIDADE.TUND_UNIDADE_PK = TPED_UNIDADE_FK_PK";
                                    comando1.Parameters.Clear();
                                    comando1.BindByName = true;
                                    comando1.Parameters.Add("primeirodia", OracleDbType.Date).Value = primeiroDia;
                                    // :ultimodia is the day before the end date, not the month end
                                    // used above, so sales and weights run from the 1st up to the
                                    // day before the end date. An end date of 17 March gives 1 to
                                    // 16 March. With an end date on the 1st, the range ends before
                                    // it starts, no row returns and the store gets no projection
                                    // point.
                                    comando1.Parameters.Add("ultimodia", OracleDbType.Date).Value = ((DateTime)dtpEndDate.EditValue).AddDays(-1);
                                    try
                                    {
                                        OracleDataReader readeraux = comando1.ExecuteReader();
                                        dtProjecao = new DataTable();
                                        dtProjecao.Load(readeraux);

                                        decimal mediameta = valormeta != 0 ? valor / valormeta : 0;
                                        // A store with no sales in the window returns no row and
                                        // gets no Projecao point, so Projecao can hold fewer
                                        // points than Atual.
                                        if (dtProjecao.Rows.Count > 0)
                                        {
                                            // PROJECAO comes back NULL when the target or the
                                            // weight sum is missing. Such stores are plotted at 0
                                            // rather than skipped.
                                            if (dtProjecao.Rows[0]["PROJECAO"] != DBNull.Value)
                                                chartControlVendas.Series["Projecao"].Points.Add(new DevExpress.XtraCharts.SeriesPoint(dtProjecao.Rows[0]["TUND_FANTASIA"], new object[] { dtProjecao.Rows[0]["PROJECAO"] }));
                                            else
                                                chartControlVendas.Series["Projecao"].Points.Add(new DevExpress.XtraCharts.SeriesPoint(dtProjecao.Rows[0]["TUND_FANTASIA"], new object[] { 0 }));
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure here reports only this store's projection and
                                        // closes the wait form. The loop then goes on with the
                                        // next store without a wait form.
                                        this.Cursor = Cursors.Default;
                                        if (splashScreenManager1.IsSplashFormVisible)
                                            splashScreenManager1.CloseWaitForm();
                                        DevExpress.XtraEditors.XtraMessageBox.Show("Erro ao tentar gerar projeção - " + ex.Message);
                                    }
                                }
                            }

                            // Fetches last year's same month per store, for Series[4] and for the
                            // argument labels of chartControlComparativo.
                            using (OracleCommand comando1 = new OracleCommand())
                            {
                                comando1.Connection = conOracle;
                                comando1.BindByName = true;

                                // The nomeloja appSettings value read here is used only to choose
                                // traduzComparativo below.
                                string nomeLojaConfig = ConfigurationManager.AppSettings["nomeloja"];
                                string traduzComparativo = string.Empty;

                                // traduzComparativo is spliced in as the store-id column of the
                                // inner select. Only while the clock is before a fixed cutoff and
                                // the setting holds one specific value does it map store id 5 to
                                // '18' in last year's rows. In every other case it is the plain
                                // column.
                                if (DateTime.Compare(DateTime.Now, new DateTime(2024, 4, 1)) <= 0)
                                {
                                    if (nomeLojaConfig == "welsanix")
                                    {
                                        traduzComparativo = "CASE TPED_UNIDADE_FK_PK WHEN 5 THEN '18' ELSE TO_CHAR(TPED_UNIDADE_FK_PK) END AS TPED_UNIDADE_FK_PK, ";

                                    }
                                    else
                                        traduzComparativo = "TPED_UNIDADE_FK_PK, ";
                                }
                                else
                                    traduzComparativo = "TPED_UNIDADE_FK_PK, ";

                                try
                                {
                                    // Uses the same VALOR and QTD formula as the month query,
                                    // without targets, over the month shifted back a year. ORDER
                                    // BY 1,2 sorts by store id, the same order the current-month
                                    // rows follow.
                                    comando1.CommandText = @"SELECT TPED_UNIDADE_FK_PK, TUND_UNIDADE.TUND_FANTASIA as TUND_FANTASIA2,
                                                             LPAD(TPED_UNIDADE_FK_PK, 2, '0') || ' - ' || TUND_UNIDADE.TUND_FANTASIA AS TUND_FANTASIA, VALOR, QTD FROM ( 
                                                             SELECT " + traduzComparativo + @" SUM( TPED_VALOR_TOTAL_PEDIDO ) - NVL(
                                                              (
                                                              SELECT
                                                               SUM( TMOV_VALOR_TOTAL ) 
                                                              FROM
                                                               TMOV_EXTRA 
                                                              WHERE
                                                               TMOV_EXTRA.TMOV_UNIDADE_FK = TPED_UNIDADE_FK_PK
                                                               AND TMOV_EXTRA.TMOV_NATUREZA_MOVIMENTACAO = 'DC' 
                                                               AND TMOV_ESTADO_MOVIMENTACAO = 'CL' 
                                                               AND TMOV_APENAS_IMPRESSAO = 'N' 
                                                               AND TMOV_EXTRA.TMOV_DATA_DOCUMENTO BETWEEN :datainicial AND :datafinal
                                                              ),
                                                              0 
                                                             ) AS VALOR,
                                                             SUM( QTD ) AS QTD 
                                                            FROM
                                                             (
                                                             SELECT
                                                              TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK,
                                                              COUNT( TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK ) AS QTD,
                                                              SUM( TPED_PEDIDO_VENDA.TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
                                                             FROM
                                                              TPED_PEDIDO_VENDA 
                                                             WHERE
                                                              TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN ( '" + string.Join("', '", unidade) + @"' ) AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
                                                              AND TPED_STATUS_PEDIDO = 'MA' 
                                                              AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
                                                             GROUP BY
                                                              TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK 
                                                            UNION ALL
                                                             SELECT
                                                              TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK,
                                                              COUNT( TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK ) AS QTD,
                                                              SUM( TPED_HISTORICO_VENDA.TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
                                                             FROM
                                                              TPED_HISTORICO_VENDA 
                                                             WHERE
                                                              TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN ( '" + string.Join("', '", unidade) + @"' ) AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
                                                              AND TPED_STATUS_PEDIDO = 'MA' 
                                                              AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
                                                             GROUP BY
                                                              TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK,
                                                              TPED_UNIDADE_FK_PK 
                                                             ) 
                                                            GROUP BY
                                                             TPED_UNIDADE_FK_PK )
                                                            LEFT JOIN TUND_UNIDADE ON TUND_UNIDADE.TUND_UNIDADE_PK = TPED_UNIDADE_FK_PK
                                                            ORDER BY
                                                             1,2";
                                    comando1.Parameters.Clear();
                                    // AddYears keeps the day and month and clamps invalid days, so
                                    // a month ending on 29 February maps to one ending on 28
                                    // February a year earlier. In the reverse case, 28 February
                                    // mapped back into a leap year stops one day short of that
                                    // year's 29 February.
                                    comando1.Parameters.Add("datainicial", OracleDbType.Date).Value = primeiroDia.AddYears(-1);
                                    comando1.Parameters.Add("datafinal", OracleDbType.Date).Value = endDay.AddYears(-1);
                                    reader2 = comando1.ExecuteReader();
                                    DataTable dtAnoAnterior = new DataTable();
                                    dtAnoAnterior.Load(reader2);

                                    // Series[4] is renamed to last year's number for the legend:
                                    // an end date in year Y gives Y - 1. Because its name changes
                                    // on every refresh, the series is reached by position, and
                                    // moving it within the collection sends last year's points to
                                    // another series.
                                    chartControlVendas.Series[4].Name = (((DateTime)dtpEndDate.EditValue).Year - 1).ToString();
                                    chartControlVendas.Series[4].Points.Clear();
                                    for (int i = 0; dtAnoAnterior.Rows.Count > i; i++)
                                    {
                                        chartControlVendas.Series[4].Points.Add(new DevExpress.XtraCharts.SeriesPoint(dtAnoAnterior.Rows[i]["TUND_FANTASIA"], new object[] { dtAnoAnterior.Rows[i]["VALOR"] }));
                                    }
                                    // SortingMode.None keeps points in insertion order, which is
                                    // the store-id order that both queries return.
                                    chartControlVendas.SeriesSorting = SortingMode.None;
                                    chartControlVendas.RefreshData();

                                    // Rows[i][0] is the first selected column, TPED_UNIDADE_FK_PK.
                                    // The display text comes from Conexao.getUnidades with that id
                                    // and nomeloja. Convert.ToInt32 throws on DBNull, and the
                                    // empty catch skips that case as well.
                                    for (int i = 0; i < dtMetasPorLoja.Rows.Count; i++)
                                    {
                                        try
                                        {
                                            // Points are matched to rows by position. This assumes
                                            // chartControlComparativo lists stores in the same
                                            // order as dtMetasPorLoja. An index with no point throws and is
                                            // skipped by the empty catch.
                                            chartControlComparativo.Series[0].Points[i].Argument = Conexao.getUnidades(Convert.ToInt32(dtMetasPorLoja.Rows[i][0]), nomeloja);
                                        }
                                        catch { }
                                    }

                                    // Applies the same relabeling to the prior-year series,
                                    // matched by row position. When traduzComparativo rewrites the
                                    // id, column 0 arrives as text, and Convert.ToInt32 parses it.
                                    for (int i = 0; i < dtAnoAnterior.Rows.Count; i++)
                                    {
                                        try
                                        {
                                            chartControlComparativo.Series[1].Points[i].Argument = Conexao.getUnidades(Convert.ToInt32(dtAnoAnterior.Rows[i][0]), nomeloja);
                                        }
                                        catch { }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    this.Cursor = Cursors.Default;
                                    if (splashScreenManager1.IsSplashFormVisible)
                                        splashScreenManager1.CloseWaitForm();
                                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                                }
                            }

                            // The three series are rebuilt from dtMetasPorLoja here, so each ends this block
                            // with exactly one point per store row.
                            chartControlVendas.Series["Atual"].Points.Clear();
                            chartControlVendas.Series["Meta"].Points.Clear();
                            chartControlVendas.Series["BigMeta"].Points.Clear();
                            for (int i = 0; dtMetasPorLoja.Rows.Count > i; i++)
                            {
                                decimal.TryParse(dtMetasPorLoja.Rows[i]["VALOR"].ToString(), out decimal valor);
                                decimal.TryParse(dtMetasPorLoja.Rows[i]["MTA_META"].ToString(), out decimal valormeta);
                                decimal.TryParse(dtMetasPorLoja.Rows[i]["MTA_BIG_META"].ToString(), out decimal valorbigmeta);

                                chartControlVendas.Series["Atual"].Points.Add(new DevExpress.XtraCharts.SeriesPoint(dtMetasPorLoja.Rows[i]["TUND_FANTASIA"], new object[] { valor }));
                                chartControlVendas.Series["Meta"].Points.Add(new DevExpress.XtraCharts.SeriesPoint(dtMetasPorLoja.Rows[i]["TUND_FANTASIA"], new object[] { valormeta }));
                                chartControlVendas.Series["BigMeta"].Points.Add(new DevExpress.XtraCharts.SeriesPoint(dtMetasPorLoja.Rows[i]["TUND_FANTASIA"], new object[] { valorbigmeta }));

                                using (OracleCommand comando1 = new OracleCommand())
                                {
                                    comando1.Connection = conOracle;
                                    comando1.CommandText = @"SELECT
	                                                                    LPAD(TPED_UNIDADE_FK_PK, 2, '0') || ' - ' || TUND_UNIDADE.TUND_FANTASIA AS TUND_FANTASIA,
	                                                                    ROUND( VALOR / ( META * PESO ), 4 ) AS PROJECAO 
                                                                    FROM
	                                                                    (
	                                                                    SELECT
		                                                                    TPED_UNIDADE_FK_PK,
		                                                                    VALOR,
		                                                                    ( SELECT SUM( MTA_PESO ) FROM DBAUSER.BIG_METAS_PESO WHERE MTA_DATA BETWEEN :primeirodia AND :ultimodia AND MTA_UNIDADE_FK_PK = TPED_UNIDADE_FK_PK GROUP BY MTA_UNIDADE_FK_PK ) AS PESO,
		                                                                    ( SELECT BIG_METAS.MTA_META FROM DBAUSER.BIG_METAS WHERE BIG_METAS.MTA_MES_ANO = :primeirodia AND MTA_UNIDADE_FK_PK = TPED_UNIDADE_FK_PK ) AS META 
	                                                                    FROM
		                                                                    (
		                                                                    SELECT
			                                                                    TPED_UNIDADE_FK_PK,
			                                                                    SUM( TPED_VALOR_TOTAL_PEDIDO ) - NVL(
				                                                                    (
				                                                                    SELECT
					                                                                    SUM( TMOV_VALOR_TOTAL ) 
				                                                                    FROM
					                                                                    TMOV_EXTRA 
				                                                                    WHERE
					                                                                    TMOV_UNIDADE_FK = TPED_UNIDADE_FK_PK 
					                                                                    AND TMOV_NATUREZA_MOVIMENTACAO = 'DC' 
					                                                                    AND TMOV_ESTADO_MOVIMENTACAO = 'CL' 
					                                                                    AND TMOV_APENAS_IMPRESSAO = 'N' 
					                                                                    AND TMOV_DATA_DOCUMENTO BETWEEN :primeirodia AND :ultimodia
				                                                                    ),
				                                                                    0 
			                                                                    ) AS VALOR 
		                                                                    FROM
			                                                                    (
			                                                                    SELECT
				                                                                    TPED_UNIDADE_FK_PK,
				                                                                    SUM( TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
			                                                                    FROM
				                                                                    TPED_PEDIDO_VENDA 
			                                                                    WHERE
				                                                                    TPED_UNIDADE_FK_PK IN ( " + dtMetasPorLoja.Rows[i]["TPED_UNIDADE_FK_PK"]?.ToString() + @" ) AND TPED_DATA_EMISSAO BETWEEN :primeirodia AND :ultimodia
				                                                                    AND TPED_STATUS_PEDIDO = 'MA' 
				                                                                    AND TPED_NATUREZA_MOVIMENTACAO = 'VM' 
			                                                                    GROUP BY
				                                                                    TPED_UNIDADE_FK_PK 
			                                                                    UNION ALL
			                                                                    SELECT
				                                                                    TPED_UNIDADE_FK_PK,
				                                                                    SUM( TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
			                                                                    FROM
				                                                                    TPED_HISTORICO_VENDA 
			                                                                    WHERE
				                                                                    TPED_UNIDADE_FK_PK IN ( " + dtMetasPorLoja.Rows[i]["TPED_UNIDADE_FK_PK"]?.ToString() + @" ) AND TPED_DATA_EMISSAO BETWEEN :primeirodia AND :ultimodia
				                                                                    AND TPED_STATUS_PEDIDO = 'MA' 
				                                                                    AND TPED_NATUREZA_MOVIMENTACAO = 'VM' 
			                                                                    GROUP BY
				                                                                    TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK,
				                                                                    TPED_UNIDADE_FK_PK 
			                                                                    ) 
		                                                                    GROUP BY
			                                                                    TPED_UNIDADE_FK_PK 
		                                                                    ORDER BY
			                                                                    1,
			                                                                    2 
		                                                                    ) 
	                                                                    ) LEFT JOIN TUND_UNIDADE ON TUND_UNIDADE.TUND_UNIDADE_PK = TPED_UNIDADE_FK_PK";
                                    comando1.Parameters.Clear();
                                    comando1.BindByName = true;
                                    comando1.Parameters.Add("primeirodia", OracleDbType.Date).Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                                    comando1.Parameters.Add("ultimodia", OracleDbType.Date).Value = DateTime.Now.AddDays(-1);
                                }
                            }
                            // The title names the end date's month in Brazilian Portuguese, which
                            // pt-BR writes in lower case, so an end date in March gives Total
                            // Vendas - março. Clearing the titles first keeps a single title
                            // across refreshes.
                            ChartTitle Title = new ChartTitle();
                            Title.Text = "Total Vendas - " + dataFim.ToString("MMMM", new CultureInfo("pt-BR"));
                            chartControlVendas.Titles.Clear();
                            chartControlVendas.Titles.AddRange(new ChartTitle[] { Title });
                        }
                    }
                    #endregion
                }
                else
                {
                    // Daily mode starts with every series hidden. The per-store loop makes series
                    // 0 to unidade.Count - 1 visible again, and any series beyond that range stay
                    // hidden.
                    foreach (Series s in chartControlVendas.Series) s.Visible = false;
                    chartControlVendas.BringToFront();
                    cmbSelecionaMeta.BringToFront();
                    redmVendas.BringToFront();
                    toggleSwitchComparativo.BringToFront();
                    // Opens a separate connection for daily mode, shared by every store's query
                    // and by the optional prior-year query.
                    using (var conOracle = new OracleConnection(Conexao.getconnString("OracleProton")))
                    {
                        conOracle.Open();
                        using (OracleCommand comando = new OracleCommand())
                        {
                            comando.Connection = conOracle;
                            comando.BindByName = true;

                            // Returns one row per emission date for a single store: DATA, VALOR
                            // and QTD. VALOR is the order totals less the flagged TMOV_EXTRA
                            // amounts dated that same day. Dates come only from orders, so a day
                            // with movements but no orders has no row and its movements are not
                            // subtracted. :unidade occurs three times and binds by name to one
                            // parameter.
                            comando.CommandText = @"SELECT TPED_DATA_EMISSAO AS DATA, SUM( TPED_VALOR_TOTAL_PEDIDO ) - NVL( ( SELECT SUM( TMOV_VALOR_TOTAL ) FROM TMOV_EXTRA WHERE TMOV_EXTRA.TMOV_UNIDADE_FK = :unidade AND TMOV_EXTRA.TMOV_NATUREZA_MOVIMENTACAO = 'DC' AND TMOV_ESTADO_MOVIMENTACAO = 'CL'  AND TMOV_APENAS_IMPRESSAO = 'N'  AND TMOV_EXTRA.TMOV_DATA_DOCUMENTO = TPED_DATA_EMISSAO ), 0  ) AS VALOR, SUM( QTD ) AS QTD FROM  ( SELECT TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO, COUNT( TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK ) AS QTD, SUM( TPED_PEDIDO_VENDA.TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO  FROM TPED_PEDIDO_VENDA WHERE TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK = :unidade AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal AND  TPED_STATUS_PEDIDO = 'MA'  AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' GROUP BY TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO UNION ALL SELECT TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO, COUNT( TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK ) AS QTD, SUM( TPED_HISTORICO_VENDA.TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO FROM TPED_HISTORICO_VENDA WHERE TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK = :unidade AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal AND TPED_STATUS_PEDIDO = 'MA'  AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' GROUP BY TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO,TPED_UNIDADE_FK_PK  ) GROUP BY TPED_DATA_EMISSAO ORDER BY 1,2";

                            // i selects the chart series for the current store. The chart needs at
                            // least as many series as there are stores in unidade, or Series[i]
                            // throws and the outer catch ends the refresh.
                            int i = 0;


                            // TotalRevenue and NumOrders are form fields reused for each store, so
                            // they are zeroed at the start of each pass. faturamento and
                            // totalVendas keep the running sums across stores.
                            foreach (var u in unidade)
                            {
                                TotalRevenue = 0;
                                NumOrders = 0;

                                comando.Parameters.Clear();
                                // Daily mode uses the picked start and end dates as they are,
                                // unlike the whole month used by the toggle-on view. EditValue is
                                // passed as an object and converted by the parameter.
                                comando.Parameters.Add("datainicial", OracleDbType.Date).Value = dtpStartDate.EditValue;
                                comando.Parameters.Add("datafinal", OracleDbType.Date).Value = dtpEndDate.EditValue;
                                comando.Parameters.Add("unidade", OracleDbType.Int64).Value = u;

                                // The same command runs once per store with fresh parameters. The
                                // resulting DataTable then becomes the DataSource of series i.
                                OracleDataReader reader = comando.ExecuteReader();
                                DataTable vendas = new DataTable();

                                vendas.Load(reader);

                                //Passa os valores da query para o grafico de vendas

                                chartControlVendas.Series[i].DataSource = vendas;
                                // Names and shows every series from 0 to unidade.Count - 1 using
                                // Conexao.getUnidades. The Representatividade values written here
                                // go to the grid as currently bound, before the new dtResumo is
                                // assigned, and use a partial faturamento. They are replaced after
                                // the rebind. A zero faturamento makes the division throw, and the
                                // inner catch swallows it.
                                try
                                {
                                    for (int x = 0; x < unidade.Count; x++)
                                    {
                                        chartControlVendas.Series[x].Name = Conexao.getUnidades(unidade[x], nomeloja);
                                        chartControlVendas.Series[x].Visible = true;
                                        try
                                        {
                                            gridViewResumo.SetRowCellValue(x, gridViewResumo.Columns[9], ((decimal)gridViewResumo.GetRowCellValue(x, gridViewResumo.Columns[3]) / faturamento));
                                        }
                                        catch { }
                                    }
                                }
                                catch { }
                                // i moves in step with u, so the k-th store in unidade feeds
                                // Series[k].
                                i++;

                                //USADO APENAS PARA REALIZAR OS CALCULOS DO RODAPE E DO TOTAL DE CADA UNIDADE
                                List<KeyValuePair<DateTime, decimal>> GrossRevenin = new List<KeyValuePair<DateTime, decimal>>();
                                // Each row carries DATA, VALOR and QTD in columns 0 to 2. The
                                // casts assume that Oracle NUMBER values load as decimal.
                                // decimal.ToInt32 truncates toward zero, which is exact for order
                                // counts.
                                foreach (DataRow row in vendas.Rows)
                                {
                                    GrossRevenin.Add(new KeyValuePair<DateTime, decimal>((DateTime)row[0], (decimal)row[1]));

                                    TotalRevenue += (decimal)row[1];
                                    NumOrders += decimal.ToInt32((decimal)row[2]);
                                }

                                // TotalProfit is set to 20% of this store's revenue, so 10,000
                                // gives 2,000. Each pass overwrites it, leaving the last store's
                                // figure.
                                TotalProfit = TotalRevenue * 0.2m;

                                faturamento += TotalRevenue;
                                totalVendas += NumOrders;

                                // Builds one summary row per store: the id, the name from
                                // Conexao.getUnidades, the order count, the revenue and the
                                // average ticket.
                                DataRow rowResumo = dtResumo.NewRow();
                                rowResumo[0] = u;
                                rowResumo[1] = Conexao.getUnidades(u, nomeloja);
                                rowResumo[2] = NumOrders;
                                rowResumo[3] = TotalRevenue;
                                try
                                {
                                    // The average ticket is revenue divided by orders: 12,000
                                    // across 40 orders gives 300. With no orders, the decimal
                                    // division throws and the catch stores 0.
                                    rowResumo[4] = (TotalRevenue / NumOrders);
                                }
                                catch
                                {
                                    rowResumo[4] = 0;
                                }
                                // Reassigning the same key on each pass has no further effect. The
                                // key makes Und unique, so an id repeated in unidade throws a
                                // ConstraintException on Rows.Add, and the outer catch ends the
                                // refresh with a message.
                                dtResumo.PrimaryKey = new DataColumn[] { dtResumo.Columns["Und"] };
                                dtResumo.Rows.Add(rowResumo);
                            }

                            // barras adds a line with last year's daily sales over the same picked
                            // range, drawn on this year's dates.
                            if (barras)
                            {
                                #region COMPARATIVO ANO ANTERIOR
                                //CARREGA OS DADOS DE COMPARATIVO DO GRÁFICO
                                try
                                {
                                    using (OracleCommand comando1 = new OracleCommand())
                                    {
                                        comando1.Connection = conOracle;
                                        comando1.BindByName = true;
                                        // One placeholder per active store, as in the growth query below.
                                        string unidadesParam = string.Join(",", unidadesAtivas.Select((valorUnidade, n) => ":unidade" + n));

                                        // Returns one row per store and day a year back: column 0
                                        // is the store id, 1 DATA, 2 VALOR and 3 QTD. The IN lists
                                        // use unidadesAtivas, not unidade, so the line covers the
                                        // active stores whatever is selected. With three active
                                        // stores, unidadesParam is :unidade0,:unidade1,:unidade2.
                                        // An empty list leaves IN (), which Oracle rejects, and
                                        // the catch below reports the error.
                                        comando1.CommandText = @"SELECT TPED_UNIDADE_FK_PK, TPED_DATA_EMISSAO AS DATA, SUM( TPED_VALOR_TOTAL_PEDIDO ) - NVL( ( SELECT SUM( TMOV_VALOR_TOTAL ) FROM TMOV_EXTRA WHERE TMOV_EXTRA.TMOV_UNIDADE_FK = TPED_UNIDADE_FK_PK AND TMOV_EXTRA.TMOV_NATUREZA_MOVIMENTACAO = 'DC' AND TMOV_ESTADO_MOVIMENTACAO = 'CL'  AND TMOV_APENAS_IMPRESSAO = 'N'  AND TMOV_EXTRA.TMOV_DATA_DOCUMENTO = TPED_DATA_EMISSAO ), 0  ) AS VALOR, SUM( QTD ) AS QTD FROM  ( SELECT TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK,TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO, COUNT( TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK ) AS QTD, SUM( TPED_PEDIDO_VENDA.TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO  FROM TPED_PEDIDO_VENDA WHERE TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN (" + unidadesParam + @") AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal AND  TPED_STATUS_PEDIDO = 'MA'  AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' GROUP BY TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK, TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO UNION ALL SELECT TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK, TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO, COUNT( TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK ) AS QTD, SUM( TPED_HISTORICO_VENDA.TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO FROM TPED_HISTORICO_VENDA WHERE TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN (" + unidadesParam + @") AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal AND TPED_STATUS_PEDIDO = 'MA'  AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' GROUP BY TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK, TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO, TPED_UNIDADE_FK_PK) GROUP BY TPED_UNIDADE_FK_PK, TPED_DATA_EMISSAO ORDER BY 1,2";

                                        comando1.Parameters.Clear();
                                        // .Date drops any time part after shifting back a year, so
                                        // both bounds are bare dates.
                                        comando1.Parameters.Add("datainicial", OracleDbType.Date).Value = ((DateTime)dtpStartDate.EditValue).AddYears(-1).Date;
                                        comando1.Parameters.Add("datafinal", OracleDbType.Date).Value = ((DateTime)dtpEndDate.EditValue).AddYears(-1).Date;
                                        // Parameter names must match the placeholders built above
                                        // one for one: :unidade0 binds unidadesAtivas[0], and so
                                        // on, each as a Varchar2 value.
                                        for (int n = 0; n < unidadesAtivas.Count; n++)
                                            comando1.Parameters.Add("unidade" + n, OracleDbType.Varchar2).Value = unidadesAtivas[n];

                                        OracleDataReader reader = comando1.ExecuteReader();
                                        DataTable vendas = new DataTable();

                                        vendas.Load(reader);

                                        // The comparison line is added as a new line series under
                                        // the name "comparativo", removed again at the start of the
                                        // next refresh.
                                        chartControlVendas.Series.Add("comparativo", DevExpress.XtraCharts.ViewType.Line);

                                        // All active stores go into this one series, so the same
                                        // date can carry several points, one per store.
                                        for (int x = 0; vendas.Rows.Count > x; x++)
                                        {
                                            // The argument is the date (column 1) a year on, so each
                                            // point sits on the day of the daily series it compares
                                            // with, and the value is VALOR (column 2). The result is
                                            // ordered by store and then by date.
                                            chartControlVendas.Series["comparativo"].Points.Add(new DevExpress.XtraCharts.SeriesPoint(((DateTime)vendas.Rows[x][1]).AddYears(1), new object[] { vendas.Rows[x][2] }));
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If the prior-year query fails, its message is shown, the
                                    // daily series already bound stay in place and the summary
                                    // step still runs.
                                    this.Cursor = Cursors.Default;
                                    if (splashScreenManager1.IsSplashFormVisible)
                                        splashScreenManager1.CloseWaitForm();
                                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                                }
                                #endregion
                            }
                        }
                    }
                }

                // The summary runs in both modes, on a fresh connection, over the picked start and
                // end dates. When the toggle is on, this range can differ from the whole month the
                // chart shows.
                using (var conOracle = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    conOracle.Open();
                    using (OracleCommand comando = new OracleCommand())
                    {
                        comando.Connection = conOracle;
                        comando.BindByName = true;

                        // Returns per-store totals for the picked range: column 0 is the store id,
                        // then TUND_FANTASIA, VALOR and QTD. The query uses the same order and
                        // movement filters as the chart queries, and store ids are joined as
                        // quoted literals.
                        comando.CommandText = @"SELECT
		                                                TPED_UNIDADE_FK_PK, TUND_UNIDADE.TUND_FANTASIA, 
		                                                SUM( TPED_VALOR_TOTAL_PEDIDO ) - NVL(
			                                                (
			                                                SELECT
				                                                SUM( TMOV_VALOR_TOTAL ) 
			                                                FROM
				                                                TMOV_EXTRA 
			                                                WHERE
				                                                TMOV_EXTRA.TMOV_UNIDADE_FK = TPED_UNIDADE_FK_PK 
				                                                AND TMOV_EXTRA.TMOV_NATUREZA_MOVIMENTACAO = 'DC' 
				                                                AND TMOV_ESTADO_MOVIMENTACAO = 'CL' 
				                                                AND TMOV_APENAS_IMPRESSAO = 'N' 
				                                                AND TMOV_EXTRA.TMOV_DATA_DOCUMENTO BETWEEN :datainicial AND :datafinal
			                                                ),
			                                                0 
		                                                ) AS VALOR,
		                                                SUM( QTD ) AS QTD 
	                                                FROM
		                                                (
		                                                SELECT
			                                                TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK,
			                                                COUNT( TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK ) AS QTD,
			                                                SUM( TPED_PEDIDO_VENDA.TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
		                                                FROM
			                                                TPED_PEDIDO_VENDA 
		                                                WHERE
			                                                TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN ( '" + string.Join("', '", unidade) + @"' ) AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
			                                                AND TPED_STATUS_PEDIDO = 'MA' 
			                                                AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
		                                                GROUP BY
			                                                TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK UNION ALL
		                                                SELECT
			                                                TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK,
			                                                COUNT( TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK ) AS QTD,
			                                                SUM( TPED_HISTORICO_VENDA.TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
		                                                FROM
			                                                TPED_HISTORICO_VENDA 
		                                                WHERE
			                                                TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN ( '" + string.Join("', '", unidade) + @"' ) AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
			                                                AND TPED_STATUS_PEDIDO = 'MA' 
			                                                AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
		                                                GROUP BY
			                                                TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK,
			                                                TPED_UNIDADE_FK_PK 
		                                                ) 
                                                    LEFT JOIN TUND_UNIDADE ON TUND_UNIDADE.TUND_UNIDADE_PK = TPED_UNIDADE_FK_PK 
	                                                GROUP BY
		                                                TPED_UNIDADE_FK_PK, TUND_FANTASIA 
	                                                ORDER BY
		                                                1,2 ";
                        comando.Parameters.Clear();
                        comando.BindByName = true;
                        comando.Parameters.Add("datainicial", OracleDbType.Date).Value = dtpStartDate.EditValue;
                        comando.Parameters.Add("datafinal", OracleDbType.Date).Value = dtpEndDate.EditValue;

                        #region resumo

                        try
                        {
                            // dtResumoPeriodo, a form field, keeps these per-store rows. The
                            // growth step below looks up each store's current VALOR in it rather
                            // than in the grid.
                            OracleDataReader readeraux = comando.ExecuteReader();
                            dtResumoPeriodo = new DataTable();
                            dtResumoPeriodo.Load(readeraux);

                        }
                        catch (Exception ex)
                        {
                            // On failure the summary below is left empty, not filled from an
                            // earlier refresh.
                            dtResumoPeriodo = new DataTable();
                            this.Cursor = Cursors.Default;
                            if (splashScreenManager1.IsSplashFormVisible)
                                splashScreenManager1.CloseWaitForm();
                            DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                        }

                        try
                        {
                            // In daily mode the per-store loop has already added rows and totals; the
                            // period summary replaces them.
                            dtResumo.Clear(); faturamento = 0; totalVendas = 0;
                            // Each summary row becomes one dtResumo row. TotalRevenue and
                            // NumOrders are reset for every row, so they hold a single store's
                            // figures, not a running sum.
                            foreach (DataRow row in dtResumoPeriodo.Rows)
                            {
                                List<KeyValuePair<string, decimal>> GrossRevenin = new List<KeyValuePair<string, decimal>>();
                                TotalRevenue = 0;
                                NumOrders = 0;
                                GrossRevenin.Add(new KeyValuePair<string, decimal>(row[0].ToString(), (decimal)row["VALOR"]));

                                // VALOR and QTD are read by name and cast to decimal, so a NULL in
                                // either throws InvalidCastException. The catch below then keeps
                                // only the rows added so far.
                                TotalRevenue += (decimal)row["VALOR"];
                                NumOrders += decimal.ToInt32((decimal)row["QTD"]);

                                DataRow rowResumo = dtResumo.NewRow();
                                rowResumo["Und"] = row[0];
                                rowResumo["Nome"] = row["TUND_FANTASIA"].ToString();
                                rowResumo["QntVendas"] = NumOrders;
                                rowResumo["Vendas"] = TotalRevenue;
                                try
                                {
                                    // Uses the same average-ticket rule as daily mode: zero orders
                                    // fall to the catch, which stores 0.
                                    rowResumo["TktMedio"] = TotalRevenue / NumOrders;
                                }
                                catch
                                {
                                    rowResumo["TktMedio"] = 0;
                                }
                                dtResumo.PrimaryKey = new DataColumn[] { dtResumo.Columns["Und"] };
                                dtResumo.Rows.Add(rowResumo);

                                // TotalProfit ends as 20% of the last row's revenue. faturamento
                                // and totalVendas sum all rows and feed the labels below.
                                TotalProfit = TotalRevenue * 0.2m;
                                faturamento += TotalRevenue;
                                totalVendas += NumOrders;
                            }

                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            if (splashScreenManager1.IsSplashFormVisible)
                                splashScreenManager1.CloseWaitForm();
                            DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                        }

                        #endregion

                        // The currency format follows the current culture; under pt-BR, 1234.5
                        // shows as R$ 1.234,50.
                        lblValorTotal.Text = faturamento.ToString("C");

                        lblQntdVendas.Text = totalVendas.ToString();
                        try
                        {
                            // Shows the average ticket over all stores with three decimals:
                            // 125,000 over 1,000 orders gives 125.000 in the current currency
                            // format. Zero orders make the decimal division throw, and the label
                            // falls back to a fixed zero text.
                            lblTicketMedio.Text = (faturamento / totalVendas).ToString("C3");
                        }
                        catch
                        {
                            lblTicketMedio.Text = "R$ 0,000";
                        }

                        // ToTable copies the rows in the view's Vendas-descending order into a new
                        // table. dtResumo is replaced by that copy, and the grid is then bound to
                        // it.
                        dtResumo.DefaultView.Sort = "Vendas DESC";

                        dtResumo = dtResumo.DefaultView.ToTable();

                        gridControlResumo.DataSource = dtResumo;

                        // Representatividade is each row's Vendas divided by faturamento: 30,000
                        // of 120,000 gives 0.25, which the p2 format shows as 25.00%. Rows are
                        // addressed by visible row handle. A zero faturamento with rows present
                        // throws, and the outer catch ends the refresh.
                        for (int i = 0; i < gridViewResumo.RowCount; i++)
                        {
                            gridViewResumo.SetRowCellValue(i, gridViewResumo.Columns[9], ((decimal)gridViewResumo.GetRowCellValue(i, gridViewResumo.Columns[3]) / faturamento));
                        }

                        #region Cálculo Crescimendo ano anterior

                        try
                        {
                            // Prior-year growth reuses the summary connection, which is still
                            // open, and fills VendaAnoAnterior and CrescAnoAnterior on the grid
                            // rows.
                            using (OracleCommand command = new OracleCommand())
                            {
                                command.Connection = conOracle;
                                command.BindByName = true;
                                DateTime datainicial = (DateTime)dtpStartDate.EditValue;
                                // Last year's window is the picked range shifted back one year
                                // with the time part dropped. AddYears clamps 29 February to the
                                // 28th.
                                DateTime diaInicial = ((DateTime)dtpStartDate.EditValue).AddYears(-1).Date;
                                DateTime diaFinal = ((DateTime)dtpEndDate.EditValue).AddYears(-1).Date;
                                // Placeholders are built from unidadesAtivas, so the prior-year
                                // totals cover the active stores only. Grid rows for other stores
                                // find no match and keep empty growth cells.
                                List<string> listaUnidades = unidadesAtivas.ToList();
                                string unidadesParam = string.Join(",", listaUnidades.Select((valorUnidade, n) => ":unidade" + n));

                                // Fetches per-store prior-year totals with the same VALOR and QTD
                                // formula. No name join is needed because rows are matched to the
                                // grid by id.
                                command.CommandText = @"SELECT
	                                                        TPED_UNIDADE_FK_PK,
	                                                        SUM( TPED_VALOR_TOTAL_PEDIDO ) - NVL(
		                                                        (
		                                                        SELECT
			                                                        SUM( TMOV_VALOR_TOTAL ) 
		                                                        FROM
			                                                        TMOV_EXTRA 
		                                                        WHERE
			                                                        TMOV_EXTRA.TMOV_UNIDADE_FK = TPED_UNIDADE_FK_PK 
			                                                        AND TMOV_EXTRA.TMOV_NATUREZA_MOVIMENTACAO = 'DC' 
			                                                        AND TMOV_ESTADO_MOVIMENTACAO = 'CL' 
			                                                        AND TMOV_APENAS_IMPRESSAO = 'N' 
			                                                        AND TMOV_EXTRA.TMOV_DATA_DOCUMENTO BETWEEN :diainicial AND :diafinal ),
		                                                        0 
	                                                        ) AS VALOR,
	                                                        SUM( QTD ) AS QTD 
                                                        FROM
	                                                        (
	                                                        SELECT
		                                                        TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK,
		                                                        COUNT( TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK ) AS QTD,
		                                                        SUM( TPED_PEDIDO_VENDA.TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
	                                                        FROM
		                                                        TPED_PEDIDO_VENDA 
	                                                        WHERE
		                                                        TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN ( " + unidadesParam + @" ) AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :diainicial AND :diafinal AND TPED_STATUS_PEDIDO = 'MA' 
		                                                        AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
	                                                        GROUP BY
		                                                        TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK UNION ALL
	                                                        SELECT
		                                                        TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK,
		                                                        COUNT( TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK ) AS QTD,
		                                                        SUM( TPED_HISTORICO_VENDA.TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
	                                                        FROM
		                                                        TPED_HISTORICO_VENDA 
	                                                        WHERE
		                                                        TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN ( " + unidadesParam + @" ) AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :diainicial AND :diafinal AND TPED_STATUS_PEDIDO = 'MA' 
		                                                        AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
	                                                        GROUP BY
		                                                        TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK,
		                                                        TPED_UNIDADE_FK_PK 
	                                                        ) 
                                                        GROUP BY
	                                                        TPED_UNIDADE_FK_PK 
                                                        ORDER BY
	                                                        1,2";
                                command.Parameters.Add("diainicial", OracleDbType.Date).Value = diaInicial;
                                command.Parameters.Add("diafinal", OracleDbType.Date).Value = diaFinal;
                                for (int n = 0; n < listaUnidades.Count; n++)
                                    command.Parameters.Add("unidade" + n, OracleDbType.Varchar2).Value = listaUnidades[n];

                                readermesAnterior = command.ExecuteReader();

                                anoanterior = new DataTable();
                                anoanterior.Load(readermesAnterior);
                                //SELECIONA UNIDADE PARA PREENCHER DESENPENHO ANO ANTERIOR NO DATAGRID

                                for (int i = 0; i < gridViewResumo.RowCount; i++)
                                {
                                    // Looks up the grid's Und cell in dtResumoPeriodo to get this
                                    // period's VALOR. The id is quoted in the filter, so store 5
                                    // gives TPED_UNIDADE_FK_PK = '5'. Stores absent from the
                                    // period summary are skipped.
                                    DataRow[] result = dtResumoPeriodo.Select("TPED_UNIDADE_FK_PK = '" + gridViewResumo.GetRowCellValue(i, gridViewResumo.Columns[0])?.ToString() + "'");

                                    if (result.Length == 0)
                                        continue;

                                    decimal valoratual = (decimal)result[0]["VALOR"];

                                    // Scans last year's rows linearly for the one whose id matches
                                    // this grid row, and the break stops at the first match.
                                    for (int a = 0; a < anoanterior.Rows.Count; a++)
                                    {
                                        decimal valorAnterior = (decimal)anoanterior.Rows[a]["VALOR"];

                                        // Ids are compared as text, so the grid's Int32 Und and
                                        // the decimal from Oracle must format the same way; both
                                        // give 5 for store 5.
                                        if (gridViewResumo.GetRowCellValue(i, gridViewResumo.Columns[0]).ToString() == anoanterior.Rows[a]["TPED_UNIDADE_FK_PK"].ToString())
                                        {
                                            // Both branches store the same ratio, current divided
                                            // by last year, minus one. 90,000 against 100,000
                                            // gives -0.10, shown as -10.00%, and 110,000 against
                                            // 100,000 gives 0.10. A zero in either value can reach
                                            // a division that throws, which ends the growth step
                                            // in its catch.
                                            if (valoratual < (decimal)anoanterior.Rows[a]["VALOR"])
                                            {
                                                var queda = ((decimal)anoanterior.Rows[a]["VALOR"] - valoratual) / valoratual;
                                                gridViewResumo.SetRowCellValue(i, gridViewResumo.Columns[11], ((valoratual / (decimal)anoanterior.Rows[a]["VALOR"]) - 1));
                                            }
                                            else
                                            {
                                                var crescimento = (valoratual - (decimal)anoanterior.Rows[a]["VALOR"]) / (decimal)anoanterior.Rows[a]["VALOR"];
                                                gridViewResumo.SetRowCellValue(i, gridViewResumo.Columns[11], crescimento);
                                            }

                                            string _UNIDADE = gridViewResumo.GetRowCellValue(i, gridViewResumo.Columns[0])?.ToString();

                                            // VendaAnoAnterior, column 10, receives last year's
                                            // VALOR when the row's Und cell has text.
                                            if (!string.IsNullOrEmpty(_UNIDADE))
                                            {
                                                gridViewResumo.SetRowCellValue(i, gridViewResumo.Columns[10], anoanterior.Rows[a]["VALOR"]);
                                            }

                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // After a failure in the growth step, the remaining rows keep empty
                            // growth cells, and the column formatting below still runs.
                            this.Cursor = Cursors.Default;
                            if (splashScreenManager1.IsSplashFormVisible)
                                splashScreenManager1.CloseWaitForm();
                            DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                        }

                        #endregion

                        // Formatting is applied by column name. c2 shows currency with two
                        // decimals, and p2 multiplies by 100, so 0.25 shows as 25.00% with the
                        // culture's separators. The descending sort on Vendas matches the order in
                        // which dtResumo was copied.
                        gridViewResumo.Columns["Vendas"].Caption = "Total Vendas";
                        gridViewResumo.Columns["Vendas"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                        gridViewResumo.Columns["Vendas"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        gridViewResumo.Columns["Vendas"].DisplayFormat.FormatString = "c2";

                        gridViewResumo.Columns["TktMedio"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        gridViewResumo.Columns["TktMedio"].DisplayFormat.FormatString = "c2";
                        gridViewResumo.Columns["Custo"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        gridViewResumo.Columns["Custo"].DisplayFormat.FormatString = "c2";
                        gridViewResumo.Columns["Lucro"].Caption = "Margem contrib.";
                        gridViewResumo.Columns["Lucro"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        gridViewResumo.Columns["Lucro"].DisplayFormat.FormatString = "c2";
                        gridViewResumo.Columns["Rentabilidade"].Caption = "Margem Bruta";
                        gridViewResumo.Columns["Rentabilidade"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        gridViewResumo.Columns["Rentabilidade"].DisplayFormat.FormatString = "p2";
                        gridViewResumo.Columns["Representatividade"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        gridViewResumo.Columns["Representatividade"].DisplayFormat.FormatString = "p2";
                        gridViewResumo.Columns["VendaAnoAnterior"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        gridViewResumo.Columns["VendaAnoAnterior"].DisplayFormat.FormatString = "c2";
                        gridViewResumo.Columns["CrescAnoAnterior"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        gridViewResumo.Columns["CrescAnoAnterior"].DisplayFormat.FormatString = "p2";
                        gridViewResumo.Columns["QntMerc"].Visible = false;

                        // RefreshData repaints the cells set through SetRowCellValue, and
                        // BestFitColumns then sizes each column to its formatted content.
                        gridViewResumo.RefreshData();
                        gridViewResumo.BestFitColumns();
                    }
                }
            }
            catch (Exception ex)
            {
                // Handles any error not caught inside. The wait form is closed before the message
                // box is shown, so it does not stay over the box.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success and failure alike. The visibility check means a wait form
                // already closed by an inner handler is not closed a second time.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }
    }
}
