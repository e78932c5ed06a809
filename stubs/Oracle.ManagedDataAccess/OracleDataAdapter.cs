// Substituto do ODP.NET (Oracle.ManagedDataAccess), escrito a partir do uso que o DashBoard faz dele;
// entrega o trabalho ao PostgreSQL 15 pelo Npgsql.
// O adaptador só preenche tabelas (Fill) com o comando de seleção.
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter(OracleCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OracleDataAdapter(string selectCommandText, OracleConnection selectConnection)
            : this(new OracleCommand(selectCommandText, selectConnection))
        {
        }

        public new OracleCommand SelectCommand
        {
            get => (OracleCommand)base.SelectCommand;
            set => base.SelectCommand = value;
        }
    }
}
