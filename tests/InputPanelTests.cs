/*
 * Checks the input side of Form1: the default data file written on close and read on the next
 * start, the message and back color each box gets as its text changes, and Save, Open and New
 * through dialogs answered by Ui.Answer.
 */
using System.IO;
using System.Windows.Forms;
using Tsunami_damage_predictive_tool;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 起動・入力・新規/開く/保存
	/// </summary>
	public class InputPanelTests
	{
		[Fact]
		public void Start_ShowsTheDataFile_AndClosingSavesIt()
		{
			Form1 form = Ui.Start();
			Ui.Box(form, "TankNumber").Text = "T-9";
			Ui.Box(form, "PlaceOfBusinessName").Text = "事業所";
			form.Close();
			// Closing writes StringList.DEFAULTFILE, which Start(false) keeps and reads.
			Assert.Contains("T-9", File.ReadAllText(StringList.DEFAULTFILE));

			form = Ui.Start(false);
			Assert.Equal("T-9", Ui.Box(form, "TankNumber").Text);
			Assert.Equal("事業所", Ui.Box(form, "PlaceOfBusinessName").Text);
			// No calculation ran, so the output panel stays hidden.
			Assert.False(Ui.Find<Control>(form, "ucOutput1").Visible);
			form.Close();
		}

		[Fact]
		public void EnterData_ChecksEachBoxAsYouType()
		{
			Form1 form = Ui.Start();
			TextBox tankNumber = Ui.Box(form, "TankNumber");
			TextBox diameter = Ui.Box(form, "TankInsideDiameter");
			Assert.Contains("【エラー】タンク番号の入力欄が空白です。", Ui.Messages(form));
			Assert.Equal(Theme.COLOR_ERROR, tankNumber.BackColor);

			tankNumber.Text = "T-1";
			Assert.DoesNotContain("【エラー】タンク番号の入力欄が空白です。", Ui.Messages(form));
			Assert.Equal(Theme.COLOR_DEFAULT, tankNumber.BackColor);

			diameter.Text = "1a";
			Assert.Contains("【エラー】タンク内径には、半角数値を書き込む必要があります。　もしくは、値が不適切です。", Ui.Messages(form));
			// 200 is a valid number but is at or over 150, so it gives a warning and the warning
			// color rather than an error.
			diameter.Text = "200";
			Assert.Contains("【警告】タンク内径の値が150以上です。", Ui.Messages(form));
			Assert.Equal(Theme.COLOR_WARNING, diameter.BackColor);
			diameter.Text = "10";
			Assert.DoesNotContain(Ui.Messages(form), m => m.Contains("タンク内径"));
			Assert.Equal(Theme.COLOR_DEFAULT, diameter.BackColor);

			//自重不明の間は自重を入力しない
			Ui.Find<RadioButton>(form, "radioButtonTankUnKnown").Checked = true;
			Assert.True(Ui.Box(form, "TankPrudence").ReadOnly);
			Assert.Equal(Theme.COLOR_INVALID, Ui.Box(form, "TankPrudence").BackColor);
			Assert.DoesNotContain(Ui.Messages(form), m => m.Contains("自重"));
			form.Close();
		}

		[Fact]
		public void SaveOpenAndNew()
		{
			string path = Path.Combine(Path.GetTempPath(), "tdpt_saved.xml");
			// Deleted first so that File.Exists proves the Save button wrote it.
			File.Delete(path);
			Form1 form = Ui.Start();
			Ui.EnterExample(form);
			// Answer presses the dialog's accept button, so the save goes to this preset name.
			form.SaveFileDialog.FileName = path;
			Ui.Answer(() => Ui.Click(form, "buttonSave"));
			Assert.True(File.Exists(path));

			Ui.Box(form, "TankNumber").Text = "T-2";
			// Both the tank number and the weight choice change, so Open can be seen restoring
			// them.
			Ui.Find<RadioButton>(form, "radioButtonTankUnKnown").Checked = true;
			form.OpenFileDialog.FileName = path;
			Ui.Answer(() => Ui.Click(form, "buttonOpen"));
			Assert.Equal("T-1", Ui.Box(form, "TankNumber").Text);
			Assert.True(Ui.Find<RadioButton>(form, "radioButtonTankPrudenceInput").Checked);

			//データファイルでないものは読めない
			File.WriteAllText(path, "no data");
			Assert.Contains("読み込みに失敗しました。", Ui.Answer(() => Ui.Click(form, "buttonOpen")));
			// A failed open leaves the loaded values as they were.
			Assert.Equal("T-1", Ui.Box(form, "TankNumber").Text);

			Ui.Click(form, "buttonNew");
			// New clears the inputs, so the blank tank number error comes back.
			Assert.Equal("", Ui.Box(form, "TankNumber").Text);
			Assert.Contains("【エラー】タンク番号の入力欄が空白です。", Ui.Messages(form));
			form.Close();
		}
	}
}
