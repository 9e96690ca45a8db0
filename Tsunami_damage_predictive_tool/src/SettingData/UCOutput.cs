using System.Windows.Forms;
using Tsunami_damage_predictive_tool.MainData;
using Tsunami_damage_predictive_tool.SettingData.Sorver;
using Tsunami_damage_predictive_tool.ShowData;

namespace Tsunami_damage_predictive_tool.SettingData
{
	/// <summary>
	/// 計算結果の出力（グラフ表示・結果出力・印刷）
	/// </summary>
	public partial class UCOutput : UserControl
	{
		private readonly Sorver2 sorver2 = new Sorver2();
		private readonly Sorver3 sorver3 = new Sorver3();
		//ソルバとの受け渡しファイル
		private readonly string path = Sorver.FileTool.getFolderAndFile(new string[] { StringList.TEMPWORKFORDER, StringList.FILENAME + "." + StringList.FILENAME_EXTENSION });
		//結果出力の保存先
		private string savePath;

		public ManagementMessage MessageOutput { get; set; }
		public ManagementData_ ManagementData { get; set; }
		public Form1 form1 { get; set; }

		public UCOutput()
		{
			InitializeComponent();
			sorver2.End += new Sorver2.end_(Sorver2_End);
			sorver3.End += new Sorver3.end_(Sorver3_End);
		}

		private void buttonChart_Click(object sender, System.EventArgs e)
		{
			ErrorMessage eM = sorver3.SorverStart(ManagementData);
			if (eM != null)
			{
				MessageOutput.OnetimeMessage(eM.message);
			}
		}

		/// <summary>
		/// グラフ用ファイルができたらグラフの画面を開く
		/// </summary>
		private void Sorver3_End()
		{
			Form form = new Form();
			form.Text = "グラフ表示";
			form.ClientSize = new System.Drawing.Size(640, 480);
			Chart2D chart = new Chart2D();
			chart.Dock = DockStyle.Fill;
			form.Controls.Add(chart);
			chart.SetFile(path);
			form.Show();
		}

		private void buttonResult_Click(object sender, System.EventArgs e)
		{
			if (form1.SaveFileDialog.ShowDialog() == DialogResult.OK)
			{
				savePath = form1.SaveFileDialog.FileName;
				ErrorMessage eM = sorver2.SorverStart(ManagementData);
				if (eM != null)
				{
					MessageOutput.OnetimeMessage(eM.message);
				}
			}
		}

		/// <summary>
		/// 結果ファイルができたら保存先へコピーする
		/// </summary>
		private void Sorver2_End()
		{
			Sorver.FileTool.Copy(path, savePath, true);
		}

		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			new PrintTool().PrintForm(form1);
		}

		/// <summary>
		/// 実行中のソルバを強制終了する
		/// </summary>
		/// <returns>強制終了したソルバがあったか</returns>
		public bool KillSorver()
		{
			bool ret = sorver2.KillSorver();
			return sorver3.KillSorver() || ret;
		}
	}
}
