using System;
using System.Windows.Forms;
using SolnoMex;

/// <summary>
/// What a host program does with SolnoMex.
///   SolnoMexExample &lt;project&gt;         the licence gate a host runs at start: new ProductLicense(project);
///                                     the host goes on only when it lets it through.
///   SolnoMexExample pwd &lt;password&gt;    the password prompt (frmpwd), which needs no licence.
/// </summary>
static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length == 2 && args[0] == "pwd")
        {
            using (var prompt = new frmpwd())
            {
                prompt._OurPwd = args[1];
                prompt.ShowDialog();
                Console.WriteLine("Password matched: " + prompt._match);
                return prompt._match ? 0 : 1;
            }
        }
        string project = args.Length > 0 ? args[0] : "";
        Console.WriteLine("Licence check for \"" + project + "\"...");
        try
        {
            Console.WriteLine("Licensed: " + CheckLicence(project));
            return 0;
        }
        catch (Exception e)
        {
            Console.WriteLine("The licence gate stopped the program: " + (e.InnerException ?? e).Message);
            return 1;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static string CheckLicence(string project)
    {
        new ProductLicense(project);
        return ProductLicense.ProjectClientMsg;
    }
}
