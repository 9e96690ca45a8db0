/*
 * Generic item holding a value of any type T, with empty caption and display text, blank allowed,
 * and default(T) as its default.
 */
namespace Tsunami_damage_predictive_tool.MainData.Item
{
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
				// The stored value is returned only outside the default state; otherwise
				// default(T) comes back, for example 0 for int or null for a reference type.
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
				// The cast throws if the value is not a T.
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

		public override bool IsOkBlank
		{
			get
			{
				return true;
			}
		}

		//値が未指定の場合のデフォルト値を提供
		public override object DefaultValue
		{
			get
			{
				return default(T);
			}
		}

		public override string DefaultText
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Every value passes, so no error message is produced.
		/// </summary>
		protected override ErrorMessage Check(object value)
		{
			return null;
		}
	}
}
