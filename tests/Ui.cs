/*
 * Drives Form1 from the test thread. The static constructor puts the stubs folder first on PATH.
 * Start opens the window, Find and its wrappers get controls by name, and WaitFor pumps messages
 * until a condition holds. Answer runs an action while a timer closes message boxes and answers
 * file dialogs, and it records the message texts both in the list it returns and in Answered.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tsunami_damage_predictive_tool;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 画面を使うテストの道具: 部品を名前で探し、入力し、ダイアログに答え、処理の終わりを待つ。
	/// </summary>
	static class Ui
	{
		/// <summary>
		/// Climbs the parent folders of the base directory until one holds stubs/cmd.exe, then
		/// prepends that stubs folder to the process PATH so it is searched before the system
		/// folders.
		/// </summary>
		static Ui()
		{
			//cmd.exe の代替品 (stubs/) を PATH に入れる
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "stubs", "cmd.exe")))
			{
				dir = Path.GetDirectoryName(dir);
			}
			Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
		}

		/// <summary>
		/// データファイルを消すか (fresh) 残したまま、メイン画面を開く
		/// </summary>
		public static Form1 Start(bool fresh = true)
		{
			if (fresh)
			{
				File.Delete(StringList.DEFAULTFILE);
			}
			// Lets work posted through SynchronizationContext.Current run on this thread whenever
			// WaitFor or a modal dialog pumps messages.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			Form1 form = new Form1();
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches nested children too; Single throws unless exactly one control has the name.
			return (T)parent.Controls.Find(name, true).Single();
		}

		public static TextBox Box(Form form, object key)
		{
			return Find<TextBox>(form, "textBox" + key);
		}

		public static void Click(Form form, string button)
		{
			Find<Button>(form, button).PerformClick();
		}

		public static string[] Messages(Form form)
		{
			return Find<ListBox>(form, "listBoxMessage").Items.Cast<string>().ToArray();
		}

		/// <summary>
		/// 例題のタンクと津波を入力する
		/// </summary>
		public static void EnterExample(Form form)
		{
			Box(form, "TankNumber").Text = "T-1";
			Box(form, "PermissionCapacity").Text = "1000";
			Box(form, "TankInsideDiameter").Text = "10";
			Box(form, "TankPrudence").Text = "660";
			Box(form, "TheRealLiquiorRatioPileOfAContent").Text = "0.8";
			Box(form, "QuantiryToBeStored").Text = "500";
			Box(form, "TsunamiFlood").Text = "3";
			Box(form, "TsunamiFlowVelocity").Text = "2";
		}

		/// <summary>
		/// 計算実行を押し、結果が表示されるまで待つ
		/// </summary>
		public static void Calculate(Form form)
		{
			Label fsr = Find<Label>(form, "labelFloatingSafetyRatioValue");
			// Cleared first so WaitFor waits for a new result instead of returning at once on one
			// already shown.
			fsr.Text = "";
			Click(form, "buttonExecution");
			WaitFor(() => fsr.Text != "");
		}

		public static void WaitFor(Func<bool> done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done())
			{
				Assert.True(watch.Elapsed.TotalSeconds < 60, "timed out");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Answer が閉じたメッセージボックスの文 (action の中で待つために)
		/// </summary>
		public static List<string> Answered;

		/// <summary>
		/// action の間に開くダイアログに答え (ファイルの選択は accept で OK か キャンセル)、
		/// メッセージボックスの文を返す。
		/// </summary>
		public static List<string> Answer(Action action, bool accept = true)
		{
			// Answered points at this call's list, so an action can poll it for the messages
			// recorded so far.
			List<string> messages = Answered = new List<string>();
			Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				// The tick runs only while messages are pumped; ToList copies the open forms
				// because closing one changes Application.OpenForms during the loop.
				foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
				{
					// A modal form with a non-public msgbox_text field is taken as a message box:
					// its text is recorded and it is closed.
					FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (text != null)
					{
						messages.Add((string)text.GetValue(dialog));
						dialog.Close();
						continue;
					}
					//Mono のファイル選択は一覧を作り終える前に閉じると止まるので、少し待つ
					if (!opened.ContainsKey(dialog)) opened[dialog] = DateTime.Now;
					if ((DateTime.Now - opened[dialog]).TotalSeconds < 1.5) continue;
					// Stopped during the click so that ticks pumped while the click is handled
					// cannot reach this dialog again.
					timer.Stop();
					(accept ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
					timer.Start();
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
			}
			return messages;
		}
	}
}
