using System;
using System.Windows.Forms;

namespace PMUI
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Both settings must be applied before the first window is created.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new PMUI_MainForm());
		}
	}
}
