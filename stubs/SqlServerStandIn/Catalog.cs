// Part of the SQL Server stand-in (stubs/, not the product): views, procedures and triggers keep
// their T-SQL text in a table of each database (__modules), since SQLite cannot run them; and the
// catalog views (sys.objects, sys.columns, sys.indexes, sys.index_columns, sys.sql_modules,
// INFORMATION_SCHEMA.TABLES/COLUMNS/VIEWS/ROUTINES) are computed from SQLite's own catalog of a
// database into temporary tables with SQL Server's column types, each time a statement reads them.
using System.Globalization;

namespace SqlServerStandIn;

sealed partial class Session
{
    void EnsureModules(string schema) =>
        Exec("CREATE TABLE IF NOT EXISTS \"" + schema + "\".__modules (name TEXT COLLATE NOCASE PRIMARY KEY, type TEXT, parent TEXT COLLATE NOCASE, definition TEXT)");

    StatementResult SaveModule(SaveModule m, Dictionary<string, object> parameters)
    {
        EnsureModules(m.Schema);
        if (Scalar("SELECT count(*) FROM \"" + m.Schema + "\".__modules WHERE name = $n", m.Name) > 0 && m.Definition.StartsWith("CREATE", StringComparison.OrdinalIgnoreCase) && m.Sql?.StartsWith("DROP") != true)
            throw new SqlError("There is already an object named '" + m.Name + "' in the database.", 2714);
        if (m.Sql != null) Query(m.Sql, parameters);
        Exec2("INSERT OR REPLACE INTO \"" + m.Schema + "\".__modules(name, type, parent, definition) VALUES($n, $t, $p, $d)", m.Name, m.Type, m.Parent, m.Definition);
        return new StatementResult();
    }

    StatementResult DropObject(DropObject d, Dictionary<string, object> parameters)
    {
        EnsureModules(d.Schema);
        if (d.Type is "TR" or "P" or "FN" && Scalar("SELECT count(*) FROM \"" + d.Schema + "\".__modules WHERE name = $n", d.Name) == 0)
            throw new SqlError("Cannot drop the object '" + d.Name + "', because it does not exist or you do not have permission.", 3701);
        if (d.Sql != null) Query(d.Sql, parameters);
        Exec2("DELETE FROM \"" + d.Schema + "\".__modules WHERE name = $n OR (parent = $n AND $t = 'U')", d.Name, d.Type);
        return new StatementResult();
    }

