using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Ovulation.Predict
{
	static class Program
	{
		/// <summary>
		/// The main entry point: the configured language, the licence and trial check, then the
		/// main window.
		/// </summary>
		[STAThread]
		static void Main()
		{
			if (!string.IsNullOrEmpty(Config.Instance.Language))
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(Config.Instance.Language);
			}

			Application.EnableVisualStyles();
			if (!CheckRuns())
			{
				MessageBox.Show(MainForm.ResManager.GetString("String_TrialEnded"), Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			Application.Run(new MainForm());
		}

		/// <summary>
		/// A key that Utils.CheckKey accepts makes the state Good; otherwise each start counts off
		/// one trial run while any are left, and with none left the state stays Blocked.
		/// </summary>
		internal static bool CheckRuns()
		{
			Utils.LoadRuns();
			if (Utils.CheckKey(Config.Instance.Key))
			{
				Utils.g_State = enProgramState.Good;
			}
			else if (Utils.g_runsCount > 0)
			{
				Utils.g_State = enProgramState.Trial;
				Utils.g_runsCount--;
				Utils.SaveRuns();
			}
			return Utils.g_State != enProgramState.Blocked;
		}
	}
}
