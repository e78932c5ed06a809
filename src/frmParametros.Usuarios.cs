/*
 * Manages the users section of the parameters form. It loads users and their unit-access lists
 * from Oracle into a grid, fills the edit panel from the focused row, and saves or deletes a user
 * together with that user's BIG_USUARIOS_ACESSOS rows. The field usuCodSelecionado is shared
 * state: the row-focus handler sets it to the selected code and the new-user handler sets it to 0,
 * and save and delete read it to choose INSERT or UPDATE or to refuse. Save and delete reload the
 * grid and disable the code box in their finally blocks, so both happen even after an error or an
 * early return. The file also holds small handlers for a layout panel, two charts and a weights
 * grid editor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;
using System.Data.SQLite;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Gauges.Linear;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Card;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;

namespace DashBoard
{
    public partial class frmParametros : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reads the BIG_USUARIOS rows with their TSYS_USUARIO name and their unit codes collapsed
        /// into one string. It binds the resulting DataTable to gridControlUsuario and then sets
        /// captions, a masked password editor and column widths. It runs when the tab is selected
        /// and at the end of every save and delete. Any failure, such as a connection error, goes
        /// to the catch and is shown as a message; the finally then restores the cursor and closes
        /// the wait form whether or not the load worked.
        /// </summary>
        private void carregaUsuario()
        {
            try
            {
                // Only this method sets the wait cursor; the other handlers in this file only
                // reset it to the default.
                this.Cursor = Cursors.WaitCursor; // Desabilita o mouse

                // Fecha qualquer SplashScreen aberto
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();

                // Exibe um novo WaitForm
                this.splashScreenManager1.ShowWaitForm();

                // The using block disposes the connection on every exit from this block, including
                // an exception thrown by Open or Fill.
                using (OracleConnection conn = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    DataTable dt = new DataTable();

                    // Abrir a conexão, se necessário
                    conn.Open();

                    // Preencher o DataTable
                    var adapter = new OracleDataAdapter(@"
                        SELECT
	                        BIG_USUARIOS.USU_USUARIO_FK_PK,
	                        TSYS_USUARIO.TSYS_NOME,
	                        BIG_USUARIOS.USU_ADMIN,
	                        BIG_USUARIOS.USU_SENHA,
	                        LISTAGG ( BIG_USUARIOS_ACESSOS.USU_COD_UNIDADE, ', ' ) WITHIN GROUP ( ORDER BY BIG_USUARIOS_ACESSOS.USU_COD_UNIDADE ) AS USU_COD_UNIDADE,
	                        BIG_USUARIOS.USU_DIRETORIA 
                        FROM
	                        DBAUSER.BIG_USUARIOS
	                        LEFT JOIN DBAUSER.BIG_USUARIOS_ACESSOS ON BIG_USUARIOS_ACESSOS.USU_USUARIO_FK_PK = BIG_USUARIOS.USU_USUARIO_FK_PK 
	                        LEFT JOIN TSYS_USUARIO ON TSYS_USUARIO.TSYS_USUARIO_PK = BIG_USUARIOS.USU_USUARIO_FK_PK
                        GROUP BY
	                        BIG_USUARIOS.USU_USUARIO_FK_PK,
	                        TSYS_USUARIO.TSYS_NOME,
	                        BIG_USUARIOS.USU_ADMIN,
	                        BIG_USUARIOS.USU_SENHA,
	                        BIG_USUARIOS.USU_DIRETORIA
                        ", conn);

                    // The LEFT JOINs keep users that have no access rows or no TSYS_USUARIO match.
                    // GROUP BY with LISTAGG collapses each group's access rows into one
                    // comma-plus-space string ordered by unit code. For example, access rows 1 and
                    // 2 give "1, 2", while a user with none gets null, which the panel shows as
                    // empty. The save handler splits this same text on commas and trims it, so "1,
                    // 2" is written back as units 1 and 2.
                    adapter.Fill(dt);

                    // Setting null first makes the grid release the previous DataTable before the
                    // new one is bound, so each load rebinds from scratch.
                    gridControlUsuario.DataSource = null;
                    gridControlUsuario.DataSource = dt;

                    // These lookups use the column aliases of the SELECT above, so renaming a
                    // column in the query means renaming it here too.
                    gridViewUsuario.Columns["USU_USUARIO_FK_PK"].Caption = "Cód";
                    gridViewUsuario.Columns["TSYS_NOME"].Caption = "Descrição";
                    gridViewUsuario.Columns["USU_ADMIN"].Caption = "Administrador";
                    gridViewUsuario.Columns["USU_SENHA"].Caption = "Senha";

                    // A fresh repository item is created on each load and assigned to the password
                    // column, so the grid shows bullets only. The real value stays in the
                    // DataTable, and the row-focus handler reads it from there.
                    DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
                    textEdit.PasswordChar = '●'; // Define o caractere que será exibido (asterisco, bolinha, etc.)

                    gridViewUsuario.Columns["USU_SENHA"].ColumnEdit = textEdit; // Aplica ao DataGridView

                    gridViewUsuario.Columns["USU_COD_UNIDADE"].Caption = "Unidades";
                    gridViewUsuario.Columns["USU_DIRETORIA"].Caption = "Diretoria";

                    // This runs after the captions and the editor are set, so the widths take the
                    // new header texts into account.
                    gridViewUsuario.BestFitColumns();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default; // Restaura o cursor

                // Fecha qualquer SplashScreen aberto
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();
                // The cursor reset and splash close here are repeated in the finally; the
                // IsSplashFormVisible guard turns the second close into a no-op.
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default; // Restaura o cursor

                // Fecha qualquer SplashScreen aberto
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Reloads the users from the database every time xtraTabPage4 becomes the selected page,
        /// so each visit shows the current table; selecting any other page does nothing here.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == xtraTabPage4)
            {
                carregaUsuario();
            }
        }

        /// <summary>
        /// Moves the focused row into the edit panel and records its key in usuCodSelecionado,
        /// which sends save down the UPDATE path and lets delete proceed. USU_ADMIN and
        /// USU_DIRETORIA map "S" to true, and anything else, including null, to false. The stored
        /// password fills both password boxes, so the confirmation check passes until one of them
        /// is edited.
        /// </summary>
        private void gridViewUsuario_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Fecha qualquer SplashScreen aberto
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();

                // Exibe um novo WaitForm
                this.splashScreenManager1.ShowWaitForm();

                // With an empty grid RowCount is 0 and nothing is read, so the panel and
                // usuCodSelecionado keep their previous values.
                if (gridViewUsuario.RowCount > 0)
                {
                    // Convert.ToInt32 turns null into 0, which would select the INSERT path on
                    // save; a value that cannot be converted throws and is reported by the catch.
                    usuCodSelecionado = Convert.ToInt32(gridViewUsuario.GetRowCellValue(gridViewUsuario.FocusedRowHandle, "USU_USUARIO_FK_PK"));
                    // Changing the code text may fire the code box's name lookup. The grid's name
                    // is assigned to txtUsuNome afterwards, so the grid's value is the one that
                    // remains.
                    txtUsuCodigo.Text = usuCodSelecionado.ToString();
                    swtUsuAdmin.EditValue = (gridViewUsuario.GetRowCellValue(gridViewUsuario.FocusedRowHandle, "USU_ADMIN")?.ToString() == "S");
                    swtUsuDiretoria.EditValue = (gridViewUsuario.GetRowCellValue(gridViewUsuario.FocusedRowHandle, "USU_DIRETORIA")?.ToString() == "S");
                    txtUsuNome.EditValue = gridViewUsuario.GetRowCellValue(gridViewUsuario.FocusedRowHandle, "TSYS_NOME");
                    txtUsuSenha.EditValue = gridViewUsuario.GetRowCellValue(gridViewUsuario.FocusedRowHandle, "USU_SENHA");
                    txtUsuRepeteSenha.EditValue = gridViewUsuario.GetRowCellValue(gridViewUsuario.FocusedRowHandle, "USU_SENHA");
                    txtUsuUnidades.EditValue = gridViewUsuario.GetRowCellValue(gridViewUsuario.FocusedRowHandle, "USU_COD_UNIDADE");
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default; // Restaura o cursor

                // Fecha qualquer SplashScreen aberto
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default; // Restaura o cursor

                // Fecha qualquer SplashScreen aberto
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();
            }
        }




        /// <summary>
        /// Prepares the panel for a new user. Setting usuCodSelecionado to 0 sends the next save
        /// down the INSERT path and makes delete refuse. This is the only place in this file that
        /// enables the code box so a code can be typed. It runs on every change of the checked
        /// state, unchecking included, so unchecking also clears the panel.
        /// </summary>
        private void btnUsuNovo_CheckedChanged(object sender, EventArgs e)
        {
            usuCodSelecionado = 0;

            this.txtUsuCodigo.Enabled = true;
            this.txtUsuCodigo.Text = null;
            this.swtUsuAdmin.EditValue = false;
            this.swtUsuDiretoria.EditValue = false;
            this.txtUsuNome.EditValue = null;
            this.txtUsuSenha.EditValue = null;
            this.txtUsuRepeteSenha.EditValue = null;
            this.txtUsuUnidades.EditValue = null;
        }

        /// <summary>
        /// Writes the panel to the database: an INSERT or UPDATE of the BIG_USUARIOS row, then a
        /// DELETE of all that user's access rows, then one INSERT per unit code. This makes the
        /// stored access list replace, rather than merge with, what was there. Each inner
        /// OracleException shows its message and returns before Commit. On every path, the finally
        /// still disables the code box and reloads the grid.
        /// </summary>
        private void btnUsuSalvar_Click(object sender, EventArgs e)
        {
            try
            {

                // The name box is the gate. It is filled by the code lookup or by the focused row,
                // and the lookup writes an empty string when TSYS_USUARIO has no match, so an
                // unknown code stops here and nothing is written.
                if (this.txtUsuNome.Text != "")
                {
   
                    // Fecha qualquer SplashScreen aberto
                    if (this.splashScreenManager1.IsSplashFormVisible)
                        this.splashScreenManager1.CloseWaitForm();

                    // Exibe um novo WaitForm
                    this.splashScreenManager1.ShowWaitForm();

                    using (OracleConnection conn = new OracleConnection(Conexao.getconnString("OracleProton")))
                    {
                        string query = "";

                        // A gravação do usuário e das suas unidades vai numa transação: um erro em
                        // qualquer passo sai sem o Commit e o fechamento da conexão desfaz tudo.
                        conn.Open();
                        OracleTransaction transacao = conn.BeginTransaction();

                        // The branch is chosen by usuCodSelecionado, not by the code box: it is 0
                        // after the new-user handler and holds the focused row's key otherwise.
                        // For example, focusing user 15 and saving runs UPDATE ... WHERE
                        // USU_USUARIO_FK_PK = 15.
                        if (usuCodSelecionado == 0)
                        {
                            // The parameters are added in placeholder order. ODP.NET binds by
                            // position unless BindByName is set, so the names given to Add are not
                            // what matches them.
                            query = @"INSERT INTO DBAUSER.BIG_USUARIOS (USU_USUARIO_FK_PK, USU_ADMIN, USU_SENHA, USU_DIRETORIA) 
                                                            VALUES (:USU_USUARIO_FK_PK, :USU_ADMIN, :USU_SENHA, :USU_DIRETORIA)";

                            using (OracleCommand cmd = new OracleCommand(query, conn))
                            {
                                // On this path the code goes in as the raw editor value, with no
                                // numeric check; the UPDATE path does run a TryParse.
                                cmd.Parameters.Add(":USU_USUARIO_FK_PK", txtUsuCodigo.EditValue);
                                // A null switch value counts as false, so a flag is stored as "S"
                                // only when the switch is on.
                                cmd.Parameters.Add(":USU_ADMIN", (this.swtUsuAdmin.EditValue != null && Convert.ToBoolean(this.swtUsuAdmin.EditValue)) ? "S" : "N");
                                // The password saved is the confirmation box's value. Its match
                                // with txtUsuSenha is checked only by that box's Leave handler.
                                cmd.Parameters.Add(":USU_SENHA", txtUsuRepeteSenha.EditValue);
                                cmd.Parameters.Add(":USU_DIRETORIA", (this.swtUsuDiretoria.EditValue != null && Convert.ToBoolean(this.swtUsuDiretoria.EditValue)) ? "S" : "N");
                                try
                                {
                                    // Abrir a conexão, se necessário
                                    if (conn.State != ConnectionState.Open)
                                        conn.Open();

                                    cmd.ExecuteNonQuery();
                                }
                                catch (OracleException ex)
                                {
                                    this.Cursor = Cursors.Default; // Restaura o cursor

                                    // Fecha qualquer SplashScreen aberto
                                    if (this.splashScreenManager1.IsSplashFormVisible)
                                        this.splashScreenManager1.CloseWaitForm();
                                    XtraMessageBox.Show(ex.Message);
                                    // Returning here skips Commit and the success message, but the
                                    // outer finally still runs and reloads the grid.
                                    return;
                                }
                            }

                            // Deletar registros existentes na tabela BIG_USUARIOS_ACESSOS
                            string deleteQuery = "DELETE FROM DBAUSER.BIG_USUARIOS_ACESSOS WHERE USU_USUARIO_FK_PK = :USU_USUARIO_FK_PK";
                            // For a new user this removes any access rows already stored under the
                            // same code before the units are inserted, so the INSERT path ends in
                            // the same state as the UPDATE path.
                            using (OracleCommand cmdDelete = new OracleCommand(deleteQuery, conn))
                            {
                                try
                                {
                                    // Abrir a conexão, se necessário
                                    if (conn.State != ConnectionState.Open)
                                        conn.Open();

                                    // The key here is the code box's Text, while the user INSERT
                                    // used its EditValue; both are read from the same box.
                                    cmdDelete.Parameters.Add(":USU_USUARIO_FK_PK", this.txtUsuCodigo.Text);
                                    cmdDelete.ExecuteNonQuery();
                                }
                                catch (OracleException ex)
                                {
                                    this.Cursor = Cursors.Default; // Restaura o cursor

                                    // Fecha qualquer SplashScreen aberto
                                    if (this.splashScreenManager1.IsSplashFormVisible)
                                        this.splashScreenManager1.CloseWaitForm();
                                    XtraMessageBox.Show(ex.Message);
                                    return;
                                }
                            }

                            string insertQuery = @"INSERT INTO DBAUSER.BIG_USUARIOS_ACESSOS (USU_USUARIO_FK_PK, USU_COD_UNIDADE) 
                                                                                  VALUES (:USU_USUARIO_FK_PK, :USU_COD_UNIDADE)";
                            using (OracleCommand cmdInsert = new OracleCommand(insertQuery, conn))
                            {
                                // Abrir a conexão, se necessário
                                if (conn.State != ConnectionState.Open)
                                    conn.Open();

                                var usuarioFkPk = this.txtUsuCodigo.EditValue;
                                // For example, "1, 2,,3 " splits into "1", " 2", "", "3 ". The
                                // trim and the empty check below leave 1, 2 and 3, and each
                                // becomes its own row. A null Unidades value gives an empty array
                                // and no rows. Repeated codes such as "1,1" are not filtered out
                                // and are inserted once per occurrence.
                                var unidades = this.txtUsuUnidades.EditValue?.ToString().Split(',') ?? new string[0];

                                try
                                {
                                    foreach (var unidade in unidades)
                                    {
                                        var usuCodUnidade = unidade.Trim();

                                        // Verifica se a unidade não é vazia após o split
                                        if (string.IsNullOrEmpty(usuCodUnidade))
                                        {
                                            continue; // Pula para a próxima unidade
                                        }

                                        // The collection is cleared and refilled for each unit, so
                                        // each execution carries exactly two bound values; without
                                        // Clear the parameter list would keep growing.
                                        cmdInsert.Parameters.Clear();
                                        // Both values are bound as Varchar2, the user code
                                        // included, whatever type the code editor holds.
                                        cmdInsert.Parameters.Add(":USU_USUARIO_FK_PK", OracleDbType.Varchar2).Value = usuarioFkPk;
                                        cmdInsert.Parameters.Add(":USU_COD_UNIDADE", OracleDbType.Varchar2).Value = usuCodUnidade;

                                        cmdInsert.ExecuteNonQuery();
                                    }
                                }
                                catch (OracleException ex)
                                {
                                    this.Cursor = Cursors.Default; // Restaura o cursor

                                    // Fecha qualquer SplashScreen aberto
                                    if (this.splashScreenManager1.IsSplashFormVisible)
                                        this.splashScreenManager1.CloseWaitForm();
                                    XtraMessageBox.Show(ex.Message);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            #region Update
                            // Only the flags and the password are rewritten here. The key stays as
                            // it is, and the name is read from TSYS_USUARIO, not from
                            // BIG_USUARIOS.
                            query = @"UPDATE DBAUSER.BIG_USUARIOS SET 
                                                USU_ADMIN = :USU_ADMIN, 
                                                USU_SENHA = :USU_SENHA, 
                                                USU_DIRETORIA = :USU_DIRETORIA 
                                                WHERE USU_USUARIO_FK_PK = :USU_USUARIO_FK_PK";

                            using (OracleCommand cmd = new OracleCommand(query, conn))
                            {
                                // Convertendo o código do usuário para inteiro antes de adicionar o parâmetro
                                if (!int.TryParse(txtUsuCodigo.EditValue?.ToString(), out int codigoUsuario))
                                {
                                    // Reached when the code box holds no integer, for example when
                                    // it is empty or holds "12a". The method returns before any
                                    // statement has run.
                                    this.Cursor = Cursors.Default; // Restaura o cursor

                                    // Fecha o SplashScreen se estiver aberto
                                    if (this.splashScreenManager1.IsSplashFormVisible)
                                        this.splashScreenManager1.CloseWaitForm();
                                    XtraMessageBox.Show("O código do usuário é inválido.");
                                    return; // Sai da função, pois o código é inválido
                                }

                                // Limpa os parâmetros do comando antes de adicionar os novos valores
                                cmd.Parameters.Clear();

                                // Adiciona os parâmetros de forma explícita, definindo o tipo de cada parâmetro
                                cmd.Parameters.Add(":USU_ADMIN", OracleDbType.Varchar2).Value = (this.swtUsuAdmin.EditValue != null && Convert.ToBoolean(this.swtUsuAdmin.EditValue)) ? "S" : "N";
                                // A null confirmation box binds a null password.
                                cmd.Parameters.Add(":USU_SENHA", OracleDbType.Varchar2).Value = txtUsuRepeteSenha.EditValue?.ToString();
                                cmd.Parameters.Add(":USU_DIRETORIA", OracleDbType.Varchar2).Value = (this.swtUsuDiretoria.EditValue != null && Convert.ToBoolean(this.swtUsuDiretoria.EditValue)) ? "S" : "N";
                                // The key is added last because its placeholder comes last, in the
                                // WHERE clause, and positional binding depends on this order.
                                cmd.Parameters.Add(":USU_USUARIO_FK_PK", OracleDbType.Int32).Value = codigoUsuario;

                                try
                                {
                                    // Abrir a conexão se necessário
                                    if (conn.State != ConnectionState.Open)
                                        conn.Open();

                                    // Executa a query e verifica quantas linhas foram afetadas
                                    int rowsAffected = cmd.ExecuteNonQuery();

                                    // Zero rows means that no BIG_USUARIOS row has this code. Only
                                    // a message is shown and the method does not return, so the
                                    // access rows are still deleted and re-inserted and the
                                    // transaction is committed.
                                    if (rowsAffected == 0)
                                    {
                                        this.Cursor = Cursors.Default; // Restaura o cursor

                                        // Fecha o SplashScreen se estiver aberto
                                        if (this.splashScreenManager1.IsSplashFormVisible)
                                            this.splashScreenManager1.CloseWaitForm();
                                        XtraMessageBox.Show("Nenhum registro foi atualizado. Verifique se o código do usuário existe.");
                                    }
                                }
                                catch (OracleException ex)
                                {
                                    this.Cursor = Cursors.Default; // Restaura o cursor

                                    // Fecha o SplashScreen se estiver aberto
                                    if (this.splashScreenManager1.IsSplashFormVisible)
                                        this.splashScreenManager1.CloseWaitForm();
                                    XtraMessageBox.Show("Erro ao atualizar usuário: " + ex.Message);
                                    return;
                                }
                            }

                            // Deletar registros existentes na tabela BIG_USUARIOS_ACESSOS
                            string deleteQuery = "DELETE FROM DBAUSER.BIG_USUARIOS_ACESSOS WHERE USU_USUARIO_FK_PK = :USU_USUARIO_FK_PK";
                            // This is the same access-row rewrite as on the INSERT path: first all
                            // old rows for the code are removed, then one row is added per
                            // non-empty unit.
                            using (OracleCommand cmdDelete = new OracleCommand(deleteQuery, conn))
                            {
                                try
                                {
                                    // Abrir a conexão, se necessário
                                    if (conn.State != ConnectionState.Open)
                                        conn.Open();

                                    cmdDelete.Parameters.Add(":USU_USUARIO_FK_PK", this.txtUsuCodigo.Text);
                                    cmdDelete.ExecuteNonQuery();
                                }
                                catch (OracleException ex)
                                {
                                    this.Cursor = Cursors.Default; // Restaura o cursor

                                    // Fecha qualquer SplashScreen aberto
                                    if (this.splashScreenManager1.IsSplashFormVisible)
                                        this.splashScreenManager1.CloseWaitForm();
                                    XtraMessageBox.Show(ex.Message);
                                    return;
                                }
                            }

                            string insertQuery = @"INSERT INTO DBAUSER.BIG_USUARIOS_ACESSOS (USU_USUARIO_FK_PK, USU_COD_UNIDADE) 
                                                                                  VALUES (:USU_USUARIO_FK_PK, :USU_COD_UNIDADE)";
                            using (OracleCommand cmdInsert = new OracleCommand(insertQuery, conn))
                            {
                                // Abrir a conexão, se necessário
                                if (conn.State != ConnectionState.Open)
                                    conn.Open();

                                var usuarioFkPk = this.txtUsuCodigo.EditValue;
                                // This parses the same way as in the INSERT branch, so any change
                                // to the split or trim rules must be made in both places.
                                var unidades = this.txtUsuUnidades.EditValue?.ToString().Split(',') ?? new string[0];

                                try
                                {
                                    foreach (var unidade in unidades)
                                    {
                                        var usuCodUnidade = unidade.Trim();

                                        // Verifica se a unidade não é vazia após o split
                                        if (string.IsNullOrEmpty(usuCodUnidade))
                                        {
                                            continue; // Pula para a próxima unidade
                                        }

                                        cmdInsert.Parameters.Clear();
                                        cmdInsert.Parameters.Add(":USU_USUARIO_FK_PK", OracleDbType.Varchar2).Value = usuarioFkPk;
                                        cmdInsert.Parameters.Add(":USU_COD_UNIDADE", OracleDbType.Varchar2).Value = usuCodUnidade;

                                        cmdInsert.ExecuteNonQuery();
                                    }
                                }
                                catch (OracleException ex)
                                {
                                    this.Cursor = Cursors.Default; // Restaura o cursor

                                    // Fecha qualquer SplashScreen aberto
                                    if (this.splashScreenManager1.IsSplashFormVisible)
                                        this.splashScreenManager1.CloseWaitForm();
                                    XtraMessageBox.Show(ex.Message);
                                    return;
                                }
                            }
                            #endregion
                        }

                        // Reached only when no inner catch and no TryParse check has returned; it
                        // commits the user row and all access rows together.
                        transacao.Commit();
                    }

                    this.Cursor = Cursors.Default; // Restaura o cursor

                    // Fecha qualquer SplashScreen aberto
                    if (this.splashScreenManager1.IsSplashFormVisible)
                        this.splashScreenManager1.CloseWaitForm();
                    XtraMessageBox.Show("Dados salvos com sucesso!", "Sucesso");

                    // atualizaDados runs only after a successful save, while carregaUsuario in the
                    // finally runs on every path.
                    atualizaDados();

                    btnNovo.Checked = false;
                }
                else
                {
                    // This branch runs when no name was resolved, so no connection is opened.
                    this.Cursor = Cursors.Default; // Restaura o cursor

                    // Fecha qualquer SplashScreen aberto
                    if (this.splashScreenManager1.IsSplashFormVisible)
                        this.splashScreenManager1.CloseWaitForm();



                    XtraMessageBox.Show("Você precisa informar um usuário Próton válido", "Erro", MessageBoxButtons.OK);
                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default; // Restaura o cursor

                // Fecha qualquer SplashScreen aberto
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after every path, including the early returns above. It disables the code
                // box, which the new-user handler reopens, and reloads the grid so that it shows
                // what the database holds, whether or not the save committed.
                this.Cursor = Cursors.Default; // Restaura o cursor

                // Fecha qualquer SplashScreen aberto
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();
                this.txtUsuCodigo.Enabled = false;

                carregaUsuario();
            }
        }






        /// <summary>
        /// Looks up the TSYS_USUARIO name for the current code text and writes it to txtUsuNome.
        /// The name box is the gate for save and delete, so an unmatched code blocks both. Each run
        /// opens its own connection and shows a wait form. An empty code is bound as an empty
        /// string, which Oracle treats as NULL, so it matches no row and leaves the name empty.
        /// </summary>
        private void txtUsuCodigo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {

                // Fecha qualquer SplashScreen aberto
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();

                // Exibe um novo WaitForm
                this.splashScreenManager1.ShowWaitForm();

                using (OracleConnection conn = new OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    // Abrir a conexão, se necessário
                    conn.Open();

                    string query = @"SELECT TSYS_NOME FROM TSYS_USUARIO 
                                                       WHERE TSYS_USUARIO_PK = :UsuarioPk";

                    using (OracleCommand cmd = new OracleCommand(query, conn))
                    {

                        // Adiciona o parâmetro para o código do usuário
                        cmd.Parameters.Add(":UsuarioPk", txtUsuCodigo.Text); // Parâmetro para o UsuarioPk

                        // Executa a consulta e obtém o resultado
                        object result = cmd.ExecuteScalar();
                        // ExecuteScalar returns null when no row matches, and DBNull when the name
                        // column is null; both end as an empty string here. If several rows
                        // matched, only the first row's value would be used.
                        txtUsuNome.Text = result?.ToString() ?? string.Empty;
                    }

                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default; // Restaura o cursor

                // Fecha qualquer SplashScreen aberto
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default; // Restaura o cursor

                // Fecha qualquer SplashScreen aberto
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// When focus leaves the confirmation box, an empty value or one that differs from
        /// txtUsuSenha shows an error and returns focus to the box with its text selected. The
        /// comparison is exact and case-sensitive, so "abc" against "ABC" fails. This is the only
        /// check in this file that the two password boxes agree.
        /// </summary>
        private void txtUsuRepeteSenha_Leave(object sender, EventArgs e)
        {
            if (this.txtUsuRepeteSenha.Text != "")
            {
                if (this.txtUsuRepeteSenha.Text != this.txtUsuSenha.Text)
                {
                    XtraMessageBox.Show("As senhas não conferem!", "Erro", MessageBoxButtons.OK);
                    this.txtUsuRepeteSenha.Focus();
                    this.txtUsuRepeteSenha.SelectAll();
                }

            }
            else
            {
                XtraMessageBox.Show("O preenchimento deste campo é obrigatório!", "Erro", MessageBoxButtons.OK);
                this.txtUsuRepeteSenha.Focus();
                this.txtUsuRepeteSenha.SelectAll();
            }
        }

        /// <summary>
        /// Clears both password boxes so a new password can be typed. If the confirmation box is
        /// then left empty, its Leave handler shows the required-field message.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            this.txtUsuRepeteSenha.Text = "";
            this.txtUsuSenha.Text = "";
        }

        /// <summary>
        /// Deletes the user row and then its access rows, after checking for a non-empty name and
        /// getting a Yes confirmation. No transaction is begun, so each DELETE commits on its own.
        /// The method refuses in new-user mode, where usuCodSelecionado is 0. Like save, it
        /// disables the code box and reloads the grid in its finally on every path, including after
        /// a No answer.
        /// </summary>
        private void btnApagar_Click(object sender, EventArgs e)
        {
            try
            {

                if (this.txtUsuNome.Text != "")
                {
                    // The confirmation comes before the wait form and the connection, so answering
                    // No touches no database rows.
                    if (XtraMessageBox.Show("Tem certeza que deseja deletar o usuário?", "Confirmação", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        
                        // Fecha qualquer SplashScreen aberto
                        if (this.splashScreenManager1.IsSplashFormVisible)
                            this.splashScreenManager1.CloseWaitForm();

                        // Exibe um novo WaitForm
                        this.splashScreenManager1.ShowWaitForm();

                        using (OracleConnection conn = new OracleConnection(Conexao.getconnString("OracleProton")))
                        {
                            string query = "";

                            // The check uses usuCodSelecionado, but the DELETE keys come from the
                            // code box. After any save or delete that box is disabled, so it holds
                            // the focused row's code rather than a typed one.
                            if (usuCodSelecionado != 0)
                            {
                                query = "DELETE FROM DBAUSER.BIG_USUARIOS WHERE USU_USUARIO_FK_PK = :USU_USUARIO_FK_PK";

                                using (OracleCommand cmd = new OracleCommand(query, conn))
                                {
                                    // The first DELETE binds the box's EditValue and the second
                                    // binds its Text; both read the same code box.
                                    cmd.Parameters.Add(":USU_USUARIO_FK_PK", txtUsuCodigo.EditValue);

                                    try
                                    {
                                        // Abrir a conexão, se necessário
                                        if (conn.State != ConnectionState.Open)
                                            conn.Open();

                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (OracleException ex)
                                    {
                                        this.Cursor = Cursors.Default; // Restaura o cursor

                                        // Fecha qualquer SplashScreen aberto
                                        if (this.splashScreenManager1.IsSplashFormVisible)
                                            this.splashScreenManager1.CloseWaitForm();
                                        XtraMessageBox.Show(ex.Message);
                                        return;
                                    }
                                }

                                // The access rows are removed after the user row. Because each
                                // statement commits separately, a failure here leaves access rows
                                // for a user row that is already gone.
                                query = "DELETE FROM DBAUSER.BIG_USUARIOS_ACESSOS WHERE USU_USUARIO_FK_PK = :USU_USUARIO_FK_PK";

                                using (OracleCommand cmd = new OracleCommand(query, conn))
                                {
                                    try
                                    {
                                        // Abrir a conexão, se necessário
                                        if (conn.State != ConnectionState.Open)
                                            conn.Open();

                                        cmd.Parameters.Add(":USU_USUARIO_FK_PK", this.txtUsuCodigo.Text);

                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (OracleException ex)
                                    {
                                        this.Cursor = Cursors.Default; // Restaura o cursor

                                        // Fecha qualquer SplashScreen aberto
                                        if (this.splashScreenManager1.IsSplashFormVisible)
                                            this.splashScreenManager1.CloseWaitForm();
                                        XtraMessageBox.Show(ex.Message);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Reached in new-user mode, since the new-user handler sets the
                                // field to 0. The finally still reloads the grid.
                                this.Cursor = Cursors.Default; // Restaura o cursor

                                // Fecha qualquer SplashScreen aberto
                                if (this.splashScreenManager1.IsSplashFormVisible)
                                    this.splashScreenManager1.CloseWaitForm();
                                XtraMessageBox.Show("Um usuário precisa estar selecionado!", "Erro");
                                return;
                            }

                        }



                        this.Cursor = Cursors.Default; // Restaura o cursor

                        // Fecha qualquer SplashScreen aberto
                        if (this.splashScreenManager1.IsSplashFormVisible)
                            this.splashScreenManager1.CloseWaitForm();
                        XtraMessageBox.Show("Usuário deletado com sucesso!", "Sucesso");

                        // As in save, atualizaDados runs only after a successful delete, while the
                        // grid reload in the finally runs on every path.
                        atualizaDados();

                        btnNovo.Checked = false;

                    }
                }
                else
                {
                    this.Cursor = Cursors.Default; // Restaura o cursor

                    // Fecha qualquer SplashScreen aberto
                    if (this.splashScreenManager1.IsSplashFormVisible)
                        this.splashScreenManager1.CloseWaitForm();
                    XtraMessageBox.Show("Você precisa informar um usuário Próton válido", "Erro", MessageBoxButtons.OK);
                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default; // Restaura o cursor

                // Fecha qualquer SplashScreen aberto
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default; // Restaura o cursor

                // Fecha qualquer SplashScreen aberto
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();
                this.txtUsuCodigo.Enabled = false;

                carregaUsuario();
            }
        }

        private void tableLayoutPanel10_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears the resizing flag when a mouse button is released over tableLayoutPanel10.
            resizing = false;
        }

        private void chartControlVendas_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void chartControlVendas_MouseUp(object sender, MouseEventArgs e)
        {
        }


        /// <summary>
        /// ShowingEditor fires before the in-place editor exists, so the hook-up is posted with
        /// BeginInvoke to run once the editor has been created. Removing the MouseWheel handler
        /// before adding it keeps exactly one subscription even when the grid reuses the same
        /// editor across cells, and removing a handler that is not attached does nothing. If the
        /// edit was cancelled, ActiveEditor is null and nothing is attached.
        /// </summary>
        private void gridViewPesos_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            BeginInvoke(new Action(() =>
            {
                // Verifica se o editor ativo é válido
                if (gridViewPesos.ActiveEditor != null)
                {
                    // Desanexa qualquer evento anterior
                    gridViewPesos.ActiveEditor.MouseWheel -= ActiveEditor_MouseWheel;

                    // Reanexa o evento sem alteração extra
                    gridViewPesos.ActiveEditor.MouseWheel += ActiveEditor_MouseWheel;
                }
            }));
        }
    }
}
