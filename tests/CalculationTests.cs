/*
 * Runs the example calculation through Form1 and checks the shown results and their return after a
 * restart. It then checks the failures: a blank required box, saved data that stops the solver,
 * and a PATH without cmd.exe.
 */
using System;
using System.Windows.Forms;
using Tsunami_damage_predictive_tool;
using Tsunami_damage_predictive_tool.MainData;
using Xunit;
using Namekey = Tsunami_damage_predictive_tool.MainData.ManagementData.Namekey;

namespace Tests
{
	/// <summary>
	/// 計算実行 (Solver1 と stubs のソルバ・cmd.exe を通す)
	/// </summary>
	public class CalculationTests
	{
		private static string Result(Form form, string key)
		{
			// Result labels are named label, key, Value, e.g. labelFrValue.
			return Ui.Find<Label>(form, "label" + key + "Value").Text;
		}

		[Fact]
		public void Calculate_ShowsTheResults_AndTheNextStartToo()
		{
			Form1 form = Ui.Start();
			int small = form.Height;
			Ui.EnterExample(form);
			Ui.Calculate(form);
			Assert.True(form.Height > small);
			// These follow TankForce's formulas for the example: Fr = 2/√(9.8·3) ≈ 0.369 and Wv =
			// 660 + 0.8·9.8·500 = 4580.
			Assert.Equal("0.369", Result(form, "Fr"));
			Assert.Equal("1.871", Result(form, "FloatingSafetyRatio"));
			Assert.Equal("2.068", Result(form, "SlideSafetyRatio"));
			Assert.Equal("4580.000", Result(form, "PerpendicularLoad"));
			Assert.Equal("浮き上がり安全率", Ui.Find<Label>(form, "labelFloatingSafetyRatio").Text);
			form.Close();

			// Start(false) keeps the data file written at close, so the results and their panel
			// come back from it.
			form = Ui.Start(false);
			Assert.True(Ui.Find<Control>(form, "showCalculationResult1").Visible);
			Assert.Equal("1.871", Result(form, "FloatingSafetyRatio"));
			form.Close();
		}

		[Fact]
		public void Calculate_WithUnknownOwnWeight_UsesTheWeightFromTheDiameter()
		{
			Form1 form = Ui.Start();
			Ui.EnterExample(form);
			// The typed 1 must not be used: a result equal to that of 660 shows the weight came
			// from the 10 m diameter.
			Ui.Box(form, "TankPrudence").Text = "1";
			Ui.Find<RadioButton>(form, "radioButtonTankUnKnown").Checked = true;
			Ui.Calculate(form);
			//1.4·10²+52·10 = 660
			Assert.Equal("1.871", Result(form, "FloatingSafetyRatio"));
			form.Close();
		}

		[Fact]
		public void Calculate_WithARequiredBoxEmpty_StartsNothing()
		{
			Form1 form = Ui.Start();
			Ui.EnterExample(form);
			Ui.Box(form, "TsunamiFlood").Text = "";
			Assert.Contains("津波浸水深の入力欄が空白です。", string.Concat(Ui.Answer(() => Ui.Click(form, "buttonExecution"))));
			Assert.True(Ui.Find<Button>(form, "buttonExecution").Enabled);
			Assert.False(Ui.Find<Control>(form, "showCalculationResult1").Visible);
			form.Close();
		}
	
		[Fact]
		public void Calculate_WhenTheSolverFails_SaysWhy()
		{
			//自重の入力も自重不明も選ばれていないデータ: 自重の行がなく、ソルバは行数の不足で止まる
			ManagementData md = new ManagementData();
			md.SetText(Namekey.TankPrudenceInput, "False");
			// Saved as the default data file so that Start(false) loads this choice.
			md.Save(StringList.DEFAULTFILE);
			Form1 form = Ui.Start(false);
			Ui.EnterExample(form);
			Button execution = Ui.Find<Button>(form, "buttonExecution");
			// The wait for the button to be enabled again stays inside Answer, so the failure
			// message box is still answered.
			string messages = string.Concat(Ui.Answer(() => { execution.PerformClick(); Ui.WaitFor(() => execution.Enabled); }));
			Assert.Contains("計算が異常終了しました。", messages);
			Assert.Contains("13行に足りません", messages);
			Assert.Equal("", Ui.Find<Label>(form, "labelFloatingSafetyRatioValue").Text);

			//cmd.exe が見つからず、ソルバを起動できない
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", "");
			try
			{
				messages = string.Concat(Ui.Answer(() => { execution.PerformClick(); Ui.WaitFor(() => execution.Enabled); }));
			}
			finally
			{
				// Restored in finally, since later tests need the stubs folder that the Ui
				// constructor put on PATH.
				Environment.SetEnvironmentVariable("PATH", path);
			}
			Assert.Contains("計算が異常終了しました。", messages);
			form.Close();
		}
	}
}
