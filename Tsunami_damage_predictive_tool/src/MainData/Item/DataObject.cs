/*
 * Defines one Item subclass per field of a tank tsunami assessment: numeric inputs such as
 * friction coefficient, self weight, capacity, liquid specific gravity, stored amount, inundation
 * depth and flow velocity; text fields for the office and fire headquarters names; and string
 * slots for the wave force, buoyancy and sliding safety factor results. Nearly every class follows
 * one pattern: a typed backing field, a Value getter that returns DefaultValue while IsDefault is
 * set, a setter that casts the boxed object to the field type, and a Check that returns null on
 * success or an Error-type ErrorMessage. TP is the only class that reads shared state, the
 * TankPrudenceInput entry of ManagementData, to decide whether it applies and is validated.
 */
using System;

namespace Tsunami_damage_predictive_tool.MainData.Item
{
    /// <summary>
    /// Friction coefficient input. It cannot be left blank, falls back to 0.5 while IsDefault is
    /// set, and is not range-checked.
    /// </summary>
    class COF : Item
    {
        public override string Caption { get { return "摩擦係数"; } }

        double value_;
        /// <summary>
        /// When IsDefault is set, the stored field is ignored and 0.5 is returned; the setter casts
        /// directly, so a value that is not a boxed double throws InvalidCastException.
        /// </summary>
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (double)value; } }

        public override Type Type { get { return typeof(double); } }

        public override bool IsOkBlank { get { return false; } }

        public override Object DefaultValue { get { return 0.5; } }
        /// <summary>
        /// DefaultValue.ToString() formats with the current culture, so in locales that use a comma
        /// decimal separator the default text reads "0,5" rather than "0.5".
        /// </summary>
        public override String DefaultText { get { return DefaultValue.ToString(); } }

        /// <summary>
        /// Always accepts, so negative or zero coefficients pass validation here.
        /// </summary>
        protected override ErrorMessage Check(Object value)
        {
            return null;
        }
    }

    /// <summary>
    /// Boolean flag for an unknown tank self weight. It may be blank and defaults to false.
    /// </summary>
    class TUK : Item
    {
        public override string Caption { get { return "タンク自重不明"; } }

        bool value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (bool)value; } }

        public override Type Type { get { return typeof(bool); } }

        public override bool IsOkBlank { get { return true; } }

        public override Object DefaultValue { get { return false; } }
        public override String DefaultText { get { return DefaultValue.ToString(); } }

        protected override ErrorMessage Check(Object value)
        {
            return null;
        }
    }

    /// <summary>
    /// Office name text field. It may be blank, defaults to the empty string, and must not contain
    /// a comma.
    /// </summary>
    class POBN : Item
    {
        public override string Caption { get { return "事業所名"; } }

        string value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (string)value; } }

        public override Type Type { get { return typeof(string); } }

        public override bool IsOkBlank { get { return true; } }

        public override Object DefaultValue { get { return string.Empty; } }
        public override String DefaultText { get { return DefaultValue.ToString(); } }

        /// <summary>
        /// Scans the string one character at a time and reports the first comma found. For example,
        /// "North,Plant" yields an error when the scan reaches index 5, while "North Plant" returns
        /// null.
        /// </summary>
        protected override ErrorMessage Check(Object value)
        {
            ErrorMessage e = null;

            foreach (char c in (string)value)
            {
                switch (c)
                {
                    case ',':
                        e = new ErrorMessage(ErrorMessage.MType.Error, Caption + "には、次の文字は使えません： ,");
                        break;
                }
                // The break inside the switch only leaves the switch, so this second break is what
                // ends the foreach once an error has been recorded.
                if (e != null) break;
            }

            return e;
        }
    }
    
    /// <summary>
    /// Tank self weight input. DefaultText is empty, so an unset field shows blank instead of "0".
    /// </summary>
    class TP : Item
    {
        public override string Caption { get { return "自重"; } }

        double value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (double)value; } }

        public override Type Type { get { return typeof(double); } }

        public override bool IsOkBlank { get { return false; } }

        public override Object DefaultValue { get { return 0.0; } }
        public override String DefaultText { get { return string.Empty; } }

        /// <summary>
        /// The field is treated as effective only when ManagementData's TankPrudenceInput value
        /// equals a boxed true. A false or non-bool value makes Equals return false, so the field
        /// is not in effect.
        /// </summary>
        public override bool Effective()
        {
            if (this.ManagementData.GetValue(Tsunami_damage_predictive_tool.MainData.ManagementData.Namekey.TankPrudenceInput).Equals(true)) { return true; }

            return false;
        }

        protected override ErrorMessage Check(Object value)
        {
            ErrorMessage e = null;

            // Uses the same TankPrudenceInput gate as Effective. When the flag is off, any weight
            // passes, including 0 or negative values. When it is on, 0 is rejected and 12.5
            // returns null.
            if (this.ManagementData.GetValue(Tsunami_damage_predictive_tool.MainData.ManagementData.Namekey.TankPrudenceInput).Equals(true))
            {
                // The value is cast to double, so Check expects a boxed double here.
                double check = (double)value;
                if (check <= 0) e = new ErrorMessage(ErrorMessage.MType.Error, Caption + "の値を0より大きく設定してください。");
            }

            return e;
        }
    }

    /// <summary>
    /// Seawater specific gravity. It may be blank and then yields 1.025; it is not validated.
    /// </summary>
    class SWSG : Item
    {
        public override string Caption { get { return "海水比重"; } }

        double value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (double)value; } }

        public override Type Type { get { return typeof(double); } }

        public override bool IsOkBlank { get { return true; } }

        public override Object DefaultValue { get { return 1.025; } }
        public override String DefaultText { get { return DefaultValue.ToString(); } }

        protected override ErrorMessage Check(Object value)
        {
            return null;
        }
    }

    /// <summary>
    /// Fire headquarters name. It follows the same no-comma rule and message as the office name,
    /// but finds the comma with IndexOf instead of a character loop.
    /// </summary>
    class FFHN : Item
    {
        public override string Caption { get { return "消防本部名"; } }

        string value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (string)value; } }

        public override Type Type { get { return typeof(string); } }

        public override bool IsOkBlank { get { return true; } }

        public override Object DefaultValue { get { return string.Empty; } }
        public override String DefaultText { get { return DefaultValue.ToString(); } }

        protected override ErrorMessage Check(Object value)
        {
            ErrorMessage e = null;

            if (((string)value).IndexOf(',') >= 0)
            {
                e = new ErrorMessage(ErrorMessage.MType.Error, Caption + "には、次の文字は使えません： ,");
            }

            return e;
        }
    }

    /// <summary>
    /// Permitted capacity must be strictly positive. For example, 0 fails with the "greater than 0"
    /// message, while 0.1 passes.
    /// </summary>
    class PC : Item
    {
        public override string Caption { get { return "許可容量"; } }

        double value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (double)value; } }

        public override Type Type { get { return typeof(double); } }

        public override bool IsOkBlank { get { return false; } }

        public override Object DefaultValue { get { return 0.0; } }
        public override String DefaultText { get { return string.Empty; } }

        protected override ErrorMessage Check(Object value)
        {
            ErrorMessage e = null;

            double check = (double)value;
            if (check <= 0) e = new ErrorMessage(ErrorMessage.MType.Error, Caption + "の値を0より大きく設定してください。");

            return e;
        }
    }

    /// <summary>
    /// True liquid specific gravity of the contents. It must be strictly greater than 0 and cannot
    /// be blank.
    /// </summary>
    class TRLRPOC : Item
    {
        public override string Caption { get { return "内容物の真液比重"; } }

        double value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (double)value; } }

        public override Type Type { get { return typeof(double); } }

        public override bool IsOkBlank { get { return false; } }

        public override Object DefaultValue { get { return 0.0; } }
        public override String DefaultText { get { return string.Empty; } }

        protected override ErrorMessage Check(Object value)
        {
            ErrorMessage e = null;

            double check = (double)value;
            if (check <= 0) e = new ErrorMessage(ErrorMessage.MType.Error, Caption + "の値を0より大きく設定してください。");

            return e;
        }
    }

    /// <summary>
    /// Stored amount. Unlike the capacity, zero is allowed: 0 passes and -1 fails with the "0 or
    /// more" message.
    /// </summary>
    class QTBS : Item
    {
        public override string Caption { get { return "貯蔵量"; } }

        double value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (double)value; } }

        public override Type Type { get { return typeof(double); } }

        public override bool IsOkBlank { get { return false; } }

        public override Object DefaultValue { get { return 0.0; } }
        public override String DefaultText { get { return string.Empty; } }

        protected override ErrorMessage Check(Object value)
        {
            ErrorMessage e = null;

            double check = (double)value;
            if (check < 0) e = new ErrorMessage(ErrorMessage.MType.Error, Caption + "の値を0以上に設定してください。");

            return e;
        }
    }

    /// <summary>
    /// Tsunami inundation depth must be strictly positive, so a depth of 0 is rejected.
    /// </summary>
    class TF : Item
    {
        public override string Caption { get { return "津波浸水深"; } }

        double value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (double)value; } }

        public override Type Type { get { return typeof(double); } }

        public override bool IsOkBlank { get { return false; } }

        public override Object DefaultValue { get { return 0.0; } }
        public override String DefaultText { get { return string.Empty; } }

        protected override ErrorMessage Check(Object value)
        {
            ErrorMessage e = null;

            double check = (double)value;
            if (check <= 0) e = new ErrorMessage(ErrorMessage.MType.Error, Caption + "の値を0より大きく設定してください。");

            return e;
        }
    }

    /// <summary>
    /// Tsunami flow velocity allows 0 but rejects negative values, the same rule as the stored
    /// amount.
    /// </summary>
    class TFV : Item
    {
        public override string Caption { get { return "津波流速"; } }

        double value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (double)value; } }

        public override Type Type { get { return typeof(double); } }

        public override bool IsOkBlank { get { return false; } }

        public override Object DefaultValue { get { return 0.0; } }
        public override String DefaultText { get { return string.Empty; } }

        protected override ErrorMessage Check(Object value)
        {
            ErrorMessage e = null;

            double check = (double)value;
            if (check < 0) e = new ErrorMessage(ErrorMessage.MType.Error, Caption + "の値を0以上に設定してください。");

            return e;
        }
    }

    /// <summary>
    /// Gravitational acceleration. It may be blank, in which case 9.8 is used; it has no range
    /// check.
    /// </summary>
    class ADTG : Item
    {
        public override string Caption { get { return "重力加速度"; } }

        double value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (double)value; } }

        public override Type Type { get { return typeof(double); } }

        public override bool IsOkBlank { get { return true; } }

        public override Object DefaultValue { get { return 9.8; } }
        public override String DefaultText { get { return DefaultValue.ToString(); } }

        protected override ErrorMessage Check(Object value)
        {
            return null;
        }
    }

    /// <summary>
    /// Tsunami wave force, held as a string with no validation. It may be blank and defaults to
    /// empty.
    /// </summary>
    class THF : Item
    {
        public override string Caption { get { return "津波の波力"; } }

        string value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (string)value; } }

        public override Type Type { get { return typeof(string); } }

        public override bool IsOkBlank { get { return true; } }

        public override Object DefaultValue { get { return string.Empty; } }
        public override String DefaultText { get { return DefaultValue.ToString(); } }

        protected override ErrorMessage Check(Object value)
        {
            return null;
        }
    }

    /// <summary>
    /// Tsunami buoyancy, also held as a string that may be blank and is never rejected by Check.
    /// </summary>
    class TPP : Item
    {
        public override string Caption { get { return "津波の浮力"; } }

        string value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (string)value; } }

        public override Type Type { get { return typeof(string); } }

        public override bool IsOkBlank { get { return true; } }

        public override Object DefaultValue { get { return string.Empty; } }
        public override String DefaultText { get { return DefaultValue.ToString(); } }

        protected override ErrorMessage Check(Object value)
        {
            return null;
        }
    }

    /// <summary>
    /// Sliding safety factor, stored as a string like the other result fields, with an empty
    /// default and no checks.
    /// </summary>
    class SSR : Item
    {
        public override string Caption { get { return "滑動安全率"; } }

        string value_;
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (string)value; } }

        public override Type Type { get { return typeof(string); } }

        public override bool IsOkBlank { get { return true; } }

        public override Object DefaultValue { get { return string.Empty; } }
        public override String DefaultText { get { return DefaultValue.ToString(); } }

        protected override ErrorMessage Check(Object value)
        {
            return null;
        }
    }

    /// <summary>
    /// 見出しをコンストラクタで受け取る計算結果のセル
    /// </summary>
    class Temple<T> : Item
    {
        /// <summary>
        /// The caption is fixed when the object is constructed, so several instances can share this
        /// class under different headings.
        /// </summary>
        private readonly string caption_;
        public Temple(string caption) { caption_ = caption; }

        public override string Caption { get { return caption_; } }

        T value_;
        /// <summary>
        /// The setter casts to T, but DefaultValue is always string.Empty. While IsDefault is set,
        /// Value therefore returns a string even when T is a different type.
        /// </summary>
        public override Object Value { get { if (!IsDefault) return value_; else return DefaultValue; } protected set { value_ = (T)value; } }

        public override Type Type { get { return typeof(T); } }

        public override bool IsOkBlank { get { return true; } }

        /// <summary>
        /// Because the default is string.Empty regardless of T, DefaultText is also empty for every
        /// T.
        /// </summary>
        public override Object DefaultValue { get { return string.Empty; } }
        public override String DefaultText { get { return DefaultValue.ToString(); } }

        protected override ErrorMessage Check(Object value)
        {
            return null;
        }
    }

    /// <summary>
    /// プログラムのバージョン。値は文字列から T (Version) を組み立てて返す。
    /// </summary>
    class Vers<T> : Item
    {
        public override string Caption { get { return "バージョン"; } }

        /// <summary>
        /// There is no backing field, and the setter discards its argument; Value is rebuilt from
        /// Text on every read by passing Text as the single constructor argument of T. For example,
        /// with T as Version and Text "1.2.3", this yields a Version object for 1.2.3. A null or
        /// empty Text returns null, and text the constructor rejects surfaces as an exception from
        /// Activator.CreateInstance.
        /// </summary>
        public override Object Value { get { if (String.IsNullOrEmpty(Text)) return DefaultValue; else return Activator.CreateInstance(typeof(T), Text); } protected set { } }

        public override Type Type { get { return typeof(T); } }

        public override bool IsOkBlank { get { return true; } }

        public override Object DefaultValue { get { return null; } }
        /// <summary>
        /// An empty DefaultText pairs with the null DefaultValue, so an unset version shows as
        /// blank.
        /// </summary>
        public override String DefaultText { get { return string.Empty; } }

        /// <summary>
        /// Validation always passes. A malformed version string is only detected when Value is
        /// read, not by Check.
        /// </summary>
        protected override ErrorMessage Check(Object value)
        {
            return null;
        }
    }
}
