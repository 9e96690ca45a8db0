/*
 * Input panel that builds one label and one text box for each key in COLUMNS and binds them to a
 * ManagementData_ model given through the ManagementData property. Every text change goes to the
 * model through SetText, and the ErrorMessage it returns is shown in MessageOutput and as the
 * box's background colour. Two radio buttons control the tank weight flags. The New, Open and Save
 * buttons clear, read or save the model; New and Open then call ShowAll, which re-checks every
 * field and hands a clone to form1. MessageOutput and form1 must be set before ManagementData,
 * because setting the model already fires the text handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Tsunami_damage_predictive_tool.MainData;
using Namekey = Tsunami_damage_predictive_tool.MainData.ManagementData.Namekey;

namespace Tsunami_damage_predictive_tool.SettingData
{
	/// <summary>
	/// 入力項目の設定パネル
	/// </summary>
	public partial class SettingData : UserControl
	{
		//左の列・右の列に並べる入力項目
		private static readonly Namekey[][] COLUMNS =
		{
			new Namekey[] { Namekey.FireFightingHeadquartersName, Namekey.PlaceOfBusinessName, Namekey.TankNumber, Namekey.PermissionCapacity, Namekey.TankInsideDiameter },
			new Namekey[] { Namekey.TheRealLiquiorRatioPileOfAContent, Namekey.QuantiryToBeStored, Namekey.TsunamiFlood, Namekey.TsunamiFlowVelocity, Namekey.TankPrudence },
		};
		/// <summary>
		/// The same key is also stored in each text box's Tag, so the shared TextChanged handler
		/// can find its entry here.
		/// </summary>
		private readonly Dictionary<Namekey, TextBox> textBoxes = new Dictionary<Namekey, TextBox>();
		private readonly Dictionary<Namekey, Label> labels = new Dictionary<Namekey, Label>();
		/// <summary>
		/// Stays null until ManagementData is set, and every event handler dereferences it, so the
		/// model must be bound before the user edits or the control loads.
		/// </summary>
		private ManagementData_ md;

		public ManagementMessage MessageOutput { get; set; }
		public Form1 form1 { get; set; }

		public SettingData()
		{
			InitializeComponent();
			for (int x = 0; x < COLUMNS.Length; x++)
			{
				for (int y = 0; y < COLUMNS[x].Length; y++)
				{
					Namekey key = COLUMNS[x][y];
					Label label = new Label();
					label.Name = "label" + key;
					// x picks the left (0) or right (1) column, 350 px apart, and y picks the row,
					// 30 px apart. For example, x=1 and y=2 puts the label at (360,108) and its
					// text box at (500,105), 3 px higher.
					label.Location = new Point(10 + x * 350, 48 + y * 30);
					label.Size = new Size(135, 20);
					TextBox textBox = new TextBox();
					textBox.Name = "textBox" + key;
					textBox.Location = new Point(150 + x * 350, 45 + y * 30);
					textBox.Size = new Size(180, 19);
					textBox.Tag = key;
					textBox.TextChanged += new EventHandler(textBox_TextChanged);
					this.Controls.Add(label);
					this.Controls.Add(textBox);
					labels[key] = label;
					textBoxes[key] = textBox;
				}
			}
		}

		/// <summary>
		/// 入力欄とモデルを結びつける
		/// </summary>
		public ManagementData_ ManagementData
		{
			get { return md; }
			set
			{
				md = value;
				foreach (KeyValuePair<Namekey, TextBox> pair in textBoxes)
				{
					labels[pair.Key].Text = md.GetCaption(pair.Key);
					// Assigning Text fires textBox_TextChanged, so SetText and ShowError run for
					// every field right here; this is why MessageOutput must already be set.
					pair.Value.Text = md.GetText(pair.Key);
					md.TextAddListener(pair.Key, pair.Value);
				}
				// GetValue returns an object, and Equals(true) holds only for a boxed true, so any
				// other value leaves the button unchecked. Setting Checked also fires the
				// CheckedChanged handlers.
				radioButtonTankPrudenceInput.Checked = md.GetValue(Namekey.TankPrudenceInput).Equals(true);
				radioButtonTankUnKnown.Checked = md.GetValue(Namekey.TankUnKnown).Equals(true);
				md.ValueAddListener(Namekey.TankPrudenceInput, radioButtonTankPrudenceInput);
				md.ValueAddListener(Namekey.TankUnKnown, radioButtonTankUnKnown);
			}
		}

		private void textBox_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			Namekey key = (Namekey)textBox.Tag;
			// SetText both stores the text and returns its ErrorMessage; ShowError treats null as
			// no problem.
			ShowError(key, md.SetText(key, textBox.Text));
		}

		/// <summary>
		/// Both radio buttons sit in this control, so checking one unchecks the other and both
		/// handlers run.
		/// </summary>
		private void radioButtonTankPrudenceInput_CheckedChanged(object sender, EventArgs e)
		{
			// The flag is stored as the text of the bool. TankPrudence is then re-validated
			// because ShowError decides from this flag whether that box is editable.
			md.SetText(Namekey.TankPrudenceInput, radioButtonTankPrudenceInput.Checked.ToString());
			ShowError(Namekey.TankPrudence, md.SetText(Namekey.TankPrudence, textBoxes[Namekey.TankPrudence].Text));
		}

		private void radioButtonTankUnKnown_CheckedChanged(object sender, EventArgs e)
		{
			md.SetText(Namekey.TankUnKnown, radioButtonTankUnKnown.Checked.ToString());
		}

		/// <summary>
		/// 入力欄のエラーをメッセージと背景色で示す（自重は入力しない間は入力不可）
		/// </summary>
		private void ShowError(Namekey key, ErrorMessage eM)
		{
			TextBox textBox = textBoxes[key];
			// Only TankPrudence can be non-editable, and only while the TankPrudenceInput value is
			// not true. In that case its message is removed and the box is greyed as invalid, even
			// if eM reports an error.
			bool input = key != Namekey.TankPrudence || md.GetValue(Namekey.TankPrudenceInput).Equals(true);
			textBox.ReadOnly = !input;
			if (eM == null || !input)
			{
				MessageOutput.Remove(key);
				textBox.BackColor = input ? Theme.COLOR_DEFAULT : Theme.COLOR_INVALID;
			}
			else
			{
				MessageOutput.Set(key, eM.mtype, eM.message);
				// Any type other than Error, such as Warning, gets the warning colour.
				textBox.BackColor = eM.mtype == ErrorMessage.MType.Error ? Theme.COLOR_ERROR : Theme.COLOR_WARNING;
			}
		}

		/// <summary>
		/// 全ての入力欄のエラーを示す（モデルから書き換えた後に）
		/// </summary>
		private void ShowErrors()
		{
			foreach (KeyValuePair<Namekey, TextBox> pair in textBoxes)
			{
				// Re-submits each box's current text to SetText, so the model receives the text
				// again and the error state is recomputed.
				ShowError(pair.Key, md.SetText(pair.Key, pair.Value.Text));
			}
		}

		/// <summary>
		/// 入力欄と出力側を、新規作成・読み込みした内容に合わせる（Form1.init と同じ）
		/// </summary>
		private void ShowAll()
		{
			ShowErrors();
			// form1 receives a clone rather than md itself. A Status of 1 selects the big frame;
			// any other value selects the small one.
			ManagementData_ clone = md.Clone();
			form1.SetOutputData(clone);
			form1.SetFrame(clone.Status == 1 ? Form1.FrameType.big : Form1.FrameType.small);
		}

		private void SettingData_Load(object sender, EventArgs e)
		{
			ShowErrors();
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			md.Clear();
			ShowAll();
		}

		private void buttonOpen_Click(object sender, EventArgs e)
		{
			if (form1.OpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				ErrorMessage eM = md.Read(form1.OpenFileDialog.FileName);
				if (eM != null)
				{
					MessageOutput.OnetimeMessage(eM.message);
				}
				// Runs even when Read returned an error, so the panel is refreshed in either case.
				ShowAll();
			}
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			if (form1.SaveFileDialog.ShowDialog() == DialogResult.OK)
			{
				ErrorMessage eM = md.Save(form1.SaveFileDialog.FileName);
				if (eM != null)
				{
					MessageOutput.OnetimeMessage(eM.message);
				}
			}
		}
	}
}
