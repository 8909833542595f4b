// Part of the SQL Server stand-in (stubs/, not the product): T-SQL statements into SQLite.
namespace SqlServerStandIn;

/// <summary>What translating one statement asks of the engine.</summary>
abstract record Step;
sealed record RunSql(string Sql, bool IsQuery) : Step;
sealed record UseDb(string Name) : Step;
sealed record NoOp(bool? NoCount = null) : Step;
/// <summary>A module (view, procedure, trigger) kept with its T-SQL text; Sql runs first if set.</summary>
sealed record SaveModule(string Schema, string Name, string Type, string Parent, string Definition, string Sql) : Step;
sealed record DropObject(string Schema, string Name, string Type, string Sql) : Step;

/// <summary>Facts about the server that translation needs.</summary>
interface IServerInfo
{
    string CurrentDb { get; }
    bool IsDatabase(string name);
    /// <summary>Declared column types of a table, in column order; identity columns flagged.</summary>
    List<(string Name, string Type, bool Identity)> Columns(string schema, string table);
    /// <summary>A catalog view (sys.x or INFORMATION_SCHEMA.x) of a database, as a SELECT.</summary>
    List<Node> Catalog(string schema, string catalogSchema, string view);
    string ServerName { get; }
}

sealed class Translator
{
    readonly IServerInfo info;
    public Translator(IServerInfo info) { this.info = info; }

    static readonly HashSet<string> CharTypes = new(StringComparer.OrdinalIgnoreCase) { "char", "varchar", "nchar", "nvarchar", "text", "ntext", "sysname" };
    static readonly HashSet<string> StringFuncs = new(StringComparer.OrdinalIgnoreCase)
    { "LTRIM", "RTRIM", "SUBSTRING", "UPPER", "LOWER", "REPLACE", "DATENAME", "STUFF" };
    static readonly HashSet<string> ClauseWords = new(StringComparer.OrdinalIgnoreCase)
    { "FROM", "INTO", "WHERE", "GROUP", "ORDER", "UNION", "EXCEPT", "INTERSECT", "FOR", "HAVING" };

    public static string BaseType(string type)
    {
        int p = type.IndexOf('(');
        return (p < 0 ? type : type[..p]).Trim().ToLowerInvariant();
    }

    public Step Translate(List<Tok> toks, string text)
    {
        var nodes = TSql.Parse(toks);
        string first = toks[0].Text.ToUpperInvariant();
        switch (first)
        {
            case "USE":
                return new UseDb(toks[1].Text);
            case "SET":
                if (toks.Count > 2 && toks[1].Is("NOCOUNT")) return new NoOp(toks[2].Is("ON"));
                // Every SET other than NOCOUNT, such as SET DATEFORMAT or SET XACT_ABORT, is
                // accepted here and has no effect, whereas SQL Server changes the session's
                // behaviour for the statements that follow.
                return new NoOp();
            case "SELECT":
            case "WITH":
                return new RunSql(TSql.Emit(Select(nodes, true)), true);
            case "INSERT":
                return new RunSql(Insert(nodes), false);
            case "UPDATE":
                return new RunSql(Update(nodes), false);
            case "DELETE":
                return new RunSql(TSql.Emit(Expr(nodes)), false);
            case "CREATE":
                return Create(nodes, text);
            case "ALTER":
                return Alter(nodes, text);
            case "DROP":
                return Drop(nodes);
        }
        // Any statement whose first word is not one of the cases above, such as EXEC, DECLARE, IF
        // or BEGIN TRAN, is refused here with an error, while SQL Server carries such statements
        // out.
        throw new SqlError("The SQL Server stand-in does not carry out this statement: " + Short(text), 2812);
    }

