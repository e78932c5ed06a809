// Substituto do ODP.NET (Oracle.ManagedDataAccess), escrito a partir do uso que o DashBoard faz dele;
// entrega o trabalho ao PostgreSQL 15 pelo Npgsql.
// Leva o texto SQL do Oracle para o PostgreSQL 15. Quase todo o dialeto vem da extensão orafce (esquema
// oracle antes de pg_catalog); aqui só se reescreve, mecanicamente, o que ela não cobre:
//   :nome                                   -> $n (por ordem de ocorrência, ou por nome com BindByName)
//   SYSDATE (sem parênteses)                -> LOCALTIMESTAMP(0)
//   LISTAGG(x, s) WITHIN GROUP (ORDER BY o) -> string_agg((x)::text, s ORDER BY o)
//   FROM DUAL CONNECT BY LEVEL <= n         -> FROM generate_series(1, (n)::int) AS nivel(LEVEL)
//   ORDER BY expressão sobre apelidos da lista SELECT numa consulta agrupada -> expressões dos apelidos
//   FROM/JOIN (subconsulta) sem apelido     -> (subconsulta) subN
//   WHERE ROWNUM <= x no fim                -> LIMIT x
// TO_DATE(data || ' ' || hora, '... hh24:mi:ss') não precisa de nada: a do orafce devolve oracle.date
// (um timestamp) e guarda a hora.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Oracle.ManagedDataAccess.Client
{
    internal static class Dialeto
    {
        // Tipo: ' ' espaço ou comentário, 'w' palavra, 'n' número, 's' literal, 'p' parâmetro, 'o' outro.
        private sealed class Token
        {
            public char Tipo;
            public string Texto;
            public int Parametro = -1;
        }

        private static readonly HashSet<string> NaoApelido = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "MINUS", "INTERSECT", "CONNECT", "START",
            "LEFT", "RIGHT", "INNER", "FULL", "CROSS", "JOIN", "NATURAL", "ON", "LIMIT", "FETCH", "FOR",
        };

        public static string ParaPostgres(string sql, OracleParameterCollection parametros, bool porNome, List<object> valores)
        {
            var t = Separa(sql ?? "");
            int ocorrencia = 0;
            foreach (var k in t.Where(k => k.Tipo == 'p'))
            {
                k.Parametro = porNome ? parametros.IndexOf(k.Texto) : ocorrencia++;
                if (k.Parametro < 0 || k.Parametro >= parametros.Count)
                    throw new OracleException("ORA-01008: not all variables bound (" + k.Texto + ")", null);
            }
            // Por nome, como no ODP.NET, um parâmetro cujo nome não está no texto é recusado.
            if (porNome)
                foreach (OracleParameter p in parametros)
                    if (!t.Any(k => k.Tipo == 'p' && OracleParameterCollection.MesmoNome(k.Texto, p.ParameterName)))
                        throw new OracleException("ORA-01036: illegal variable name/number (" + p.ParameterName + ")", null);

            Sysdate(t);
            Listagg(t);
            ConnectBy(t);
            OrderByApelidos(t);
            ApelidosSubconsultas(t);
            Rownum(t);

            var numeros = new Dictionary<int, int>();
            return string.Concat(t.Select(k =>
            {
                if (k.Tipo != 'p')
                    return k.Texto;
                if (!numeros.TryGetValue(k.Parametro, out int n))
                {
                    valores.Add(parametros[k.Parametro].Value);
                    numeros[k.Parametro] = n = valores.Count;
                }
                return "$" + n;
            }));
        }

        private static List<Token> Separa(string sql)
        {
            var t = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                int inicio = i;
                char c = sql[i], tipo;
                char d = i + 1 < sql.Length ? sql[i + 1] : '\0';
                if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                    tipo = ' ';
                }
                else if (c == '-' && d == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    tipo = ' ';
                }
                else if (c == '/' && d == '*')
                {
                    i = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = i < 0 ? sql.Length : i + 2;
                    tipo = ' ';
                }
                else if (c == '\'' || c == '"')
                {
                    for (i++; i < sql.Length && !(sql[i] == c && !(i + 1 < sql.Length && sql[i + 1] == c)); )
                        i += sql[i] == c ? 2 : 1;
                    i = Math.Min(i + 1, sql.Length);
                    tipo = c == '"' ? 'w' : 's';
                }
                else if (c == ':' && (char.IsLetter(d) || d == '_'))
                {
                    for (i++; i < sql.Length && Letra(sql[i]); i++) { }
                    tipo = 'p';
                }
                else if (Letra(c))
                {
                    while (i < sql.Length && Letra(sql[i])) i++;
                    tipo = char.IsDigit(c) ? 'n' : 'w';
                }
                else
                {
                    i++;
                    tipo = 'o';
                }
                t.Add(new Token { Tipo = tipo, Texto = sql.Substring(inicio, i - inicio) });
            }
            return t;
        }

        private static bool Letra(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#';

        private static bool Eh(List<Token> t, int i, string texto) =>
            i >= 0 && i < t.Count && string.Equals(t[i].Texto, texto, StringComparison.OrdinalIgnoreCase);

        private static int Proximo(List<Token> t, int i)
        {
            for (i++; i < t.Count; i++)
                if (t[i].Tipo != ' ') return i;
            return -1;
        }

        private static int Anterior(List<Token> t, int i)
        {
            for (i--; i >= 0; i--)
                if (t[i].Tipo != ' ') return i;
            return -1;
        }

        // Índice do ')' que fecha o '(' em abre (ou t.Count).
        private static int Fecha(List<Token> t, int abre)
        {
            int nivel = 0;
            for (int i = abre; i < t.Count; i++)
            {
                if (t[i].Tipo != 'o') continue;
                if (t[i].Texto == "(") nivel++;
                else if (t[i].Texto == ")" && --nivel == 0) return i;
            }
            return t.Count;
        }

        // Fim (exclusivo) do trecho que começa em i e vai até uma ',' ou ')' fora de parênteses.
        private static int FimDoItem(List<Token> t, int i, bool paraNaVirgula)
        {
            for (int nivel = 0; i < t.Count; i++)
            {
                if (t[i].Tipo != 'o') continue;
                if (t[i].Texto == "(") nivel++;
                else if (t[i].Texto == ")" && nivel-- == 0) break;
                else if (t[i].Texto == "," && nivel == 0 && paraNaVirgula) break;
            }
            return i;
        }

        private static Token Novo(string texto) => new Token { Tipo = 'o', Texto = texto };

        /// <summary>
        /// Oracle's SYSDATE gives the time at which each statement runs, while PostgreSQL's
        /// LOCALTIMESTAMP stays at the start of the current transaction, so inside one transaction
        /// every statement here sees the same SYSDATE; LOCALTIMESTAMP also follows the session time
        /// zone rather than the database server's clock.
        /// </summary>
        private static void Sysdate(List<Token> t)
        {
            for (int i = 0; i < t.Count; i++)
                if (t[i].Tipo == 'w' && Eh(t, i, "SYSDATE") && !Eh(t, Proximo(t, i), "("))
                    t[i] = Novo("LOCALTIMESTAMP(0)");
        }

        private static void Listagg(List<Token> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                int abre = Proximo(t, i);
                if (t[i].Tipo != 'w' || !Eh(t, i, "LISTAGG") || !Eh(t, abre, "(")) continue;
                int fecha = Fecha(t, abre), within = Proximo(t, fecha), group = Proximo(t, within), abre2 = Proximo(t, group);
                if (!Eh(t, within, "WITHIN") || !Eh(t, group, "GROUP") || !Eh(t, abre2, "(")) continue;
                int fecha2 = Fecha(t, abre2), virgula = FimDoItem(t, abre + 1, true);
                var novo = new List<Token> { Novo("string_agg((") };
                novo.AddRange(t.GetRange(abre + 1, virgula - abre - 1));
                novo.Add(Novo(")::text"));
                if (virgula < fecha)
                    novo.AddRange(t.GetRange(virgula, fecha - virgula));
                else
                    novo.Add(Novo(", ''"));
                novo.Add(Novo(" "));
                novo.AddRange(t.GetRange(abre2 + 1, fecha2 - abre2));
                t.RemoveRange(i, fecha2 - i + 1);
                t.InsertRange(i, novo);
            }
        }

        /// <summary>
        /// Results differ from Oracle at the edges. Oracle always returns the first row, so DUAL
        /// CONNECT BY LEVEL &lt;= 0 gives one row; generate_series(1, 0) gives none. The ::int cast
        /// rounds in PostgreSQL, so LEVEL &lt;= 2.5 gives three rows here; Oracle stops at LEVEL 2
        /// and returns two.
        /// </summary>
        private static void ConnectBy(List<Token> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                int connect = Proximo(t, i), by = Proximo(t, connect), level = Proximo(t, by), menor = Proximo(t, level), igual = Proximo(t, menor);
                if (!Eh(t, i, "DUAL") || !Eh(t, connect, "CONNECT") || !Eh(t, by, "BY") || !Eh(t, level, "LEVEL") || !Eh(t, menor, "<") || !Eh(t, igual, "="))
                    continue;
                int fim = FimDoItem(t, igual + 1, false);
                var novo = new List<Token> { Novo("generate_series(1, (") };
                novo.AddRange(t.GetRange(igual + 1, fim - igual - 1));
                novo.Add(Novo(")::int) AS nivel(LEVEL) "));
                t.RemoveRange(i, fim - i);
                t.InsertRange(i, novo);
            }
        }

        // Em "SELECT SUM(A) AS A ... GROUP BY ... ORDER BY ROUND(A/B)" o Oracle lê A e B como os apelidos;
        // o PostgreSQL, como as colunas de entrada (não agrupadas). Troca os apelidos pelas suas expressões.
        private static void OrderByApelidos(List<Token> t)
        {
            for (int s = 0; s < t.Count; s++)
            {
                if (!Eh(t, s, "SELECT")) continue;
                int fim = FimDoItem(t, s, false), de = -1, grupo = -1, ordem = -1;
                for (int i = s + 1, nivel = 0; i < fim; i++)
                {
                    if (t[i].Texto == "(") nivel++;
                    else if (t[i].Texto == ")") nivel--;
                    else if (nivel == 0 && t[i].Tipo == 'w')
                    {
                        if (Eh(t, i, "UNION")) break;
                        if (Eh(t, i, "FROM") && de < 0) de = i;
                        if (Eh(t, i, "GROUP") && Eh(t, Proximo(t, i), "BY")) grupo = i;
                        if (Eh(t, i, "ORDER") && Eh(t, Proximo(t, i), "BY")) ordem = Proximo(t, i);
                    }
                }
                if (de < 0 || grupo < 0 || ordem < 0) continue;

                var apelidos = new Dictionary<string, List<Token>>(StringComparer.OrdinalIgnoreCase);
                for (int i = s + 1; i < de; i = FimDoItem(t, i, true) + 1)
                {
                    int ultimo = Anterior(t, Math.Min(FimDoItem(t, i, true), de)), antes = Anterior(t, ultimo);
                    if (ultimo <= i || t[ultimo].Tipo != 'w' || antes < i) continue;
                    bool comAs = Eh(t, antes, "AS");
                    if (comAs || t[antes].Texto == ")" || "wns".IndexOf(t[antes].Tipo) >= 0)
                        apelidos[t[ultimo].Texto] = t.GetRange(i, (comAs ? antes : ultimo) - i);
                }

                for (int i = ordem + 1; i < fim; i = FimDoItem(t, i, true) + 1)
                {
                    int fimItem = Math.Min(FimDoItem(t, i, true), fim);
                    if (t.Skip(i).Take(fimItem - i).Count(k => k.Tipo != ' ') <= 2) continue;
                    for (int j = fimItem - 1; j >= i; j--)
                        if (t[j].Tipo == 'w' && apelidos.TryGetValue(t[j].Texto, out var expressao) &&
                            !Eh(t, Anterior(t, j), ".") && !Eh(t, Proximo(t, j), "(") && !Eh(t, Proximo(t, j), "."))
                        {
                            t.RemoveAt(j);
                            t.InsertRange(j, new[] { Novo("(") }.Concat(expressao).Concat(new[] { Novo(")") }));
                            fim += expressao.Count + 1;
                            fimItem += expressao.Count + 1;
                        }
                }
            }
        }

        private static void ApelidosSubconsultas(List<Token> t)
        {
            int n = 0;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Texto != "(" || !(Eh(t, Anterior(t, i), "FROM") || Eh(t, Anterior(t, i), "JOIN"))) continue;
                if (!(Eh(t, Proximo(t, i), "SELECT") || Eh(t, Proximo(t, i), "WITH"))) continue;
                int fecha = Fecha(t, i), depois = Proximo(t, fecha);
                if (depois < 0 || t[depois].Tipo != 'w' || NaoApelido.Contains(t[depois].Texto))
                    t.Insert(fecha + 1, Novo(" sub" + ++n));
            }
        }

        /// <summary>
        /// Only a final "WHERE ROWNUM &lt;= x" becomes LIMIT. If anything follows the value, such
        /// as AND, ORDER BY or a closing parenthesis, the text is left unchanged.
        /// </summary>
        private static void Rownum(List<Token> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                int rownum = Proximo(t, i), menor = Proximo(t, rownum), igual = Proximo(t, menor), valor = Proximo(t, igual);
                if (Eh(t, i, "WHERE") && Eh(t, rownum, "ROWNUM") && Eh(t, menor, "<") && Eh(t, igual, "=") && valor > 0 && Proximo(t, valor) < 0)
                {
                    t.RemoveRange(i, valor - i);
                    t.Insert(i, Novo("LIMIT "));
                }
            }
        }
    }
}
