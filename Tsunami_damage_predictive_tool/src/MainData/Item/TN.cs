/*
 * String item for the tank number that must not be left blank. Check rejects text of 80 characters
 * or more, or text containing any of ten listed characters.
 */
namespace Tsunami_damage_predictive_tool.MainData.Item
{
	class TN : Item
	{
		private string value_;

		public override string Caption
		{
			get
			{
				return "タンク番号";
			}
		}

		public override object Value
		{
			get
			{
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
				// Unlike FSR, a blank value is not allowed here.
				return false;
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
				return string.Empty;
			}
		}

		protected override ErrorMessage Check(object value)
		{
			ErrorMessage eM = null;
			// The cast assumes a string, and a null value would throw at the Length read below.
			var tn = (string)value;
			// Length counts UTF-16 code units, so 79 characters pass and 80 fail.
			if (tn.Length >= 80)
			{
				eM = new ErrorMessage(ErrorMessage.MType.Error, Caption + "には、80文字以上の文字列を設定することはできません。");
			}
			else
			{
				// Characters are scanned in order and the scan stops at the first forbidden one;
				// for example "T-01/A" fails on '/'.
				foreach (char c in tn)
				{
					switch (c)
					{
						case '\\':
						case '/':
						case ':':
						case '*':
						case '?':
						case '"':
						case '<':
						case '>':
						case '|':
						case ',':
							eM = new ErrorMessage(ErrorMessage.MType.Error,
								Caption + "には、次の文字は使えません： \\ / : * ? \" < > | ,");
							// This break only leaves the switch, so the eM test below is what ends
							// the loop.
							break;
					}
					if (eM != null)
					{
						break;
					}
				}
			}
			// Null means the number passed both the length check and the character check.
			return eM;
		}
	}
}
