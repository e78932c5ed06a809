// Substituto do ODP.NET (Oracle.ManagedDataAccess), escrito a partir do uso que o DashBoard faz dele;
// entrega o trabalho ao PostgreSQL 15 pelo Npgsql.
// A conexão lê o descritor TNS (HOST, PORT, SERVICE_NAME) e o usuário/senha e abre, pelo Npgsql, o
// PostgreSQL 15 que faz as vezes do Oracle (SERVICE_NAME = nome do banco).
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnection : DbConnection
    {
        internal NpgsqlConnection Pg;

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }
        public override string Database => Pg?.Database ?? "";
        public override string DataSource => "";
        public override string ServerVersion => Pg?.ServerVersion ?? "";
        public override ConnectionState State => Pg?.State ?? ConnectionState.Closed;

        public override void Open()
        {
            Pg?.Dispose();
            try
            {
                Pg = new NpgsqlConnection(ParaNpgsql(ConnectionString));
                Pg.Open();
            }
            catch (Exception e)
            {
                Pg?.Dispose();
                Pg = null;
                throw new OracleException(e.Message, e);
            }
        }

        public override void Close() => Pg?.Close();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Pg?.Dispose();
                Pg = null;
            }
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();
        // Como no ODP.NET, os comandos da conexão entram sozinhos na transação aberta nela.
        public new OracleTransaction BeginTransaction() => new OracleTransaction(this, Pg.BeginTransaction());
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => BeginTransaction();
        protected override DbCommand CreateDbCommand() => new OracleCommand(null, this);

        // "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=h)(PORT=p))(CONNECT_DATA=(SERVICE_NAME=s)));User Id=u;Password=pw",
        // também como o DbConnectionStringBuilder o reescreve (chaves minúsculas, valor entre aspas).
        private static string ParaNpgsql(string texto)
        {
            var entrada = new DbConnectionStringBuilder { ConnectionString = texto ?? "" };
            string Valor(string chave) => entrada.TryGetValue(chave, out object v) ? v.ToString().Trim() : "";
            string descritor = Valor("Data Source");
            string Parte(string nome) => Regex.Match(descritor, @"\(\s*" + nome + @"\s*=\s*([^)\s]+)\s*\)", RegexOptions.IgnoreCase).Groups[1].Value;

            var pg = new NpgsqlConnectionStringBuilder
            {
                Host = Parte("HOST"),
                Database = Parte("SERVICE_NAME"),
                Username = Valor("User Id"),
                Password = Valor("Password"),
                Timeout = 3,
                IncludeErrorDetail = true,
            };
            if (int.TryParse(Parte("PORT"), out int porta))
                pg.Port = porta;
            return pg.ConnectionString;
        }
    }

    public sealed class OracleTransaction : DbTransaction
    {
        private readonly OracleConnection conexao;
        private readonly NpgsqlTransaction pg;

        internal OracleTransaction(OracleConnection conexao, NpgsqlTransaction pg)
        {
            this.conexao = conexao;
            this.pg = pg;
        }

        public override IsolationLevel IsolationLevel => pg.IsolationLevel;
        protected override DbConnection DbConnection => conexao;
        public override void Commit() => pg.Commit();
        public override void Rollback() => pg.Rollback();
    }

    public sealed class OracleException : DbException
    {
        internal OracleException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
