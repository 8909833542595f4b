/*
 * Provides SQL Server access helpers and a lookup for a connection string. getdata and
 * insert_update_delete each open a fresh SqlConnection from the given string, run the query text,
 * and dispose the connection on exit. GetCFISI_ConStr downloads a settings payload over HTTP and
 * decrypts it with EPDP.EPDP.YewMintSync_Decrypt. It then parses the result as JSON and returns
 * the connstr value under mainyewmintsync, or an empty string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Timers;
using DBL;

namespace MintSync
{
    class Connection
    {
      
        /// <summary>
        /// The caller supplies both query text and connection string on every call, and no
        /// connection is kept between calls.
        /// </summary>
        public DataTable getdata(string Query, string ConnStr)
        {
            using (SqlConnection Con = new SqlConnection(ConnStr))
            {
                DataTable dt = new DataTable();
                SqlCommand Cmd = new SqlCommand(Query, Con);

                if (Con.State == System.Data.ConnectionState.Open)
                {
                    Con.Close();
                }
                Con.Open();
                // CommandTimeout is in seconds, so a query may run up to 800 seconds before it
                // fails.
                Cmd.CommandTimeout = 800;
                SqlDataAdapter DA = new SqlDataAdapter();
                DA.SelectCommand = Cmd;
          
                // Fill loads the first result set into dt. SQL errors propagate, since there is no
                // catch.
                DA.Fill(dt);
                Con.Close();
                return dt;
            }
        }

        public void insert_update_delete(string Query, string ConnStr)
        {
            using (SqlConnection Con = new SqlConnection(ConnStr))
            {
                SqlCommand Cmd = new SqlCommand(Query, Con);

                if (Con.State == System.Data.ConnectionState.Open)
                {
                    Con.Close();
                }
                Con.Open();
                Cmd.CommandTimeout = 800;
                // The affected-row count returned by ExecuteNonQuery is discarded. Failures
                // surface as exceptions to the caller.
                Cmd.ExecuteNonQuery();              
                Con.Close();
            }
        }



        /// <summary>
        /// Returns a trimmed string and never null. The result is empty when the download is blank,
        /// the key is missing or blank, or any step throws.
        /// </summary>
        public String GetCFISI_ConStr()
        {
            string Rtn_Str = "";
            string ConStr = "";
            try
            {

                using (WebClient webClient = new WebClient())
                {
                    Rtn_Str = webClient.DownloadString("http://config.example/sync/settings.html");
                }

                if (Rtn_Str.Trim() != "")
                {
                    Rtn_Str = EPDP.EPDP.YewMintSync_Decrypt(Rtn_Str.Trim(), true);

                    JObject jsondata = (JObject)JsonConvert.DeserializeObject(Rtn_Str);
                    // If the mainyewmintsync object is absent, indexing it throws, and the catch
                    // below turns that into an empty result.
                    if (jsondata["mainyewmintsync"]["connstr"] != null && jsondata["mainyewmintsync"]["connstr"].ToString().Trim() != "")
                    {
                        ConStr = jsondata["mainyewmintsync"]["connstr"].ToString().Trim();
                    }
                }


               
            }
            catch
            {
                // Every exception from the download, decryption or parsing is swallowed here,
                // leaving the empty string.
                ConStr = "";
            }

            return ConStr.Trim();
        }

       

    }
}
