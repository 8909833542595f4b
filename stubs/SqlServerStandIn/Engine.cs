// Part of the SQL Server stand-in (stubs/, not the product): one client session. Each database
// is one SQLite file in the data folder; the session's current database is SQLite's "main" and
// every other database file is attached under its own name, so three-part names reach it.
using System.Data;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

enum ColType { Int, BigInt, SmallInt, TinyInt, Bit, Float, Real, Decimal, DateTime, String }

sealed class Column
{
    public string Name;
    public ColType Type;
    public byte Precision = 38, Scale;
}

/// <summary>What one statement gives back: rows, a count of rows changed, or neither.</summary>
sealed class StatementResult
{
    public List<Column> Columns;
    public List<object[]> Rows;
    public long Count = -1;
}

sealed partial class Session : IServerInfo, IDisposable
{
    readonly string folder;
    SqliteConnection conn;
    readonly HashSet<string> attached = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, List<(string, string, bool)>> columnCache = new(StringComparer.OrdinalIgnoreCase);
    public string CurrentDb { get; private set; }
    public string LoginDb;
    public bool NoCount;
    public string ServerName => Environment.MachineName;

    public Session(string folder) { this.folder = folder; }

    string FileOf(string db)
    {
        var existing = Directory.GetFiles(folder, "*.db").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(db, StringComparison.OrdinalIgnoreCase));
        return existing ?? Path.Combine(folder, db + ".db");
    }

    public bool IsDatabase(string name) => Directory.GetFiles(folder, "*.db").Any(f => Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase));

    /// <summary>Makes db the current database, creating its file on first use.</summary>
    public void Use(string db, bool create)
    {
        if (!create && !IsDatabase(db))
            throw new SqlError("Database '" + db + "' does not exist. Make sure that the name is entered correctly.", 911);
        string file = FileOf(db);
        conn?.Dispose();
        attached.Clear();
        columnCache.Clear();
        conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 60 }.ToString());
        conn.Open();
        Functions.Register(conn);
        Exec("PRAGMA journal_mode=WAL; PRAGMA busy_timeout=20000;");
        CurrentDb = Path.GetFileNameWithoutExtension(file);
        attached.Add(CurrentDb);
    }

    void Exec(string sql)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    /// <summary>Attaches the other databases a statement names (SQLite allows ten at a time, so
    /// those not named go first when the room runs out).</summary>
    void Attach(List<Tok> stmt)
    {
        var needed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < stmt.Count; i++)
            if (stmt[i].IsName && stmt[i + 1].Kind == K.Dot && !stmt[i].Text.Equals(CurrentDb, StringComparison.OrdinalIgnoreCase) && IsDatabase(stmt[i].Text))
                needed.Add(stmt[i].Text);
        foreach (var name in needed)
        {
            if (attached.Contains(name)) continue;
            foreach (var old in attached.Where(a => !needed.Contains(a) && !a.Equals(CurrentDb, StringComparison.OrdinalIgnoreCase)).ToList())
            {
                if (attached.Count < 10) break;
                Exec("DETACH DATABASE \"" + old.Replace("\"", "\"\"") + "\"");
                attached.Remove(old);
            }
            Exec("ATTACH DATABASE '" + FileOf(name).Replace("'", "''") + "' AS \"" + name.Replace("\"", "\"\"") + "\"");
            attached.Add(name);
        }
    }

    public List<(string Name, string Type, bool Identity)> Columns(string schema, string table)
    {
        string key = schema + "." + table;
        if (columnCache.TryGetValue(key, out var cached)) return cached;
        var list = new List<(string, string, bool)>();
        string sql = null;
        using (var cmd = conn.CreateCommand())
        {
            cmd.CommandText = "SELECT sql FROM \"" + schema + "\".sqlite_master WHERE type IN ('table','view') AND name = $n COLLATE NOCASE";
            cmd.Parameters.AddWithValue("$n", table);
            sql = cmd.ExecuteScalar() as string;
        }
        if (sql == null) throw new SqlError("Invalid object name '" + table + "'.", 208);
        using (var cmd = conn.CreateCommand())
        {
            cmd.CommandText = "SELECT name, type, pk FROM pragma_table_info($t, $s)";
            cmd.Parameters.AddWithValue("$t", table);
            cmd.Parameters.AddWithValue("$s", schema);
            using var r = cmd.ExecuteReader();
            while (r.Read())
                list.Add((r.GetString(0), r.GetString(1), r.GetInt64(2) == 1 && r.GetString(1).Equals("INTEGER", StringComparison.OrdinalIgnoreCase) && sql.Contains("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase)));
        }
        columnCache[key] = list;
        return list;
    }

    /// <summary>Runs a batch; params are the values of an sp_executesql call.</summary>
    public IEnumerable<StatementResult> Execute(string batch, Dictionary<string, object> parameters)
    {
        var toks = TSql.Tokenize(batch);
        foreach (var stmt in TSql.Split(toks))
        {
            Attach(stmt);
            string text = batch.Substring(stmt[0].Start, stmt[^1].End - stmt[0].Start);
            Step step;
            try { step = new Translator(this).Translate(stmt, text); }
            catch (SqlError) { throw; }
            catch (Exception e) when (e is ArgumentOutOfRangeException or NullReferenceException or IndexOutOfRangeException or InvalidOperationException)
            { throw new SqlError("Incorrect syntax near '" + Translator.Short(text) + "'.", 102); }
            yield return Run(step, parameters);
        }
    }

    StatementResult Run(Step step, Dictionary<string, object> parameters)
    {
        switch (step)
        {
            case UseDb u:
                Use(u.Name, false);
                return new StatementResult();
            case NoOp n:
                if (n.NoCount.HasValue) NoCount = n.NoCount.Value;
                return new StatementResult();
            case SaveModule m:
                return SaveModule(m, parameters);
            case DropObject d:
                return DropObject(d, parameters);
            case RunSql r:
                return Query(r.Sql, parameters);
        }
        throw new InvalidOperationException();
    }

    StatementResult Query(string sql, Dictionary<string, object> parameters)
    {
        columnCache.Clear();
        using var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        if (parameters != null)
            foreach (var p in parameters)
                if (sql.Contains(p.Key, StringComparison.OrdinalIgnoreCase))
                    cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
        try
        {
            using var r = cmd.ExecuteReader();
            var result = new StatementResult();
            if (r.FieldCount == 0)
            {
                result.Count = r.RecordsAffected;
                return result;
            }
            var schema = r.GetSchemaTable();
            var rows = new List<object[]>();
            while (r.Read())
            {
                var row = new object[r.FieldCount];
                r.GetValues(row);
                rows.Add(row);
            }
            result.Rows = rows;
            result.Columns = new List<Column>();
            for (int i = 0; i < r.FieldCount; i++)
                result.Columns.Add(Describe(r.GetName(i), schema.Rows[i], rows, i, r.GetDataTypeName(i)));
            result.Count = rows.Count;
            return result;
        }
        catch (SqliteException e)
        {
            throw Translate(e, sql);
        }
        catch (InvalidOperationException e) when (e.Message.Contains("Must add values"))
        {
            string missing = TSql.Tokenize(sql).Where(t => t.Kind == K.Var && !t.Text.StartsWith("@@") && (parameters == null || !parameters.ContainsKey(t.Text))).Select(t => t.Text).FirstOrDefault();
            throw new SqlError("The parameterized query expects the parameter '" + missing + "', which was not supplied.", 8178);
        }
    }

    static SqlError Translate(SqliteException e, string sql)
    {
        string m = e.Message.Replace("SQLite Error " + e.SqliteErrorCode + ": ", "").Trim('\'', '.');
        if (m.StartsWith("no such table: ")) return new SqlError("Invalid object name '" + m[15..].Replace("main.", "") + "'.", 208);
        if (m.StartsWith("no such column: ")) return new SqlError("Invalid column name '" + m[16..] + "'.", 207);
        if (m.StartsWith("UNIQUE constraint failed")) return new SqlError("Violation of PRIMARY KEY or UNIQUE KEY constraint (" + m + "). Cannot insert duplicate key.", 2627);
        if (m.StartsWith("NOT NULL constraint failed")) return new SqlError("Cannot insert the value NULL into column (" + m + ").", 515);
        // Every other SQLite error becomes error 102, Incorrect syntax, with the failing statement
        // appended, though in SQL Server many such failures are not syntax errors and carry other
        // numbers.
        return new SqlError(m + " [in: " + Translator.Short(sql) + "]", 102);
    }

    /// <summary>A result column's SQL Server type: from the table column it comes from, else
    /// from the values it holds.</summary>
    Column Describe(string name, DataRow schemaRow, List<object[]> rows, int i, string dataTypeName)
    {
        var col = new Column { Name = name == "" ? "" : name };
        string declared = null;
        string baseTable = schemaRow["BaseTableName"] as string, baseColumn = schemaRow["BaseColumnName"] as string, catalog = schemaRow["BaseCatalogName"] as string;
        if (!string.IsNullOrEmpty(baseTable) && !string.IsNullOrEmpty(baseColumn))
        {
            try { declared = Columns(catalog ?? "main", baseTable).Find(c => c.Name.Equals(baseColumn, StringComparison.OrdinalIgnoreCase)).Type; }
            catch (SqlError) { }
        }
        declared ??= dataTypeName is "INTEGER" or "REAL" or "TEXT" or "BLOB" ? null : dataTypeName;
        string b = declared == null ? null : Translator.BaseType(declared);
        var values = rows.Select(r => r[i]).Where(v => v is not DBNull && v != null).ToList();
        switch (b)
        {
            // SQLite lets a column declared int hold larger or non-integer values, so here its
            // type is widened to bigint or float according to what the rows hold; SQL Server types
            // it by its declaration alone.
            case "int" or "integer": col.Type = values.All(v => v is long l && l >= int.MinValue && l <= int.MaxValue) ? ColType.Int : values.All(v => v is long) ? ColType.BigInt : ColType.Float; break;
            case "bigint": col.Type = ColType.BigInt; break;
            case "smallint": col.Type = ColType.SmallInt; break;
            case "tinyint": col.Type = ColType.TinyInt; break;
            case "bit": col.Type = ColType.Bit; break;
            case "float": col.Type = ColType.Float; break;
            case "real": col.Type = ColType.Real; break;
            case "money" or "smallmoney": col.Type = ColType.Decimal; col.Precision = 19; col.Scale = 4; break;
            case "numeric" or "decimal":
            {
                col.Type = ColType.Decimal;
                col.Precision = 18;
                int open = declared.IndexOf('(');
                if (open >= 0)
                {
                    var ps = declared[(open + 1)..declared.IndexOf(')')].Split(',');
                    col.Precision = byte.Parse(ps[0].Trim());
                    col.Scale = ps.Length > 1 ? byte.Parse(ps[1].Trim()) : (byte)0;
                }
                break;
            }
            case "datetime" or "smalldatetime" or "date" or "datetime2":
                col.Type = values.All(v => Functions.TryDate(v, out _)) ? ColType.DateTime : ColType.String;
                break;
            // An expression column's type is guessed from its values here, and an empty result
            // gives String, where SQL Server types the expression itself.
            case null:
                col.Type = values.Count == 0 ? ColType.String
                    : values.All(v => v is long l && l >= int.MinValue && l <= int.MaxValue) ? ColType.Int
                    : values.All(v => v is long) ? ColType.BigInt
                    : values.All(v => v is long or double) ? ColType.Float
                    : ColType.String;
                break;
            // Declared types without a case here, such as binary or uniqueidentifier, come back as
            // String, unlike SQL Server.
            default: col.Type = ColType.String; break;
        }
        // SQLite lets a numeric column hold text, so a single non-numeric value turns the whole
        // column into String here; SQL Server would reject such a value when it is inserted.
        if (col.Type is ColType.Int or ColType.BigInt or ColType.SmallInt or ColType.TinyInt or ColType.Bit or ColType.Float or ColType.Real or ColType.Decimal
            && !values.All(v => v is long or double || (v is string s && double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _))))
            col.Type = ColType.String;
        return col;
    }

    public void Dispose() => conn?.Dispose();
}
