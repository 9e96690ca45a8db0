/*
 * Output buttons. The chart button runs Solver3 and, when its End event fires, opens a window with
 * a Chart2D reading the exchange file at path. The result button asks for a destination, runs
 * Solver2, and copies the same exchange file there on End. The print button passes form1 to
 * PrintTool. savePath carries the destination from the click to the End handler.
 */
using System.Windows.Forms;
using Tsunami_damage_predictive_tool.MainData;
using Tsunami_damage_predictive_tool.SettingData.Solver;
using Tsunami_damage_predictive_tool.ShowData;

namespace Tsunami_damage_predictive_tool.SettingData
{
	/// <summary>
	/// 計算結果の出力（グラフ表示・結果出力・印刷）
	/// </summary>
	public partial class UCOutput : UserControl
	{
		private readonly Solver2 solver2 = new Solver2();
		private readonly Solver3 solver3 = new Solver3();
		//ソルバとの受け渡しファイル
		private readonly string path = Solver.FileTool.getFolderAndFile(new string[] { StringList.TEMPWORKFOLDER, StringList.FILENAME + "." + StringList.FILENAME_EXTENSION });
		//結果出力の保存先
		private string savePath;

		public ManagementMessage MessageOutput { get; set; }
		public ManagementData_ ManagementData { get; set; }
		public Form1 form1 { get; set; }

		public UCOutput()
		{
			InitializeComponent();
			solver2.End += new Solver2.end_(Solver2_End);
			solver3.End += new Solver3.end_(Solver3_End);
		}

		private void buttonChart_Click(object sender, System.EventArgs e)
		{
			ErrorMessage eM = solver3.SolverStart(ManagementData);
			if (eM != null)
			{
				MessageOutput.OnetimeMessage(eM.message);
			}
		}

		/// <summary>
		/// グラフ用ファイルができたらグラフの画面を開く
		/// </summary>
		private void Solver3_End()
		{
			Form form = new Form();
			form.Text = "グラフ表示";
			form.ClientSize = new System.Drawing.Size(640, 480);
			Chart2D chart = new Chart2D();
			chart.Dock = DockStyle.Fill;
			form.Controls.Add(chart);
			// Reads the same exchange file that Solver2_End copies; both solvers use this single
			// path.
			chart.SetFile(path);
			form.Show();
		}

		private void buttonResult_Click(object sender, System.EventArgs e)
		{
			if (form1.SaveFileDialog.ShowDialog() == DialogResult.OK)
			{
				savePath = form1.SaveFileDialog.FileName;
				ErrorMessage eM = solver2.SolverStart(ManagementData);
				if (eM != null)
				{
					MessageOutput.OnetimeMessage(eM.message);
				}
			}
		}

		/// <summary>
		/// 結果ファイルができたら保存先へコピーする
		/// </summary>
		private void Solver2_End()
		{
			Solver.FileTool.Copy(path, savePath, true);
		}

		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			new PrintTool().PrintForm(form1);
		}

		/// <summary>
		/// 実行中のソルバを強制終了する
		/// </summary>
		/// <returns>強制終了したソルバがあったか</returns>
		public bool KillSolver()
		{
			// Both kills are always called, since solver2's result is stored first; the result is
			// true if either one stopped a solver.
			bool ret = solver2.KillSolver();
			return solver3.KillSolver() || ret;
		}
	}
}
