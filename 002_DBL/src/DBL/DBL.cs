using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;

namespace DBL
{
	/// <summary>
	/// Data access used by every part. Works on the database named by the appSettings key
	/// "connStr", the same one MintSync opens through _SQLCON.
	/// </summary>
	public class DBL
	{
		private string _ConStr = ConfigurationManager.AppSettings["connStr"];

		/// <summary>
		/// Runs any statement and returns its first result set; a statement that returns no rows
		/// gives an empty table, never null.
		/// </summary>
		public DataTable ExecuteDataTable(string sql)
		{
			DataTable dt = new DataTable();
			using (SqlConnection con = new SqlConnection(_ConStr))
			using (SqlDataAdapter da = new SqlDataAdapter(sql, con))
			{
				da.SelectCommand.CommandTimeout = 800;
				da.Fill(dt);
			}
			return dt;
		}

		/// <summary>
		/// Inserts the entity's supplied (non-null) properties as columns of the same names;
		/// Table_name is not a column. Returns the rows affected.
		/// </summary>
		public int Insert(object entity, string tableName)
		{
			StringBuilder cols = new StringBuilder(), vals = new StringBuilder();
			SqlCommand cmd = new SqlCommand();
			foreach (PropertyInfo p in Columns(entity))
			{
				object v = p.GetValue(entity, null);
				if (v == null) continue;
				if (cols.Length > 0) { cols.Append(","); vals.Append(","); }
				cols.Append("[" + p.Name + "]");
				vals.Append("@p" + cmd.Parameters.Count);
				cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, v);
			}
			cmd.CommandText = "INSERT INTO [" + tableName + "](" + cols + ") VALUES(" + vals + ")";
			return Execute(cmd);
		}

		/// <summary>
		/// Updates the row whose key (RowId, or CodeId where the entity has no RowId) equals the
		/// entity's, setting only the supplied (non-null) properties. Returns the rows affected.
		/// </summary>
		public int Update(object entity, string tableName)
		{
			PropertyInfo key = null;
			foreach (PropertyInfo p in Columns(entity))
				if (p.Name.Equals("RowId", StringComparison.OrdinalIgnoreCase) || (key == null && p.Name.Equals("CodeId", StringComparison.OrdinalIgnoreCase)))
					key = p;
			if (key == null)
				throw new ArgumentException(tableName + ": the entity has no RowId or CodeId key.");
			StringBuilder sets = new StringBuilder();
			SqlCommand cmd = new SqlCommand();
			foreach (PropertyInfo p in Columns(entity))
			{
				object v = p.GetValue(entity, null);
				if (v == null || p == key) continue;
				if (sets.Length > 0) sets.Append(",");
				sets.Append("[" + p.Name + "]=@p" + cmd.Parameters.Count);
				cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, v);
			}
			cmd.Parameters.AddWithValue("@key", (object)key.GetValue(entity, null) ?? DBNull.Value);
			cmd.CommandText = "UPDATE [" + tableName + "] SET " + sets + " WHERE [" + key.Name + "]=@key";
			return Execute(cmd);
		}

		/// <summary>
		/// One row, one column: the largest value of the column, DBNull when the table is empty.
		/// </summary>
		public DataTable GetMaxId(string column, string table)
		{
			return ExecuteDataTable("SELECT MAX([" + column + "]) FROM [" + table + "]");
		}

		/// <summary>
		/// The name of this computer, recorded with the rows it writes.
		/// </summary>
		public string GetCPUName()
		{
			return Environment.MachineName;
		}

		private static System.Collections.Generic.IEnumerable<PropertyInfo> Columns(object entity)
		{
			foreach (PropertyInfo p in entity.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
				if (p.CanRead && p.GetIndexParameters().Length == 0 && p.Name != "Table_name")
					yield return p;
		}

		private int Execute(SqlCommand cmd)
		{
			using (SqlConnection con = new SqlConnection(_ConStr))
			{
				cmd.Connection = con;
				cmd.CommandTimeout = 800;
				con.Open();
				return cmd.ExecuteNonQuery();
			}
		}
	}
}
