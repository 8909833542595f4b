/*
 * Runs SQL text against a database whose connection string is fetched from a remote configuration
 * document and cached in a static field shared by all instances. Each query method first calls
 * SetOnlineConnectionStr, which downloads, decrypts and parses that document only while the cached
 * string is blank, then opens a fresh connection for the call. Reads return a filled DataTable,
 * while writes either rethrow failures or report them as -1. CheckInternet separately tests
 * whether a public site can be reached.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net;
using System.Web;
using System.Web.Script.Serialization;
using System.IO.Ports;


namespace SolreLia
{
    class DataAccess
    {

        public DataAccess()
        {

        }

        /// <summary>
        /// Being static, one successful lookup serves every instance; blank means not yet resolved,
        /// and a failed lookup leaves it blank so the next query tries again.
        /// </summary>
        public static string _ConStr = "";

        SqlCommand cmd = new SqlCommand();
        /// <summary>
        /// Shared by getdata calls on this instance; only its SelectCommand is replaced each time.
        /// </summary>
        SqlDataAdapter adp = new SqlDataAdapter();

        public DataTable getdata(string _Query)
        {
            SetOnlineConnectionStr();
            using (SqlConnection conn = new SqlConnection(_ConStr))
            {
                DataTable tbl = new DataTable();
                cmd = new SqlCommand(_Query, conn);
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                conn.Open();
                // The timeout is in seconds, so 800 lets a query run about 13 minutes before it
                // fails.
                cmd.CommandTimeout = 800;

                adp.SelectCommand = cmd;
                adp.Fill(tbl);
                conn.Close();
                return tbl;
            }
        }

        public void insert_update_delete(string _Query)
        {
            try
            {
                SetOnlineConnectionStr();
                using (SqlConnection conn = new SqlConnection(_ConStr))
                {
                    cmd = new SqlCommand(_Query, conn);
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                    conn.Open();
                    cmd.CommandTimeout = 800;
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                // The caller learns of the failed write.
                string msg = ex.Message.ToString();
                throw;
            }
        }


        /// <summary>
        /// Returns the count from ExecuteNonQuery, or -1 when any step throws, including the
        /// connection lookup or opening the connection.
        /// </summary>
        public int insert_update_delete_RtnInt(string _Query)
        {
            int ret;
            try
            {
                SetOnlineConnectionStr();
                using (SqlConnection conn = new SqlConnection(_ConStr))
                {
                    cmd = new SqlCommand(_Query, conn);
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                    conn.Open();
                    cmd.CommandTimeout = 800;
                    ret = cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                ret = -1;
                string msg = ex.Message.ToString();
            }
                return ret;
        }

        /// <summary>
        /// Yields the value at mainyewmintsync.connstr in the decrypted JSON, or an empty string
        /// when the download, decryption, parsing or lookup fails or the value is blank.
        /// </summary>
        public string GetCFISI()
        {
            string _Con = "";
            string _Prov = "";
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    _Con = webClient.DownloadString("http://config.example/BlendSync/prjSync.html");
                }

                if (_Con.Trim() != "")
                {
                    _Con = EPDP.EPDP.YewMintSync_Decrypt(_Con.Trim(), true);
                    var serializer = new JavaScriptSerializer();
                    // Deserializing to object gives nested dictionaries, so the indexers below
                    // walk keys; a missing key throws and ends in the catch.
                    dynamic _CF = serializer.Deserialize(_Con, typeof(object));
                    if (_CF["mainyewmintsync"]["connstr"] != null && _CF["mainyewmintsync"]["connstr"].ToString().Trim() != "")
                    {
                        _Prov = _CF["mainyewmintsync"]["connstr"].ToString().Trim();
                    }

                }
            }
            catch
            {
                _Prov = "";
            

            }
            return _Prov.Trim();
        }

        /// <summary>
        /// Opening the stream is enough to count as online, and nothing is read; any exception,
        /// such as a DNS or HTTP failure, counts as offline.
        /// </summary>
        public bool CheckInternet()
        {
            try
            {
                using (var client = new WebClient())
                using (var stream = client.OpenRead("http://google.com/"))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }


        public void SetOnlineConnectionStr()
        {
            if (_ConStr.Trim() == "")
                _ConStr = GetCFISI();
        }



    
    }
}