    public static string Short(string text)
    {
        text = string.Join(" ", text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
        return text.Length > 200 ? text[..200] + "..." : text;
    }

    // ---- object names ------------------------------------------------------------------

    /// <summary>Reads a possibly qualified object name at nodes[i]: (schema for SQLite, name).</summary>
    (string Schema, string Name, int Next) ObjectName(List<Node> nodes, int i)
    {
        var parts = new List<string>();
        parts.Add(nodes[i].T.Text);
        i++;
        while (i < nodes.Count && nodes[i].IsKind(K.Dot))
        {
            i++;
            if (i < nodes.Count && nodes[i].IsKind(K.Dot)) { parts.Add(""); continue; }
            if (i < nodes.Count && nodes[i].T != null && nodes[i].T.IsName) { parts.Add(nodes[i].T.Text); i++; }
        }
        string name = parts[^1];
        string db = parts.Count >= 3 ? parts[^3] : null;
        // A two-part name whose first part is a known database other than dbo is read here as
        // database.table, whereas SQL Server always reads a two-part name as schema.object.
        if (parts.Count == 2 && !parts[0].Equals("dbo", StringComparison.OrdinalIgnoreCase) && info.IsDatabase(parts[0])) db = parts[0];
        return (Db(db), name, i);
    }

    string Db(string db) => db == null || db == "" || db.Equals(info.CurrentDb, StringComparison.OrdinalIgnoreCase) ? "main" : db;

    static bool IsCatalogSchema(string s) => s.Equals("sys", StringComparison.OrdinalIgnoreCase) || s.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase);

    // ---- expressions ---------------------------------------------------------------------

    /// <summary>A SELECT (or compound select) at this level, with its select lists fixed.</summary>
    List<Node> Select(List<Node> nodes, bool top)
    {
        nodes = ForXmlPath(nodes);
        var outList = new List<Node>();
        string limit = null;
        bool firstList = true;
        for (int i = 0; i < nodes.Count; i++)
        {
            if (!nodes[i].Is("SELECT")) { outList.Add(nodes[i]); continue; }
            outList.Add(nodes[i++]);
            if (i < nodes.Count && (nodes[i].Is("DISTINCT") || nodes[i].Is("ALL"))) outList.Add(nodes[i++]);
            if (i < nodes.Count && nodes[i].Is("TOP"))
            {
                i++;
                limit = nodes[i].IsGroup ? TSql.Emit(Expr(nodes[i].Kids)) : nodes[i].T.Text;
                i++;
            }
            int end = i;
            while (end < nodes.Count && !(nodes[end].T != null && nodes[end].T.Kind == K.Ident && ClauseWords.Contains(nodes[end].T.Text))) end++;
            var items = TSql.Commas(nodes.GetRange(i, end - i));
            for (int k = 0; k < items.Count; k++)
                items[k] = SelectItem(items[k], top && firstList);
            outList.AddRange(TSql.Join(items));
            firstList = false;
            i = end - 1;
        }
        var result = Expr(outList, alreadySelected: true);
        if (limit != null) { result.Add(Node.Raw("LIMIT")); result.Add(Node.Raw(limit)); }
        return result;
    }

    /// <summary>"alias = expr" becomes "expr AS alias"; an expression with no name gets an empty one.</summary>
    List<Node> SelectItem(List<Node> item, bool nameless)
    {
        if (item.Count > 2 && item[0].T != null && item[0].T.IsName && item[1].IsKind(K.Op) && item[1].T.Text == "=")
        {
            var e = item.Skip(2).ToList();
            e.Add(Node.Raw("AS"));
            e.Add(Node.Id(item[0].T.Text));
            return e;
        }
        // TOP 1(rowid): a parenthesised column keeps the column's name.
        if (item.Count == 1 && item[0].IsGroup && item[0].Kids.Count == 1 && item[0].Kids[0].T != null && item[0].Kids[0].T.IsName)
            item = new List<Node> { item[0].Kids[0] };
        // A column comes back named as the query spells it, as SQL Server does.
        if (nameless && item.Count % 2 == 1 && item[^1].T != null && item[^1].T.IsName && HasName(item) && (item.Count == 1 || item[^2].IsKind(K.Dot)))
            return new List<Node>(item) { Node.Raw("AS"), Node.Id(item[^1].T.Text) };
        if (!nameless || HasName(item)) return item;
        var named = new List<Node>(item) { Node.Raw("AS"), Node.Id("") };
        return named;
    }

