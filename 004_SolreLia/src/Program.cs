/*
 * Copies command-line arguments by position into frmDBbackup's static PR_ fields, then creates and
 * runs frmDBbackup after they are set.
 */
using System;
using System.Windows.Forms;

namespace SolreLia
{
	static class Program
	{
		/// <summary>
		/// SolreLia &lt;PName&gt; &lt;IsServerPC yes|no&gt; &lt;Mode auto|manual&gt; &lt;IsMDF yes|no&gt; &lt;AppDBName&gt; [&lt;ClientCode&gt; [&lt;MobileappDBdisplayname&gt;]]
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// Missing trailing arguments become null instead of throwing, so ClientCode and
			// MobileappDBdisplayname may be omitted.
			Func<int, string> arg = i => i < args.Length ? args[i] : null;
			frmDBbackup.PR_PName = arg(0);
			frmDBbackup.PR_IsServerPC = arg(1);
			frmDBbackup.PR_Mode = arg(2);
			frmDBbackup.PR_IsMDF = arg(3);
			frmDBbackup.PR_AppDBName = arg(4);
			frmDBbackup.PR_ClientCode = arg(5);
			frmDBbackup.PR_MobileappDBdisplayname = arg(6);
			Application.EnableVisualStyles();
			Application.Run(new frmDBbackup());
		}
	}
}
