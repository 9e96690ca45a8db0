/*
 * Runs Solver1 for the current model. The button click and the solver's End event are both passed
 * to form1 rather than handled here directly. StartSolver refuses to run when IsError reports a
 * problem. A successful start leaves the button disabled until EndSolver re-enables it and hands
 * form1 a clone of the model with the big frame.
 */
using System.Windows.Forms;
using Tsunami_damage_predictive_tool.MainData;
using Tsunami_damage_predictive_tool.SettingData.Solver;

namespace Tsunami_damage_predictive_tool.SettingData
{
	/// <summary>
	/// 計算の実行
	/// </summary>
	public partial class UCExecution : UserControl
	{
		private readonly Solver1 solver1 = new Solver1();

		public ManagementMessage MessageOutput { get; set; }
		public ManagementData_ ManagementData { get; set; }
		public Form1 form1 { get; set; }

		public UCExecution()
		{
			InitializeComponent();
			solver1.End += new Solver1.end_(Solver1_End);
		}

		private void buttonExecution_Click(object sender, System.EventArgs e)
		{
			form1.StartSolver();
		}

		private void Solver1_End()
		{
			form1.EndSolver();
		}

		/// <summary>
		/// 入力にエラーがなければソルバを始動する
		/// </summary>
		public void StartSolver()
		{
			// A non-null error stops here, before the button is disabled, so the user can correct
			// the input and click again.
			ErrorMessage eM = ManagementData.IsError();
			if (eM != null)
			{
				MessageOutput.OnetimeMessage(eM.message);
				return;
			}
			// Disabled before the start so that a second click cannot start another run. It is
			// re-enabled if the start fails, or later in EndSolver.
			buttonExecution.Enabled = false;
			eM = solver1.SolverStart(ManagementData);
			if (eM != null)
			{
				MessageOutput.OnetimeMessage(eM.message);
				buttonExecution.Enabled = true;
			}
		}

		/// <summary>
		/// 計算が終わったら結果を表示する
		/// </summary>
		public void EndSolver()
		{
			buttonExecution.Enabled = true;
			form1.SetOutputData(ManagementData.Clone());
			form1.SetFrame(Form1.FrameType.big);
		}
	}
}
