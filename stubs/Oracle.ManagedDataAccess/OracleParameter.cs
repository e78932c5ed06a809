// Substituto do ODP.NET (Oracle.ManagedDataAccess), escrito a partir do uso que o DashBoard faz dele;
// entrega o trabalho ao PostgreSQL 15 pelo Npgsql.
// Parâmetros por nome (com ou sem ':' na frente). O tipo declarado não decide nada: o valor vai ao
// PostgreSQL como texto sem tipo (ele deduz pelo contexto, como o Oracle converte) ou como data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public enum OracleDbType
    {
        Date,
        Int32,
        Int64,
        NVarchar2,
        Raw,
        Varchar2,
    }

    public sealed class OracleParameter : DbParameter
    {
        public OracleParameter()
        {
        }

        public OracleParameter(string parameterName, object obj)
        {
            ParameterName = parameterName;
            Value = obj;
        }

        public override DbType DbType { get; set; } = DbType.String;
        /// <summary>
        /// Direction is stored but never used. No Output or ReturnValue parameter gets a value back
        /// after execution, unlike ODP.NET, which fills Value.
        /// </summary>
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { }
    }

    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> lista = new List<OracleParameter>();

        public OracleParameter Add(OracleParameter param)
        {
            lista.Add(param);
            return param;
        }

        /// <summary>
        /// The OracleDbType argument is dropped. There is no OracleDbType property, so the
        /// parameter keeps DbType.String and a null Value. ODP.NET records the declared type on the
        /// parameter.
        /// </summary>
        public OracleParameter Add(string name, OracleDbType dbType) => Add(new OracleParameter(name, null));
        public OracleParameter Add(string name, object val) => Add(new OracleParameter(name, val));
        public new OracleParameter this[string parameterName] => lista[IndexOf(parameterName)];
        public new OracleParameter this[int index] => lista[index];

        internal static bool MesmoNome(string a, string b) =>
            string.Equals(a?.TrimStart(':'), b?.TrimStart(':'), StringComparison.OrdinalIgnoreCase);

        public override int Count => lista.Count;
        public override object SyncRoot => lista;
        public override int Add(object value) { lista.Add((OracleParameter)value); return lista.Count - 1; }
        public override void AddRange(Array values) { foreach (OracleParameter p in values) lista.Add(p); }
        public override void Clear() => lista.Clear();
        public override bool Contains(object value) => lista.Contains(value as OracleParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)lista).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => lista.GetEnumerator();
        public override int IndexOf(object value) => lista.IndexOf(value as OracleParameter);
        public override int IndexOf(string parameterName) => lista.FindIndex(p => MesmoNome(p.ParameterName, parameterName));
        public override void Insert(int index, object value) => lista.Insert(index, (OracleParameter)value);
        public override void Remove(object value) => lista.Remove(value as OracleParameter);
        public override void RemoveAt(int index) => lista.RemoveAt(index);
        public override void RemoveAt(string parameterName) => lista.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => lista[index];
        protected override DbParameter GetParameter(string parameterName) => this[parameterName];
        protected override void SetParameter(int index, DbParameter value) => lista[index] = (OracleParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => lista[IndexOf(parameterName)] = (OracleParameter)value;
    }
}
