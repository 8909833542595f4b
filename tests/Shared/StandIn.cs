// Test helper: points the code under test at the stand-ins that scripts/test.sh starts
// (SQL Server stand-in on SQL_PORT) and makes a fresh database per test from the shipped schemas.
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

static class StandIn
{
    public static readonly string Root = FindRoot();

    static string FindRoot()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "All.sln"))) dir = Path.GetDirectoryName(dir);
        return dir;
    }

    public static string Env(string name) => Environment.GetEnvironmentVariable(name);

    /// <summary>Serves the encrypted settings (web stand-in) that name this online database, at
    /// the addresses MintSync and SolreLia download them from.</summary>
    public static void ServeSettings(string onlineDb)
    {
        string text = onlineDb == null ? null : EnCryptDecrypt.CryptorEngine.Encrypt("{\"mainyewmintsync\":{\"connstr\":\"" + Sql(onlineDb) + "\"}}", true);
        foreach (string page in new[] { "config.example/sync/settings.html", "config.example/BlendSync/prjSync.html" })
        {
            string file = Path.Combine(Env("WEB_ROOT"), page);
            if (text == null) File.Delete(file); else File.WriteAllText(file, text);
        }
    }

    /// <summary>A fresh working folder made the current directory, with winrar.exe in it as a
    /// shop's install folder has.</summary>
    public static string NewWorkFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "work_" + Guid.NewGuid().ToString("N").Substring(0, 8));
        Directory.CreateDirectory(dir);
        string winrar = Env("WINRAR");
        File.Copy(winrar, Path.Combine(dir, "winrar.exe"));
        File.Copy(Path.Combine(Path.GetDirectoryName(winrar), "DotNetZip.dll"), Path.Combine(dir, "DotNetZip.dll"));
        Environment.CurrentDirectory = dir;
        return dir;
    }

    public static string Sql(string db) =>
        "Data Source=127.0.0.1," + Env("SQL_PORT") + ";Initial Catalog=" + db + ";User ID=sa;Password=x;";

    /// <summary>A new database made from the given scripts (paths under the repository root).</summary>
    public static string NewDb(string prefix, params string[] scripts)
    {
        string db = prefix + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        foreach (string script in scripts)
            foreach (string batch in Regex.Split(File.ReadAllText(Path.Combine(Root, script)), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                if (batch.Trim() != "") Run(db, batch);
        if (scripts.Length == 0) Run(db, "SELECT 1");
        return db;
    }

    public static int Run(string db, string batch)
    {
        using (var con = new SqlConnection(Sql(db)))
        using (var cmd = new SqlCommand(batch, con))
        {
            con.Open();
            return cmd.ExecuteNonQuery();
        }
    }

    public static object Scalar(string db, string sql)
    {
        using (var con = new SqlConnection(Sql(db)))
        using (var cmd = new SqlCommand(sql, con))
        {
            con.Open();
            return cmd.ExecuteScalar();
        }
    }

    /// <summary>Sets an appSettings value for this test process, as the program's own config file
    /// would hold it: Mono keeps the loaded configuration in ClientConfigurationSystem.cfg.</summary>
    public static void AppSetting(string key, string value)
    {
        var loaded = ConfigurationManager.AppSettings;
        object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        var config = (Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
        config.AppSettings.Settings.Remove(key);
        config.AppSettings.Settings.Add(key, value);
    }
}
