// Stand-in for SQL Server Management Objects (SMO), not part of the product. The real package
// (Microsoft.SqlServer.SqlManagementObjects 181.46.0) restores and compiles, but under Mono it
// fails on the first connection inside Microsoft.Data.SqlClient's .NET Framework build, which
// calls Windows' kernel32. This stand-in has only the members DatabaseChecker calls, and does their
// work through SQL on the server: the server's name, an object's definition from sys.sql_modules,
// a CREATE TABLE script built from the catalog, and DROP statements.
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        public string ConnectionString { get; set; }

        /// <summary>The server's own name (@@SERVERNAME).</summary>
        public string TrueName => Convert.ToString(Query("SELECT @@SERVERNAME").Rows[0][0]);

        internal DataTable Query(string sql, params object[] values)
        {
            var table = new DataTable();
            using (var con = new SqlConnection(ConnectionString))
            using (var cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                new SqlDataAdapter(cmd).Fill(table);
            }
            return table;
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Common;

    public class Server
    {
        public ServerConnection ConnectionContext { get; } = new ServerConnection();
        public DatabaseCollection Databases => new DatabaseCollection(this);
    }

    public class DatabaseCollection
    {
        private readonly Server server;
        internal DatabaseCollection(Server server) { this.server = server; }
        /// <summary>
        /// Any name gives a Database here, even one the server does not have; SMO's collection
        /// gives null for a name it does not hold.
        /// </summary>
        public Database this[string name] => new Database(server.ConnectionContext, name);
    }

    public class Database
    {
        internal readonly ServerConnection Connection;
        public string Name { get; }
        internal Database(ServerConnection connection, string name) { Connection = connection; Name = name; }

        public TableCollection Tables => new TableCollection(this);
        public ModuleCollection<View> Views => new ModuleCollection<View>(this, "V", null);
        public ModuleCollection<StoredProcedure> StoredProcedures => new ModuleCollection<StoredProcedure>(this, "P", null);

        internal DataTable Query(string sql, params object[] values) => Connection.Query(sql.Replace("{db}", "[" + Name + "]"), values);
    }

    public class TableCollection
    {
        private readonly Database db;
        internal TableCollection(Database db) { this.db = db; }

        /// <summary>The table of that name, or null when the database has none.</summary>
        public Table this[string name] =>
            db.Query("SELECT TABLE_NAME FROM {db}.INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE='BASE TABLE' AND TABLE_NAME=@p0", name).Rows.Count > 0 ? new Table(db, name) : null;
    }

    public class ModuleCollection<T> where T : ScriptModule, new()
    {
        private readonly Database db;
        private readonly string type, parent;
        internal ModuleCollection(Database db, string type, string parent) { this.db = db; this.type = type; this.parent = parent; }

        /// <summary>The view, procedure or trigger of that name, or null when there is none.</summary>
        public T this[string name]
        {
            get
            {
                DataTable t = db.Query("SELECT o.name, m.definition, p.name FROM {db}.sys.objects o INNER JOIN {db}.sys.sql_modules m ON m.object_id = o.object_id LEFT JOIN {db}.sys.objects p ON p.object_id = o.parent_object_id WHERE o.type=@p0 AND o.name=@p1", type, name);
                if (t.Rows.Count == 0 || (parent != null && !parent.Equals(Convert.ToString(t.Rows[0][2]), StringComparison.OrdinalIgnoreCase))) return null;
                var module = new T();
                module.Init(db, Convert.ToString(t.Rows[0][0]), Convert.ToString(t.Rows[0][1]));
                return module;
            }
        }
    }

    /// <summary>A view, procedure or trigger: its T-SQL text, split where the body starts.</summary>
    public abstract class ScriptModule
    {
        private Database db;
        public string Name { get; private set; }
        public string TextHeader { get; private set; }
        public string TextBody { get; private set; }
        protected abstract string DropKind { get; }

        internal void Init(Database db, string name, string definition)
        {
            this.db = db;
            Name = name;
            int at = definition.IndexOf(" AS", StringComparison.OrdinalIgnoreCase);
            while (at >= 0 && at + 3 < definition.Length && !char.IsWhiteSpace(definition[at + 3]))
                at = definition.IndexOf(" AS", at + 3, StringComparison.OrdinalIgnoreCase);
            if (at < 0) at = definition.Length - 3;
            TextHeader = definition.Substring(0, at + 3);
            TextBody = definition.Substring(at + 3);
        }

        public void Drop()
        {
            // The object is always dropped from schema dbo here; SMO drops it from the schema it
            // belongs to.
            db.Query("USE {db}; DROP " + DropKind + " [dbo].[" + Name.Replace("]", "]]") + "]");
        }
    }

    public class View : ScriptModule { protected override string DropKind => "VIEW"; }
    public class StoredProcedure : ScriptModule { protected override string DropKind => "PROCEDURE"; }
    public class Trigger : ScriptModule { protected override string DropKind => "TRIGGER"; }

    public class ScriptingOptions
    {
        public bool DriAllConstraints { get; set; }
        public bool DriAllKeys { get; set; }
    }

    public class Table
    {
        private readonly Database db;
        public string Name { get; }
        internal Table(Database db, string name) { this.db = db; Name = name; }

        public ModuleCollection<Trigger> Triggers => new ModuleCollection<Trigger>(db, "TR", Name);

        /// <summary>The table's CREATE TABLE statement from the catalog: columns with their types,
        /// identity and nullability, and with the options its defaults and its primary key and
        /// unique constraints.</summary>
        public StringCollection Script(ScriptingOptions options)
        {
            DataTable cols = db.Query("SELECT c.COLUMN_NAME, c.DATA_TYPE, c.CHARACTER_MAXIMUM_LENGTH, c.NUMERIC_PRECISION, c.NUMERIC_SCALE, c.IS_NULLABLE, c.COLUMN_DEFAULT, s.is_identity, d.name "
                + "FROM {db}.INFORMATION_SCHEMA.COLUMNS c INNER JOIN {db}.sys.objects t ON t.name = c.TABLE_NAME AND t.type = 'U' INNER JOIN {db}.sys.columns s ON s.object_id = t.object_id AND s.name = c.COLUMN_NAME "
                + "LEFT JOIN {db}.sys.objects d ON d.object_id = s.default_object_id WHERE c.TABLE_NAME = @p0 ORDER BY c.ORDINAL_POSITION", Name);
            // The table is always scripted in schema dbo, and the result holds only this one
            // CREATE TABLE string; SMO uses the table's own schema and by default also adds SET
            // ANSI_NULLS and SET QUOTED_IDENTIFIER lines and an ON filegroup clause.
            var lines = new StringBuilder("CREATE TABLE [dbo].[" + Name + "](");
            for (int i = 0; i < cols.Rows.Count; i++)
            {
                DataRow c = cols.Rows[i];
                string type = Convert.ToString(c["DATA_TYPE"]), size = "";
                if (type is "char" or "varchar" or "nchar" or "nvarchar" or "binary" or "varbinary")
                    size = "(" + (Convert.ToInt32(c["CHARACTER_MAXIMUM_LENGTH"]) == -1 ? "max" : Convert.ToString(c["CHARACTER_MAXIMUM_LENGTH"])) + ")";
                else if (type is "decimal" or "numeric")
                    size = "(" + c["NUMERIC_PRECISION"] + ", " + c["NUMERIC_SCALE"] + ")";
                lines.Append(Environment.NewLine + "\t[" + c["COLUMN_NAME"] + "] [" + type + "]" + size);
                // Every identity column gets seed 1 and increment 1 here, whatever the table uses;
                // SMO scripts the column's actual seed and increment.
                if (Convert.ToBoolean(c["is_identity"])) lines.Append(" IDENTITY(1,1)");
                lines.Append(Convert.ToString(c["IS_NULLABLE"]) == "NO" ? " NOT NULL" : " NULL");
                if (options.DriAllConstraints && c["COLUMN_DEFAULT"] != DBNull.Value)
                    lines.Append(" CONSTRAINT [" + c["name"] + "] DEFAULT " + c["COLUMN_DEFAULT"]);
                lines.Append(",");
            }
            // Only primary keys and unique constraints are scripted here, so foreign keys and
            // check constraints never appear; SMO's DriAllKeys and DriAllConstraints include them.
            if (options.DriAllKeys)
            {
                DataTable keys = db.Query("SELECT i.name, i.is_primary_key, i.type_desc, c.name FROM {db}.sys.indexes i INNER JOIN {db}.sys.objects t ON t.object_id = i.object_id AND t.type = 'U' "
                    + "INNER JOIN {db}.sys.index_columns ic ON ic.object_id = i.object_id AND ic.index_id = i.index_id INNER JOIN {db}.sys.columns c ON c.object_id = ic.object_id AND c.column_id = ic.column_id "
                    + "WHERE t.name = @p0 AND (i.is_primary_key = 1 OR i.is_unique_constraint = 1) ORDER BY i.index_id, ic.column_id", Name);
                string current = null;
                foreach (DataRow k in keys.Rows)
                {
                    if (Convert.ToString(k[0]) != current)
                    {
                        if (current != null) lines.Append("),");
                        current = Convert.ToString(k[0]);
                        lines.Append(Environment.NewLine + " CONSTRAINT [" + current + "] " + (Convert.ToBoolean(k[1]) ? "PRIMARY KEY " : "UNIQUE ") + k[2] + " (");
                    }
                    else lines.Append(", ");
                    lines.Append("[" + k[3] + "] ASC");
                }
                if (current != null) lines.Append("),");
            }
            lines.Length--;
            lines.Append(Environment.NewLine + ")");
            var script = new StringCollection();
            script.Add(lines.ToString());
            return script;
        }
    }

    public enum RestoreActionType { Database, Files, Log }

    /// <summary>
    /// This class only holds settings and has no method that runs a restore, unlike SMO's Restore,
    /// whose SqlRestore carries the restore out.
    /// </summary>
    public class Restore
    {
        public RestoreActionType Action { get; set; }
        public string Database { get; set; }
        public bool ReplaceDatabase { get; set; }
    }
}
