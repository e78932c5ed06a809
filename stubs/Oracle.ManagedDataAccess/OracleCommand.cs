// Substituto do ODP.NET (Oracle.ManagedDataAccess), escrito a partir do uso que o DashBoard faz dele;
// entrega o trabalho ao PostgreSQL 15 pelo Npgsql.
// O comando traduz o texto (Dialeto), liga os parâmetros (por posição, ou por nome com BindByName),
// executa no PostgreSQL pelo Npgsql e devolve o resultado já lido, com os tipos do Oracle: nomes de
// coluna em maiúsculas, todo número como decimal (inteiros sem casas), datas como DateTime.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Npgsql;
using NpgsqlTypes;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleCommand : DbCommand
    {
        private readonly OracleParameterCollection parametros = new OracleParameterCollection();

        public OracleCommand()
        {
        }

        public OracleCommand(string cmdText, OracleConnection conn)
        {
            CommandText = cmdText;
            Connection = conn;
        }

        public bool BindByName { get; set; }
        public new OracleConnection Connection { get; set; }
        public new OracleParameterCollection Parameters => parametros;
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get => Connection; set => Connection = (OracleConnection)value; }
        protected override DbParameterCollection DbParameterCollection => parametros;
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new OracleParameter();

        public new OracleDataReader ExecuteReader() => Consulta();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Consulta();

        public override object ExecuteScalar()
        {
            var leitor = Consulta();
            return leitor.Read() ? leitor.GetValue(0) : null;
        }

        public override int ExecuteNonQuery()
        {
            using (var pg = ParaNpgsql())
                return Executa(pg.ExecuteNonQuery);
        }

        private OracleDataReader Consulta()
        {
            using (var pg = ParaNpgsql())
            using (var leitor = Executa(pg.ExecuteReader))
            {
                var nomes = new string[leitor.FieldCount];
                var tipos = new Type[nomes.Length];
                for (int i = 0; i < nomes.Length; i++)
                {
                    nomes[i] = leitor.GetName(i).ToUpperInvariant();
                    tipos[i] = Numerico(leitor.GetFieldType(i)) ? typeof(decimal) : leitor.GetFieldType(i);
                }
                var linhas = new List<object[]>();
                while (Executa(leitor.Read))
                {
                    var linha = new object[nomes.Length];
                    for (int i = 0; i < linha.Length; i++)
                    {
                        object valor = leitor.GetValue(i);
                        linha[i] = tipos[i] == typeof(decimal) && !(valor is DBNull) ? SemZeros(Convert.ToDecimal(valor)) : valor;
                    }
                    linhas.Add(linha);
                }
                return new OracleDataReader(nomes, tipos, linhas);
            }
        }

        private NpgsqlCommand ParaNpgsql()
        {
            if (Connection?.Pg == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("A conexão não está aberta.");
            var valores = new List<object>();
            var pg = new NpgsqlCommand(Dialeto.ParaPostgres(CommandText, parametros, BindByName, valores), Connection.Pg);
            foreach (object valor in valores)
            {
                // Data vai como timestamp; o resto como texto sem tipo, que o servidor converte pelo contexto
                // (unidade em texto contra coluna numérica, 'dd/MM/yyyy' em TO_DATE...). '' é NULL, como no Oracle.
                if (valor is DateTime data)
                    pg.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Timestamp, Value = DateTime.SpecifyKind(data, DateTimeKind.Unspecified) });
                else
                {
                    string texto = Convert.ToString(valor, CultureInfo.InvariantCulture);
                    pg.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = texto == "" ? (object)DBNull.Value : texto });
                }
            }
            return pg;
        }

        private static T Executa<T>(Func<T> acao)
        {
            try
            {
                return acao();
            }
            catch (NpgsqlException e)
            {
                throw new OracleException(e.Message, e);
            }
        }

        private static bool Numerico(Type tipo) =>
            tipo == typeof(decimal) || tipo == typeof(double) || tipo == typeof(float) ||
            tipo == typeof(long) || tipo == typeof(int) || tipo == typeof(short);

        // NUMBER chega sem zeros à direita: 5m e não 5.00m.
        private static decimal SemZeros(decimal valor)
        {
            string texto = valor.ToString(CultureInfo.InvariantCulture);
            if (texto.Contains("."))
                texto = texto.TrimEnd('0').TrimEnd('.');
            return decimal.Parse(texto, CultureInfo.InvariantCulture);
        }
    }
}
