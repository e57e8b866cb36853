/*
 * Starts the application on MainForm, setting visual styles and text rendering before any window
 * exists.
 */
using System;
using System.Windows.Forms;

namespace AffiliSearch {
	static class Program {
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
