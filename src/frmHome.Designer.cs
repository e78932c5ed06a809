using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DashBoard
{
    public partial class frmHome : DevExpress.XtraEditors.XtraForm
    {
        private void rankingGrupo(int codUND)
        {
            try
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Top Grupos");

                using (var cn = new Oracle.ManagedDataAccess.Client.OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    string maxRows = "0";

                    var chartTitleComparativo = new DevExpress.XtraCharts.ChartTitle();
                    chartControlRkgGrupo.Titles.Clear();

                    if (cmbGrupo.Text == "TODOS")
                    {
                        maxRows = "9999";
                        chartTitleComparativo.Text = "Grupo Mercadorias";
                        chartControlRkgGrupo.Titles.Clear();
                        chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitleComparativo });
                    }
                    else
                    {
                        maxRows = cmbGrupo.Text;
                        chartTitleComparativo.Text = "Top " + cmbGrupo.Text + " - Grupo Mercadorias";
                        chartControlRkgGrupo.Titles.Clear();
                        chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitleComparativo });
                    }


                    cn.Open();

                    using (var cmd = new Oracle.ManagedDataAccess.Client.OracleCommand())
                    {
                        cmd.BindByName = true;
                        cmd.Connection = cn;
                        cmd.CommandText = @"SELECT *
                                                FROM
                                                (
                                                SELECT
                                                    SUM(VALOR) AS VALOR,
                                                    SUBSTR(COD || ' - ' || GRUPO, 0,15)   AS GRUPO
                                                FROM
                                                    (
                                                    SELECT
                                                        SUM(TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM) AS VALOR,
                                                        TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK AS COD,
                                                        TMER_GRUPO_MERCADORIA.TMER_DESCRICAO AS GRUPO
                                                    FROM
                                                        TPED_PEDIDO_VENDA_ITEM
                                                        LEFT JOIN TPED_PEDIDO_VENDA ON TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_PEDIDO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
                                                        LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_PEDIDO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
                                                        LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
                                                        LEFT JOIN TMER_GRUPO_MERCADORIA ON TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_GRUPO_MERCADORIA_FK
                                                    WHERE
                                                        TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = " + codUND + @" AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK  = " + codUND + " AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK  = " + codUND
                            + @"  AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
                                                        AND TPED_STATUS_PEDIDO = 'MA'
                                                        AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM'
                                                    GROUP BY TMER_GRUPO_MERCADORIA.TMER_DESCRICAO, TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK
                                                UNION ALL
                                                SELECT
                                                        SUM(TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM) AS VALOR,
                                                        TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK AS COD,
                                                        TMER_GRUPO_MERCADORIA.TMER_DESCRICAO AS GRUPO
                                                    FROM
                                                        TPED_HISTORICO_VENDA_ITEM
                                                        LEFT JOIN TPED_HISTORICO_VENDA ON TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_HISTORICO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
                                                        LEFT JOIN TMER_ESTOQUE ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_HISTORICO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
                                                        LEFT JOIN TMER_MERCADORIA ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
                                                        LEFT JOIN TMER_GRUPO_MERCADORIA ON TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_GRUPO_MERCADORIA_FK
                                                    WHERE
                                                        TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = " + codUND + " AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = " + codUND + " AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK = " + codUND
                            + @"  AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
                                                        AND TPED_STATUS_PEDIDO = 'MA'
                                                        AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM'
                                                    GROUP BY TMER_GRUPO_MERCADORIA.TMER_DESCRICAO, TMER_GRUPO_MERCADORIA.TMER_GRUPO_MERCADORIA_PK
                                                    )
                                                GROUP BY COD || ' - ' || GRUPO
                                                ORDER BY 1 DESC) WHERE ROWNUM <= :maxrows";

                        cmd.Parameters.Add("datainicial", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = dtpStartDate.EditValue;
                        cmd.Parameters.Add("datafinal", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = dtpEndDate.EditValue;
                        cmd.Parameters.Add("maxrows", Oracle.ManagedDataAccess.Client.OracleDbType.Int32).Value = int.Parse(maxRows);

                        var dr = cmd.ExecuteReader();
                        var dt = new System.Data.DataTable();
                        dt.Load(dr);

                        chartControlRkgGrupo.Series[0].DataSource = null;
                        chartControlRkgGrupo.Series[0].ArgumentDataMember = "GRUPO";
                        chartControlRkgGrupo.Series[0].ColorDataMember = "GRUPO";
                        chartControlRkgGrupo.Series[0].ValueDataMembers.AddRange(new string[] { "VALOR" });
                        chartControlRkgGrupo.Series[0].DataSource = dt;

                        dr.Close();
                        cmd.Parameters.Clear();

                        cmd.Parameters.Add("datainicial", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = ((DateTime)dtpStartDate.EditValue).AddYears(-1);
                        cmd.Parameters.Add("datafinal", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = ((DateTime)dtpEndDate.EditValue).AddYears(-1);
                        cmd.Parameters.Add("maxrows", Oracle.ManagedDataAccess.Client.OracleDbType.Int32).Value = int.Parse(maxRows);

                        var dr2 = cmd.ExecuteReader();
                        dt = new System.Data.DataTable();
                        dt.Load(dr2);

                        chartControlRkgGrupo.Series[1].DataSource = null;
                        chartControlRkgGrupo.Series[1].ArgumentDataMember = "GRUPO";
                        chartControlRkgGrupo.Series[1].ColorDataMember = "GRUPO";
                        chartControlRkgGrupo.Series[1].ValueDataMembers.AddRange(new string[] { "VALOR" });
                        chartControlRkgGrupo.Series[1].DataSource = dt;
                        chartControlRkgGrupo.Series[1].Name = (((DateTime)dtpStartDate.EditValue).Year - 1).ToString();

                        dr2.Close();


                        if (mostraSubgrupo)
                        {
                            var chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                            chartTitle1.Text = "SubGrupos Mercadorias";

                            var chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
                            chartTitle2.Text = Conexao.getUnidades(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);

                            chartControlRkgGrupo.Titles.Clear();
                            chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                            chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle2 });

                            chartControlRkgGrupo.PaletteBaseColorNumber = 1;
                        }
                        else
                        {
                            var chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                            chartTitle1.Text = "Top 10 - Grupos Mercadorias";

                            var chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
                            chartTitle2.Text = Conexao.getUnidades(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);

                            chartControlRkgGrupo.Titles.Clear();
                            chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                            chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle2 });

                            chartControlRkgGrupo.PaletteBaseColorNumber = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;

                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }

        private void rankingSubGrupo(string grupo)
        {
            try
            {
                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Aguarde");
                splashScreenManager1.SetWaitFormDescription("Carregando Top Grupos");

                using (var cn = new Oracle.ManagedDataAccess.Client.OracleConnection(Conexao.getconnString("OracleProton")))
                {
                    cn.Open();

                    using (var comm = new Oracle.ManagedDataAccess.Client.OracleCommand())
                    {
                        comm.Connection = cn;
                        comm.BindByName = true;
                        comm.Parameters.Clear();

                        var unidadeParams = new List<string>();

                        for (int i = 0; i < unidadesAtivas.Count; i++)
                        {
                            string paramName = string.Format("unidade{0}", i);
                            unidadeParams.Add(":" + paramName);
                            comm.Parameters.Add(paramName, Oracle.ManagedDataAccess.Client.OracleDbType.Int32).Value = int.Parse(unidadesAtivas[i]);
                        }

                        string unidadesIn = string.Join(", ", unidadeParams);

                        comm.CommandText = @"
                                                    SELECT
                                                        *
                                                    FROM
                                                    (
                                                        SELECT
                                                            SUM(VALOR) AS VALOR,
                                                            (COD || ' - ' || SUBGRUPO) AS SUBGRUPO
                                                        FROM
                                                        (
                                                            SELECT
                                                                SUM(TPED_PEDIDO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM) AS VALOR,
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK AS COD,
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_DESCRICAO AS SUBGRUPO
                                                            FROM
                                                                TPED_PEDIDO_VENDA_ITEM
                                                                LEFT JOIN TPED_PEDIDO_VENDA
                                                                    ON TPED_PEDIDO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_PEDIDO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
                                                                LEFT JOIN TMER_ESTOQUE
                                                                    ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_PEDIDO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
                                                                LEFT JOIN TMER_MERCADORIA
                                                                    ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
                                                                LEFT JOIN TMER_SUBGRUPO_MERCADORIA
                                                                    ON TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_FK
                                                            WHERE
                                                                TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN (" + unidadesIn + @")
                                                                AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN (" + unidadesIn + @")
                                                                AND TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK IN (" + unidadesIn + @")
                                                                AND TPED_PEDIDO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
                                                                AND TPED_STATUS_PEDIDO = 'MA'
                                                                AND TPED_PEDIDO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM'
                                                                AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK
                                                                AND TPED_PEDIDO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK
                                                                AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = TPED_PEDIDO_VENDA.TPED_UNIDADE_FK_PK
                                                                AND TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK LIKE :grupo
                                                            GROUP BY
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_DESCRICAO,
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK

                                                            UNION ALL

                                                            SELECT
                                                                SUM(TPED_HISTORICO_VENDA_ITEM.TPED_VALOR_LIQUIDO_ITEM) AS VALOR,
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK AS COD,
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_DESCRICAO AS SUBGRUPO
                                                            FROM
                                                                TPED_HISTORICO_VENDA_ITEM
                                                                LEFT JOIN TPED_HISTORICO_VENDA
                                                                    ON TPED_HISTORICO_VENDA.TPED_NUMERO_PEDIDO_PK = TPED_HISTORICO_VENDA_ITEM.TPED_NUMERO_PEDIDO_FK_PK
                                                                LEFT JOIN TMER_ESTOQUE
                                                                    ON TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK = TPED_HISTORICO_VENDA_ITEM.TPED_CODIGO_PRI_FK_PK
                                                                LEFT JOIN TMER_MERCADORIA
                                                                    ON TMER_MERCADORIA.TMER_CODIGO_PRI_PK = TMER_ESTOQUE.TMER_CODIGO_PRI_FK_PK
                                                                LEFT JOIN TMER_SUBGRUPO_MERCADORIA
                                                                    ON TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK = TMER_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_FK
                                                            WHERE
                                                                TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK IN (" + unidadesIn + @")
                                                                AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK IN (" + unidadesIn + @")
                                                                AND TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK IN (" + unidadesIn + @")
                                                                AND TPED_HISTORICO_VENDA.TPED_DATA_EMISSAO BETWEEN :datainicial AND :datafinal
                                                                AND TPED_STATUS_PEDIDO = 'MA'
                                                                AND TPED_HISTORICO_VENDA.TPED_NATUREZA_MOVIMENTACAO = 'VM'
                                                                AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TMER_ESTOQUE.TMER_UNIDADE_FK_PK
                                                                AND TPED_HISTORICO_VENDA_ITEM.TPED_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK
                                                                AND TMER_ESTOQUE.TMER_UNIDADE_FK_PK = TPED_HISTORICO_VENDA.TPED_UNIDADE_FK_PK
                                                                AND TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK LIKE :grupo
                                                            GROUP BY
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_DESCRICAO,
                                                                TMER_SUBGRUPO_MERCADORIA.TMER_SUBGRUPO_MERCADORIA_PK
                                                        )
                                                        GROUP BY
                                                            COD || ' - ' || SUBGRUPO
                                                        ORDER BY
                                                            1 DESC
                                                    )
                                                    ORDER BY
                                                        2";

                        comm.Parameters.Add("datainicial", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = ((DateTime)dtpStartDate.EditValue).Date;
                        comm.Parameters.Add("datafinal", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = ((DateTime)dtpEndDate.EditValue).Date;
                        comm.Parameters.Add("grupo", Oracle.ManagedDataAccess.Client.OracleDbType.Varchar2).Value = grupo.Substring(0,1) + "%";

                        using (var dataReader = comm.ExecuteReader())
                        {
                            var dt = new System.Data.DataTable();
                            dt.Load(dataReader);

                            chartControlRkgGrupo.Series[0].DataSource = null;
                            chartControlRkgGrupo.Series[0].ArgumentDataMember = "SUBGRUPO";
                            chartControlRkgGrupo.Series[0].ColorDataMember = "SUBGRUPO";
                            chartControlRkgGrupo.Series[0].ValueDataMembers.Clear();
                            chartControlRkgGrupo.Series[0].ValueDataMembers.AddRange(new string[] { "VALOR" });
                            chartControlRkgGrupo.Series[0].Name = ((DateTime)dtpStartDate.EditValue).Year.ToString();
                            chartControlRkgGrupo.Series[0].DataSource = dt;
                        }

                        comm.Parameters.Remove(comm.Parameters["datainicial"]);
                        comm.Parameters.Remove(comm.Parameters["datafinal"]);
                        comm.Parameters.Remove(comm.Parameters["grupo"]);

                        comm.Parameters.Add("datainicial", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = ((DateTime)dtpStartDate.EditValue).Date.AddYears(-1);
                        comm.Parameters.Add("datafinal", Oracle.ManagedDataAccess.Client.OracleDbType.Date).Value = ((DateTime)dtpEndDate.EditValue).Date.AddYears(-1);
                        comm.Parameters.Add("grupo", Oracle.ManagedDataAccess.Client.OracleDbType.Varchar2).Value = grupo.Substring(0, 1) + "%";

                        using (var dataReader = comm.ExecuteReader())
                        {
                            var dt = new System.Data.DataTable();
                            dt.Load(dataReader);

                            chartControlRkgGrupo.Series[1].DataSource = null;
                            chartControlRkgGrupo.Series[1].ArgumentDataMember = "SUBGRUPO";
                            chartControlRkgGrupo.Series[1].ColorDataMember = "SUBGRUPO";
                            chartControlRkgGrupo.Series[1].ValueDataMembers.Clear();
                            chartControlRkgGrupo.Series[1].ValueDataMembers.AddRange(new string[] { "VALOR" });
                            chartControlRkgGrupo.Series[1].Name = (((DateTime)dtpStartDate.EditValue).Year - 1).ToString();
                            chartControlRkgGrupo.Series[1].DataSource = dt;
                        }

                        if (mostraSubgrupo)
                        {
                            if (toggleSwitchAgrupaamento.IsOn)
                            {
                                var chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle1.Text = "SubGrupo - " + grupo;

                                chartControlRkgGrupo.Titles.Clear();
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                            }
                            else
                            {
                                var chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle1.Text = "SubGrupo - " + grupo;

                                var chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle2.Text = Conexao.getUnidades(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);

                                chartControlRkgGrupo.Titles.Clear();
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1, chartTitle2 });
                            }
                        }
                        else
                        {
                            if (toggleSwitchAgrupaamento.IsOn)
                            {
                                var chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle1.Text = "Top 10 - Grupos Mercadorias";

                                chartControlRkgGrupo.Titles.Clear();
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
                            }
                            else
                            {
                                var chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle1.Text = "Top 10 - Grupos Mercadorias";

                                var chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
                                chartTitle2.Text = Conexao.getUnidades(int.Parse(gridViewResumo.GetRowCellValue(gridViewResumo.FocusedRowHandle, "Und").ToString()), nomeloja);

                                chartControlRkgGrupo.Titles.Clear();
                                chartControlRkgGrupo.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1, chartTitle2 });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();

                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;

                if (splashScreenManager1.IsSplashFormVisible)
                    splashScreenManager1.CloseWaitForm();
            }
        }
    }
}