    static bool HasName(List<Node> item)
    {
        int n = item.Count;
        if (n == 0) return true;
        var last = item[n - 1];
        if (last.IsKind(K.Op) && last.T.Text == "*") return true;
        // a column, table.column or db.schema.table.column
        bool plain = true;
        for (int i = 0; i < n; i++)
            if (!(i % 2 == 0 ? item[i].T != null && item[i].T.IsName : item[i].IsKind(K.Dot))) plain = false;
        if (plain) return true;
        if (n >= 2 && item[n - 2].Is("AS")) return true;
        // expr alias, expr 'alias'
        if (n >= 2 && last.T != null && (last.T.IsName || last.T.Kind == K.Str))
        {
            var prev = item[n - 2];
            return prev.IsGroup || (prev.T != null && (prev.T.IsName || prev.T.Kind == K.Str || prev.T.Kind == K.Num));
        }
        return false;
    }

    /// <summary>(SELECT x FROM ... FOR XML PATH('')) becomes a group_concat over the same rows.</summary>
    List<Node> ForXmlPath(List<Node> nodes)
    {
        int n = nodes.Count;
        // Only the tokens FOR, XML and PATH are checked and the group after PATH is never read, so
        // PATH('row') gives the same plain concatenation as PATH(''), whereas SQL Server wraps
        // each row in a row element; group_concat also leaves characters such as & and <
        // unescaped, while SQL Server's XML output escapes them.
        if (n < 5 || !nodes[0].Is("SELECT") || !nodes[n - 4].Is("FOR") || !nodes[n - 3].Is("XML") || !nodes[n - 2].Is("PATH")) return nodes;
        int from = nodes.FindIndex(x => x.Is("FROM"));
        var expr = nodes.GetRange(1, from - 1);
        var inner = new List<Node> { Node.Raw("SELECT") };
        inner.AddRange(expr);
        inner.Add(Node.Raw("AS"));
        inner.Add(Node.Id("__xml"));
        inner.AddRange(nodes.GetRange(from, n - 4 - from));
        return new List<Node>
        {
            Node.Raw("SELECT"), Node.Raw("group_concat"), new Node(new List<Node> { Node.Id("__xml"), new Node(new Tok(K.Comma, ",")), Node.Str("") }),
            Node.Raw("FROM"), new Node(inner),
        };
    }

    /// <summary>Rewrites one level of an expression or clause list: names, functions, string +.</summary>
    public List<Node> Expr(List<Node> nodes, bool alreadySelected = false)
    {
        var outList = new List<Node>();
        for (int i = 0; i < nodes.Count; i++)
        {
            var n = nodes[i];
            if (n.IsGroup)
            {
                outList.Add(new Node(n.Kids.Count > 0 && (n.Kids[0].Is("SELECT") || n.Kids[0].Is("WITH")) ? Select(n.Kids, false) : Expr(n.Kids)));
                continue;
            }
            var t = n.T;
            if (t.Kind == K.Ident && i + 1 < nodes.Count && nodes[i + 1].IsGroup && !IsKeywordBeforeGroup(t.Text))
            {
                outList.AddRange(Function(t.Text, nodes[i + 1].Kids));
                i++;
                continue;
            }
            if (t.IsName && i + 1 < nodes.Count && nodes[i + 1].IsKind(K.Dot))
            {
                i = NameChain(nodes, i, outList) - 1;
                continue;
            }
            if (t.Kind == K.Var)
            {
                string v = t.Text.ToUpperInvariant();
                // @@IDENTITY here and SCOPE_IDENTITY() in Function both become
                // last_insert_rowid(), whereas SQL Server tells them apart: @@IDENTITY also sees
                // identity values that triggers produce in other scopes.
                if (v == "@@IDENTITY") outList.Add(Node.Raw("last_insert_rowid()"));
                else if (v == "@@SERVERNAME") outList.Add(Node.Str(info.ServerName));
                else outList.Add(n);
                continue;
            }
            if (t.Kind == K.Op && t.Text == "+" && (Stringy(nodes, i - 1, -1) || Stringy(nodes, i + 1, +1)))
            {
                outList.Add(Node.Raw("||"));
                continue;
            }
            outList.Add(n);
        }
        return outList;
    }

    static readonly HashSet<string> KeywordsBeforeGroup = new(StringComparer.OrdinalIgnoreCase)
    {
        "IN", "EXISTS", "AS", "VALUES", "FROM", "JOIN", "ON", "AND", "OR", "NOT", "WHERE", "SELECT", "INTO", "THEN", "ELSE", "WHEN", "BY", "SET",
        "UNION", "EXCEPT", "INTERSECT", "ALL", "DISTINCT", "TOP", "PATH", "OVER", "IS",
    };

