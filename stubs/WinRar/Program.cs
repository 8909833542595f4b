// Stand-in for WinRAR's command line (not part of the product). MintSync unpacks the sync files
// with "winrar.exe x -p'' <archive> <folder>" and with the WinRAR that the registry names,
// "X <archive> <folder>"; this program does both for zip archives, with DotNetZip, overwriting
// files that are already there. It is a .NET Framework program, so Mono runs it when MintSync
// starts it.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Ionic.Zip;

static class Program
{
    static int Main(string[] args)
    {
        // x|X, then switches (such as -p''), then the archive and the destination folder.
        var rest = args.Skip(1).Where(a => !a.StartsWith("-")).ToArray();
        if (args.Length == 0 || !args[0].Equals("x", StringComparison.OrdinalIgnoreCase) || rest.Length < 1)
        {
            Console.Error.WriteLine("usage: winrar x [-p<password>] <archive> [<folder>]");
            return 1;
        }
        // Started as "<folder>\winrar.exe", Mono looks for DotNetZip.dll beside the wrong folder.
        AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
        {
            string dll = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(typeof(Program).Assembly.Location)), new AssemblyName(e.Name).Name + ".dll");
            return File.Exists(dll) ? Assembly.LoadFrom(dll) : null;
        };
        Extract(rest[0], rest.Length > 1 ? rest[1] : Environment.CurrentDirectory);
        return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void Extract(string archive, string folder)
    {
        using (ZipFile zip = ZipFile.Read(archive))
            zip.ExtractAll(folder, ExtractExistingFileAction.OverwriteSilently);
    }
}
