/*
 * Runs the example calculation and then Form1's output buttons. These cover the chart window and
 * its contents, the chart failures for impossible points, a locked exchange file and a missing
 * cmd.exe, the result report saved through a dialog, and printing.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Tsunami_damage_predictive_tool;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 出力パネル: グラフ表示・結果出力・印刷
	/// </summary>
	public class OutputTests
	{
		private static Form1 Calculated()
		{
			Form1 form = Ui.Start();
			Ui.EnterExample(form);
			Ui.Calculate(form);
			return form;
		}

		private static Chart OpenChart(Form1 form)
		{
			Ui.Click(form, "buttonChart");
			Form window = null;
			// The chart opens as a separate window, found among the open forms by its title and
			// closed once the chart is taken.
			Ui.WaitFor(() => (window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "グラフ表示")) != null);
			Chart chart = Ui.Find<Chart>(window, "chart1");
			window.Close();
			return chart;
		}

		[Fact]
		public void Chart_DrawsFloatingAndSliding()
		{
			Form1 form = Calculated();
			Chart chart = OpenChart(form);
			Assert.Equal(new[] { "浮き上がり", "滑動" }, chart.Series.Select(s => s.Name));
			// Solver3's header lines, without the space before units.
			Assert.Equal(new[] { "T-1", "タンク内径 10m", "許可容量 1000kL", "津波流速 2m/s" }, chart.Titles.Select(t => t.Text));
			//貯蔵率 0〜100% の11点、浸水深が横軸
			Assert.Equal(11, chart.Series[0].Points.Count);
			// Point 10 is the 100% rate on the Y axis; its flood depth, on X, is larger because a
			// fuller tank is heavier.
			Assert.Equal(100, chart.Series[0].Points[10].YValues[0]);
			Assert.True(chart.Series[0].Points[10].XValue > chart.Series[0].Points[0].XValue);
			form.Close();
		}

		[Fact]
		public void Chart_WhenTheTankNeverFloatsOrSlides_SaysSo()
		{
			Form1 form = Ui.Start();
			Ui.EnterExample(form);
			// Up to 30 m the tank neither floats nor slides: at 30 m, Fv ≈ 1.025·9.8·30·π·100/4 ≈
			// 23700 kN against Wv ≈ 1003920 kN.
			Ui.Box(form, "TankPrudence").Text = "1000000";
			Ui.Calculate(form);
			Assert.Contains("計算条件が有効な値ではないため、グラフ表示ができません。", Ui.Answer(() => OpenChart(form)));
			form.Close();
		}

		[Fact]
		public void Chart_WhenItsFileCannotBeWrittenOrTheSolverStarted_SaysWhy()
		{
			Form1 form = Calculated();
			//受け渡しファイルが開かれていて書けない
			string file = Path.Combine(StringList.TEMPWORKFOLDER, StringList.FILENAME + "." + StringList.FILENAME_EXTENSION);
			// FileShare.Read lets others only read, so the form's write fails until the stream is
			// closed.
			using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				Assert.Contains("に書き込みができませんでした。", string.Concat(Ui.Answer(() => Ui.Click(form, "buttonChart"))));
			}

			//cmd.exe が見つからず、ソルバを起動できない
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", "");
			try
			{
				// The failure is reported later, so the action waits inside Answer until a message
				// box has been answered.
				Ui.Answer(() => { Ui.Click(form, "buttonChart"); Ui.WaitFor(() => Ui.Answered.Count > 0); });
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}
			Assert.StartsWith("計算が異常終了しました。", Ui.Answered[0]);
			form.Close();
		}

		[Fact]
		public void ResultFile_WritesTheReport_OrNothingWhenCancelled()
		{
			string path = Path.Combine(Path.GetTempPath(), "tdpt_report.txt");
			File.Delete(path);
			Form1 form = Calculated();
			form.SaveFileDialog.FileName = path;
			// With accept false the save dialog is cancelled and nothing is written.
			Ui.Answer(() => Ui.Click(form, "buttonResult"), false);
			Assert.False(File.Exists(path));

			Ui.Answer(() => { Ui.Click(form, "buttonResult"); Ui.WaitFor(() => File.Exists(path)); });
			string[] report = File.ReadAllLines(path, Encoding.GetEncoding("shift-jis"));
			// One line per Solver2 caption; when the unit is empty, it is dropped along with its
			// space, as in 浮き上がり安全率: 1.871.
			Assert.Equal(22, report.Length);
			Assert.Contains("タンク番号: T-1", report);
			Assert.Contains("浮き上がり安全率: 1.871", report);
			Assert.Contains("津波の波力: 515.617 kN", report);
			form.Close();
		}

		[Fact]
		public void Print_PrintsTheMainWindow()
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
			// Passes only where printing adds a file to the PDF folder of the user profile.
			int before = Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
			Form1 form = Calculated();
			Ui.Click(form, "buttonPrint");
			Ui.WaitFor(() => Directory.Exists(folder) && Directory.GetFiles(folder).Length > before);
			form.Close();
		}
	}
}
