/*
 * Loads sales figures from Oracle into the home form's DevExpress charts. One method ranks net
 * sales by subgroup within a chosen group for one unit: the selected period goes into the first
 * series of chartControlRkgGrupo and the same period a year earlier goes into the second. The
 * other method charts sales per hour across the active units, as hourly totals or as an average
 * per order, depending on a toggle. Both methods follow the same steps. They close any open wait
 * form and show a new one. Each query adds current order tables to history tables with UNION ALL,
 * and the result is loaded into a DataTable that becomes a series' data source. Errors are shown
 * in a message box. A finally block resets the cursor and closes the wait form. Both methods read
 * form state: the date pickers, the toggles, the summary grid, mostraSubgrupo and unidadesAtivas.
 */
using DevExpress.XtraEditors;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGauges.Core.Drawing;
using System.Linq.Expressions;
namespace DashBoard
{
    public partial class frmHome : XtraForm
    {

        /// <summary>
        /// Needs grupo as a label in the form "code - description". Filters on codUND, and on the
        /// subgroup codes that start with the group code. The chart's argument and color are both
        /// the subgroup label, so each subgroup gets its own bar and color in both series.
        /// </summary>
        private void rankingSubGrupo(string grupo, int codUND)
        {
            try
            {
                // A wait form left open by an earlier load is closed first, so ShowWaitForm below
                // always starts from a closed state.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                // The caption and description can only be set after ShowWaitForm has opened the
                // form.
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando SubGrupos");

                // The connection and command are disposed when this block ends, including when an
                // exception jumps to the catch.
                using (OracleConnection connSql = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    connSql.Open();

                    using (OracleCommand sqlCmd = new OracleCommand())
                    {
                        // With binding by name, each placeholder such as :unidade can appear
                        // several times in the SQL but be supplied once. Positional binding would
                        // need one parameter per occurrence, in order.
                        sqlCmd.BindByName = true;
                        sqlCmd.Connection = connSql;
                        // The inner union sums net item value per subgroup, once from current
                        // order items and once from history items. The middle query adds the two
                        // parts together by "code - description" and cuts the label to its first
                        // 15 characters. The outer ORDER BY 2 sorts the final rows by that label.
                        // Each branch keeps only rows where the item, the stock row and the order
                        // header all belong to the given unit. It also requires status 'MA',
                        // movement nature 'VM' and an emission date between the two bound dates.
                        sqlCmd.CommandText = @"SELECT
	                                                    * 
                                                    FROM
	                                                    (
	                                                    SELECT
		                                                    SUM( VALOR ) AS VALOR,
		                                                    SUBSTR( COD || ' - ' || SUBGRUPO, 0, 15 ) AS SUBGRUPO 
	                                                    FROM
		                                                    (
		                                                    SELECT
			                                                    SUM( TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM ) AS VALOR,
			                                                    TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK AS COD,
			                                                    TMER_SUBGRUPO_MERCADORIA.TMER_DESCRICAO AS SUBGRUPO 
		                                                    FROM
			                                                    TPED_PEDIDO_VENDA_ITEM
			                                                    LEFT JOIN TPED_PEDIDO_VENDA ON TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_PEDIDO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
			                                                    LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_PEDIDO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
			                                                    LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
			                                                    LEFT JOIN TMER_SUBGRUPO_MERCADORIA ON TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_FK 
		                                                    WHERE
			                                                    TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN ( :unidade ) 
			                                                    AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN ( :unidade ) 
			                                                    AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN ( :unidade ) 
			                                                    AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
			                                                    AND TPED_STATUS_PEDIDO = 'MA' 
			                                                    AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
			                                                    AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
			                                                    AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK 
			                                                    AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK 
			                                                    AND TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK LIKE :grupo || '%' GROUP BY
			                                                    TMER_SUBGRUPO_MERCADORIA.TMER_DESCRICAO,
			                                                    TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK UNION ALL
	                                                    SELECT
			                                                    SUM( TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM ) AS VALOR,
			                                                    TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK AS COD,
			                                                    TMER_SUBGRUPO_MERCADORIA.TMER_DESCRICAO AS SUBGRUPO 
		                                                    FROM
			                                                    TPED_HISTORICO_VENDA_ITEM
			                                                    LEFT JOIN TPED_HISTORICO_VENDA ON TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_HISTORICO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
			                                                    LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_HISTORICO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
			                                                    LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
			                                                    LEFT JOIN TMER_SUBGRUPO_MERCADORIA ON TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_FK 
		                                                    WHERE
			                                                    TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN ( :unidade ) 
			                                                    AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN ( :unidade ) 
			                                                    AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN ( :unidade ) 
			                                                    AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
			                                                    AND TPED_STATUS_PEDIDO = 'MA' 
			                                                    AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM' 
			                                                    AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK 
			                                                    AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK 
			                                                    AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK 
			                                                    AND TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK LIKE :grupo || '%' GROUP BY
			                                                    TMER_SUBGRUPO_MERCADORIA.TMER_DESCRICAO,
			                                                    TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK 
		                                                    ) 
	                                                    GROUP BY
		                                                    COD || ' - ' || SUBGRUPO 
	                                                    ORDER BY
		                                                    1 DESC 
	                                                    ) 
	                                                    ORDER BY 2 ";

                        // EditValue is passed as it is. Whatever the pickers hold becomes the date
                        // range for the current-period series.
                        sqlCmd.Parameters.Add("datainicial", OracleDbType.Date).Value = dtpStartDate.EditValue;
                        sqlCmd.Parameters.Add("datafinal", OracleDbType.Date).Value = dtpEndDate.EditValue;
                        // The unit is bound as an integer, and this one value is compared against
                        // all three unit columns in both branches.
                        sqlCmd.Parameters.Add("unidade", OracleDbType.Int32).Value =codUND;
                        // The group code, the label's part before " - ", is sent, so LIKE :grupo || '%'
                        // matches the subgroup codes of that group. A null grupo or one without
                        // " - " throws here, and the catch block shows the message.
                        sqlCmd.Parameters.Add("grupo", OracleDbType.Varchar2).Value = grupo.Substring(0, grupo.IndexOf(" - "));
                        // Load reads the reader through to its end, so the table holds every row
                        // before it is bound.
                        OracleDataReader reader = sqlCmd.ExecuteReader();
                        DataTable dataTable = new DataTable();
                        dataTable.Load(reader);

                        // The source is detached first, so the argument, color and value members
                        // are set before the new table is attached.
                        chartControlRkgGrupo.Series[0].DataSource = null;
                        chartControlRkgGrupo.Series[0].ArgumentDataMember = "SUBGRUPO";
                        chartControlRkgGrupo.Series[0].ColorDataMember = "SUBGRUPO";
                        chartControlRkgGrupo.Series[0].ValueDataMembers.AddRange(new string[] { "VALOR" });
                        // Assigning the table last makes the series bind with the members already
                        // configured.
                        chartControlRkgGrupo.Series[0].DataSource = dataTable;
                        // The reader must be closed before the same command runs again below.
                        reader.Close();
                        // Clearing lets the second run bind a fresh set of the same four parameter
                        // names.
                        sqlCmd.Parameters.Clear();

                        // The same query text runs again with both dates moved back one year. A
                        // cast fails if a picker holds no DateTime, and the catch block then
                        // reports it.
                        sqlCmd.Parameters.Add("datainicial", OracleDbType.Date).Value = ((DateTime)dtpStartDate.EditValue).AddYears(-1);
                        sqlCmd.Parameters.Add("datafinal", OracleDbType.Date).Value = ((DateTime)dtpEndDate.EditValue).AddYears(-1);
                        sqlCmd.Parameters.Add("unidade", OracleDbType.Int32).Value =codUND;
                        // The group prefix and the unit are the same as in the first run, so the
                        // two series compare the same subgroups across the two years.
                        sqlCmd.Parameters.Add("grupo", OracleDbType.Varchar2).Value = grupo.Substring(0, grupo.IndexOf(" - "));
                        OracleDataReader reader2 = sqlCmd.ExecuteReader();
                        dataTable = new DataTable();
                        dataTable.Load(reader2);

                        // The second series gets the same member setup as the first, so bars for
                        // the same subgroup label line up across both years.
                        chartControlRkgGrupo.Series[1].DataSource = null;
                        chartControlRkgGrupo.Series[1].ArgumentDataMember = "SUBGRUPO";
                        chartControlRkgGrupo.Series[1].ColorDataMember = "SUBGRUPO";
                        chartControlRkgGrupo.Series[1].ValueDataMembers.AddRange(new string[] { "VALOR" });
                        // The series is named after the start date's year minus one. A start in
                        // year N gives the name "N-1" computed, for example N=5 gives "4".
                        chartControlRkgGrupo.Series[1].Name = (((DateTime)dtpStartDate.EditValue).Year - 1).ToString();
                        chartControlRkgGrupo.Series[1].DataSource = dataTable;
                        reader2.Close();


                        // mostraSubgrupo picks the main title text. When set, the title names the
                        // chosen group. Otherwise a fixed top-10 title is used.
                        if (mostraSubgrupo)
                        {
                            // When the grouping switch is on, only the main title is shown. When
                            // it is off, a second title naming the unit is added.
                            if (toggleSwitchAgrupaamento.IsOn)
                            {
                                DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle1.Text = "SubGrupo - " + grupo;

                                chartControlRkgGrupo.Titles.Clear();
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                            }
                            else
                            {
                                // Both titles are rebuilt on each call after the titles are
                                // cleared, so they never pile up.
                                DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle1.Text = "SubGrupo - " + grupo;

                                DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
                                // This unit title comes from the "Und" cell of the grid's focused
                                // row, not from codUND. If that cell is empty or not a number,
                                // Int32.Parse throws and the catch block shows the message.
                                chartTitle2.Text = Conexao.getUnidades(Int32.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()),nomeloja);

                                chartControlRkgGrupo.Titles.Clear();
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle2 });
                            }
                        }
                        else
                        {

                            // Uses the same switch logic as above, with the fixed top-10 title as
                            // the main title.
                            if (toggleSwitchAgrupaamento.IsOn)
                            {
                                DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle1.Text = "Top 10 - Grupos Mercadorias";

                                chartControlRkgGrupo.Titles.Clear();
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                            }
                            else
                            {
                                DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle1.Text = "Top 10 - Grupos Mercadorias";

                                DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
                                // Reads the unit from the focused grid row in the same way as the
                                // subgroup branch, and throws under the same conditions.
                                chartTitle2.Text = Conexao.getUnidades(Int32.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()),nomeloja);

                                chartControlRkgGrupo.Titles.Clear();
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle2 });
                            }
                        }




                    }
                }
            }
            catch (Exception ex)
            {
                // The wait form is closed before the message box is shown, so the message does not
                // sit behind it.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                // Only the exception message is shown. The charts keep whatever was bound before
                // the failure.
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after both success and failure. The visibility check prevents a second
                // close when the catch block has already closed the wait form.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }

        }

        /// <summary>
        /// Charts sales by hour of emission for every unit in unidadesAtivas over the picked
        /// period, into the first series of chartControlHorarios. toggleSwitchHora chooses between
        /// the total value per hour and the average value per order in each hour.
        /// </summary>
        private void vendasPorHora() { 

          
            try
            {
                // Closes any wait form still open before showing a fresh one, the same as the
                // ranking load.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Vendas por Horário");

                // One connection and one command are used for the single query. Both are disposed
                // when the block ends.
                using (OracleConnection connSql = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    connSql.Open();

                    using (OracleCommand sqlCmd = new OracleCommand())
                    {
                        sqlCmd.BindByName = true;
                        sqlCmd.Connection = connSql;

                        // One placeholder is built per active unit. For example, three units give
                        // ":und0,:und1,:und2", and each is bound by name to its unit value. With
                        // no active units, the list is empty, the SQL ends up with "IN ( )",
                        // Oracle rejects it, and the catch block shows the error.
                        List<string> nomesUnidades = new List<string>();
                        for (int i = 0; i < unidadesAtivas.Count; i++)
                        {
                            nomesUnidades.Add(":und" + i);
                            // Unit values are bound as text, unlike the integer unit parameter in
                            // the ranking query.
                            sqlCmd.Parameters.Add("und" + i, OracleDbType.Varchar2).Value = unidadesAtivas[i];
                        }
                        // Only placeholder names are joined into the SQL text. The unit values
                        // themselves travel as bound parameters.
                        string filtroUnidades = string.Join(",", nomesUnidades);


                        // The switch picks which of the two query texts is assigned. Both use the
                        // same unit and date parameters.
                        if (toggleSwitchHora.IsOn)
                        {
                            // Total mode: each table sums order net value per hour, and the outer
                            // query adds the current and history sums for the same hour. The hour
                            // comes from joining emission date and time as text, parsing with
                            // 'DD/MM/YYYY hh24:mi:ss' and keeping the HH24 part. The date's text
                            // form must therefore fit that mask. The zero-padded hours "00" to
                            // "23" sort as text in clock order.
                            sqlCmd.CommandText = @"SELECT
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
			                                                        TPED_UNIDADE_FK_PK IN ( " + filtroUnidades + @" ) AND TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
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
			                                                        TPED_UNIDADE_FK_PK IN ( " + filtroUnidades + @" ) AND TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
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
                            // Average mode: one row per order from both tables, then per hour the
                            // net values are summed and divided by the order count, rounded to 2
                            // places. For example, orders worth 100 and 50 in hour "10" give
                            // 75.00. Only hours that have at least one order appear, so the count
                            // is never zero.
                            sqlCmd.CommandText = @"SELECT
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
		                                                        TPED_UNIDADE_FK_PK IN ( " + filtroUnidades + @" ) AND TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal 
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
		                                                        TPED_UNIDADE_FK_PK IN ( " + filtroUnidades + @" ) AND TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal 
		                                                        AND TPED_STATUS_PEDIDO = 'MA' 
		                                                        AND TPED_NATUREZA_MOVIMENTACAO = 'VM' 
	                                                        ) 
                                                        GROUP BY HORA ORDER BY HORA";
                        }
                        // These dates are added after the unit parameters. Binding by name makes
                        // the order irrelevant, and each date is used in both union branches.
                        sqlCmd.Parameters.Add("datainicial", OracleDbType.Date).Value = dtpStartDate.EditValue;
                        sqlCmd.Parameters.Add("datafinal", OracleDbType.Date).Value = dtpEndDate.EditValue;
                        // The whole result is loaded into a table before it is bound, and then the
                        // reader is closed.
                        OracleDataReader reader = sqlCmd.ExecuteReader();
                        DataTable dataTable = new DataTable();
                        dataTable.Load(reader);

                        // HORA is both the argument and the color member, so each hour gets its
                        // own bar and color. VALOR is the total or the average, depending on the
                        // switch.
                        chartControlHorarios.Series[0].ArgumentDataMember = "HORA";
                        chartControlHorarios.Series[0].ColorDataMember = "HORA";
                        chartControlHorarios.Series[0].ValueDataMembers.AddRange(new string[] { "VALOR" });
                        chartControlHorarios.Series[0].DataSource = dataTable;
                        reader.Close();


                        // The title is the same in both modes. Clearing first keeps a single title
                        // across reloads.
                        DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                        chartTitle1.Text = "Vendas por horário";

                        chartControlHorarios.Titles.Clear();
                        chartControlHorarios.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1});
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch block closes the wait form before showing the message, the same as in
                // the ranking load.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Always resets the cursor. The visibility check skips the close when the catch
                // block already closed the wait form.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }


        }
    }

}