    static bool IsKeywordBeforeGroup(string word) => KeywordsBeforeGroup.Contains(word);

    /// <summary>A dotted name: dbo. prefixes go, Db.dbo.T and Db..T name another database, and
    /// Db.sys.x / Db.INFORMATION_SCHEMA.x read that database's catalog.</summary>
    int NameChain(List<Node> nodes, int i, List<Node> outList)
    {
        var parts = new List<Node> { nodes[i] };
        i++;
        while (i + 1 < nodes.Count && nodes[i].IsKind(K.Dot))
        {
            var next = nodes[i + 1];
            if (next.IsKind(K.Dot)) { parts.Add(null); i++; continue; }
            if (next.T != null && (next.T.IsName || (next.T.Kind == K.Op && next.T.Text == "*"))) { parts.Add(next); i += 2; continue; }
            break;
        }
        string P(int k) => parts[k]?.T.Text ?? "";
        if (parts.Count >= 3 && IsCatalogSchema(P(1)))
        {
            outList.Add(new Node(info.Catalog(Db(P(0)), P(1), P(2))));
            AddRest(parts, 3, outList);
            return i;
        }
        if (parts.Count >= 2 && IsCatalogSchema(P(0)) && !info.IsDatabase(P(0)))
        {
            outList.Add(new Node(info.Catalog("main", P(0), P(1))));
            AddRest(parts, 2, outList);
            return i;
        }
        if (parts.Count >= 3 && (parts[1] == null || P(1).Equals("dbo", StringComparison.OrdinalIgnoreCase)))
        {
            outList.Add(Node.Id(Db(P(0))));
            outList.Add(Node.Raw("."));
            outList.Add(parts[2]);
            AddRest(parts, 3, outList);
            return i;
        }
        if (P(0).Equals("dbo", StringComparison.OrdinalIgnoreCase))
        {
            outList.Add(parts[1]);
            AddRest(parts, 2, outList);
            return i;
        }
        if (parts.Count >= 2 && info.IsDatabase(P(0)) && P(0).Equals(info.CurrentDb, StringComparison.OrdinalIgnoreCase))
        {
            outList.Add(Node.Raw("main"));
            AddRest(parts, 1, outList);
            return i;
        }
        outList.Add(parts[0]);
        AddRest(parts, 1, outList);
        return i;
    }

    static void AddRest(List<Node> parts, int from, List<Node> outList)
    {
        for (int k = from; k < parts.Count; k++)
        {
            outList.Add(Node.Raw("."));
            outList.Add(parts[k]);
        }
    }

    /// <summary>Whether the operand next to a '+' is text: a literal, a text function or a conversion to text.</summary>
    static bool Stringy(List<Node> nodes, int i, int dir)
    {
        if (i < 0 || i >= nodes.Count) return false;
        var n = nodes[i];
        if (n.IsKind(K.Str)) return true;
        if (dir < 0 && n.IsGroup && i > 0 && nodes[i - 1].T != null && nodes[i - 1].T.Kind == K.Ident && !IsKeywordBeforeGroup(nodes[i - 1].T.Text))
            return StringyCall(nodes[i - 1].T.Text, n.Kids);
        if (dir > 0 && n.T != null && n.T.Kind == K.Ident && i + 1 < nodes.Count && nodes[i + 1].IsGroup)
            return StringyCall(n.T.Text, nodes[i + 1].Kids);
        if (n.IsGroup && n.Kids.Count > 0 && !n.Kids[0].Is("SELECT"))
            return Stringy(n.Kids, 0, +1) || Stringy(n.Kids, n.Kids.Count - 1, -1);
        return false;
    }

    static bool StringyCall(string name, List<Node> args)
    {
        if (StringFuncs.Contains(name)) return true;
        var parts = TSql.Commas(args);
        if (name.Equals("CONVERT", StringComparison.OrdinalIgnoreCase)) return CharTypes.Contains(BaseType(TSql.TypeText(parts[0])));
        if (name.Equals("CAST", StringComparison.OrdinalIgnoreCase))
        {
            int a = args.FindLastIndex(x => x.Is("AS"));
            return a >= 0 && CharTypes.Contains(BaseType(TSql.TypeText(args.Skip(a + 1).ToList())));
        }
        if (name.Equals("ISNULL", StringComparison.OrdinalIgnoreCase) || name.Equals("COALESCE", StringComparison.OrdinalIgnoreCase))
            return parts.Exists(p => p.Count > 0 && (Stringy(p, 0, +1) || Stringy(p, p.Count - 1, -1)));
        return false;
    }

