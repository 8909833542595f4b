using System.Configuration;
using System.Data.SqlClient;

namespace DatabaseChecker
{
	/// <summary>
	/// The connection the checker changes the target database through, and the errors a run
	/// gathers for the detail dialog.
	/// </summary>
	public class GlobalClass
	{
		/// <summary>
		/// The connection string in appSettings "connStr", the one DBL.DBL reads; its database is
		/// DBDestination, where views, procedures, triggers and setup rows are created.
		/// </summary>
		public static string ConnectionString = ConfigurationManager.AppSettings["connStr"];

		/// <summary>The error text shown by frmtxt.</summary>
		public static string strError = "";

		/// <summary>Runs the statement and returns the rows it affected; a failing statement throws.</summary>
		public int ExecuteNonQuery(string sql)
		{
			using (SqlConnection con = new SqlConnection(ConnectionString))
			using (SqlCommand cmd = new SqlCommand(sql, con))
			{
				con.Open();
				return cmd.ExecuteNonQuery();
			}
		}
	}
}
