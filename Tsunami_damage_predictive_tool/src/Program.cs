/*
 * Starts the Windows Forms application. It replaces the default trace listener with a log file in
 * the temporary work folder, which is recreated on each run. It then hooks UI-thread exceptions
 * and runs Form1. An unhandled UI-thread exception is logged with its message, inner exception,
 * source and stack trace, and is written to the console. The application then exits once the user
 * acknowledges the dialog.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.IO;

namespace Tsunami_damage_predictive_tool
{
	static class Program
	{
		/// <summary>
		/// Read from the executing assembly's name when the class is first used.
		/// </summary>
		public static Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

		[STAThread]
		static void Main()
		{
			//デバッグログ
			System.Diagnostics.Trace.Listeners.Remove("Default");
			//常に生成
			File.Delete(StringList.TEMPWORKFOLDER + "\\TDPT_log.txt");
			// The old log was deleted just before, so this listener named LogLE writes into a new
			// file.
			TextWriterTraceListener listener = new TextWriterTraceListener(StringList.TEMPWORKFOLDER + "\\TDPT_log.txt", "LogLE");
			Trace.Listeners.Add(listener);
			// Each trace line is written out at once, so the log stays complete even if the
			// process ends abruptly.
			Trace.AutoFlush = true;
			System.Diagnostics.Trace.WriteLine(DateTime.Now + ":TDPT起動");
			System.Diagnostics.Trace.WriteLine(DateTime.Now + ":" + StringList.TEMPWORKFOLDER);
			// This is attached before Application.Run so that exceptions on the UI thread reach
			// this handler.
			Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
		}

		static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			string exeFolder = Path.GetDirectoryName(Application.ExecutablePath);

			System.Diagnostics.Trace.WriteLine(DateTime.Now + ":エラー発生:" + e.Exception.Message);
			// Inner exception details are logged only when one is present.
			if (e.Exception.InnerException != null)
			{
				System.Diagnostics.Trace.WriteLine(DateTime.Now + ":エラー詳細:" + e.Exception.InnerException.Message);
				System.Diagnostics.Trace.WriteLine(DateTime.Now + ":エラー詳細:" + e.Exception.InnerException.StackTrace);
			}
			System.Diagnostics.Trace.WriteLine(DateTime.Now + ":エラーソース:" + e.Exception.Source);
			System.Diagnostics.Trace.WriteLine(DateTime.Now + ":スタックトレース:" + e.Exception.StackTrace);

			System.Console.WriteLine("ハンドルされていないエラーをキャッチしました。" + "\r\n" + e.Exception.Message);
			System.Console.WriteLine(e.Exception.InnerException);
			System.Console.WriteLine(e.Exception.Source);
			System.Console.WriteLine(e.Exception.StackTrace);

			// The dialog offers only an OK button, so acknowledging it leads to Application.Exit.
			if (MessageBox.Show(
				"申し訳ございません。内部で重大なエラーが発生しました。" + "\r\n" + "OKをクリックすると強制終了します。",
				"エラー", MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
			{
				Application.Exit();
			}
		}
	}
}
