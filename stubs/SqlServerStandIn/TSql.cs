// Part of the SQL Server stand-in (stubs/, not the product): reads T-SQL as the project's code
// writes it and turns it into statements that SQLite runs. The SQL stays as the callers wrote
// it; only its dialect is changed here.
using System.Text;

namespace SqlServerStandIn;

enum K { Ident, QIdent, Str, Num, Var, Op, Comma, Semi, Dot, LP, RP }

sealed class Tok
{
    public K Kind;
    public string Text;
    public int Start, End;
    public Tok(K kind, string text) { Kind = kind; Text = text; }
    public bool Is(string word) => Kind == K.Ident && Text.Equals(word, StringComparison.OrdinalIgnoreCase);
    public bool IsName => Kind == K.Ident || Kind == K.QIdent;
    public string Sql => Kind switch
    {
        K.Str => "'" + Text.Replace("'", "''") + "'",
        K.QIdent => "\"" + Text.Replace("\"", "\"\"") + "\"",
        _ => Text,
    };
}

/// <summary>A token, or a parenthesised group of nodes.</summary>
sealed class Node
{
    public Tok T;
    public List<Node> Kids;
    public Node(Tok t) { T = t; }
    public Node(List<Node> kids) { Kids = kids; }
    public bool IsGroup => Kids != null;
    public bool Is(string word) => T != null && T.Is(word);
    public bool IsKind(K k) => T != null && T.Kind == k;
    public static Node Id(string name) => new(new Tok(K.QIdent, name));
    public static Node Raw(string text) => new(new Tok(K.Op, text));
    public static Node Str(string text) => new(new Tok(K.Str, text));
}

/// <summary>An error that goes back to the client as a SQL Server error message.</summary>
sealed class SqlError : Exception
{
    public int Number;
    public SqlError(string message, int number = 50000) : base(message) { Number = number; }
}

