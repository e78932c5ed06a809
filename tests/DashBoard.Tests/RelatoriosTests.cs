using System;
using System.Data;
using System.Linq;
using DashBoard.Relatorios;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace DashBoard.Tests
{
    public class RelatoriosTests
    {
        static readonly string Inicio = DateTime.Today.AddDays(-30).ToString("dd/MM/yyyy");
        static readonly string Fim = DateTime.Today.ToString("dd/MM/yyyy");

        [Fact]
        public void VendasPorCheckoutListaOsCaixasDaLojaComTotais()
        {
            using (var frm = new frmVendasPorCheckout(Inicio, Fim, "Loja Matriz", "1"))
            {
                frm.Show();
                Tela.Espera();
                var view = Tela.Controle<GridView>(frm, "gridViewVendas");
                var dt = (DataTable)view.GridControl.DataSource;

                Assert.True(view.RowCount > 1);
                Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Equal(1m, r["CHE_UNIDADE_FK_PK"]));
                Assert.Contains(dt.Rows.Cast<DataRow>(), r => (string)r["CHE_DESCRICAO"] == "CHECKOUT 01");
                decimal esperado = (decimal)Tela.Proton(@"SELECT SUM(TPED_VALOR_TOTAL_PEDIDO) FROM (
                    SELECT TPED_VALOR_TOTAL_PEDIDO, TPED_DATA_EMISSAO, TPED_UNIDADE_FK_PK, TPED_STATUS_PEDIDO, TPED_NATUREZA_MOVIMENTACAO, TPED_ORIGEM_VENDA FROM TPED_PEDIDO_VENDA
                    UNION ALL SELECT TPED_VALOR_TOTAL_PEDIDO, TPED_DATA_EMISSAO, TPED_UNIDADE_FK_PK, TPED_STATUS_PEDIDO, TPED_NATUREZA_MOVIMENTACAO, TPED_ORIGEM_VENDA FROM TPED_HISTORICO_VENDA) V
                    WHERE TPED_UNIDADE_FK_PK = 1 AND TPED_STATUS_PEDIDO IN ('CL', 'MA') AND TPED_NATUREZA_MOVIMENTACAO = 'VM'
                      AND TPED_ORIGEM_VENDA IN ('BA', 'AS') AND TPED_DATA_EMISSAO BETWEEN :p0 AND :p1", DateTime.Today.AddDays(-30), DateTime.Today).Rows[0][0];
                Assert.Equal(esperado, dt.Rows.Cast<DataRow>().Sum(r => (decimal)r["TOTAL"]));
                Assert.Equal("Vendas por Checkout (" + Inicio + " - " + Fim + ")", Tela.Controle<DevExpress.XtraEditors.LabelControl>(frm, "lblTitulo").Text);
            }
        }
    }
}
