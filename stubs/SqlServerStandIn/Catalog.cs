// Part of the SQL Server stand-in (stubs/, not the product): views, procedures and triggers keep
// their T-SQL text in a table of each database (__modules), since SQLite cannot run them.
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

    public List<Node> Catalog(string schema, string view) =>
        throw new SqlError("Invalid object name 'sys/INFORMATION_SCHEMA." + view + "'.", 208);
}
