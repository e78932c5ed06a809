/*
 * Drives the home form's monthly target panel and its "today" refresh. atualizaMeta reads the
 * selected store's Meta and BiG Meta from dtMetasPorLoja and sums every row for chain totals. It
 * then rebuilds the red, blue and green bands of an arc gauge (store) and a linear gauge (chain),
 * queries Oracle for the month's sales, and sets the needles and percentage labels.
 * atualizaMetaGrupos loads one store's per-group targets for a month from SQL Server into
 * dtMetaGrupo. btnHoje_Click pins the date pickers to today, runs the data, ranking, hourly, range
 * and profitability refreshes, and times them. It then calls atualizaMeta for the focused grid row
 * and starts the DDE loads.
 */
using DashBoard.Properties;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static DevExpress.Data.Helpers.ExpressiveSortInfo;
using static DevExpress.XtraCharts.DiagramStoreStrings;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace DashBoard
{
    public partial class frmHome : XtraForm
    {
        /// <summary>
        /// codUnidadeMeta is a store code as text. It is pasted into a DataTable filter expression
        /// and bound to :unidade as Int64, so it must be numeric. Errors in the lookup, the gauges
        /// or the query reach the outer catch and show as a message box. Errors while reading the
        /// result row are swallowed by the inner catch.
        /// </summary>
        private void atualizaMeta(string codUnidadeMeta)
        {
            try
            {

                // The panel refresh runs only when painelMetas converts to true. Otherwise only
                // the two month labels at the end are set. A value that cannot be converted throws
                // and lands in the outer catch.
                if (Convert.ToBoolean(painelMetas))
                {
                    // Any wait form still open from an earlier refresh is closed first, so exactly
                    // one is showing while targets load. The finally block closes it again on
                    // every exit path.
                    if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                    splashScreenManager1.ShowWaitForm();
                    splashScreenManager1.SetWaitFormCaption("Aguarde");
                    splashScreenManager1.SetWaitFormDescription("Carregando Metas");

                    // Filters the cached per-store targets on the store code column. No match
                    // gives an empty array, and FirstOrDefault then yields null, so meta and
                    // bigmeta fall back to 0. If several rows match, only the first one counts.
                    DataRow[] filteredRows = dtMetasPorLoja.Select("TPED_UNIDADE_FK_PK = " + codUnidadeMeta);
                    // The as decimal? cast yields null for DBNull or for a column of any other
                    // type, so such a cell is treated as a target of 0.
                    decimal meta = filteredRows.FirstOrDefault()?["MTA_META"] as decimal? ?? 0;
                    decimal bigmeta = filteredRows.FirstOrDefault()?["MTA_BIG_META"] as decimal? ?? 0;
                    // Chain-wide totals sum every row of dtMetasPorLoja, not only the selected store; null or
                    // non-decimal cells count as 0.
                    decimal somaMeta = dtMetasPorLoja.AsEnumerable().Sum(r => r["MTA_META"] as decimal? ?? 0);
                    // These chain totals drive lblMeta, lblBigMeta, the linear gauge's scale and
                    // the chain percentage below. The percentage therefore uses the DataTable's
                    // sums, not the target sums the query also returns.
                    decimal somaBigMeta = dtMetasPorLoja.AsEnumerable().Sum(r => r["MTA_BIG_META"] as decimal? ?? 0);


                    // The header is built as "<Nome of the focused row> - Meta: x, BiG Meta: y".
                    // The int casts drop any cents before FormatNumber formats the values. The two
                    // totals use the current culture's currency format.
                    labelControl11.Text = gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Nome").ToString() + " - " + "Meta: " + FormatNumber((int)meta) + ", BiG Meta: " + FormatNumber((int)bigmeta);
                    lblMeta.Text = somaMeta.ToString("C");
                    lblBigMeta.Text = somaBigMeta.ToString("C");


                    arcScaleComponent1.MinValue = 0;
                    // The store scale runs from 0 to BiG Meta plus 50000, which leaves room for
                    // the above-target band. Example: meta 120000 and bigmeta 150000 give a
                    // 0–200000 scale.
                    arcScaleComponent1.MaxValue = (float)bigmeta + 50000;

                    // Three contiguous bands: red below Meta, blue between Meta and BiG Meta,
                    // green above BiG Meta. Each band ends one unit before the next begins. With
                    // meta 120000 and bigmeta 150000 the bands are 0–119999, 120000–149999 and
                    // 150000–200000.
                    ArcScaleRange rangeAbaixoDaMeta = new ArcScaleRange();
                    rangeAbaixoDaMeta.AppearanceRange.ContentBrush = new SolidBrushObject("Color:#DA1F28");
                    rangeAbaixoDaMeta.StartValue = 0;
                    rangeAbaixoDaMeta.EndValue = (float)meta - 1;

                    ArcScaleRange rangeEntreMetas = new ArcScaleRange();
                    rangeEntreMetas.AppearanceRange.ContentBrush = new SolidBrushObject(Color.CornflowerBlue);
                    rangeEntreMetas.StartValue = (float)meta;
                    rangeEntreMetas.EndValue = (float)bigmeta - 1;

                    ArcScaleRange rangeAcimaDaBigMeta = new ArcScaleRange();
                    rangeAcimaDaBigMeta.AppearanceRange.ContentBrush = new SolidBrushObject("Color:#59BB71");
                    rangeAcimaDaBigMeta.StartValue = (float)bigmeta;
                    rangeAcimaDaBigMeta.EndValue = (float)bigmeta + 50000;


                    // The old bands are cleared before the new three are added. Without this, each
                    // refresh would stack another set of bands on the scale.
                    arcScaleComponent1.Ranges.Clear();
                    arcScaleComponent1.Ranges.AddRange(new ArcScaleRange[] { rangeAbaixoDaMeta, rangeEntreMetas, rangeAcimaDaBigMeta});
                    arcScaleComponent1.EndUpdate();


                    linearScaleComponentGrupal.MinValue = 0;
                    // The chain scale adds a 300000 margin above the summed BiG Meta. For example,
                    // somaMeta 1000000 and somaBigMeta 1200000 give a 0–1500000 scale, with band
                    // borders at 999999/1000000 and 1199999/1200000.
                    linearScaleComponentGrupal.MaxValue = (float)somaBigMeta + 300000;

                    LinearScaleRange rangeGrupalAbaixoDaMeta = new LinearScaleRange();
                    rangeGrupalAbaixoDaMeta.AppearanceRange.ContentBrush = new SolidBrushObject("Color:#DA1F28");
                    rangeGrupalAbaixoDaMeta.StartValue = 0;
                    rangeGrupalAbaixoDaMeta.EndValue = (float)somaMeta - 1;

                    LinearScaleRange rangeGrupalEntreMetas = new LinearScaleRange();
                    rangeGrupalEntreMetas.AppearanceRange.ContentBrush = new SolidBrushObject(Color.CornflowerBlue);
                    rangeGrupalEntreMetas.StartValue = (float)somaMeta;
                    rangeGrupalEntreMetas.EndValue = (float)somaBigMeta - 1;

                    LinearScaleRange rangeGrupalAcimaDaBigMeta = new LinearScaleRange();
                    rangeGrupalAcimaDaBigMeta.AppearanceRange.ContentBrush = new SolidBrushObject("Color:#59BB71");
                    rangeGrupalAcimaDaBigMeta.StartValue = (float)somaBigMeta;
                    rangeGrupalAcimaDaBigMeta.EndValue = (float)somaBigMeta + 300000;

                    linearScaleComponentGrupal.Ranges.Clear();
                    linearScaleComponentGrupal.Ranges.AddRange(new LinearScaleRange[] { rangeGrupalAbaixoDaMeta, rangeGrupalEntreMetas, rangeGrupalAcimaDaBigMeta });
                    linearScaleComponentGrupal.EndUpdate();

                    // The month's sales come from the OracleProton connection string. The
                    // connection and command are disposed when their using blocks end, including
                    // when an exception is thrown.
                    using (OracleConnection connProton = new OracleConnection(Conexao.getconnString("OracleProton")))
                    {
                        connProton.Open();
                        using (var cmd = new OracleCommand())
                        {
                            // Builds ":unidadeAtiva0,:unidadeAtiva1,…" with one placeholder per
                            // active store, and pastes it into both IN lists of the SQL. An empty
                            // unidadesAtivas leaves "IN ()", which Oracle rejects, so the error
                            // surfaces through the outer catch.
                            string unidadesParametros = String.Join(",", unidadesAtivas.Select((unidade, indice) => ":unidadeAtiva" + indice));
                            cmd.Connection = connProton;
                            // Binding by name is needed because :datainicial, :datafinal and the
                            // store placeholders occur many times. They are added in an order
                            // unrelated to where they appear; positional binding would pair values
                            // with the wrong markers.
                            cmd.BindByName = true;
                            // T1 returns the month's summed targets, T2 the chain total for the
                            // active stores and T3 the selected store; both sales figures are open
                            // orders plus history minus closed 'DC' movements in the same date
                            // range. CROSS JOIN with the single-row T1 and T2 and LEFT JOIN with T3
                            // leave one row; a store with no sales gets 0.
                            cmd.CommandText = @"SELECT
	                                                                    T1.SOMA_META AS META_GRUPAL,
	                                                                    T1.SOMA_BIG_META AS BIG_META_GRUPAL,
	                                                                    T2.SOMA_VALOR AS VALOR_GRUPAL,
	                                                                    T2.SOMA_QTD AS QTD_GRUPAL,
	                                                                    NVL( T3.VALOR, 0 ) AS VALOR,
	                                                                    NVL( T3.QTD, 0 ) AS QTD
                                                                    FROM
	                                                                    ( SELECT SUM( BIG_METAS.MTA_META ) AS SOMA_META, SUM( BIG_METAS.MTA_BIG_META ) AS SOMA_BIG_META FROM DBAUSER.BIG_METAS WHERE BIG_METAS.MTA_MES_ANO = :datainicial ) T1 
                                                                    CROSS	JOIN (
	                                                                    SELECT
		                                                                    SUM( VALOR ) AS SOMA_VALOR,
		                                                                    SUM( QTD ) AS SOMA_QTD 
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
					                                                                    AND TMOV_DATA_DOCUMENTO BETWEEN :datainicial AND :datafinal 
				                                                                    ),
				                                                                    0 
			                                                                    ) AS VALOR,
			                                                                    SUM( QTD ) AS QTD 
		                                                                    FROM
			                                                                    (
			                                                                    SELECT
				                                                                    TPED_UNIDADE_FK_PK,
				                                                                    COUNT( TPED_NUMERO_PEDIDO_PK ) AS QTD,
				                                                                    SUM( TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
			                                                                    FROM
				                                                                    TPED_PEDIDO_VENDA 
			                                                                    WHERE
				                                                                    TPED_UNIDADE_FK_PK IN (" + unidadesParametros + @") AND TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal 
				                                                                    AND TPED_STATUS_PEDIDO = 'MA' 
				                                                                    AND TPED_NATUREZA_MOVIMENTACAO = 'VM' 
			                                                                    GROUP BY
				                                                                    TPED_UNIDADE_FK_PK 
			                                                                    UNION ALL
			                                                                    SELECT
				                                                                    TPED_UNIDADE_FK_PK,
				                                                                    COUNT( TPED_NUMERO_PEDIDO_PK ) AS QTD,
				                                                                    SUM( TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
			                                                                    FROM
				                                                                    TPED_HISTORICO_VENDA 
			                                                                    WHERE
				                                                                    TPED_UNIDADE_FK_PK IN (" + unidadesParametros + @") AND TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal 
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
	                                                                    ) T2
	                                                                    LEFT JOIN (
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
				                                                                    AND TMOV_DATA_DOCUMENTO BETWEEN :datainicial AND :datafinal 
			                                                                    ),
			                                                                    0 
		                                                                    ) AS VALOR,
		                                                                    SUM( QTD ) AS QTD 
	                                                                    FROM
		                                                                    (
		                                                                    SELECT
			                                                                    TPED_UNIDADE_FK_PK,
			                                                                    COUNT( TPED_NUMERO_PEDIDO_PK ) AS QTD,
			                                                                    SUM( TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
		                                                                    FROM
			                                                                    TPED_PEDIDO_VENDA 
		                                                                    WHERE
			                                                                    TPED_UNIDADE_FK_PK = :unidade
			                                                                    AND TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal 
			                                                                    AND TPED_STATUS_PEDIDO = 'MA' 
			                                                                    AND TPED_NATUREZA_MOVIMENTACAO = 'VM' 
		                                                                    GROUP BY
			                                                                    TPED_UNIDADE_FK_PK 
		                                                                    UNION ALL
		                                                                    SELECT
			                                                                    TPED_UNIDADE_FK_PK,
			                                                                    COUNT( TPED_NUMERO_PEDIDO_PK ) AS QTD,
			                                                                    SUM( TPED_VALOR_TOTAL_PEDIDO ) AS TPED_VALOR_TOTAL_PEDIDO 
		                                                                    FROM
			                                                                    TPED_HISTORICO_VENDA 
		                                                                    WHERE
			                                                                    TPED_UNIDADE_FK_PK = :unidade
			                                                                    AND TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal 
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
	                                                                    ) T3 ON 1 = 1";

                            cmd.Parameters.Clear();
                            // Adds one Int64 parameter per active store. Each is named to match
                            // the placeholder built from the same index, so unidadeAtiva0 carries
                            // unidadesAtivas[0], and so on.
                            for (int i = 0; i < unidadesAtivas.Count; i++)
                                cmd.Parameters.Add("unidadeAtiva" + i, OracleDbType.Int64).Value = unidadesAtivas[i];
                            // The first day of the end date's month. T1 also matches MTA_MES_ANO
                            // against this value, so target rows are found only when they store
                            // exactly this first-of-month date.
                            cmd.Parameters.Add("datainicial", OracleDbType.Date).Value = new DateTime((dtpEndDate.DateTime).Year, (dtpEndDate.DateTime).Month, 1); ;
                            // The last day of the same month at midnight, using DaysInMonth. An
                            // end date in a 30-day month gives the 30th, and February gives the
                            // 28th or 29th.
                            cmd.Parameters.Add("datafinal", OracleDbType.Date).Value = new DateTime((dtpEndDate.DateTime).Year, (dtpEndDate.DateTime).Month, DateTime.DaysInMonth((dtpEndDate.DateTime).Year, (dtpEndDate.DateTime).Month));
                            // The text store code is bound as Int64 for T3's filter, so the value
                            // handed in must be numeric.
                            cmd.Parameters.Add("unidade", OracleDbType.Int64).Value = codUnidadeMeta;
                            OracleDataReader reader = cmd.ExecuteReader();
                            DataTable dtMeta = new DataTable();
                            // Load copies the result into dtMeta. The column names read below come
                            // from the SQL aliases.
                            dtMeta.Load(reader);

                            // T1 and T2 aggregate without GROUP BY, so the query yields one row.
                            // The else branch resets both needles to 0 if no row arrives.
                            if (dtMeta.Rows.Count > 0)
                            {
                                // Field<decimal> throws on DBNull, for example VALOR_GRUPAL when
                                // no active store sold anything that month. The catch below drops
                                // the error, and any needle or label already set keeps its new
                                // value.
                                try
                                {
                                    //realizado vs meta global
                                    linearScaleComponentGrupal.Value = (float)dtMeta.Rows[0].Field<decimal>("VALOR_GRUPAL");

                                    //realizado vs meta
                                    arcScaleComponent1.Value = (float)dtMeta.Rows[0].Field<decimal>("VALOR");

                                    // This works out to VALOR / meta − 1, as a fraction. Example:
                                    // meta 100000 and VALOR 80000 give (100 − 80) / 100 × −1 =
                                    // −0.20. Reaching the target gives 0, exceeding it gives a
                                    // positive value, and a meta of 0 gives 0.
                                    decimal porcRealizado = meta != 0 ? (100 - (dtMeta.Rows[0].Field<decimal>("VALOR") / meta * 100)) / 100 * -1 : 0;
                                    // The negated share of the chain target reached. VALOR_GRUPAL
                                    // 450000 against somaMeta 500000 gives −0.9.
                                    decimal porcRealizadoMetaGrupal = somaMeta != 0 ? -(dtMeta.Rows[0].Field<decimal>("VALOR_GRUPAL") / somaMeta * 100 / 100) : 0;
                                    // −1 minus the negated share equals share − 1. Continuing the
                                    // example, −1 − (−0.9) = −0.1, i.e. 10% still missing. A
                                    // somaMeta of 0 gives 0.
                                    decimal porcRestanteGrupal = somaMeta != 0 ? -1 - porcRealizadoMetaGrupal : 0;

                                    // The P2 format shows the fraction as a percentage with two
                                    // decimals in the current culture's style, so −0.2 appears as
                                    // about −20.00%.
                                    labelComponent1.Text = porcRealizado.ToString("P2");
                                    labelComponent2.Text = porcRestanteGrupal.ToString("P2");

                                    // A positive value means this store's sales passed Meta. Zero,
                                    // which includes exactly reaching the target or a missing
                                    // target, still shows "Para alcançar a Meta".
                                    if (porcRealizado > 0)
                                        labelComponent3.Text = "Parabéns! Vamos a BiG Meta";
                                    else
                                        labelComponent3.Text = "Para alcançar a Meta";

                                    // The same rule applies to the chain figure: only sales
                                    // strictly above the summed Meta switch the caption to the BiG
                                    // Meta message.
                                    if (porcRestanteGrupal > 0)
                                        labelComponent4.Text = "Parabéns! Vamos a BiG Meta";
                                    else
                                        labelComponent4.Text = "Para alcançar a Meta";
                                }
                                catch
                                {
                                    //Ignora
                                }
                            }
                            else
                            {
                                // With no result row, both needles go back to 0. The bands and
                                // labels set earlier stay as they are.
                                linearScaleComponentGrupal.Value = 0;
                                arcScaleComponent1.Value = 0;
                            }

                        }
                    }
                }

                // Both month labels show the end date as MM/yyyy. They are set even when the panel
                // is disabled, and are skipped only when an exception jumps to the catch.
                labelControl17.Text = dtpEndDate.DateTime.ToString("MM/yyyy");
                labelControl18.Text = dtpEndDate.DateTime.ToString("MM/yyyy");
            }
            catch (Exception ex)
            {
                // On any error the cursor is reset and the wait form closed before the message box
                // appears. Otherwise the modal dialog would sit behind a still-visible wait form.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and failure alike, so the cursor and wait form are always
                // restored, even when the catch already did so.
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
            }
        }
        /// <summary>
        /// Loads the group-level targets for one store and the start date's month into the
        /// form-level dtMetaGrupo. It uses the same painelMetas gate and the same wait-form and
        /// error handling as atualizaMeta. The chart diagram is fetched, but no chart changes are
        /// made in this method.
        /// </summary>
        private void atualizaMetaGrupos(string codUnidadeMeta)
        {
            try
            {
                if (Convert.ToBoolean(painelMetas))
                {
                    if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                    splashScreenManager1.ShowWaitForm();
                    splashScreenManager1.SetWaitFormCaption("Aguarde");
                    splashScreenManager1.SetWaitFormDescription("Carregando Metas");

                    using (SqlConnection connBigDashboard = new SqlConnection(Conexao.getconnString("DashboardVarejo")))
                    {
                        connBigDashboard.Open();
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            cmd.Connection = connBigDashboard;
                            // FORMAT turns mesAno into month/year text, so a row with any day
                            // inside the month matches. ORDER BY grupo loads dtMetaGrupo in group
                            // order.
                            cmd.CommandText = @"SELECT
	                                                    codigo,
	                                                    codUnidade,
	                                                    mesAno,
	                                                    grupo,
	                                                    valor 
                                                    FROM
	                                                    MetasGrupo 
                                                    WHERE
	                                                    FORMAT (mesAno, 'MM/yyyy') = @mesAno AND codUnidade = @codUnidade" +
                                    @" ORDER BY grupo";
                            // This method takes the month from dtpStartDate, whereas atualizaMeta
                            // uses dtpEndDate. The two agree whenever both pickers fall in the
                            // same month, as they do after btnHoje_Click.
                            cmd.Parameters.AddWithValue("@mesAno", dtpStartDate.DateTime.ToString("MM/yyyy"));
                            cmd.Parameters.AddWithValue("@codUnidade", codUnidadeMeta);

                            SqlDataReader reader = cmd.ExecuteReader();
                            // Rows are cleared first so a new store or month replaces the previous
                            // targets instead of adding to them. The existing columns are kept for
                            // Load to fill.
                            dtMetaGrupo.Clear();
                            dtMetaGrupo.Load(reader);
                            // The reader is closed once Load has consumed it, before the command
                            // and connection are disposed.
                            reader.Close();

                            XYDiagram diagram = (XYDiagram)chartControlVendas.Diagram;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
            }
        }

        #region CheckEdit
        private void btnHoje_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region Buttons Click
        /// <summary>
        /// The "today" refresh. It locks the filters to the current day, refreshes the summary and
        /// its dependent panels, and reports the elapsed time. It then reloads the targets for the
        /// focused store and starts the three DDE loads. The order matters: the focused grid row
        /// read after atualizadados decides which store the later calls use.
        /// </summary>
        private void btnHoje_Click(object sender, EventArgs e)
        {
            // Reset before Start so the elapsed time covers only this click, not earlier runs.
            stopwatch.Reset();
            stopwatch.Start();

            mostraSubgrupo = false;

            // The comparison switch is forced on, and the date pickers and OK button are locked or
            // hidden. This keeps the user from changing the period while the view is pinned to
            // today.
            toggleSwitchComparativo.IsOn = true;
            toggleSwitchComparativo.Enabled = false;
            dtpStartDate.Enabled = false;
            dtpEndDate.Enabled = false;
            btnOk.Visible = false;

            // The start is today at midnight and the end is the current moment, so the period is
            // today up to now.
            dtpStartDate.EditValue = DateTime.Today;
            dtpEndDate.EditValue = DateTime.Now;

            // Refreshes the summary grid for unidadesInt first. The per-store calls below read the
            // focused row of that grid.
            atualizadados(unidadesInt, true); //limpardados
            // With grouping off, the ranking, hourly and price-range panels are refreshed for the
            // focused store's Und, and only when the grid has more than one row. With grouping on,
            // the overloads without a store code are called.
            if (!toggleSwitchAgrupaamento.IsOn)
            {
                if (gridViewResumo.RowCount > 1)
                {
                    // Und is read and parsed separately for each call. A null or non-numeric value
                    // throws here, and this handler has no catch of its own.
                    rankingGrupo(int.Parse((gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und")).ToString()));
                    vendasPorHora(int.Parse((gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und")).ToString()));
                    vendasPorFaixa(int.Parse((gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und")).ToString()));
                }
            }
            else
            {
                rankingGrupo();
                vendasPorHora();
                vendasPorFaixa();
            }

            // Both outer branches pick the same way. The choice rests on
            // toggleSwitchRentabilidade: on calls rentabilidade with unidadesInt, off calls
            // rentabilidadePorFornecedor.
            if (toggleSwitchAgrupaamento.IsOn) // Verifica switch seleção unidade ou grupo e mostra na tabela resumo.
                if (toggleSwitchRentabilidade.IsOn) //renatblidade ou projeção
                    rentabilidade(unidadesInt);
                else
                    rentabilidadePorFornecedor();
            else
                if (toggleSwitchRentabilidade.IsOn) //renatblidade ou projeção
                rentabilidade(unidadesInt);
            else
                rentabilidadePorFornecedor();

            // Unchecks the other period buttons so only "today" appears selected, and hides the
            // button for going back from a group.
            btnPersonalizar.Checked = false;
            btn7Dias.Checked = false;
            btn30Dias.Checked = false;
            btnEsteMes.Checked = false;
            btnVoltarGrupo.Visible = false; 

            // The stop comes before the target and DDE loads, so the reported time covers only the
            // refreshes above. The "0.##" format keeps up to two decimals, for example 1.5 seconds
            // shows as 1.5 and 2.0 as 2.
            stopwatch.Stop();
            barTempo.Caption = "Tempo de resposta: " + stopwatch.Elapsed.TotalSeconds.ToString("0.##") + " segundos.";
            barUltimaAtualizacao.Caption = "Última atualização: " + DateTime.Now.ToString();

            // The targets are reloaded only when the focused row has an Und value. The same code
            // is passed to atualizaMeta as text.
            if (gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und") != null)
                atualizaMeta(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString());

            //Dde
            atualizaDDEAsync(dtpStartDate.DateTime.AddDays(-90), dtpStartDate.DateTime);
            // Each DDE label is set to "..." just before its load is started. The three loads all
            // cover the 90 days up to the start date, and none is awaited here, so the handler
            // returns without waiting for them.
            lblDdeCD.Text = "...";
            CarregarDdeCDAssync(dtpStartDate.DateTime.AddDays(-90), dtpStartDate.DateTime);
            lblDdeGrupal.Text = "...";
            atualizaDdeGrupalAsync(dtpStartDate.DateTime.AddDays(-90), dtpStartDate.DateTime);
        }
        #endregion
    }
}
