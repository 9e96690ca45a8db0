using System.Windows.Forms;
using Tsunami_damage_predictive_tool.MainData;
using Tsunami_damage_predictive_tool.SettingData.Sorver;

namespace Tsunami_damage_predictive_tool.SettingData
{
	/// <summary>
	/// 計算の実行
	/// </summary>
	public partial class UCExecution : UserControl
	{
		private readonly Sorver1 sorver1 = new Sorver1();

		public ManagementMessage MessageOutput { get; set; }
		public ManagementData_ ManagementData { get; set; }
		public Form1 form1 { get; set; }

		public UCExecution()
		{
			InitializeComponent();
			sorver1.End += new Sorver1.end_(Sorver1_End);
		}

		private void buttonExecution_Click(object sender, System.EventArgs e)
		{
			form1.StartSorver();
		}

		private void Sorver1_End()
		{
			form1.EndSorver();
		}

		/// <summary>
		/// 入力にエラーがなければソルバを始動する
		/// </summary>
		public void StartSorver()
		{
			ErrorMessage eM = ManagementData.IsError();
			if (eM != null)
			{
				MessageOutput.OnetimeMessage(eM.message);
				return;
			}
			buttonExecution.Enabled = false;
			eM = sorver1.SorverStart(ManagementData);
			if (eM != null)
			{
				MessageOutput.OnetimeMessage(eM.message);
				buttonExecution.Enabled = true;
			}
		}

		/// <summary>
		/// 計算が終わったら結果を表示する
		/// </summary>
		public void EndSorver()
		{
			buttonExecution.Enabled = true;
			form1.SetOutputData(ManagementData.Clorn());
			form1.SetFream(Form1.FreamType.big);
		}
	}
}
