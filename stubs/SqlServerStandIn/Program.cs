// Stand-in for Microsoft SQL Server, not part of the product. The project's code talks to SQL
// Server through System.Data.SqlClient; no SQL Server can be had on these machines, so this small
// server speaks the TDS protocol on 127.0.0.1 and hands the work to SQLite, one database file per
// database in its data folder (created on first use). It understands the T-SQL that the
// project's code sends (see TSql.cs, Translator.cs, Functions.cs); every result is computed by
// SQLite from the stored data.
//
//   dotnet run --project stubs/SqlServerStandIn -- [--port 1433] [--data <folder>] [--init Db=script.sql ...]
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        int port = 1433;
        string folder = Path.Combine(Directory.GetCurrentDirectory(), "sqldata");
        var init = new List<string>();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
            else if (args[i] == "--data") folder = Path.GetFullPath(args[i + 1]);
            else if (args[i] == "--init") init.Add(args[i + 1]);
        }
        Directory.CreateDirectory(folder);
        // --init Db=script.sql: runs a T-SQL script (batches split at GO lines) in database Db.
        foreach (var spec in init)
        {
            string db = spec[..spec.IndexOf('=')], file = spec[(spec.IndexOf('=') + 1)..];
            using var session = new Session(folder);
            session.Use(db, true);
            foreach (var batch in System.Text.RegularExpressions.Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                if (batch.Trim() != "")
                    try { foreach (var _ in session.Execute(batch, null)) { } }
                    catch (SqlError e) { Console.Error.WriteLine(file + ": " + e.Message); return 1; }
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", databases in " + folder);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new TdsConnection(client, folder).Run()) { IsBackground = true }.Start();
        }
    }
}
