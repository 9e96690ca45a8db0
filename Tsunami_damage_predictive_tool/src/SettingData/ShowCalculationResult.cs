/*
 * Read-only display of nine calculation results. The constructor creates a caption label and a
 * value label for each key in RESULTS. Setting ManagementData fills them from GetCaption and
 * GetText; they change again only when the property is set again.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Tsunami_damage_predictive_tool.MainData;
using Namekey = Tsunami_damage_predictive_tool.MainData.ManagementData.Namekey;

namespace Tsunami_damage_predictive_tool.SettingData
{
	/// <summary>
	/// 計算結果（見出しと値）を表示する
	/// </summary>
	public partial class ShowCalculationResult : UserControl
	{
		//表示する計算結果（3列に並べる）
		private static readonly Namekey[] RESULTS =
		{
			Namekey.Fr, Namekey.TankLevel, Namekey.TankPerpendicular,
			Namekey.TsunamiHorizontalForce, Namekey.TunamiPerpendicularPower, Namekey.FloatingSafetyRatio,
			Namekey.SlideSafetyRatio, Namekey.LevelResistance, Namekey.PerpendicularLoad,
		};
		private readonly Dictionary<Namekey, Label> captions = new Dictionary<Namekey, Label>();
		private readonly Dictionary<Namekey, Label> values = new Dictionary<Namekey, Label>();
		private ManagementData_ md;

		public ShowCalculationResult()
		{
			InitializeComponent();
			for (int i = 0; i < RESULTS.Length; i++)
			{
				// i / 3 picks the column, 232 px apart, and i % 3 picks the row, 24 px apart. For
				// example, i=4 gives (236, 30).
				Point p = new Point(4 + i / 3 * 232, 6 + i % 3 * 24);
				captions[RESULTS[i]] = AddLabel("label" + RESULTS[i], p, new Size(168, 20), ContentAlignment.MiddleLeft);
				// The value label starts right after the 168-px caption and is right-aligned
				// within 58 px.
				values[RESULTS[i]] = AddLabel("label" + RESULTS[i] + "Value", new Point(p.X + 168, p.Y), new Size(58, 20), ContentAlignment.MiddleRight);
			}
		}

		private Label AddLabel(string name, Point location, Size size, ContentAlignment align)
		{
			Label label = new Label();
			label.Name = name;
			label.Location = location;
			label.Size = size;
			label.TextAlign = align;
			this.Controls.Add(label);
			return label;
		}

		public ManagementData_ ManagementData
		{
			get { return md; }
			set
			{
				md = value;
				foreach (Namekey key in RESULTS)
				{
					captions[key].Text = md.GetCaption(key);
					values[key].Text = md.GetText(key);
				}
			}
		}
	}
}
