namespace Tsunami_damage_predictive_tool.MainData.Item
{
	/// <summary>
	/// Floating safety ratio result item; blank is allowed and any value passes Check.
	/// </summary>
	class FSR : Item
	{
		private string value_;

		public override string Caption
		{
			get
			{
				return "浮き上がり安全率";
			}
		}

		public override object Value
		{
			get
			{
				if (!IsDefalut)
				{
					return value_;
				}
				else
				{
					return DefalutValue;
				}
			}
			protected set
			{
				value_ = (string)value;
			}
		}

		public override System.Type Type
		{
			get
			{
				return typeof(string);
			}
		}

		public override bool IsOkBrank
		{
			get
			{
				return true;
			}
		}

		public override object DefalutValue
		{
			get
			{
				return string.Empty;
			}
		}

		public override string DefalutText
		{
			get
			{
				// Matches DefalutValue, so the empty default displays as empty text.
				return DefalutValue.ToString();
			}
		}

		protected override ErrorMessage Check(object value)
		{
			ErrorMessage eM = null;
			return eM;
		}
	}
}
