/*
 * Tests every Oracle connection listed in a local SQLite parameter table and records the outcome
 * of each test in that table. checar loads all rows of conexoes_proton and builds an Oracle
 * descriptor from each row, choosing the local or remote host. It tries to open that connection
 * and then writes the row back with ativo set to true on success or false on failure. The SQLite
 * file is chosen by the "grupo" app setting and resolved against the current working directory.
 * The method returns "Sucesso" or the first error message it meets, and rows after that error are
 * not processed.
 */
using DashBoard.Properties;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace DashBoard
{
    public class checaConexao
    {
        #region atributos
        /// <summary>
        /// Read once per instance when the object is created. Only the value "welsanix" selects the
        /// alternate database file; null or anything else selects DBParametros.db.
        /// </summary>
        private string nomeloja = System.Configuration.ConfigurationManager.AppSettings["grupo"];
        /// <summary>
        /// Refilled on each checar call, so a second call on the same instance does not keep rows
        /// from the first.
        /// </summary>
        DataTable dtParametros = new DataTable();
        #endregion
        #region metodos
        /// <summary>
        /// Returns "Sucesso" when every row was tested and saved, otherwise the message of the
        /// first exception that escaped. Rows already updated before that point keep their new
        /// ativo value.
        /// </summary>
        public string checar()
        {
            try
            {
                // The path is the process working directory plus a file name, not the executable
                // folder, so launching the program from another directory points at a different
                // file.
                using (SQLiteConnection connParametros = new SQLiteConnection("Data Source=" + Directory.GetCurrentDirectory() + (nomeloja == "welsanix" ? @"\DBParametrosWelsaNix.db" : @"\DBParametros.db")))
                {
                    dtParametros = new DataTable();
                    // Fill opens and closes the connection by itself. A missing table or file
                    // error surfaces as an exception caught by the outer handler.
                    new SQLiteDataAdapter("SELECT * FROM conexoes_proton", connParametros).Fill(dtParametros);
                }
                foreach (DataRow row in dtParametros.Rows)
                {
                    string host = string.Empty;
                    // Convert.ToBoolean accepts stored booleans, numbers (nonzero means true) and
                    // the strings "True"/"False"; a DBNull value throws InvalidCastException,
                    // which ends the whole check through the outer catch.
                    if (Convert.ToBoolean(row["conexaoLocal"]))
                        host = row["hostLocal"].ToString();
                    else
                        host = row["hostRemoto"].ToString();


                    #region conexao Oracle
                    // The sid column is used as SERVICE_NAME. For host db01, porta 1521 and sid
                    // ORCL this gives Data Source=(DESCRIPTION =(ADDRESS = (PROTOCOL = TCP)(HOST =
                    // db01)(PORT = 1521))(CONNECT_DATA =(SERVER = DEDICATED)(SERVICE_NAME =
                    // ORCL))); followed by the User Id and Password pairs.
                    string connString = "Data Source=" +
                             "(DESCRIPTION =" +
                             "(ADDRESS = (PROTOCOL = TCP)(HOST = " + host + ")(PORT = " + row["porta"] + "))" +
                             "(CONNECT_DATA =" +
                             "(SERVER = DEDICATED)" +
                             $"(SERVICE_NAME = {row["sid"]})));" +
                             "User Id= " + row["user"] + ";Password= " + row["pass"] + ";";

                    using (OracleConnection myCon = new OracleConnection(connString))
                    {
                        try
                        {
                            // A successful Open is the only test of the connection; no query is
                            // run, and the connection is disposed when the using block ends.
                            myCon.Open();

                            string bancoAtivo = string.Empty;
                            if (nomeloja == "welsanix")
                            {
                                bancoAtivo = @"\DBParametrosWelsaNix.db";
                            }
                            else
                            {
                                bancoAtivo = @"\DBParametros.db";
                            }

                            #region marcar conexao como ativa
                            // Same file-selection rule as the read at the top, repeated, so both
                            // must stay in step if file names change.
                            string strConAtivo = "Data Source=" + Directory.GetCurrentDirectory() + bancoAtivo;
                            using (SQLiteConnection connAtivo = new SQLiteConnection(strConAtivo))
                            {
                                connAtivo.Open();
                                using (var cmdAtivo = new SQLiteCommand(connAtivo))
                                {
                                    // Every column is rewritten with the value just read,
                                    // converted to text, so in effect only ativo changes for the
                                    // row whose id matches.
                                    cmdAtivo.CommandText = @"UPDATE conexoes_proton SET nome = @nome, hostLocal = @hostLocal, hostRemoto = @hostRemoto, porta = @porta, sid = @sid, user = @user, pass = @pass, ativo = @ativo, codUnidade = @codUnidade, conexaoLocal = @conexaoLocal  
                                                WHERE id = @id";
                                    cmdAtivo.Prepare();

                                    cmdAtivo.Parameters.AddWithValue("@id", row["id"].ToString());
                                    cmdAtivo.Parameters.AddWithValue("@nome", row["nome"].ToString());
                                    cmdAtivo.Parameters.AddWithValue("@hostLocal", row["hostLocal"].ToString());
                                    cmdAtivo.Parameters.AddWithValue("@hostRemoto", row["hostRemoto"].ToString());
                                    cmdAtivo.Parameters.AddWithValue("@porta", row["porta"].ToString());
                                    cmdAtivo.Parameters.AddWithValue("@sid", row["sid"].ToString());
                                    cmdAtivo.Parameters.AddWithValue("@user", row["user"].ToString());
                                    cmdAtivo.Parameters.AddWithValue("@pass", row["pass"].ToString());
                                    // Marks the row reachable.
                                    cmdAtivo.Parameters.AddWithValue("@ativo", true);
                                    cmdAtivo.Parameters.AddWithValue("@codUnidade", row["codUnidade"].ToString());
                                    cmdAtivo.Parameters.AddWithValue("@conexaoLocal", row["conexaoLocal"].ToString());
                                    try
                                    {
                                        cmdAtivo.ExecuteNonQuery();
                                    }
                                    catch (SQLiteException ex)
                                    {
                                        // Returns at the first failed write, skipping the
                                        // remaining rows; the Oracle connection is still disposed
                                        // by the enclosing using.
                                        return ex.Message;
                                    }
                                }
                            }
                            #endregion
                        }
                        catch
                        {
                            // Reached when Open fails, and also when opening the SQLite file for
                            // the success update throws, since that code sits inside the same try.
                            // Either way the row is stored as not active.
                            string banco = string.Empty;
                            if (nomeloja == "welsanix")
                            {
                                banco = @"\DBParametrosWelsaNix.db";
                            }
                            else
                            {
                                banco = @"\DBParametros.db";
                            }

                            #region atualizar tabela conexoes_proton
                            string strCon = "Data Source=" + Directory.GetCurrentDirectory() + banco;
                            using (SQLiteConnection conn = new SQLiteConnection(strCon))
                            {
                                conn.Open();
                                using (var cmd = new SQLiteCommand(conn))
                                {
                                    cmd.CommandText = @"UPDATE conexoes_proton SET nome = @nome, hostLocal = @hostLocal, hostRemoto = @hostRemoto, porta = @porta, sid = @sid, user = @user, pass = @pass, ativo = @ativo, codUnidade = @codUnidade, conexaoLocal = @conexaoLocal  
                                                WHERE id = @id";
                                    cmd.Prepare();

                                    cmd.Parameters.AddWithValue("@id", row["id"].ToString());
                                    cmd.Parameters.AddWithValue("@nome", row["nome"].ToString());
                                    cmd.Parameters.AddWithValue("@hostLocal", row["hostLocal"].ToString());
                                    cmd.Parameters.AddWithValue("@hostRemoto", row["hostRemoto"].ToString());
                                    cmd.Parameters.AddWithValue("@porta", row["porta"].ToString());
                                    cmd.Parameters.AddWithValue("@sid", row["sid"].ToString());
                                    cmd.Parameters.AddWithValue("@user", row["user"].ToString());
                                    cmd.Parameters.AddWithValue("@pass", row["pass"].ToString());
                                    // Marks the row unreachable; all other columns are written
                                    // back unchanged, as in the success path.
                                    cmd.Parameters.AddWithValue("@ativo", false);
                                    cmd.Parameters.AddWithValue("@codUnidade", row["codUnidade"].ToString());
                                    cmd.Parameters.AddWithValue("@conexaoLocal", row["conexaoLocal"].ToString());
                                    try
                                    {
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (SQLiteException ex)
                                    {
                                        // As above, a write failure stops the loop and returns the
                                        // SQLite message.
                                        return ex.Message;
                                    }
                                }
                            }
                            #endregion
                        }

                    }
                    #endregion

                }
            }
            catch (Exception erro)
            {
                // Catches failures in loading the table, reading row values, or any exception
                // thrown from inside the inner catch block.
                return erro.Message;
            }

            // Also returned when the table has no rows, since the loop then does nothing.
            return "Sucesso";
        }
        #endregion
    }
}