static class TSql
{
    public static List<Tok> Tokenize(string sql)
    {
        var list = new List<Tok>();
        int i = 0, n = sql.Length;
        while (i < n)
        {
            char c = sql[i];
            int start = i;
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
            Tok t;
            // An unclosed quote takes the rest of the text as the string here, while SQL Server
            // raises an unclosed quotation mark error.
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder();
                i++;
                while (i < n)
                {
                    if (sql[i] == '\'') { if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    sb.Append(sql[i++]);
                }
                t = new Tok(K.Str, sb.ToString());
            }
            else if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder();
                i++;
                while (i < n)
                {
                    if (sql[i] == close) { if (i + 1 < n && sql[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(sql[i++]);
                }
                t = new Tok(K.QIdent, sb.ToString());
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
            {
                while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+')) { i += 2; while (i < n && char.IsDigit(sql[i])) i++; }
                // A 0x binary constant comes out as the number 0 followed by a name, while T-SQL
                // reads it as binary data.
                t = new Tok(K.Num, sql.Substring(start, i - start));
            }
            else if (c == '@')
            {
                i++;
                if (i < n && sql[i] == '@') i++;
                while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$')) i++;
                t = new Tok(K.Var, sql.Substring(start, i - start));
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$' || sql[i] == '@')) i++;
                t = new Tok(K.Ident, sql.Substring(start, i - start));
            }
            else
            {
                i++;
                K k = c switch { '(' => K.LP, ')' => K.RP, ',' => K.Comma, ';' => K.Semi, '.' => K.Dot, _ => K.Op };
                string text = c.ToString();
                if (k == K.Op && i < n && "<>!=|".IndexOf(c) >= 0 && "=>|".IndexOf(sql[i]) >= 0 && !(c == '=' && sql[i] == '>')) text += sql[i++];
                t = new Tok(k, text);
            }
            t.Start = start;
            t.End = i;
            list.Add(t);
        }
        return list;
    }

    /// <summary>
    /// Statements led by words outside this set, such as TRUNCATE, WHILE or BEGIN, start a new
    /// statement here only after a ';'. SQL Server needs no ';' before them.
    /// </summary>
    static readonly HashSet<string> StatementStarts = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "SET", "USE", "DECLARE", "EXEC", "EXECUTE", "IF", "PRINT", "GRANT" };
    static readonly HashSet<string> ModuleKinds = new(StringComparer.OrdinalIgnoreCase) { "VIEW", "PROC", "PROCEDURE", "TRIGGER", "FUNCTION" };

    /// <summary>
    /// Splits a batch into statements: at ';' and where a statement keyword starts a new
    /// statement at the outer level. A CREATE VIEW/PROCEDURE/TRIGGER runs to the end of the batch,
    /// as in T-SQL.
    /// </summary>
    public static List<List<Tok>> Split(List<Tok> toks)
    {
        var all = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0;
        bool body = false, sawValues = false;
        foreach (var t in toks)
        {
            if (depth == 0 && !body)
            {
                if (t.Kind == K.Semi) { if (cur.Count > 0) all.Add(cur); cur = new(); sawValues = false; continue; }
                if (t.Kind == K.Ident && StatementStarts.Contains(t.Text) && cur.Count > 0 && !Continues(cur, t, sawValues))
                {
                    all.Add(cur); cur = new(); sawValues = false;
                }
            }
            cur.Add(t);
            if (t.Kind == K.LP) depth++;
            else if (t.Kind == K.RP) depth--;
            if (t.Is("VALUES")) sawValues = true;
            // CREATE OR ALTER, which SQL Server accepts, is cut before its ALTER here, so CREATE
            // OR is left as a statement of its own.
            if (cur.Count == 2 && (cur[0].Is("CREATE") || cur[0].Is("ALTER")) && ModuleKinds.Contains(t.Text)) body = true;
        }
        if (cur.Count > 0) all.Add(cur);
        return all;
    }

    static bool Continues(List<Tok> cur, Tok t, bool sawValues)
    {
        string kind = cur[0].Text.ToUpperInvariant();
        Tok prev = cur[^1];
        if (t.Is("SELECT"))
            return prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || (kind == "INSERT" && !sawValues);
        if (t.Is("SET")) return kind == "UPDATE" && !cur.Exists(x => x.Is("SET"));
        if (kind == "ALTER") return t.Is("DROP") || t.Is("ALTER") || t.Is("SET");
        return false;
    }

    public static List<Node> Parse(List<Tok> toks)
    {
        int i = 0;
        var root = ParseLevel(toks, ref i);
        if (i < toks.Count) throw new SqlError("Incorrect syntax near ')'.", 102);
        return root;
    }

    static List<Node> ParseLevel(List<Tok> toks, ref int i)
    {
        var list = new List<Node>();
        while (i < toks.Count)
        {
            var t = toks[i];
            if (t.Kind == K.RP) return list;
            i++;
            if (t.Kind == K.LP)
            {
                var kids = ParseLevel(toks, ref i);
                if (i >= toks.Count) throw new SqlError("Incorrect syntax: missing ')'.", 102);
                i++;
                list.Add(new Node(kids));
            }
            else list.Add(new Node(t));
        }
        return list;
    }

    public static string Emit(IEnumerable<Node> nodes)
    {
        var sb = new StringBuilder();
        foreach (var n in nodes)
        {
            if (sb.Length > 0) sb.Append(' ');
            sb.Append(n.IsGroup ? "(" + Emit(n.Kids) + ")" : n.T.Sql);
        }
        return sb.ToString();
    }

    /// <summary>The nodes split at the commas of this level.</summary>
    public static List<List<Node>> Commas(List<Node> nodes)
    {
        var parts = new List<List<Node>> { new() };
        foreach (var n in nodes)
        {
            if (n.IsKind(K.Comma)) parts.Add(new());
            else parts[^1].Add(n);
        }
        return parts;
    }

    public static List<Node> Join(List<List<Node>> parts)
    {
        var list = new List<Node>();
        for (int i = 0; i < parts.Count; i++)
        {
            if (i > 0) list.Add(new Node(new Tok(K.Comma, ",")));
            list.AddRange(parts[i]);
        }
        return list;
    }

    /// <summary>The text of a type name as written, such as "varchar(max)".</summary>
    public static string TypeText(List<Node> nodes) => string.Concat(nodes.Select(n => n.IsGroup ? "(" + string.Join(",", Commas(n.Kids).Select(TypeText)) + ")" : n.T.Text));
}
