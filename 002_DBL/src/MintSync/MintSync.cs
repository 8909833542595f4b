/*
 * Holds the shared state for this partial class: helper objects, a SQL connection built from the
 * "connStr" app setting, and folder names for sync files.
 */
namespace MintSync
{
    using System.Data.SqlClient;
    using System.IO;
    using System.Configuration;
    using Newtonsoft.Json;

    public partial class MintSync
    {
        DBL.DBL ObjDbl = new DBL.DBL();
        GlobleClass ObjGloble = new GlobleClass();
        Connection ObjCon = new Connection();
        JsonReturnFormat objJRF = new JsonReturnFormat();
        /// <summary>
        /// Built when the instance is constructed, so a missing "connStr" setting throws a
        /// NullReferenceException there.
        /// </summary>
        SqlConnection _SQLCON = new SqlConnection(ConfigurationSettings.AppSettings["connStr"].ToString());

        public string _FolderName_Main = "MintSync";
        public string _HOMasterFileName_start = "Master_HO_";
        public string _FolderName_Export = "Export";
        public string _FolderName_Import = "Import";
        string _FolderPath_Main = "";
        string _JsonREturn_Msg = "";
        string _serverConstr = "";
        string _ReturnJsonPayload_format = "{\"result\" :jsonp[a1]}";

        public MintSync()
        {
            // Resolved against the working directory at construction, e.g. C:\App becomes
            // C:\App\MintSync.
            _FolderPath_Main = System.IO.Directory.GetCurrentDirectory() + "\\" + _FolderName_Main;
        }
    }
}
