/*
 * Checks the configuration rules the program relies on. Every connection name must yield a string
 * that opens, and unknown names yield "". The demo and nomeloja settings decide the store names,
 * and metas False hides the metas panel on the home form. Settings are changed in place inside
 * ConfigurationManager's private configuration and restored in finally.
 */
using System;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;
using Xunit;

namespace DashBoard.Tests
{
    /// <summary>As regras de configuração em que os trabalhos se apoiam.</summary>
    public class RegrasTests
    {
        [Fact]
        public void CadaNomeDeConexaoDaConfiguracaoDaUmaStringQueAbre()
        {
            string oracle = Conexao.getconnString("OracleProton"), nuvem = Conexao.getconnString("MySQLNuvem");
            // The text after "Password=" in the configured Oracle string must not appear in the
            // string getconnString returns, yet that returned string still opens.
            Assert.DoesNotContain(ConfigurationManager.ConnectionStrings["OracleProton"].ConnectionString.Split(new[] { "Password=" }, StringSplitOptions.None)[1].TrimEnd(';'), oracle);
            using (var con = new OracleConnection(oracle)) { con.Open(); Assert.Equal(ConnectionState.Open, con.State); }
            using (var con = new MySqlConnection(nuvem)) { con.Open(); Assert.Equal(ConnectionState.Open, con.State); }
            // An unknown connection name yields an empty string rather than an exception.
            Assert.Equal("", Conexao.getconnString("connMySQLNuvem"));
        }

        [Fact]
        public void DemoENomelojaDaoOsNomesDasLojasEMetasFalseEscondeOPainelDeMetas()
        {
            // No Mono, AppSettings é uma cópia nova a cada leitura, feita da seção appSettings da
            // configuração que o ConfigurationManager guarda (privada): o teste muda essa seção e depois a devolve.
            var sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var config = ((Configuration)sistema.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sistema)).AppSettings.Settings;
            // The original values are kept so that finally can restore them even after a failed
            // assertion.
            string demo = config["demo"].Value, metas = config["metas"].Value;
            try
            {
                Assert.Equal("Loja Salvador", Conexao.getUnidades(2, "welsanix"));
                config["demo"].Value = "N";
                // Changing demo to "N" changes the name getUnidades returns for the same store
                // code and second argument.
                Assert.Equal("Rede Alfa", Conexao.getUnidades(2, "welsanix"));
                Assert.Equal("", Conexao.getUnidades(2, ConfigurationManager.AppSettings["nomeloja"]));
                // demo is restored here so the home forms below are built under the original
                // setting.
                config["demo"].Value = demo;

                using (var home = new frmHome())
                    Assert.Equal(28.34283f, Tela.Controle<TableLayoutPanel>(home, "tableLayoutPanelMetas").RowStyles[0].Height);
                config["metas"].Value = "False";
                using (var home = Tela.AbreHome())
                {
                    // Opened through Load with metas False, the metas row collapses to zero height
                    // and the panel is hidden.
                    Assert.Equal(0f, Tela.Controle<TableLayoutPanel>(home, "tableLayoutPanelMetas").RowStyles[0].Height);
                    Assert.False(Tela.Controle<Panel>(home, "panel6").Visible);
                    Assert.Equal("Metas da loja", Tela.Controle<LabelControl>(home, "labelControl11").Text);
                }
            }
            finally
            {
                config["demo"].Value = demo;
                config["metas"].Value = metas;
            }
        }
    }
}
