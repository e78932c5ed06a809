// Substituto do ODP.NET (Oracle.ManagedDataAccess), escrito a partir do uso que o DashBoard faz dele;
// entrega o trabalho ao PostgreSQL 15 pelo Npgsql.
// O leitor percorre o resultado já lido pelo comando. Seu esquema não marca chave, unicidade, somente
// leitura, não nulo nem tamanho (DataTable.Load copiaria essas marcas para a tabela).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleDataReader : DbDataReader
    {
        private readonly string[] nomes;
        private readonly Type[] tipos;
        private readonly List<object[]> linhas;
        private int atual = -1;
        private bool fechado;

        internal OracleDataReader(string[] nomes, Type[] tipos, List<object[]> linhas)
        {
            this.nomes = nomes;
            this.tipos = tipos;
            this.linhas = linhas;
        }

        public override bool Read() => ++atual < linhas.Count;
        public override object GetValue(int i) => linhas[atual][i];
        public override string GetString(int i) => (string)GetValue(i);
        public override object this[int i] => GetValue(i);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int FieldCount => nomes.Length;
        public override string GetName(int i) => nomes[i];
        public override Type GetFieldType(int i) => tipos[i];
        public override string GetDataTypeName(int i) => tipos[i].Name;
        /// <summary>
        /// A name that is not found gives -1 here, unlike ODP.NET, which throws
        /// IndexOutOfRangeException. The name indexer then fails on the array access instead.
        /// </summary>
        public override int GetOrdinal(string name) => Array.FindIndex(nomes, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
        public override bool IsDBNull(int i) => GetValue(i) is DBNull;
        public override bool HasRows => linhas.Count > 0;
        public override bool IsClosed => fechado;
        public override int RecordsAffected => -1;
        public override int Depth => 0;
        public override bool NextResult() => false;
        /// <summary>
        /// Only a flag is set. Read and GetValue keep working after Close in this reader, unlike
        /// ODP.NET, which throws InvalidOperationException.
        /// </summary>
        public override void Close() => fechado = true;
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            Array.Copy(linhas[atual], values, n);
            return n;
        }

        public override DataTable GetSchemaTable()
        {
            var esquema = new DataTable("SchemaTable");
            esquema.Columns.Add("ColumnName", typeof(string));
            esquema.Columns.Add("ColumnOrdinal", typeof(int));
            esquema.Columns.Add("ColumnSize", typeof(int));
            esquema.Columns.Add("DataType", typeof(Type));
            esquema.Columns.Add("AllowDBNull", typeof(bool));
            esquema.Columns.Add("IsKey", typeof(bool));
            esquema.Columns.Add("IsUnique", typeof(bool));
            esquema.Columns.Add("IsReadOnly", typeof(bool));
            for (int i = 0; i < FieldCount; i++)
                esquema.Rows.Add(nomes[i], i, -1, tipos[i], true, false, false, false);
            return esquema;
        }

        public override bool GetBoolean(int i) => Convert.ToBoolean(GetValue(i));
        public override byte GetByte(int i) => Convert.ToByte(GetValue(i));
        public override char GetChar(int i) => Convert.ToChar(GetValue(i));
        public override DateTime GetDateTime(int i) => Convert.ToDateTime(GetValue(i));
        public override decimal GetDecimal(int i) => Convert.ToDecimal(GetValue(i));
        public override double GetDouble(int i) => Convert.ToDouble(GetValue(i));
        public override float GetFloat(int i) => Convert.ToSingle(GetValue(i));
        public override Guid GetGuid(int i) => (Guid)GetValue(i);
        public override short GetInt16(int i) => Convert.ToInt16(GetValue(i));
        public override int GetInt32(int i) => Convert.ToInt32(GetValue(i));
        public override long GetInt64(int i) => Convert.ToInt64(GetValue(i));
        /// <summary>
        /// GetBytes and GetChars always throw here. ODP.NET copies the column's data into the
        /// buffer.
        /// </summary>
        public override long GetBytes(int i, long dataOffset, byte[] buffer, int bufferOffset, int length) => throw new NotSupportedException();
        public override long GetChars(int i, long dataOffset, char[] buffer, int bufferOffset, int length) => throw new NotSupportedException();
    }
}