    List<Node> Function(string name, List<Node> args)
    {
        var parts = TSql.Commas(args);
        List<Node> Call(string f, params List<Node>[] a) => new() { Node.Raw(f), new Node(TSql.Join(a.ToList())) };
        List<Node> E(List<Node> x) => Expr(x);
        List<Node> Lit(List<Node> x) => new() { Node.Str(TSql.TypeText(x)) };
        switch (name.ToUpperInvariant())
        {
            case "GETDATE":
                return Call("tsql_getdate");
            case "ISNULL":
                return Call("ifnull", parts.Select(E).ToArray());
            case "CONVERT":
                return Call("tsql_convert", new[] { Lit(parts[0]) }.Concat(parts.Skip(1).Select(E)).ToArray());
            case "CAST":
            {
                int a = args.FindLastIndex(x => x.Is("AS"));
                return Call("tsql_convert", Lit(args.Skip(a + 1).ToList()), E(args.Take(a).ToList()));
            }
            case "DATENAME":
                return Call("tsql_datename", Lit(parts[0]), E(parts[1]));
            case "DATEADD":
                return Call("tsql_dateadd", Lit(parts[0]), E(parts[1]), E(parts[2]));
            case "LEN":
                return Call("tsql_len", E(parts[0]));
            case "STUFF":
                return Call("tsql_stuff", parts.Select(E).ToArray());
            case "SCOPE_IDENTITY":
                return Call("last_insert_rowid");
        }
        return new List<Node> { Node.Raw(name), new Node(args.Count > 0 && args[0].Is("SELECT") ? Select(args, false) : E(args)) };
    }

    // ---- data changes ----------------------------------------------------------------------

    /// <summary>The SQL that stores a value into a column of this declared type as SQL Server would convert it.</summary>
    static List<Node> Coerce(string type, List<Node> value)
    {
        string b = BaseType(type ?? "");
        string f = b switch
        {
            "datetime" or "smalldatetime" or "date" or "datetime2" => "tsql_dt",
            "bit" => "tsql_bit",
            "int" or "integer" or "bigint" or "smallint" or "tinyint" or "numeric" or "decimal" or "money" or "smallmoney" or "float" or "real" => "tsql_num",
            _ => null,
        };
        if (f == null) return value;
        return new List<Node> { Node.Raw(f), new Node(value) };
    }

    string Insert(List<Node> nodes)
    {
        int i = 1;
        if (nodes[i].Is("INTO")) i++;
        var (schema, table, next) = ObjectName(nodes, i);
        i = next;
        var columns = info.Columns(schema, table);
        List<string> names;
        if (i < nodes.Count && nodes[i].IsGroup)
        {
            names = TSql.Commas(nodes[i].Kids).Select(p => p[0].T.Text).ToList();
            i++;
        }
        else names = columns.Where(c => !c.Identity).Select(c => c.Name).ToList();
        var head = new List<Node> { Node.Raw("INSERT INTO"), Node.Id(schema), Node.Raw("."), Node.Id(table), new Node(TSql.Join(names.Select(n => new List<Node> { Node.Id(n) }).ToList())) };
        var rest = nodes.Skip(i).ToList();
        if (rest.Count > 0 && rest[0].Is("VALUES"))
        {
            var rows = new List<List<Node>>();
            foreach (var part in TSql.Commas(rest.Skip(1).ToList()))
            {
                var vals = TSql.Commas(part[0].Kids);
                for (int k = 0; k < vals.Count; k++)
                {
                    string type = k < names.Count ? columns.Find(c => c.Name.Equals(names[k], StringComparison.OrdinalIgnoreCase)).Type : null;
                    vals[k] = Coerce(type, Expr(vals[k]));
                }
                rows.Add(new List<Node> { new Node(TSql.Join(vals)) });
            }
            head.Add(Node.Raw("VALUES"));
            head.AddRange(TSql.Join(rows));
            return TSql.Emit(head);
        }
        return TSql.Emit(head) + " " + TSql.Emit(Select(rest, false));
    }

