using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Oracle.ManagedDataAccess.Client;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DashBoard.Tests
{
    /// <summary>
    /// Ajuda dos testes: abre formulários, deixa a fila de mensagens andar, lê controles privados e
    /// responde às caixas de mensagem e janelas modais que o programa abre.
    /// </summary>
    static class Tela
    {
        public static void Espera(int ms = 300)
        {
            var fim = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < fim)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Controle<T>(object dono, string nome)
        {
            return (T)dono.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(dono);
        }

        /// <summary>Chama o método pelos tipos dos argumentos (há sobrecargas) e devolve o resultado.</summary>
        public static object Chama(object dono, string metodo, params object[] args)
        {
            return dono.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(dono, args);
        }

        /// <summary>
        /// Enquanto <paramref name="acao"/> roda, cada caixa de mensagem que aparecer tem o texto
        /// guardado e é respondida com o botão <paramref name="botao"/> (ou o primeiro).
        /// </summary>
        public static List<string> Mensagens(Action acao, string botao = null)
        {
            var textos = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var caixa = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (caixa == null) return;
                textos.Add((string)caixa.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(caixa));
                var botoes = caixa.Controls.OfType<Button>().ToList();
                (botoes.FirstOrDefault(b => b.Text == botao) ?? botoes.First()).PerformClick();
            };
            timer.Start();
            try { acao(); Espera(200); }
            finally { timer.Dispose(); }
            return textos;
        }

        /// <summary>
        /// Roda <paramref name="acao"/> (que abre uma janela modal) e, quando a janela do tipo
        /// <typeparamref name="T"/> aparece, chama <paramref name="naJanela"/> com ela e a fecha.
        /// </summary>
        public static void NaJanela<T>(Action acao, Action<T> naJanela) where T : Form
        {
            bool feito = false;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var janela = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (janela == null || feito) return;
                feito = true;
                Espera(500);
                try { naJanela(janela); }
                finally { janela.Close(); }
            };
            timer.Start();
            try { acao(); }
            finally { timer.Dispose(); }
            Xunit.Assert.True(feito, "A janela " + typeof(T).Name + " não abriu.");
        }

        /// <summary>Abre a tela principal como o programa a abre: o construtor e o Load, que carrega "Hoje".</summary>
        public static frmHome AbreHome()
        {
            var frm = new frmHome();
            frm.Show();
            Espera(500);
            return frm;
        }

        /// <summary>Consulta direta ao Próton, para conferir o que a tela mostra.</summary>
        public static DataTable Proton(string sql, params object[] valores)
        {
            using (var con = new OracleConnection(Conexao.getconnString("OracleProton")))
            using (var cmd = new OracleCommand(sql, con))
            {
                con.Open();
                foreach (var v in valores)
                    cmd.Parameters.Add(new OracleParameter("p" + cmd.Parameters.Count, v));
                var dt = new DataTable();
                dt.Load(cmd.ExecuteReader());
                return dt;
            }
        }
    }
}
