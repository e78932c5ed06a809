/*
 * Builds a chart of sales value by price band from an Oracle database and binds it to series 0 of
 * chartControlVendaPorFaixa. The parameterless overload runs one SQL query per unit in
 * unidadesAtivas, stacks the returned rows in memory and sums each band across them. The overload
 * taking codUND runs the same query once, plots that unit's single row and adds a second title
 * with a unit name. Both show the splash wait form while loading, report any exception in a
 * message box, and in finally reset the cursor and close the wait form. The band limits exist only
 * in the SQL text, which is written out in full in both methods, so a change to the bands must be
 * made in both; FormatNumber is a separate static helper that shortens an integer with a K suffix.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DashBoard
{
    public partial class frmHome : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shows the price-band chart for all units in unidadesAtivas together, with one general
        /// title and no unit name. Each unit costs one round trip on the same open connection, and
        /// the per-unit rows are added up on the client, not in SQL.
        /// </summary>
        private void vendasPorFaixa()
        {
            try
            {
                // A wait form left open by an earlier load is closed first, so ShowWaitForm below
                // always starts from a closed state.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                // The wait form stays up until the finally block closes it, on success and on
                // error.
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Vendas por Faixa");
                // The using block closes and disposes the connection when control leaves it, also
                // when the query throws, before the catch runs.
                using (OracleConnection SQLproton = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                // Starts with no columns; the first Merge copies the schema of the query result
                // (TMER_UNIDADE_FK_PK and RS10 to RS100) into it.
                DataTable dadosFaixa = new DataTable();
                SQLproton.Open();
                using (OracleCommand cmdvendasPorFaixa = new OracleCommand())
                {
                    cmdvendasPorFaixa.Connection = SQLproton;
                    // The query uses :unidade six times and each date twice, but only three
                    // parameters are added. Binding by name lets each parameter fill every place
                    // its name appears; positional binding, the Oracle default, would expect one
                    // value per placeholder in order.
                    cmdvendasPorFaixa.BindByName = true;
                    // The inner query totals TPED_VALOR_TOTAL_ITEM per unit into seven price
                    // bands. Each band's lower edge is exclusive and its upper edge inclusive. For
                    // example, a price of 11.00 goes to RS10, 11.01 goes to RS20, 60 goes to RS80
                    // and 110 goes to RS100. The last band has no upper edge: 150 also goes to
                    // RS100. The first branch reads TPED_HISTORICO_VENDA_ITEM and the second
                    // reads TPED_PEDIDO_VENDA_ITEM. UNION ALL keeps both rows for a unit, even
                    // identical ones, and the outer GROUP BY adds them into one row per unit. The
                    // WHERE tests on the joined tables drop any item whose joined row is missing,
                    // so those LEFT JOINs keep only matching rows. BETWEEN includes both the start
                    // and end dates.
                    cmdvendasPorFaixa.CommandText = "SELECT\r\n	" +
                                                    "TMER_UNIDADE_FK_PK,\r\n	" +
                                                    "SUM( RS10 ) AS RS10,\r\n	" +
                                                    "SUM( RS20 ) AS RS20,\r\n	" +
                                                    "SUM( RS30 ) AS RS30,\r\n	" +
                                                    "SUM( RS40 ) AS RS40,\r\n	" +
                                                    "SUM( RS50 ) AS RS50, \r\n	" +
                                                    "SUM( RS80 ) AS RS80,\r\n	" +
                                                    "SUM( RS100 ) AS RS100\r\n	" +
                                                    "--,\tSUM( ACIMA_RS110 ) AS ACIMA_RS110\r\n" +
                                                    "FROM\r\n	" +
                                                    "(\r\n	" +
                                                    "SELECT\r\n		" +
                                                    "TMER_ESTOQUE.TMER_UNIDADE_FK_PK,\r\n		" +
                                                    "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA <= 11 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS10,\r\n		" +
                                                    "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 11 AND TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA <= 22 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS20,\r\n		" +
                                                    "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 22 AND TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA <= 33 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS30,\r\n		" +
                                                    "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 33 AND TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA <= 44 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS40,\r\n		" +
                                                    "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 44 AND TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA <= 55 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS50,\r\n		" +
                                                    "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 55 AND TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA <= 88 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS80,\r\n		" +
                                                    "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 88 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS100\r\n		" +
                                                    "--,	SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 110 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS ACIMA_RS110\r\n	" +
                                                    "FROM\r\n		" +
                                                    "TPED_HISTORICO_VENDA_ITEM\r\n		" +
                                                    "LEFT JOIN TPED_HISTORICO_VENDA ON TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_HISTORICO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK\r\n		" +
                                                    "LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_HISTORICO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK\r\n		" +
                                                    "LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK\r\n		" +
                                                    "LEFT JOIN TMER_GRUPO_MERCADORIA ON TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_GRUPO_MERCADORIA_FK \r\n	" +
                                                    "WHERE\r\n		" +
                                                    "TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = :unidade\r\n		" +
                                                    "AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = :unidade \r\n		" +
                                                    "AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK = :unidade \r\n		" +
                                                    "AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal\r\n		" +
                                                    "AND TPED_STATUS_PEDIDO = \'MA\' \r\n		" +
                                                    "AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = \'VM\' \r\n	" +
                                                    "GROUP BY\r\n		" +
                                                    "TMER_UNIDADE_FK_PK \r\n" +
                                                    "UNION ALL\r\n	" +
                                                    "SELECT\r\n		" +
                                                    "TMER_ESTOQUE.TMER_UNIDADE_FK_PK,\r\n		" +
                                                    "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA <= 11 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS10,\r\n		" +
                                                    "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 11 AND TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA <= 22 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS20,\r\n		" +
                                                    "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 22 AND TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA <= 33 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS30,\r\n		" +
                                                    "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 33 AND TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA <= 44 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS40,\r\n		" +
                                                    "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 44 AND TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA <= 55 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS50,\r\n		" +
                                                    "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 55 AND TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA <= 88 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS80,\r\n		" +
                                                    "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 88 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS100\r\n		" +
                                                    "--,	SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 110 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS ACIMA_RS110\r\n	" +
                                                    "FROM\r\n		" +
                                                    "TPED_PEDIDO_VENDA_ITEM\r\n		" +
                                                    "LEFT JOIN TPED_PEDIDO_VENDA ON TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_PEDIDO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK\r\n		" +
                                                    "LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_PEDIDO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK\r\n		" +
                                                    "LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK\r\n		" +
                                                    "LEFT JOIN TMER_GRUPO_MERCADORIA ON TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_GRUPO_MERCADORIA_FK \r\n	" +
                                                    "WHERE\r\n		" +
                                                    "TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = :unidade \r\n		" +
                                                    "AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = :unidade \r\n		" +
                                                    "AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK = :unidade \r\n		" +
                                                    "AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal\r\n		" +
                                                    "AND TPED_STATUS_PEDIDO = \'MA\' \r\n		" +
                                                    "AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = \'VM\' \r\n	" +
                                                    "GROUP BY\r\n		" +
                                                    "TMER_UNIDADE_FK_PK \r\n	" +
                                                    "ORDER BY\r\n		" +
                                                    "1 \r\n	" +
                                                    ") \r\n" +
                                                    "GROUP BY\r\n	" +
                                                    "TMER_UNIDADE_FK_PK";
                        // Every unit runs the same command text; only the parameter values change
                        // between passes. With an empty unidadesAtivas nothing is merged,
                        // dadosFaixa keeps no columns, and the Compute calls below fail on the
                        // missing RS10 column, which lands in the catch.
                        foreach (var unidade in unidadesAtivas)
                        {
                            // Without Clear, each pass would add a second set of datainicial,
                            // datafinal and unidade parameters next to the ones from the pass
                            // before.
                            cmdvendasPorFaixa.Parameters.Clear();
                                    // The EditValue of each date editor is passed as it stands;
                                    // the Oracle Date type carries it into both BETWEEN tests of
                                    // the query.
                                    cmdvendasPorFaixa.Parameters.Add("datainicial", OracleDbType.Date).Value = dtpStartDate.EditValue;
                                    cmdvendasPorFaixa.Parameters.Add("datafinal", OracleDbType.Date).Value = dtpEndDate.EditValue;
                                    // The unit code is bound as a 64-bit integer and compared with
                                    // the three unit columns in each branch of the query.
                                    cmdvendasPorFaixa.Parameters.Add("unidade", OracleDbType.Int64).Value = unidade;
                            // The reader returns at most one row: the WHERE fixes the unit to one
                            // value and both levels of the query group by unit. A unit with no
                            // matching sales in the date range returns no row at all.
                            OracleDataReader dr = cmdvendasPorFaixa.ExecuteReader();
                            // A new table per pass means Merge receives only the current unit's
                            // row.
                            DataTable dt = new DataTable();
                            // Load reads the whole result into dt, taking its column names and
                            // types from the reader.
                            dt.Load(dr);
                            // dadosFaixa has no primary key, so Merge appends dt's rows instead of
                            // matching them to existing ones. After the loop it holds one row per
                            // unit that had sales; units without sales add nothing.
                            dadosFaixa.Merge(dt);
                        }
                        // Compute sums the column over all rows with no filter. For example, if
                        // unit 1 has RS10 = 150.00 and unit 2 has RS10 = 40.00, u10 is 190.00. If
                        // the table has its columns but no rows, Compute returns DBNull, which is
                        // stored as a null value in the chart table.
                        object u10 = dadosFaixa.Compute("Sum(RS10)", string.Empty);
                        object u20 = dadosFaixa.Compute("Sum(RS20)", string.Empty);
                        object u30 = dadosFaixa.Compute("Sum(RS30)", string.Empty);
                        object u40 = dadosFaixa.Compute("Sum(RS40)", string.Empty);
                        object u50 = dadosFaixa.Compute("Sum(RS50)", string.Empty);
                        object u80 = dadosFaixa.Compute("Sum(RS80)", string.Empty);
                        object u100 = dadosFaixa.Compute("Sum(RS100)", string.Empty);
                        // The chart reads band labels from argumento and amounts from valor; these
                        // names must match ArgumentDataMember and ValueDataMembers set below.
                        DataTable faixaDataTable = new DataTable();
                        faixaDataTable.Columns.Add("argumento", typeof(string));
                        faixaDataTable.Columns.Add("valor", typeof(decimal));

                        // Rows are added from the lowest band to the highest, each label paired
                        // with the sum of the matching query column. The label text is for display
                        // only; the actual price limits are those in the SQL.
                        faixaDataTable.Rows.Add(new object[] { "Até R$10", u10 });
                        faixaDataTable.Rows.Add(new object[] { "R$20", u20 });
                        faixaDataTable.Rows.Add(new object[] { "R$30", u30 });
                        faixaDataTable.Rows.Add(new object[] { "R$40", u40 });
                        faixaDataTable.Rows.Add(new object[] { "R$50", u50 });
                        faixaDataTable.Rows.Add(new object[] { "R$80", u80 });
                        faixaDataTable.Rows.Add(new object[] { "Acima de R$100", u100 });
                        // Series 0 takes each point's label from argumento and its amount from
                        // valor of faixaDataTable.
                        this.chartControlVendaPorFaixa.Series[0].ArgumentDataMember = "argumento";
                        this.chartControlVendaPorFaixa.Series[0].ValueDataMembers.AddRange(new string[] { "valor" });
                        this.chartControlVendaPorFaixa.Series[0].DataSource = faixaDataTable;
                        DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                        chartTitle1.Text = "Por Faixa de Preços";
                        // Clear removes titles from an earlier load, including the unit-name title
                        // the other overload adds, so only the general title remains.
                        this.chartControlVendaPorFaixa.Titles.Clear();
                        this.chartControlVendaPorFaixa.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                    }
                }
            }
            catch (Exception error)
            {
                // The wait form is closed before the message box, so the error is not shown while
                // the wait form is still up.
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(error.Message);
            }
            finally
            {
                // finally runs after the try and after the catch; the visibility check makes this
                // second close do nothing when the catch has already closed the wait form.
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }
        /// <summary>
        /// Shows the price-band chart for the single unit codUND. It runs the query once, plots the
        /// one row it returns, and clears the chart's data when the unit has no sales in the date
        /// range.
        /// </summary>
        private void vendasPorFaixa(int codUND)
        {
            try
            {
                // As in the all-units method, any open wait form is closed before a new one is
                // shown.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Vendas por Faixa");
                using (OracleConnection SQLproton = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    SQLproton.Open();
                    using (OracleCommand cmdvendasPorFaixa = new OracleCommand())
                    {
                        cmdvendasPorFaixa.Connection = SQLproton;
                        cmdvendasPorFaixa.BindByName = true;
                        // Same query as the all-units method, with the same bands and filters;
                        // only the aliases of the last two outer columns (RS88 and RS110) and of
                        // the inner top band (RS110) differ. The C# below reads the row by column
                        // index, so these names do not affect the chart.
                        cmdvendasPorFaixa.CommandText = "SELECT\r\n	" +
                                                        "TMER_UNIDADE_FK_PK,\r\n	" +
                                                        "SUM( RS10 ) AS RS10,\r\n	" +
                                                        "SUM( RS20 ) AS RS20,\r\n	" +
                                                        "SUM( RS30 ) AS RS30,\r\n	" +
                                                        "SUM( RS40 ) AS RS40,\r\n	" +
                                                        "SUM( RS50 ) AS RS50, \r\n	" +
                                                        "SUM( RS80 ) AS RS88,\r\n	" +
                                                        "SUM( RS110 ) AS RS110\r\n	" +
                                                        "--,	SUM(ACIMA_RS110 ) AS ACIMA_RS110\r\n" +
                                                        "FROM\r\n	" +
                                                        "(\r\n	" +
                                                        "SELECT\r\n		" +
                                                        "TMER_ESTOQUE.TMER_UNIDADE_FK_PK,\r\n		" +
                                                        "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA <= 11 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS10,\r\n		" +
                                                        "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 11 AND TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA <= 22 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS20,\r\n		" +
                                                        "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 22 AND TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA <= 33 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS30,\r\n		" +
                                                        "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 33 AND TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA <= 44 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS40,\r\n		" +
                                                        "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 44 AND TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA <= 55 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS50,\r\n		" +
                                                        "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 55 AND TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA <= 88 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS80,\r\n		" +
                                                        "SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 88 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS110\r\n		 " +
                                                        "--,	SUM( CASE WHEN TPED_HISTORICO_VENDA_ITEM.TPED_PRECO_VENDA > 110 THEN TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS ACIMA_RS110\r\n	" +
                                                        "FROM\r\n		" +
                                                        "TPED_HISTORICO_VENDA_ITEM\r\n		" +
                                                        "LEFT JOIN TPED_HISTORICO_VENDA ON TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_HISTORICO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK\r\n		" +
                                                        "LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_HISTORICO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK\r\n		" +
                                                        "LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK\r\n		" +
                                                        "LEFT JOIN TMER_GRUPO_MERCADORIA ON TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_GRUPO_MERCADORIA_FK \r\n	" +
                                                        "WHERE\r\n		" +
                                                        "TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = :unidade\r\n		" +
                                                        "AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = :unidade \r\n		" +
                                                        "AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK = :unidade \r\n		" +
                                                        "AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal\r\n		" +
                                                        "AND TPED_STATUS_PEDIDO = \'MA\' \r\n		" +
                                                        "AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = \'VM\' \r\n	" +
                                                        "GROUP BY\r\n		" +
                                                        "TMER_UNIDADE_FK_PK \r\n" +
                                                        "UNION ALL\r\n	" +
                                                        "SELECT\r\n		" +
                                                        "TMER_ESTOQUE.TMER_UNIDADE_FK_PK,\r\n		" +
                                                        "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA <= 11 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS10,\r\n		" +
                                                        "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 11 AND TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA <= 22 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS20,\r\n		" +
                                                        "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 22 AND TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA <= 33 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS30,\r\n		" +
                                                        "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 33 AND TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA <= 44 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS40,\r\n		" +
                                                        "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 44 AND TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA <= 55 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS50,\r\n		" +
                                                        "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 55 AND TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA <= 88 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS80,\r\n		" +
                                                        "SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 88 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS RS110\r\n		" +
                                                        "--,	SUM( CASE WHEN TPED_PEDIDO_VENDA_ITEM.TPED_PRECO_VENDA > 110 THEN TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_TOTAL_ITEM ELSE 0 END ) AS ACIMA_RS110\r\n	" +
                                                        "FROM\r\n		" +
                                                        "TPED_PEDIDO_VENDA_ITEM\r\n		" +
                                                        "LEFT JOIN TPED_PEDIDO_VENDA ON TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_PEDIDO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK\r\n		" +
                                                        "LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_PEDIDO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK\r\n		" +
                                                        "LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK\r\n		" +
                                                        "LEFT JOIN TMER_GRUPO_MERCADORIA ON TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_GRUPO_MERCADORIA_FK \r\n	" +
                                                        "WHERE\r\n		" +
                                                        "TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = :unidade \r\n		" +
                                                        "AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = :unidade \r\n		" +
                                                        "AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK = :unidade \r\n		" +
                                                        "AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal\r\n		" +
                                                        "AND TPED_STATUS_PEDIDO = \'MA\' \r\n		" +
                                                        "AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = \'VM\' \r\n	" +
                                                        "GROUP BY\r\n		" +
                                                        "TMER_UNIDADE_FK_PK \r\n	" +
                                                        "ORDER BY\r\n		" +
                                                        "1 \r\n	" +
                                                        ") \r\n" +
                                                        "GROUP BY\r\n	" +
                                                        "TMER_UNIDADE_FK_PK";
                        // Clear keeps the parameter list at exactly three entries; with BindByName
                        // set, each one fills every place its name appears in the query.
                        cmdvendasPorFaixa.Parameters.Clear();
                                    cmdvendasPorFaixa.Parameters.Add("datainicial", OracleDbType.Date).Value = dtpStartDate.EditValue;
                                    cmdvendasPorFaixa.Parameters.Add("datafinal", OracleDbType.Date).Value = dtpEndDate.EditValue;
                                    // codUND fills all six :unidade placeholders, three in each
                                    // branch of the UNION ALL.
                                    cmdvendasPorFaixa.Parameters.Add("unidade", OracleDbType.Int64).Value = codUND;
                        OracleDataReader dr = cmdvendasPorFaixa.ExecuteReader();
                        // dt holds at most one row, because the unit is fixed and the outer query
                        // groups by unit.
                        DataTable dt = new DataTable();
                        dt.Load(dr);
                        // The query returns no row when the unit has no matching sales in the date
                        // range; the else branch then empties the chart instead of indexing a row
                        // that does not exist.
                        if (!(dt.Rows.Count < 1))
                        {
                            DataTable faixaDataTable = new DataTable();
                            faixaDataTable.Columns.Add("argumento", typeof(string));
                            faixaDataTable.Columns.Add("valor", typeof(decimal));
                            // Column 0 of the row is TMER_UNIDADE_FK_PK, so the seven band totals
                            // are at indexes 1 to 7, in the order of the all-units chart.
                            faixaDataTable.Rows.Add(new object[] { "Até 10", dt.Rows[0][1] });
                            faixaDataTable.Rows.Add(new object[] { "20", dt.Rows[0][2] });
                            faixaDataTable.Rows.Add(new object[] { "30", dt.Rows[0][3] });
                            faixaDataTable.Rows.Add(new object[] { "40", dt.Rows[0][4] });
                            faixaDataTable.Rows.Add(new object[] { "50", dt.Rows[0][5] });
                            faixaDataTable.Rows.Add(new object[] { "80", dt.Rows[0][6] });
                            faixaDataTable.Rows.Add(new object[] { "Acima 100", dt.Rows[0][7] });
                            // Every band becomes one point, including bands whose sum is 0.
                            chartControlVendaPorFaixa.Series[0].DataSource = faixaDataTable;
                        }
                        else
                        {
                            // With a null DataSource the series shows no points, while the titles
                            // below are still set.
                            chartControlVendaPorFaixa.Series[0].DataSource = null;
                        }

                        // These member names are set on both branches, so they match the columns
                        // of faixaDataTable whenever it is attached.
                        this.chartControlVendaPorFaixa.Series[0].ArgumentDataMember = "argumento";
                        this.chartControlVendaPorFaixa.Series[0].ValueDataMembers.AddRange(new string[] { "valor" });

                        DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                        chartTitle1.Text = "Por Faixa de Preços";

                        DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
                        // The unit name for the second title comes from the Und cell of the
                        // focused row in gridViewResumo, not from codUND. int.Parse needs that
                        // cell to hold an integer; an empty or non-numeric cell, or a null cell
                        // value on which ToString is called, throws, and the catch shows the
                        // message after the data has already been bound.
                        chartTitle2.Text = Conexao.getUnidades(int.Parse(this.gridViewResumo.GetRowCellValue(this.gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);
                        // Clearing first keeps repeated loads from stacking titles; the general
                        // title is added first and the unit-name title second, which sets their
                        // order in the chart.
                        this.chartControlVendaPorFaixa.Titles.Clear();
                        this.chartControlVendaPorFaixa.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                        this.chartControlVendaPorFaixa.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle2 });
                    }
                }
            }
            catch (Exception error)
            {
                // As in the all-units method, the wait form is closed before the message box is
                // shown.
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(error.Message);
            }
            finally
            {
                // The visibility check makes this close do nothing when the catch has already
                // closed the wait form.
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }
        /// <summary>
        /// Shortens a count for display, using the current culture's separators (shown here with a
        /// dot). Under 1,000 the value is printed with group separators, so 999 gives "999". From
        /// 1,000 to 999,999 it is divided by 1,000 and shown with at most one decimal and a K:
        /// 1,560 gives "1.6K", 1,000 gives "1K" because # drops a zero decimal, and 999,999 rounds
        /// to "1000K". Negative numbers always take the last branch, so -5,000 gives "-5,000".
        /// </summary>
        private static string FormatNumber(int NumberCount)
        {
            // Integer division drops the last three digits before the recursive call, and the K
            // from that call is followed by another: 1,234,567 becomes FormatNumber(1234) + "K",
            // that is "1.2K" + "K" = "1.2KK".
            if (NumberCount >= 1000000) return FormatNumber(NumberCount / 1000) + "K"; // if 1 million and up, then thousands process
            else if (NumberCount >= 1000) return (NumberCount / (double)1000).ToString("0.#K");
            else return NumberCount.ToString("#,0");
        }
    }
}
