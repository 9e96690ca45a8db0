/*
 * Plain holder for one project's data. It has the version, the save path and flags for new input
 * and a referenced file. The tank inputs and results are kept as strings, with two flags for
 * whether the tank height is entered by hand or unknown. Nothing here parses or range-checks the
 * values.
 */
using System;

namespace Tsunami_damage_predictive_tool.MainData
{
	public class MainData
	{
		public Version Version { get; set; }
		public bool NewInput { get; set; }
		public bool ReferenceFile { get; set; }
		public string SavePath { get; set; }

		//消火本部名称
		public string FireFightingHeadquartersName { get; set; }
		//事業所名称
		public string PlaceOfBusinessName { get; set; }
		//タンク番号
		public string TankNumber { get; set; }
		//許可容量
		public string PermissionCapacity { get; set; }
		//タンクの内径
		public string TankInsideDiameter { get; set; }
		/// <summary>
		/// TankPrudenceInput and TankUnKnown both start false until set.
		/// </summary>
		public bool TankPrudenceInput { get; set; } = false;
		//タンクの高さ (安全率FSmの基準)に適法性の観点から安全を見込んで算定した値
		public string TankPrudence { get; set; }
		public bool TankUnKnown { get; set; } = false;
		//内容物の真液比重
		public string TheRealLiquiorRatioPileOfAContent { get; set; }
		//貯蔵量
		public string QuantiryToBeStored { get; set; }
		//津波浸水深	m
		public string TsunamiFlood { get; set; }
		//津波流速	(m/sec)
		public string TsunamiFlowVelocity { get; set; }
		public string Fr { get; set; }
		//タンク高さ
		public string TankLevel { get; set; }
		//本体鉛直方向荷重wv
		public string TankPerpendicular { get; set; }
		/// <summary>
		/// Like the other inputs and results here, this force is kept as text, not as a number.
		/// </summary>
		public string TsunamiHorizontalForce { get; set; }
		public string FloatingSafetyRatio { get; set; }
		public string TunamiPerpendicularPower { get; set; }
		public string SlideSafetyRatio { get; set; }
		//抵抗力R
		public string LevelResistance { get; set; }
		//津波荷重鉛直方向成分Wp
		public string PerpendicularLoad { get; set; }
		/// <summary>
		/// Leaves Version null.
		/// </summary>
		public MainData()
		{
		}
		/// <summary>
		/// Only this constructor sets Version.
		/// </summary>
		public MainData(Version ver)
		{
			Version = ver;
		}
	}
}
