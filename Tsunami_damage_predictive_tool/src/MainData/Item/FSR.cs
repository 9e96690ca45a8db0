/*
 * String item captioned 浮き上がり安全率 that accepts blanks, defaults to the empty string and does no
 * validation.
 */
namespace Tsunami_damage_predictive_tool.MainData.Item
{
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
				// In the default state the stored string is ignored and the empty DefaultValue is
				// returned instead.
				if (!IsDefault)
				{
					return value_;
				}
				else
				{
					return DefaultValue;
				}
			}
			protected set
			{
				// A non-string value makes the cast throw, while null is stored as null.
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

		public override bool IsOkBlank
		{
			get
			{
				return true;
			}
		}

		public override object DefaultValue
		{
			get
			{
				return string.Empty;
			}
		}

		public override string DefaultText
		{
			get
			{
				// Matches DefaultValue, so the empty default displays as empty text.
				return DefaultValue.ToString();
			}
		}

		/// <summary>
		/// No check is made, so any string, including an empty one, is accepted.
		/// </summary>
		protected override ErrorMessage Check(object value)
		{
			return null;
		}
	}
}
