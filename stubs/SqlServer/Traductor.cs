// Stand-in de SQL Server para este proyecto (TDS → PostgreSQL): traduce el T-SQL que usan el
// programa y db/escolar.sql al SQL de PostgreSQL. Solo lo que esos textos usan; las cadenas
// '...' nunca se tocan.
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Una sentencia ya traducida, con su tipo (SELECT, INSERT...) y los nombres tal como se escribieron.</summary>
    public class Sentencia
    {
        public string Sql;
        public string Tipo;
        public Dictionary<string, string> Nombres = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    public static class Traductor
    {
        // Un nodo es una ficha (palabra, número, cadena, signo, espacio) o un grupo entre paréntesis.
        class Nodo
        {
            public string T;
            public List<Nodo> Hijos;
            public override string ToString() => Hijos == null ? T : "(" + string.Concat(Hijos) + ")";
        }

        static readonly string[] Inician = { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "TRUNCATE" };

        static readonly Dictionary<string, string> Tipos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["DATETIME"] = "timestamp(3)", ["BIT"] = "smallint", ["TINYINT"] = "smallint",
            ["IMAGE"] = "bytea", ["VARBINARY"] = "bytea", ["NVARCHAR"] = "varchar",
        };

        /// <summary>Parte un lote T-SQL en sentencias y traduce cada una.</summary>
        public static List<Sentencia> Traduce(string lote)
        {
            var resultado = new List<Sentencia>();
            foreach (var nodos in Parte(Arbol(Fichas(lote))))
            {
                var s = new Sentencia { Tipo = Palabra(nodos.First(n => !Blanco(n))).ToUpperInvariant() };
                Recoge(nodos, s.Nombres);
                bool ddl = s.Tipo == "CREATE" || s.Tipo == "ALTER";
                s.Sql = Traduce(nodos, ddl).Trim();
                if (s.Sql != "") resultado.Add(s);
            }
            return resultado;
        }

        // Fichas: las cadenas '...' (con '' dentro) quedan enteras; N'...' pierde la N; [x] queda x;
        // los comentarios son espacio.
        static List<string> Fichas(string s)
        {
            var f = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int j = i + 1;
                if (c == '\'')
                {
                    while (j < s.Length && (s[j] != '\'' || (j + 1 < s.Length && s[j + 1] == '\'' && ++j > 0))) j++;
                    j = Math.Min(j + 1, s.Length);
                }
                else if (c == '-' && j < s.Length && s[j] == '-') { while (j < s.Length && s[j] != '\n') j++; f.Add(" "); i = j; continue; }
                else if (c == '/' && j < s.Length && s[j] == '*') { j = s.IndexOf("*/", j + 1); j = j < 0 ? s.Length : j + 2; f.Add(" "); i = j; continue; }
                else if (c == '[') { j = s.IndexOf(']', j); f.Add(s.Substring(i + 1, j - i - 1)); i = j + 1; continue; }
                else if (c == '0' && j < s.Length && (s[j] == 'x' || s[j] == 'X'))
                {
                    j++;
                    while (j < s.Length && Uri.IsHexDigit(s[j])) j++;
                }
                else if (char.IsDigit(c)) { while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++; }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '@' || s[j] == '#' || s[j] == '$')) j++;
                    if ((c == 'N' || c == 'n') && j == i + 1 && j < s.Length && s[j] == '\'') { i = j; continue; }
                }
                else if (char.IsWhiteSpace(c)) { while (j < s.Length && char.IsWhiteSpace(s[j])) j++; }
                else if ("<>!".IndexOf(c) >= 0 && j < s.Length && s[j] == '=') j++;
                f.Add(s.Substring(i, j - i));
                i = j;
            }
            return f;
        }

        static List<Nodo> Arbol(List<string> fichas)
        {
            var pila = new Stack<List<Nodo>>();
            var actual = new List<Nodo>();
            foreach (var t in fichas)
            {
                if (t == "(") { pila.Push(actual); actual = new List<Nodo>(); }
                else if (t == ")" && pila.Count > 0) { var g = new Nodo { Hijos = actual }; actual = pila.Pop(); actual.Add(g); }
                else actual.Add(new Nodo { T = t });
            }
            while (pila.Count > 0) { var g = new Nodo { Hijos = actual }; actual = pila.Pop(); actual.Add(g); }
            return actual;
        }

        // Sentencias: separadas por ';' o por una palabra que abre otra sentencia (T-SQL no exige ';').
        static List<List<Nodo>> Parte(List<Nodo> nodos)
        {
            var partes = new List<List<Nodo>> { new List<Nodo>() };
            string previa = "", primera = "";
            bool conDatos = false;
            foreach (var n in nodos)
            {
                var actual = partes[^1];
                string p = Palabra(n).ToUpperInvariant();
                if (n.T == ";") { partes.Add(new List<Nodo>()); previa = primera = ""; conDatos = false; continue; }
                if (Blanco(n)) { actual.Add(n); continue; }
                if (primera != "" && Inician.Contains(p) && previa != "ON" && previa != "UNION" && previa != "ALL"
                    && previa != "AS" && !(p == "SELECT" && primera == "INSERT" && !conDatos))
                {
                    actual = new List<Nodo>();
                    partes.Add(actual);
                    primera = "";
                    conDatos = false;
                }
                if (primera == "") primera = p;
                else if (p == "VALUES" || p == "SELECT") conDatos = true;
                actual.Add(n);
                previa = p;
            }
            return partes.Where(x => x.Any(n => !Blanco(n))).ToList();
        }

        static void Recoge(List<Nodo> nodos, Dictionary<string, string> nombres)
        {
            foreach (var n in nodos)
                if (n.Hijos != null) Recoge(n.Hijos, nombres);
                else if (Palabra(n) != "" && !nombres.ContainsKey(n.T)) nombres[n.T] = n.T;
        }

        static bool Blanco(Nodo n) => n.Hijos == null && char.IsWhiteSpace(n.T[0]);
        static string Palabra(Nodo n) => n.Hijos == null && (char.IsLetter(n.T[0]) || n.T[0] == '_') ? n.T : "";
        static bool Es(Nodo n, string palabra) => string.Equals(Palabra(n), palabra, StringComparison.OrdinalIgnoreCase);

        static List<List<Nodo>> Argumentos(Nodo grupo)
        {
            var args = new List<List<Nodo>> { new List<Nodo>() };
            foreach (var n in grupo.Hijos)
                if (n.T == ",") args.Add(new List<Nodo>());
                else args[^1].Add(n);
            return args;
        }

        static string Tipo(List<Nodo> nodos) => Traduce(nodos, true).Trim();

        /// <summary>Traduce un nivel (una sentencia o lo que hay dentro de un paréntesis).</summary>
        static string Traduce(List<Nodo> nodos, bool ddl)
        {
            var sb = new StringBuilder();
            string limite = null;
            bool union = false, ordenUnion = false;
            int Sig(int k) { k++; while (k < nodos.Count && Blanco(nodos[k])) k++; return k; }
            Nodo En(int k) => k < nodos.Count ? nodos[k] : new Nodo { T = " " };

            for (int i = 0; i < nodos.Count; i++)
            {
                var n = nodos[i];
                int s = Sig(i);
                var siguiente = En(s);
                string p = Palabra(n).ToUpperInvariant();
                string salida;
                bool conGrupo = siguiente.Hijos != null;

                if (n.Hijos != null) salida = "(" + Traduce(n.Hijos, ddl) + ")";
                else if (p == "ISNULL" && conGrupo) salida = "COALESCE";
                else if (p == "GETDATE" && conGrupo) { salida = "LOCALTIMESTAMP"; i = s; }
                else if (p == "CONVERT" && conGrupo)
                {
                    var a = Argumentos(siguiente);
                    string expr = Traduce(a[1], ddl), estilo = a.Count > 2 ? string.Concat(a[2]).Trim() : "";
                    // Only styles 103 and 111 become date formats; any other style is dropped and
                    // the value is plainly cast, unlike SQL Server, where styles such as 120
                    // change the text produced.
                    salida = estilo == "103" ? "to_char(" + expr + ", 'DD/MM/YYYY')"
                           : estilo == "111" ? "to_char(" + expr + ", 'YYYY/MM/DD')"
                           : "CAST(" + expr + " AS " + Tipo(a[0]) + ")";
                    i = s;
                }
                else if (p == "CAST" && conGrupo)
                {
                    var h = siguiente.Hijos;
                    int como = h.FindLastIndex(x => Es(x, "AS"));
                    salida = "CAST(" + Traduce(h.GetRange(0, como), ddl) + " AS " + Tipo(h.GetRange(como + 1, h.Count - como - 1)) + ")";
                    i = s;
                }
                else if (p == "DATEADD" && conGrupo)
                {
                    var a = Argumentos(siguiente);
                    // Any datepart other than dd or day throws here, unlike SQL Server, whose
                    // DATEADD also accepts units such as month, year and hour.
                    if (!"dd day".Split(' ').Contains(string.Concat(a[0]).Trim().ToLowerInvariant())) throw new NotSupportedException("DATEADD solo en días (dd)");
                    salida = "(" + Traduce(a[2], ddl) + " + (" + Traduce(a[1], ddl) + ") * INTERVAL '1 day')";
                    i = s;
                }
                else if (p == "TOP")
                {
                    // TOP becomes a LIMIT appended at the end of this level; PERCENT and WITH TIES
                    // get no translation here, though SQL Server supports both.
                    limite = conGrupo ? Traduce(siguiente.Hijos, ddl) : siguiente.T;
                    salida = "";
                    i = s;
                }
                else if (p == "LIKE") salida = "ILIKE";
                else if (p == "UNION") { union = true; salida = n.T; }
                else if (p == "ORDER" && union) { ordenUnion = true; salida = n.T; }
                else if (ordenUnion && p != "" && En(i + 1).T == ".") { salida = ""; i++; }
                else if (n.T.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && n.T.Length > 2 && char.IsDigit(n.T[0]))
                    salida = "'\\x" + n.T.Substring(2) + "'::bytea";
                else if (ddl && p == "IDENTITY")
                {
                    salida = "GENERATED BY DEFAULT AS IDENTITY";
                    if (conGrupo) i = s;
                }
                else if (ddl && (Tipos.ContainsKey(p) || p == "VARCHAR"))
                {
                    bool max = conGrupo && Es(siguiente.Hijos.FirstOrDefault(x => !Blanco(x)) ?? n, "MAX");
                    salida = max && p.EndsWith("VARCHAR") ? "text" : Tipos.GetValueOrDefault(p, n.T);
                    if (max || (conGrupo && salida == "bytea")) i = s;
                }
                else salida = n.T;

                // Un número pegado a una palabra (123AND) lleva un espacio en medio.
                if (sb.Length > 0 && salida.Length > 0 && char.IsLetterOrDigit(sb[^1]) && (char.IsLetterOrDigit(salida[0]) || salida[0] == '_'))
                    sb.Append(' ');
                sb.Append(salida);
            }
            if (limite != null) sb.Append(" LIMIT " + limite);
            return sb.ToString();
        }
    }
}
