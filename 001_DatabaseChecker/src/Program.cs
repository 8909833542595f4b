/*
 * Enables visual styles, then runs frmCheck_DataBase until that window closes.
 */
using System;
using System.Windows.Forms;

namespace DatabaseChecker
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new frmCheck_DataBase());
		}
	}
}