    long Scalar(string sql, string name)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        cmd.Parameters.AddWithValue("$n", name);
        return (long)cmd.ExecuteScalar();
    }

    void Exec2(string sql, params object[] values)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        string[] names = { "$n", "$t", "$p", "$d" };
        for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue(names[i], values[i] ?? DBNull.Value);
        cmd.ExecuteNonQuery();
    }

    sealed class TableInfo
    {
        public long Id;
        public string Name, Type, Sql;
        public List<(int Cid, string Name, string Type, bool NotNull, string Default, int Pk)> Cols = new();
        public Dictionary<string, string> DefaultNames = new(StringComparer.OrdinalIgnoreCase);
        public List<(string Name, bool Primary, List<string> Cols)> Keys = new();
    }

    List<TableInfo> Tables(string schema)
    {
        var list = new List<TableInfo>();
        using (var cmd = conn.CreateCommand())
        {
            cmd.CommandText = "SELECT rowid, type, name, sql FROM \"" + schema + "\".sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite_%' AND name <> '__modules' ORDER BY name";
            using var r = cmd.ExecuteReader();
            while (r.Read()) list.Add(new TableInfo { Id = r.GetInt64(0), Type = r.GetString(1), Name = r.GetString(2), Sql = r.IsDBNull(3) ? "" : r.GetString(3) });
        }
        foreach (var t in list)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT cid, name, type, \"notnull\", dflt_value, pk FROM pragma_table_info($t, $s)";
                cmd.Parameters.AddWithValue("$t", t.Name);
                cmd.Parameters.AddWithValue("$s", schema);
                using var r = cmd.ExecuteReader();
                while (r.Read()) t.Cols.Add(((int)r.GetInt64(0), r.GetString(1), r.GetString(2), r.GetInt64(3) == 1, r.IsDBNull(4) ? null : r.GetString(4), (int)r.GetInt64(5)));
            }
            if (t.Type == "table") ReadConstraints(t);
        }
        return list;
    }

    /// <summary>The names of a table's defaults and keys, read from its CREATE TABLE text.</summary>
    static void ReadConstraints(TableInfo t)
    {
        var nodes = TSql.Parse(TSql.Tokenize(t.Sql));
        var group = nodes.FirstOrDefault(n => n.IsGroup);
        if (group == null) return;
        foreach (var d in TSql.Commas(group.Kids))
        {
            if (d.Count == 0 || d[0].T == null) continue;
            bool tableLevel = d[0].Is("CONSTRAINT") || d[0].Is("PRIMARY") || d[0].Is("UNIQUE");
            string pending = null;
            for (int k = 0; k < d.Count; k++)
            {
                if (d[k].Is("CONSTRAINT") && k + 1 < d.Count) { pending = d[++k].T.Text; continue; }
                if (d[k].Is("DEFAULT") && !tableLevel) t.DefaultNames[d[0].T.Text] = pending ?? "DF_" + t.Name + "_" + d[0].T.Text;
                if (d[k].Is("PRIMARY") || d[k].Is("UNIQUE"))
                {
                    bool primary = d[k].Is("PRIMARY");
                    var cols = tableLevel ? TSql.Commas(d.First(n => n.IsGroup).Kids).Select(p => p[0].T.Text).ToList() : new List<string> { d[0].T.Text };
                    t.Keys.Add((pending ?? (primary ? "PK_" : "UQ_") + t.Name + "_" + string.Join("_", cols), primary, cols));
                    break;
                }
                pending = null;
            }
        }
    }

    /// <summary>
    /// Only an INTEGER primary key counts as identity here, and only when the table's CREATE text
    /// contains AUTOINCREMENT anywhere; SQL Server marks any column declared with IDENTITY.
    /// </summary>
    static bool IsIdentity(TableInfo t, (int Cid, string Name, string Type, bool NotNull, string Default, int Pk) c) =>
        c.Pk == 1 && c.Type.Equals("INTEGER", StringComparison.OrdinalIgnoreCase) && t.Sql.Contains("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase);

    /// <summary>A default as SQL Server shows it: (getdate()), ((0)), ('text').</summary>
    static string DefaultText(string dflt)
    {
        if (dflt == null) return null;
        string s = TSql.Emit(TSql.Parse(TSql.Tokenize(dflt))).Replace(" ( ", "(").Replace(" (", "(").Replace("( ", "(").Replace(" )", ")").Replace(" , ", ",").Replace("tsql_", "");
        while (s.StartsWith("(") && s.EndsWith(")") && TSql.Parse(TSql.Tokenize(s)).Count == 1) s = s[1..^1].Trim();
        return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _) ? "((" + s + "))" : "(" + s + ")";
    }

    /// <summary>INFORMATION_SCHEMA.COLUMNS facets of a declared type.</summary>
    static object[] Facets(string declared, bool identity)
    {
        string b = identity ? "int" : Translator.BaseType(declared);
        if (b == "integer") b = "int";
        if (b == "") b = "sql_variant";
        var args = declared.Contains('(') ? declared[(declared.IndexOf('(') + 1)..declared.IndexOf(')')].Split(',').Select(x => int.Parse(x.Trim(), CultureInfo.InvariantCulture)).ToArray() : Array.Empty<int>();
        bool chars = b is "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext";
        object len = null, octets = null, prec = null, radix = null, scale = null, dtprec = null, charset = null, collation = null;
        if (chars)
        {
            int n = b is "text" ? int.MaxValue : b is "ntext" ? 1073741823 : args.Length > 0 ? args[0] : 1;
            len = n;
            octets = n == -1 ? -1 : b.StartsWith("n") && b != "ntext" ? n * 2 : b == "ntext" ? int.MaxValue : n;
            charset = b.StartsWith("n") ? "UNICODE" : "iso_1";
            // Character set and collation are fixed here for every character column, while SQL
            // Server reports each column's own collation.
            collation = "SQL_Latin1_General_CP1_CI_AS";
        }
        switch (b)
        {
            case "tinyint": prec = 3; radix = 10; scale = 0; break;
            case "smallint": prec = 5; radix = 10; scale = 0; break;
            case "int": prec = 10; radix = 10; scale = 0; break;
            case "bigint": prec = 19; radix = 10; scale = 0; break;
            case "decimal" or "numeric": prec = args.Length > 0 ? args[0] : 18; radix = 10; scale = args.Length > 1 ? args[1] : 0; break;
            case "money": prec = 19; radix = 10; scale = 4; break;
            case "smallmoney": prec = 10; radix = 10; scale = 4; break;
            case "float": prec = 53; radix = 2; break;
            case "real": prec = 24; radix = 2; break;
            case "datetime": dtprec = 3; break;
            case "smalldatetime" or "date": dtprec = 0; break;
            case "datetime2": dtprec = 7; break;
        }
        return new object[] { b, len, octets, prec, radix, scale, dtprec, charset, collation };
    }

    List<(long Id, string Name, string Type, string Parent, string Definition)> Modules(string schema)
    {
        var list = new List<(long, string, string, string, string)>();
        using var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT rowid, name, type, parent, definition FROM \"" + schema + "\".__modules";
        using var r = cmd.ExecuteReader();
        while (r.Read()) list.Add((r.GetInt64(0), r.GetString(1), r.GetString(2), r.IsDBNull(3) ? null : r.GetString(3), r.IsDBNull(4) ? null : r.GetString(4)));
        return list;
    }

    /// <summary>A catalog view of one database, as rows in a temporary table typed as SQL Server types them.</summary>
    public List<Node> Catalog(string schema, string catalogSchema, string view)
    {
        string key = (catalogSchema.Equals("sys", StringComparison.OrdinalIgnoreCase) ? "sys." : "is.") + view.ToLowerInvariant();
        EnsureModules(schema);
        string db = schema == "main" ? CurrentDb : schema;
        var tables = Tables(schema);
        var modules = Modules(schema);
        long TableId(string name) => tables.FirstOrDefault(t => t.Name.Equals(name ?? "", StringComparison.OrdinalIgnoreCase))?.Id ?? 0;
        string Definition(string name, string type) => modules.FirstOrDefault(m => m.Type == type && m.Name.Equals(name, StringComparison.OrdinalIgnoreCase)).Definition;
        string[] cols;
        var rows = new List<object[]>();
        const string name = "nvarchar(128)";
        switch (key)
        {
            case "sys.objects":
                // Only four of SQL Server's sys.objects columns are given here. Primary key and
                // unique constraints get no rows of their own, unlike SQL Server, which lists them
                // with types PK and UQ.
                cols = new[] { "object_id int", "name " + name, "type nvarchar(2)", "parent_object_id int" };
                foreach (var t in tables)
                {
                    rows.Add(new object[] { t.Id, t.Name, t.Type == "table" ? "U" : "V", 0 });
                    foreach (var c in t.Cols.Where(c => c.Default != null))
                        rows.Add(new object[] { t.Id * 1000 + c.Cid + 1, t.DefaultNames.GetValueOrDefault(c.Name, "DF_" + t.Name + "_" + c.Name), "D", t.Id });
                }
                foreach (var m in modules.Where(m => m.Type != "V"))
                    rows.Add(new object[] { 1000000 + m.Id, m.Name, m.Type, TableId(m.Parent) });
                break;
            case "sys.columns":
                cols = new[] { "object_id int", "column_id int", "name " + name, "is_identity bit", "default_object_id int" };
                foreach (var t in tables)
                    foreach (var c in t.Cols)
                        rows.Add(new object[] { t.Id, c.Cid + 1, c.Name, IsIdentity(t, c) ? 1 : 0, c.Default == null ? 0 : t.Id * 1000 + c.Cid + 1 });
                break;
            case "sys.indexes":
            case "sys.index_columns":
                bool idx = key == "sys.indexes";
                cols = idx ? new[] { "object_id int", "index_id int", "name " + name, "is_primary_key bit", "is_unique_constraint bit", "type_desc nvarchar(60)" }
                           : new[] { "object_id int", "index_id int", "column_id int" };
                // Only tables with a primary key or unique constraint get rows here. SQL Server
                // gives every table a row in sys.indexes, with index_id 0 for a heap, and also
                // lists indexes that back no constraint.
                foreach (var t in tables.Where(t => t.Type == "table"))
                {
                    int next = 2;
                    var identity = t.Cols.Where(c => c.Pk == 1 && c.Type.Equals("INTEGER", StringComparison.OrdinalIgnoreCase)).ToList();
                    foreach (var k in t.Keys)
                    {
                        int id = k.Primary ? 1 : next++;
                        // Primary keys are always reported as CLUSTERED and unique constraints as
                        // NONCLUSTERED here, whatever was declared; SQL Server reports the kind
                        // each one was created with.
                        if (idx) rows.Add(new object[] { t.Id, id, k.Name, k.Primary ? 1 : 0, k.Primary ? 0 : 1, k.Primary ? "CLUSTERED" : "NONCLUSTERED" });
                        else foreach (var kc in k.Cols) rows.Add(new object[] { t.Id, id, t.Cols.First(c => c.Name.Equals(kc, StringComparison.OrdinalIgnoreCase)).Cid + 1 });
                    }
                    if (!t.Keys.Any(k => k.Primary) && identity.Count == 1)
                    {
                        if (idx) rows.Add(new object[] { t.Id, 1, "PK_" + t.Name + "_" + identity[0].Name, 1, 0, "CLUSTERED" });
                        else rows.Add(new object[] { t.Id, 1, identity[0].Cid + 1 });
                    }
                }
                break;
            case "sys.sql_modules":
                // Only object_id and definition are given here, out of SQL Server's many
                // sys.sql_modules columns.
                cols = new[] { "object_id int", "definition nvarchar(-1)" };
                foreach (var m in modules)
                    rows.Add(new object[] { m.Type == "V" ? TableId(m.Name) : 1000000 + m.Id, m.Definition });
                break;
            case "is.tables":
                cols = new[] { "TABLE_CATALOG " + name, "TABLE_SCHEMA " + name, "TABLE_NAME " + name, "TABLE_TYPE varchar(10)" };
                foreach (var t in tables) rows.Add(new object[] { db, "dbo", t.Name, t.Type == "table" ? "BASE TABLE" : "VIEW" });
                break;
            case "is.columns":
                cols = new[] { "TABLE_CATALOG " + name, "TABLE_SCHEMA " + name, "TABLE_NAME " + name, "COLUMN_NAME " + name, "ORDINAL_POSITION int", "COLUMN_DEFAULT nvarchar(4000)", "IS_NULLABLE varchar(3)",
                    "DATA_TYPE " + name, "CHARACTER_MAXIMUM_LENGTH int", "CHARACTER_OCTET_LENGTH int", "NUMERIC_PRECISION tinyint", "NUMERIC_PRECISION_RADIX smallint", "NUMERIC_SCALE int", "DATETIME_PRECISION smallint",
                    "CHARACTER_SET_CATALOG " + name, "CHARACTER_SET_SCHEMA " + name, "CHARACTER_SET_NAME " + name, "COLLATION_CATALOG " + name, "COLLATION_SCHEMA " + name, "COLLATION_NAME " + name,
                    "DOMAIN_CATALOG " + name, "DOMAIN_SCHEMA " + name, "DOMAIN_NAME " + name };
                foreach (var t in tables)
                    foreach (var c in t.Cols)
                    {
                        var f = Facets(c.Type, IsIdentity(t, c));
                        rows.Add(new object[] { db, "dbo", t.Name, c.Name, c.Cid + 1, DefaultText(c.Default), c.NotNull || c.Pk > 0 ? "NO" : "YES", f[0], f[1], f[2], f[3], f[4], f[5], f[6], null, null, f[7], null, null, f[8], null, null, null });
                    }
                break;
            case "is.views":
                cols = new[] { "TABLE_CATALOG " + name, "TABLE_SCHEMA " + name, "TABLE_NAME " + name, "VIEW_DEFINITION nvarchar(4000)", "CHECK_OPTION varchar(7)", "IS_UPDATABLE varchar(2)" };
                // CHECK_OPTION is always NONE here, while SQL Server gives CASCADE for a view
                // created WITH CHECK OPTION. The definition is also never cut to 4000 characters
                // as SQL Server cuts it, because SQLite does not enforce the declared length.
                foreach (var t in tables.Where(t => t.Type == "view")) rows.Add(new object[] { db, "dbo", t.Name, Definition(t.Name, "V"), "NONE", "NO" });
                break;
            case "is.routines":
                cols = new[] { "SPECIFIC_CATALOG " + name, "SPECIFIC_SCHEMA " + name, "SPECIFIC_NAME " + name, "ROUTINE_CATALOG " + name, "ROUTINE_SCHEMA " + name, "ROUTINE_NAME " + name, "ROUTINE_TYPE nvarchar(20)", "ROUTINE_DEFINITION nvarchar(4000)" };
                // ROUTINE_DEFINITION likewise keeps the full text here, where SQL Server gives
                // only its first 4000 characters.
                foreach (var m in modules.Where(m => m.Type is "P" or "FN"))
                    rows.Add(new object[] { db, "dbo", m.Name, db, "dbo", m.Name, m.Type == "P" ? "PROCEDURE" : "FUNCTION", m.Definition });
                break;
            default:
                throw new SqlError("Invalid object name '" + view + "'.", 208);
        }
        string temp = "cat_" + key.Replace(".", "_") + "_" + schema;
        Exec("DROP TABLE IF EXISTS temp.\"" + temp + "\"");
        Exec("CREATE TEMP TABLE \"" + temp + "\" (" + string.Join(", ", cols.Select(c => c.Contains("char") ? c + " COLLATE NOCASE" : c)) + ")");
        using (var cmd = conn.CreateCommand())
        {
            cmd.CommandText = "INSERT INTO temp.\"" + temp + "\" VALUES (" + string.Join(",", cols.Select((_, i) => "$p" + i)) + ")";
            for (int i = 0; i < cols.Length; i++) cmd.Parameters.Add(new Microsoft.Data.Sqlite.SqliteParameter("$p" + i, DBNull.Value));
            foreach (var row in rows)
            {
                for (int i = 0; i < cols.Length; i++) cmd.Parameters[i].Value = row[i] ?? DBNull.Value;
                cmd.ExecuteNonQuery();
            }
        }
        return TSql.Parse(TSql.Tokenize("SELECT * FROM temp.\"" + temp + "\""));
    }
}
