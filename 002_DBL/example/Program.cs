using System;
using System.IO;
using Newtonsoft.Json.Linq;

/// <summary>
/// What a host program does with MintSync: builds one (its config names the shop's local
/// database) and calls a public method, printing the JSON reply.
///   MintSyncExample export &lt;clientcode&gt; &lt;from dd_MM_yyyy&gt; &lt;to dd_MM_yyyy&gt;
///   MintSyncExample import &lt;clientcode&gt; &lt;import-from clientcode&gt;
///   MintSyncExample upload &lt;clientcode&gt; &lt;file&gt;
///   MintSyncExample extract &lt;zip&gt; &lt;folder&gt;
///   MintSyncExample date
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        var sync = new MintSync.MintSync();
        switch (args.Length > 0 ? args[0] : "")
        {
            case "export":
                Console.WriteLine(sync.ExportAllData(new JObject { ["list"] = new JArray(new JObject { ["clientcode"] = args[1], ["from_date"] = args[2], ["to_date"] = args[3], ["comp_id"] = "1", ["year_id"] = "2", ["user_id"] = "3" }) }.ToString()));
                return 0;
            case "import":
                Console.WriteLine(sync.ImportAllData(new JObject { ["list"] = new JArray(new JObject { ["clientcode"] = args[1], ["mintsync_importfromcode"] = args[2], ["comp_id"] = "1", ["year_id"] = "2", ["user_id"] = "3" }) }.ToString()));
                return 0;
            case "upload":
                Console.WriteLine(sync.UploadFile(args[1], args[2]));
                return 0;
            case "extract":
                sync.ExtractFile(args[1], args[2]);
                foreach (string f in Directory.GetFiles(args[2])) Console.WriteLine(Path.GetFileName(f) + " " + new FileInfo(f).Length + " bytes");
                return 0;
            case "date":
                Console.WriteLine(sync.GetServerDatetimeForDBL());
                return 0;
        }
        Console.Error.WriteLine("usage: MintSyncExample export|import|upload|extract|date ...");
        return 1;
    }
}