    string Update(List<Node> nodes)
    {
        var (schema, target, i) = ObjectName(nodes, 1);
        string alias = null;
        // UPDATE alias SET ... FROM table AS alias WHERE ...: the table is the target.
        int from = nodes.FindIndex(i, x => x.Is("FROM"));
        int where = nodes.FindIndex(i, x => x.Is("WHERE"));
        if (from >= 0)
        {
            var (fs, ft, fi) = ObjectName(nodes, from + 1);
            if (fi < nodes.Count && nodes[fi].Is("AS")) fi++;
            if (fi < nodes.Count && nodes[fi].T != null && nodes[fi].T.IsName && nodes[fi].T.Text.Equals(target, StringComparison.OrdinalIgnoreCase))
            {
                alias = target; schema = fs; target = ft;
                nodes = nodes.Take(from).Concat(nodes.Skip(fi + 1)).ToList();
                where = nodes.FindIndex(i, x => x.Is("WHERE"));
            }
        }
        var columns = info.Columns(schema, target);
        int setEnd = where >= 0 ? where : nodes.Count;
        var sets = TSql.Commas(nodes.GetRange(i + 1, setEnd - i - 1));
        for (int k = 0; k < sets.Count; k++)
        {
            var s = sets[k];
            int eq = s.FindIndex(x => x.IsKind(K.Op) && x.T.Text == "=");
            string col = s[eq - 1].T.Text;
            var found = columns.Find(c => c.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
            sets[k] = new List<Node> { Node.Id(col), Node.Raw("=") };
            sets[k].AddRange(Coerce(found.Type, Expr(s.Skip(eq + 1).ToList())));
        }
        var head = new List<Node> { Node.Raw("UPDATE"), Node.Id(schema), Node.Raw("."), Node.Id(target) };
        if (alias != null) { head.Add(Node.Raw("AS")); head.Add(Node.Id(alias)); }
        head.Add(Node.Raw("SET"));
        head.AddRange(TSql.Join(sets));
        if (where >= 0) head.AddRange(Expr(nodes.Skip(where).ToList()));
        return TSql.Emit(head);
    }

    // ---- definitions -----------------------------------------------------------------------

    Step Create(List<Node> nodes, string text)
    {
        int i = 1;
        while (i < nodes.Count && (nodes[i].Is("UNIQUE") || nodes[i].Is("CLUSTERED") || nodes[i].Is("NONCLUSTERED"))) i++;
        string what = nodes[i].T.Text.ToUpperInvariant();
        if (what == "TABLE") return new RunSql(CreateTable(nodes, i + 1), false);
        if (what == "INDEX")
        {
            int on = nodes.FindIndex(x => x.Is("ON"));
            var (schema, table, after) = ObjectName(nodes, on + 1);
            string cols = string.Join(",", TSql.Commas(nodes[after].Kids).Select(p => Node.Id(p[0].T.Text).T.Sql));
            return new RunSql("CREATE " + (nodes[1].Is("UNIQUE") ? "UNIQUE " : "") + "INDEX " + Node.Id(schema).T.Sql + "." + Node.Id(nodes[i + 1].T.Text).T.Sql + " ON " + Node.Id(table).T.Sql + " (" + cols + ")", false);
        }
        return Module(nodes, i, text, "CREATE");
    }

    Step Alter(List<Node> nodes, string text)
    {
        if (nodes[1].Is("TABLE"))
        {
            var (schema, table, i) = ObjectName(nodes, 2);
            if (i < nodes.Count && nodes[i].Is("ADD") && !(i + 1 < nodes.Count && (nodes[i + 1].Is("CONSTRAINT") || nodes[i + 1].Is("PRIMARY") || nodes[i + 1].Is("UNIQUE") || nodes[i + 1].Is("FOREIGN") || nodes[i + 1].Is("CHECK") || nodes[i + 1].Is("DEFAULT"))))
            {
                var cols = TSql.Commas(nodes.Skip(i + 1).ToList());
                return new RunSql(string.Join(";", cols.Select(c => "ALTER TABLE " + Node.Id(schema).T.Sql + "." + Node.Id(table).T.Sql + " ADD COLUMN " + ColumnDef(c, table, out _))), false);
            }
            // ALTER TABLE is carried out here only when it adds plain columns; ALTER COLUMN, DROP
            // COLUMN and added constraints are refused, though SQL Server supports all of them.
            throw new SqlError("The SQL Server stand-in (SQLite) cannot carry out this change in place: " + Short(text), 4924);
        }
        return Module(nodes, 1, text, "ALTER");
    }

    Step Drop(List<Node> nodes)
    {
        string what = nodes[1].T.Text.ToUpperInvariant();
        int i = 2;
        bool ifExists = false;
        if (nodes[i].Is("IF")) { ifExists = true; i += 2; }
        var (schema, name, _) = ObjectName(nodes, i);
        string type = what switch { "TABLE" => "U", "VIEW" => "V", "TRIGGER" => "TR", "PROC" or "PROCEDURE" => "P", "FUNCTION" => "FN", "INDEX" => "IX", _ => throw new SqlError("Cannot drop " + what, 2812) };
        string sql = type is "U" or "V" ? "DROP " + (type == "U" ? "TABLE " : "VIEW ") + (ifExists ? "IF EXISTS " : "") + Node.Id(schema).T.Sql + "." + Node.Id(name).T.Sql : null;
        return new DropObject(schema, name, type, sql);
    }

    /// <summary>CREATE/ALTER VIEW, PROCEDURE, TRIGGER or FUNCTION: the T-SQL text is kept as the
    /// module's definition; a view is also made in SQLite from the translated SELECT.</summary>
    Step Module(List<Node> nodes, int i, string text, string verb)
    {
        string what = nodes[i].T.Text.ToUpperInvariant();
        var (schema, name, next) = ObjectName(nodes, i + 1);
        string definition = text.Trim();
        if (verb == "ALTER") definition = "CREATE" + definition.Substring(5);
        switch (what)
        {
            case "VIEW":
            {
                int asAt = nodes.FindIndex(next, x => x.Is("AS"));
                string sql = "CREATE VIEW " + Node.Id(schema).T.Sql + "." + Node.Id(name).T.Sql + " AS " + TSql.Emit(Select(nodes.Skip(asAt + 1).ToList(), false));
                if (verb == "ALTER") sql = "DROP VIEW " + Node.Id(schema).T.Sql + "." + Node.Id(name).T.Sql + ";" + sql;
                return new SaveModule(schema, name, "V", null, definition, sql);
            }
            case "TRIGGER":
            {
                int on = nodes.FindIndex(next, x => x.Is("ON"));
                var (_, parent, _) = ObjectName(nodes, on + 1);
                return new SaveModule(schema, name, "TR", parent, definition, null);
            }
            case "PROC":
            case "PROCEDURE":
                return new SaveModule(schema, name, "P", null, definition, null);
            case "FUNCTION":
                return new SaveModule(schema, name, "FN", null, definition, null);
        }
        throw new SqlError("The SQL Server stand-in does not carry out this statement: " + Short(text), 2812);
    }

    string CreateTable(List<Node> nodes, int i)
    {
        var (schema, table, next) = ObjectName(nodes, i);
        var defs = TSql.Commas(nodes[next].Kids);
        var identity = new List<string>();
        var cols = new List<string>();
        var constraints = new List<List<Node>>();
        foreach (var d in defs)
        {
            if (d.Count == 0) continue;
            if (d[0].Is("CONSTRAINT") || d[0].Is("PRIMARY") || d[0].Is("UNIQUE") || d[0].Is("FOREIGN") || d[0].Is("CHECK")) { constraints.Add(d); continue; }
            cols.Add(ColumnDef(d, table, out bool isIdentity));
            if (isIdentity) identity.Add(d[0].T.Text);
        }
        foreach (var c in constraints)
        {
            int k = 0;
            string cname = null;
            if (c[0].Is("CONSTRAINT")) { cname = c[1].T.Text; k = 2; }
            bool pk = c[k].Is("PRIMARY");
            int g = c.FindIndex(k, x => x.IsGroup);
            if ((pk || c[k].Is("UNIQUE")) && g >= 0)
            {
                var keyCols = TSql.Commas(c[g].Kids).Select(p => p[0].T.Text).ToList();
                // The identity column already is SQLite's INTEGER PRIMARY KEY: its key name goes there.
                if (pk && keyCols.Count == 1 && identity.Exists(x => x.Equals(keyCols[0], StringComparison.OrdinalIgnoreCase)))
                {
                    int at = cols.FindIndex(x => x.StartsWith(Node.Id(keyCols[0]).T.Sql + " ", StringComparison.OrdinalIgnoreCase));
                    if (cname != null) cols[at] = cols[at].Replace(" PRIMARY KEY AUTOINCREMENT", " CONSTRAINT " + Node.Id(cname).T.Sql + " PRIMARY KEY AUTOINCREMENT");
                    continue;
                }
                cols.Add((cname != null ? "CONSTRAINT " + Node.Id(cname).T.Sql + " " : "") + (pk ? "PRIMARY KEY" : "UNIQUE") + " (" + string.Join(",", keyCols.Select(x => Node.Id(x).T.Sql)) + ")");
            }
        }
        return "CREATE TABLE " + Node.Id(schema).T.Sql + "." + Node.Id(table).T.Sql + " (" + string.Join(", ", cols) + ")";
    }

    /// <summary>One column: its T-SQL type kept as SQLite's declared type ((max) as (-1)), text
    /// compared without regard to case, an identity column as SQLite's INTEGER PRIMARY KEY.</summary>
    string ColumnDef(List<Node> d, string table, out bool isIdentity)
    {
        isIdentity = false;
        string name = d[0].T.Text;
        int k = 1;
        string type = d[k++].T.Text;
        if (k < d.Count && d[k].IsGroup)
        {
            type += "(" + string.Join(",", TSql.Commas(d[k].Kids).Select(p => p[0].T.Text.Equals("max", StringComparison.OrdinalIgnoreCase) ? "-1" : p[0].T.Text)) + ")";
            k++;
        }
        var parts = new List<string>();
        bool pk = false;
        string pkName = null, pending = null;
        for (; k < d.Count; k++)
        {
            var n = d[k];
            // The IDENTITY(seed, increment) arguments are skipped, so numbering follows SQLite's
            // AUTOINCREMENT, which starts at 1 and steps by 1, rather than the seed and step that
            // SQL Server would honour.
            if (n.Is("IDENTITY")) { isIdentity = true; if (k + 1 < d.Count && d[k + 1].IsGroup) k++; }
            else if (n.Is("NOT") && k + 1 < d.Count && d[k + 1].Is("NULL")) { parts.Add("NOT NULL"); k++; }
            else if (n.Is("NULL")) parts.Add("NULL");
            else if (n.Is("CONSTRAINT")) { pending = d[++k].T.Text; }
            else if (n.Is("DEFAULT"))
            {
                var e = new List<Node> { d[++k] };
                if (!d[k].IsGroup && k + 1 < d.Count && d[k + 1].IsGroup) e.Add(d[++k]);
                parts.Add((pending != null ? "CONSTRAINT " + Node.Id(pending).T.Sql + " " : "") + "DEFAULT (" + TSql.Emit(Expr(e)) + ")");
                pending = null;
            }
            else if (n.Is("PRIMARY")) { pk = true; pkName = pending; pending = null; k++; if (k + 1 < d.Count && (d[k + 1].Is("CLUSTERED") || d[k + 1].Is("NONCLUSTERED"))) k++; }
            else if (n.Is("UNIQUE")) { parts.Add((pending != null ? "CONSTRAINT " + Node.Id(pending).T.Sql + " " : "") + "UNIQUE"); pending = null; }
            else if (n.Is("COLLATE")) k++;
        }
        string sqlName = Node.Id(name).T.Sql;
        if (isIdentity)
            return sqlName + " INTEGER" + (pkName != null ? " CONSTRAINT " + Node.Id(pkName).T.Sql : "") + " PRIMARY KEY AUTOINCREMENT";
        string collate = CharTypes.Contains(BaseType(type)) ? " COLLATE NOCASE" : "";
        return sqlName + " " + type + collate + (pk ? (pkName != null ? " CONSTRAINT " + Node.Id(pkName).T.Sql : "") + " PRIMARY KEY" : "") + (parts.Count > 0 ? " " + string.Join(" ", parts) : "");
    }
}
