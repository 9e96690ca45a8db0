namespace Tsunami_damage_predictive_tool.MainData.Item
{
	/// <summary>
	/// Generic catch-all item with no caption or validation.
	/// </summary>
	class DEF<T> : Item
	{
		private T value_;

		public override string Caption
		{
			get
			{
				return "";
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
				// Throws if the value is not a T.
				value_ = (T)value;
			}
		}

		public override System.Type Type
		{
			get
			{
				return typeof(T);
			}
		}

		public override bool IsOkBrank
		{
			get
			{
				return true;
			}
		}

		//値が未指定の場合のデフォルト値を提供
		public override object DefalutValue
		{
			get
			{
				// For reference types this is null, so callers of Value may receive null; for
				// numbers it is zero.
				return default(T);
			}
		}

		public override string DefalutText
		{
			get
			{
				return string.Empty;
			}
		}

		protected override ErrorMessage Check(object value)
		{
			return null;
		}
	}
}
