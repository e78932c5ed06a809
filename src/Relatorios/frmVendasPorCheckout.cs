/*
 * Shows sales totals per checkout for one store unit and date range, read from an Oracle database,
 * in a grid that can be exported to an xlsx file. The constructor stores the date range and unit
 * code, then loads that unit's checkout rows from a local SQLite parameters file chosen by the
 * nomeloja app setting. On Load, checaConexes tries an Oracle connection for each of those rows
 * and writes the result back to SQLite as the ativo flag. After that, atualizaDados runs the
 * report query and binds its result to the grid. Both steps share one splash manager and close any
 * visible wait form before showing a new one. Escape closes the form, because the designer sets
 * KeyPreview so the form sees keys before the grid does.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DashBoard.Relatorios
{
    public partial class frmVendasPorCheckout : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// dataInicial and dataFinal reach Oracle unchanged and are parsed there with 'DD/MM/YYYY',
        /// so callers must pass that format; they also appear in the title and from there in the
        /// export file name.
        /// </summary>
        string dataInicial;
        string dataFinal;
        string unidade;
        /// <summary>
        /// codUnidade filters both the SQLite checkouts read and every :UNIDADE placeholder in the
        /// Oracle query.
        /// </summary>
        string codUnidade;
        string connString;
        /// <summary>
        /// Read once when the form is built; only the exact value "welsanix" selects
        /// DBParametrosWelsaNix.db, and any other value, including a missing key, selects
        /// DBParametros.db.
        /// </summary>
        string nomeloja = System.Configuration.ConfigurationManager.AppSettings["nomeloja"];
        /// <summary>
        /// Filled once in the constructor and then only read by checaConexes; a later change to the
        /// SQLite table is not seen until a new form is built.
        /// </summary>
        DataTable dtParametros = new DataTable();
        string stringConexaoWelsaNix = string.Empty;
        /// <summary>
        /// Reset and started on each atualizaDados run, then stopped once the reader has been
        /// loaded, so the time shown covers connecting, querying and fetching but not grid setup.
        /// </summary>
        Stopwatch stopwatch = new Stopwatch();
        public frmVendasPorCheckout(string DataInicial, string DataFinal, string Unidade, string CodUnidade)
        {
            // InitializeComponent comes first so the designer controls exist before anything else
            // touches the form.
            InitializeComponent();

            dataInicial = DataInicial;
            dataFinal = DataFinal;
            unidade = Unidade;
            codUnidade = CodUnidade;

            string banco = string.Empty;
            // The file name is appended to Directory.GetCurrentDirectory(), so the database is
            // looked up in the process working directory rather than in any fixed folder.
            if (nomeloja == "welsanix")
            {
                banco = "\\DBParametrosWelsaNix.db";
            }
            else
            {
                banco = "\\DBParametros.db";
            }
            using (SQLiteConnection conn = new SQLiteConnection(@"Data Source=" + Directory.GetCurrentDirectory() + banco))
            {
                // If the fill fails, the error is shown and dtParametros stays empty, so
                // checaConexes then loops over nothing.
                dtParametros = new DataTable();
                // Open sits outside the try, so an exception while opening leaves the constructor
                // and reaches whoever creates the form; only a failure during the fill is caught
                // and shown.
                conn.Open();
                SQLiteDataAdapter da = new SQLiteDataAdapter("SELECT * FROM checkouts where unidade = @unidade", conn);
                da.SelectCommand.Parameters.AddWithValue("@unidade", codUnidade);
                try
                {
                    da.Fill(dtParametros);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message);
                }
            }

            if (nomeloja == "welsanix")
            {
                stringConexaoWelsaNix = "Data Source=(DESCRIPTION =(ADDRESS = (PROTOCOL = TCP)(HOST = 10.180.200.2)(PORT = 1521))(CONNECT_DATA =(SERVER = DEDICATED)(SERVICE_NAME = PROTON)));User Id=EDIUSER;Password=YOUR_PASSWORD;";
            }
            else
            {
                stringConexaoWelsaNix = "Data Source=(DESCRIPTION =(ADDRESS = (PROTOCOL = TCP)(HOST = 203.0.113.10)(PORT = 1521))(CONNECT_DATA =(SERVER = DEDICATED)(SERVICE_NAME = PROTON)));User Id=EDIUSER;Password=YOUR_PASSWORD;";
            }
        }
        private void atualizaDados()
        {
            try
            {
                // Closing any visible wait form before ShowWaitForm keeps a single wait form open
                // at a time; checaConexes uses the same close-then-show pattern.
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Conectando WelsaNix");

                // The title doubles as the export file name in btnExcel_Click, which is why it
                // carries the date range.
                lblTitulo.Text = "Vendas por Checkout (" + dataInicial + " - " + dataFinal + ")";

                // Stopwatch tempo de processamento
                stopwatch.Reset();
                stopwatch.Start();

                // The report connects through Conexao.getconnString("OracleProton"), not through
                // the per-checkout rows that checaConexes tested.
                using (OracleConnection conexao = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    try
                    {
                        conexao.Open();
                    }
                    catch
                    {
                        Cursor = Cursors.Default;
                        if (splashScreenManager1.IsSplashFormVisible)
                            splashScreenManager1.CloseWaitForm();
                        XtraMessageBox.Show("Não foi possível estabalecer conexão com o banco de dados", "Sem conexão");
                        // This return still passes through the outer finally, so the cursor and
                        // wait form are reset; the grid keeps its previous data source, which is
                        // empty on first load.
                        return;
                    }
                    using (OracleCommand cmd = new OracleCommand())
                    {
                    // Names must bind by name because :UNIDADE appears several times in the SQL
                    // while only one parameter carries it; with positional binding the three
                    // parameters would not line up with the placeholders.
                    cmd.BindByName = true;
                    cmd.Connection = conexao;
                    // Sales come from two tables split at today's date: the history branch takes
                    // emission dates before LEAST(today, end + 1) and the current branch takes
                    // dates from GREATEST(today, start) to end. With a range from day 1 to day 10
                    // and today being day 5, history supplies days 1–4 and current supplies days
                    // 5–10. A range that ends before today leaves the current branch empty, and
                    // one that starts today or later leaves the history branch empty. The start
                    // date is inclusive, and the end date is made inclusive by comparing with end
                    // + 1.
                    cmd.CommandText = @"
WITH BASE_VENDAS AS
(
    SELECT
        H.TPED_CAIXA_FKN,
        H.TPED_QTDE_UNIDADES_MERC,
        H.TPED_VALOR_TOTAL_PEDIDO AS TOTAL,
        (
            EXTRACT(DAY FROM
            (
                TO_TIMESTAMP(TO_CHAR(H.TPED_DATA_DIGITACAO_FIM, 'DD/MM/YYYY') || ' ' || H.TPED_HORA_DIGITACAO_FIM, 'DD/MM/YYYY HH24:MI:SS')
                -
                TO_TIMESTAMP(TO_CHAR(H.TPED_DATA_DIGITACAO_INICIO, 'DD/MM/YYYY') || ' ' || H.TPED_HORA_DIGITACAO_INICIO, 'DD/MM/YYYY HH24:MI:SS')
            )) * 86400
        )
        +
        (
            EXTRACT(HOUR FROM
            (
                TO_TIMESTAMP(TO_CHAR(H.TPED_DATA_DIGITACAO_FIM, 'DD/MM/YYYY') || ' ' || H.TPED_HORA_DIGITACAO_FIM, 'DD/MM/YYYY HH24:MI:SS')
                -
                TO_TIMESTAMP(TO_CHAR(H.TPED_DATA_DIGITACAO_INICIO, 'DD/MM/YYYY') || ' ' || H.TPED_HORA_DIGITACAO_INICIO, 'DD/MM/YYYY HH24:MI:SS')
            )) * 3600
        )
        +
        (
            EXTRACT(MINUTE FROM
            (
                TO_TIMESTAMP(TO_CHAR(H.TPED_DATA_DIGITACAO_FIM, 'DD/MM/YYYY') || ' ' || H.TPED_HORA_DIGITACAO_FIM, 'DD/MM/YYYY HH24:MI:SS')
                -
                TO_TIMESTAMP(TO_CHAR(H.TPED_DATA_DIGITACAO_INICIO, 'DD/MM/YYYY') || ' ' || H.TPED_HORA_DIGITACAO_INICIO, 'DD/MM/YYYY HH24:MI:SS')
            )) * 60
        )
        +
        EXTRACT(SECOND FROM
        (
            TO_TIMESTAMP(TO_CHAR(H.TPED_DATA_DIGITACAO_FIM, 'DD/MM/YYYY') || ' ' || H.TPED_HORA_DIGITACAO_FIM, 'DD/MM/YYYY HH24:MI:SS')
            -
            TO_TIMESTAMP(TO_CHAR(H.TPED_DATA_DIGITACAO_INICIO, 'DD/MM/YYYY') || ' ' || H.TPED_HORA_DIGITACAO_INICIO, 'DD/MM/YYYY HH24:MI:SS')
        )) AS DURACAO_EM_SEGUNDOS
    FROM TPED_HISTORICO_VENDA H
    WHERE H.TPED_UNIDADE_FK_PK = :UNIDADE
      AND H.TPED_STATUS_PEDIDO IN ('CL', 'MA')
      AND H.TPED_NATUREZA_MOVIMENTACAO = 'VM'
      AND H.TPED_ORIGEM_VENDA IN ('BA', 'AS')
      AND H.TPED_DATA_EMISSAO >= TO_DATE(:DATAINICIAL, 'DD/MM/YYYY')
      AND H.TPED_DATA_EMISSAO < LEAST(TRUNC(SYSDATE), TO_DATE(:DATAFINAL, 'DD/MM/YYYY') + 1)

    UNION ALL

    SELECT
        P.TPED_CAIXA_FKN,
        P.TPED_QTDE_UNIDADES_MERC,
        P.TPED_VALOR_TOTAL_PEDIDO AS TOTAL,
        (
            EXTRACT(DAY FROM
            (
                TO_TIMESTAMP(TO_CHAR(P.TPED_DATA_DIGITACAO_FIM, 'DD/MM/YYYY') || ' ' || P.TPED_HORA_DIGITACAO_FIM, 'DD/MM/YYYY HH24:MI:SS')
                -
                TO_TIMESTAMP(TO_CHAR(P.TPED_DATA_DIGITACAO_INICIO, 'DD/MM/YYYY') || ' ' || P.TPED_HORA_DIGITACAO_INICIO, 'DD/MM/YYYY HH24:MI:SS')
            )) * 86400
        )
        +
        (
            EXTRACT(HOUR FROM
            (
                TO_TIMESTAMP(TO_CHAR(P.TPED_DATA_DIGITACAO_FIM, 'DD/MM/YYYY') || ' ' || P.TPED_HORA_DIGITACAO_FIM, 'DD/MM/YYYY HH24:MI:SS')
                -
                TO_TIMESTAMP(TO_CHAR(P.TPED_DATA_DIGITACAO_INICIO, 'DD/MM/YYYY') || ' ' || P.TPED_HORA_DIGITACAO_INICIO, 'DD/MM/YYYY HH24:MI:SS')
            )) * 3600
        )
        +
        (
            EXTRACT(MINUTE FROM
            (
                TO_TIMESTAMP(TO_CHAR(P.TPED_DATA_DIGITACAO_FIM, 'DD/MM/YYYY') || ' ' || P.TPED_HORA_DIGITACAO_FIM, 'DD/MM/YYYY HH24:MI:SS')
                -
                TO_TIMESTAMP(TO_CHAR(P.TPED_DATA_DIGITACAO_INICIO, 'DD/MM/YYYY') || ' ' || P.TPED_HORA_DIGITACAO_INICIO, 'DD/MM/YYYY HH24:MI:SS')
            )) * 60
        )
        +
        EXTRACT(SECOND FROM
        (
            TO_TIMESTAMP(TO_CHAR(P.TPED_DATA_DIGITACAO_FIM, 'DD/MM/YYYY') || ' ' || P.TPED_HORA_DIGITACAO_FIM, 'DD/MM/YYYY HH24:MI:SS')
            -
            TO_TIMESTAMP(TO_CHAR(P.TPED_DATA_DIGITACAO_INICIO, 'DD/MM/YYYY') || ' ' || P.TPED_HORA_DIGITACAO_INICIO, 'DD/MM/YYYY HH24:MI:SS')
        )) AS DURACAO_EM_SEGUNDOS
    FROM TPED_PEDIDO_VENDA P
    WHERE P.TPED_UNIDADE_FK_PK = :UNIDADE
      AND P.TPED_STATUS_PEDIDO IN ('CL', 'MA')
      AND P.TPED_NATUREZA_MOVIMENTACAO = 'VM'
      AND P.TPED_ORIGEM_VENDA IN ('BA', 'AS')
      AND P.TPED_DATA_EMISSAO >= GREATEST(TRUNC(SYSDATE), TO_DATE(:DATAINICIAL, 'DD/MM/YYYY'))
      AND P.TPED_DATA_EMISSAO < TO_DATE(:DATAFINAL, 'DD/MM/YYYY') + 1
),
VENDAS_CHECKOUT AS
(
    SELECT
        NVL(BC.CHE_UNIDADE_FK_PK, :UNIDADE) AS CHE_UNIDADE_FK_PK,
        NVL(BC.CHE_PDV_FK_PK, BV.TPED_CAIXA_FKN) AS CHECKOUT_ID,
        NVL(BC.CHE_DESCRICAO, 'CAIXA ' || TO_CHAR(BV.TPED_CAIXA_FKN)) AS CHE_DESCRICAO,
        BV.TOTAL,
        BV.TPED_QTDE_UNIDADES_MERC,
        BV.DURACAO_EM_SEGUNDOS
    FROM BASE_VENDAS BV
    LEFT JOIN BIG_CHECKOUTS BC
        ON BC.CHE_UNIDADE_FK_PK = :UNIDADE
       AND (
            BC.CHE_PDV_FK_PK = BV.TPED_CAIXA_FKN
            OR
            BC.CHE_BALCAO_FK_PK = BV.TPED_CAIXA_FKN
       )
)
SELECT
    CHE_UNIDADE_FK_PK,
    CHE_DESCRICAO,
    COUNT(*) AS QNTD_PEDIDOS,
    SUM(TPED_QTDE_UNIDADES_MERC) AS QNTD_MERCADORIAS,
    SUM(TOTAL) AS TOTAL,
    ROUND(SUM(TOTAL) / NULLIF(COUNT(*), 0), 2) AS MEDIATOTAL,
    TO_CHAR(TRUNC(AVG(DURACAO_EM_SEGUNDOS) / 3600), 'FM00') || ':' ||
    TO_CHAR(TRUNC(MOD(AVG(DURACAO_EM_SEGUNDOS), 3600) / 60), 'FM00') || ':' ||
    TO_CHAR(TRUNC(MOD(AVG(DURACAO_EM_SEGUNDOS), 60)), 'FM00') AS DURACAO
FROM VENDAS_CHECKOUT
GROUP BY
    CHE_UNIDADE_FK_PK,
    CHE_DESCRICAO,
    CHECKOUT_ID
ORDER BY
    CHE_UNIDADE_FK_PK,
    CHECKOUT_ID";
                    // Per sale, the SQL rebuilds start and end timestamps by joining the date part
                    // with the stored HH24:MI:SS time text, subtracts them, and turns the
                    // interval's days, hours, minutes and seconds into seconds. For example,
                    // 23:59:50 to 00:00:20 the next day gives an interval of 30 seconds.
                    cmd.Parameters.Add(":UNIDADE", OracleDbType.Varchar2).Value = codUnidade;
                    cmd.Parameters.Add(":DATAINICIAL", OracleDbType.Varchar2).Value = dataInicial;
                    cmd.Parameters.Add(":DATAFINAL", OracleDbType.Varchar2).Value = dataFinal;
                    // Sales whose caixa matches no BIG_CHECKOUTS row by PDV or balcao keep their
                    // caixa number and are labelled 'CAIXA n'. A sale that matches several rows
                    // contributes once per matching row.
                    DataTable dt = new DataTable();
                    // The reader is disposed as soon as Load has copied every row, before the grid
                    // is touched.
                    using (OracleDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                    stopwatch.Stop();
                    barTempoMercadorias.Text = "Tempo de resposta: " + stopwatch.Elapsed.TotalSeconds.ToString("0.##") + " segundos.";
                    // The grid creates its columns from the query aliases, and every
                    // Columns["..."] lookup below depends on those names. Renaming an alias in the
                    // SQL makes the lookup return null, and the exception lands in the outer
                    // catch.
                    gridControlVendas.DataSource = dt;
                    // Clearing before Add leaves exactly one footer summary per column if this
                    // code runs again on the same view.
                    gridViewVendas.Columns["TOTAL"].Summary.Clear();
                    gridViewVendas.Columns["MEDIATOTAL"].Summary.Clear();
                    gridViewVendas.Columns["TOTAL"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "TOTAL", "Total = {0:c2}");
                    // The footer averages the per-checkout tickets, not overall total over count.
                    // With checkout A at 10 sales worth 1000 (ticket 100) and B at 1 sale worth 50
                    // (ticket 50), the footer shows 75, while 1050 / 11 is about 95.45.
                    gridViewVendas.Columns["MEDIATOTAL"].Summary.Add(DevExpress.Data.SummaryItemType.Average, "MEDIATOTAL", "Média = {0:c2}");

                    gridViewVendas.Columns["CHE_UNIDADE_FK_PK"].Caption = "Unidade";
                    gridViewVendas.Columns["CHE_DESCRICAO"].Caption = "Caixa";
                    gridViewVendas.Columns["QNTD_PEDIDOS"].Caption = "Qnt Vendas";
                    gridViewVendas.Columns["QNTD_MERCADORIAS"].Caption = "Qnt Mercadorias";
                    gridViewVendas.Columns["TOTAL"].Caption = "Valor Total";
                    // MEDIATOTAL is SUM(TOTAL)/COUNT(*) rounded to 2 places; the NULLIF only
                    // guards a zero count, which a grouped row cannot have.
                    gridViewVendas.Columns["MEDIATOTAL"].Caption = "Tkt Médio";
                    // DURACAO arrives as text already shaped by the query from the average
                    // seconds. For example, an average of 3725.4 gives TRUNC(3725.4/3600)=1,
                    // TRUNC(125.4/60)=2 and TRUNC(5.4)=5, shown as 01:02:05. Because it is text,
                    // the grid sorts it as a string and cannot sum or average it.
                    gridViewVendas.Columns["DURACAO"].Caption = "Duração Média";

                    // CHECKOUT_ID only drives grouping and ordering in the SQL and is not
                    // selected, so these seven columns are all the grid receives.
                    gridViewVendas.Columns["CHE_UNIDADE_FK_PK"].VisibleIndex = 0;
                    gridViewVendas.Columns["CHE_DESCRICAO"].VisibleIndex = 1;
                    gridViewVendas.Columns["QNTD_PEDIDOS"].VisibleIndex = 2;
                    gridViewVendas.Columns["QNTD_MERCADORIAS"].VisibleIndex = 3;
                    gridViewVendas.Columns["TOTAL"].VisibleIndex = 4;
                    gridViewVendas.Columns["MEDIATOTAL"].VisibleIndex = 5;
                    gridViewVendas.Columns["DURACAO"].VisibleIndex = 6;

                    // The "C" format uses the current culture's currency symbol and decimal rules.
                    gridViewVendas.Columns["TOTAL"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gridViewVendas.Columns["TOTAL"].DisplayFormat.FormatString = "C";
                    gridViewVendas.Columns["MEDIATOTAL"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gridViewVendas.Columns["MEDIATOTAL"].DisplayFormat.FormatString = "C";

                    // The designer turns ColumnAutoWidth off, so columns keep their best-fit
                    // widths and the grid scrolls horizontally instead of squeezing them.
                    gridViewVendas.BestFitColumns();
                    }
                }
            }
            catch (Exception ex)
            {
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
        /// <summary>
        /// For each loaded checkout row, builds an Oracle connection string from that row and tries
        /// to open it. Success writes the row back with ativo true and failure writes it back with
        /// ativo false. The rows are tested one after another on the UI thread, so each unreachable
        /// host holds the form for the driver's connect timeout before the next row is tried.
        /// </summary>
        private void checaConexes()
        {
            try
            {
                foreach (DataRow item in dtParametros.Rows)
                {
                    string nome = item["nome"].ToString();
                    string host = string.Empty;

                    // Convert.ToBoolean throws on a DBNull conexaoLocal, which ends the whole loop
                    // in the outer catch and leaves the remaining rows untested.
                    if (Convert.ToBoolean(item["conexaoLocal"]))
                        host = item["hostLocal"].ToString();
                    else
                        host = item["hostRemoto"].ToString();

                    // The DataRow indexer gives DBNull rather than null for an empty column, so
                    // the ?. never takes effect and an empty column becomes an empty string in the
                    // connection string.
                    string conn_Oracle = "Data Source=(DESCRIPTION =" +
                                                                     "(ADDRESS = (PROTOCOL = TCP)(HOST = " + host + ")(PORT = " + item["porta"]?.ToString() + "))" +
                                                                     "(CONNECT_DATA =" +
                                                                     "(SERVER = DEDICATED)" +
                                                                     "(SERVICE_NAME = " + item["sid"]?.ToString() + ")));" +
                                                                      "User Id= " + item["user"]?.ToString() + ";Password= " + item["pass"]?.ToString() + ";";
                    if (splashScreenManager1.IsSplashFormVisible)
                        splashScreenManager1.CloseWaitForm();
                    splashScreenManager1.ShowWaitForm();
                    splashScreenManager1.SetWaitFormCaption("Testando Conexão...");
                    // The row's nome is shown as the description so the user can see which
                    // connection is being tried.
                    splashScreenManager1.SetWaitFormDescription(nome);

                    using (OracleConnection conexao = new OracleConnection(conn_Oracle))
                    {
                        try
                        {
                            // Any exception in this try block that is not caught by the inner
                            // SQLiteException handler, including one from opening the SQLite file,
                            // falls into the catch below and records the row as inactive.
                            conexao.Open();
                            string bancoParametros = string.Empty;
                            if (nomeloja == "welsanix")
                            {
                                bancoParametros = "\\DBParametrosWelsaNix.db";
                            }
                            else
                            {
                                bancoParametros = "\\DBParametros.db";
                            }
                            using (SQLiteConnection conn = new SQLiteConnection(@"Data Source=" + Directory.GetCurrentDirectory() + bancoParametros))
                            {
                                conn.Open();
                                using (SQLiteCommand command = new SQLiteCommand(conn))
                                {
                                    command.CommandText = @"UPDATE conexoes_proton SET nome = @nome, hostLocal = @hostLocal, hostRemoto = @hostRemoto, porta = @porta, sid = @sid, user = @user, pass = @pass, ativo = @ativo, codUnidade = @codUnidade, conexaoLocal = @conexaoLocal  
                                                WHERE id = @id";
                                    command.Prepare();
                                    // Every column is rewritten with the row's own values and
                                    // matched by its id, so only ativo changes in the
                                    // conexoes_proton row.
                                    command.Parameters.AddWithValue("@id", item["id"].ToString());
                                    command.Parameters.AddWithValue("@nome", item["nome"].ToString());
                                    command.Parameters.AddWithValue("@hostLocal", item["hostLocal"].ToString());
                                    command.Parameters.AddWithValue("@hostRemoto", item["hostRemoto"].ToString());
                                    command.Parameters.AddWithValue("@porta", item["porta"].ToString());
                                    command.Parameters.AddWithValue("@sid", item["sid"].ToString());
                                    command.Parameters.AddWithValue("@user", item["user"].ToString());
                                    command.Parameters.AddWithValue("@pass", item["pass"].ToString());
                                    command.Parameters.AddWithValue("@ativo", true);
                                    command.Parameters.AddWithValue("@codUnidade", item["codUnidade"].ToString());
                                    command.Parameters.AddWithValue("@conexaoLocal", item["conexaoLocal"].ToString());
                                    try
                                    {
                                        command.ExecuteNonQuery();
                                    }
                                    catch (SQLiteException er)
                                    {
                                        Cursor = Cursors.Default;
                                        if (splashScreenManager1.IsSplashFormVisible)
                                            splashScreenManager1.CloseWaitForm();

                                        XtraMessageBox.Show(er.Message);
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // This branch writes the same UPDATE as the success path and differs
                            // only in setting ativo to false.
                            Cursor = Cursors.Default;
                            if (splashScreenManager1.IsSplashFormVisible)
                                splashScreenManager1.CloseWaitForm();

                            string bancoParametros = string.Empty;
                            if (nomeloja == "welsanix")
                            {
                                bancoParametros = "\\DBParametrosWelsaNix.db";
                            }
                            else
                            {
                                bancoParametros = "\\DBParametros.db";
                            }
                            using (SQLiteConnection conn = new SQLiteConnection(@"Data Source=" + Directory.GetCurrentDirectory() + bancoParametros))
                            {
                                conn.Open();
                                using (SQLiteCommand command = new SQLiteCommand(conn))
                                {
                                    command.CommandText = @"UPDATE conexoes_proton SET nome = @nome, hostLocal = @hostLocal, hostRemoto = @hostRemoto, porta = @porta, sid = @sid, user = @user, pass = @pass, ativo = @ativo, codUnidade = @codUnidade, conexaoLocal = @conexaoLocal  
                                                WHERE id = @id";
                                    command.Prepare();
                                    command.Parameters.AddWithValue("@id", item["id"].ToString());
                                    command.Parameters.AddWithValue("@nome", item["nome"].ToString());
                                    command.Parameters.AddWithValue("@hostLocal", item["hostLocal"].ToString());
                                    command.Parameters.AddWithValue("@hostRemoto", item["hostRemoto"].ToString());
                                    command.Parameters.AddWithValue("@porta", item["porta"].ToString());
                                    command.Parameters.AddWithValue("@sid", item["sid"].ToString());
                                    command.Parameters.AddWithValue("@user", item["user"].ToString());
                                    command.Parameters.AddWithValue("@pass", item["pass"].ToString());
                                    command.Parameters.AddWithValue("@ativo", false);
                                    command.Parameters.AddWithValue("@codUnidade", item["codUnidade"].ToString());
                                    command.Parameters.AddWithValue("@conexaoLocal", item["conexaoLocal"].ToString());

                                    try
                                    {
                                        command.ExecuteNonQuery();
                                    }
                                    catch (SQLiteException er)
                                    {
                                        Cursor = Cursors.Default;
                                        if (splashScreenManager1.IsSplashFormVisible)
                                            splashScreenManager1.CloseWaitForm();

                                        XtraMessageBox.Show(er.Message);
                                    }
                                }
                            }
                        }
                    }
                }
                // Once every row has been tried, the last row's wait form is closed here.
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
            catch (Exception ex)
            {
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
        private void frmVendasPorCheckout_Load(object sender, EventArgs e)
        {
            // The connection check runs before the report, and each step closes its own wait form,
            // so the user sees the test for each checkout first and the report's wait form after.
            checaConexes();
            atualizaDados();
        }
        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // RowCount is zero when the query returned no rows or the Oracle connection
                // failed, and then only a warning is shown.
                if (gridViewVendas.RowCount > 0)
                {
                    SaveFileDialog saveFile = new SaveFileDialog();
                    // The dates in the title contain slashes, which are not allowed in file names,
                    // so dd/mm/yyyy becomes dd_mm_yyyy in the suggested name.
                    saveFile.FileName = lblTitulo.Text.Replace('/', '_') + ".xlsx";
                    saveFile.DefaultExt = ".xlsx"; // Default file extension
                    saveFile.Filter = "Excel (.xlsx)|*.xlsx"; // Filter files by extension

                    if (saveFile.ShowDialog() == DialogResult.OK)
                    {
                        string path = saveFile.FileName;
                        // The export writes the view as shown, with its captions, column order,
                        // currency formats and footer summaries.
                        gridViewVendas.ExportToXlsx(path);

                        // The saved file is opened right away; if that fails, the catch below
                        // reports it, but the file has already been written.
                        Process.Start(path);
                    }
                }
                else
                {
                    XtraMessageBox.Show("Não existem dados para exportar", "Aviso", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                // AllowHtmlText is a static XtraMessageBox setting, so it stays on for every later
                // message box in the application, not just this one.
                XtraMessageBox.AllowHtmlText = true;

                XtraMessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK);
            }
            finally
            {
                Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }
        private void frmVendasPorCheckout_KeyDown(object sender, KeyEventArgs e)
        {
            // Because KeyPreview is on, Escape reaches this handler even while the grid has focus.
            if (e.KeyValue.Equals((int)Keys.Escape))
            {
                this.Close();
            }
        }
    }
}
