/*
 * A generic Item for one numeric setting: it reports a fixed caption, T as its type, default(T) as
 * its default and an empty default text, refuses blanks, and Check maps an input to an error, a
 * warning or no message.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;

#endregion

namespace Tsunami_damage_predictive_tool.MainData.Item
{
    internal class TID<T> : Item
    {
        private T value_;

        #region プロパティ

        public override string Caption
        {
            get { return "タンク内径"; }
        }

        public override object Value
        {
            // While IsDefault is set, the stored value is ignored and default(T) is returned.
            get { return IsDefault ? DefaultValue : value_; }
            // The boxed value is cast straight to T, so a value of another type throws
            // InvalidCastException.
            protected set { value_ = (T)value; }
        }

        public override Type Type
        {
            get { return typeof(T); }
        }

        public override bool IsOkBlank
        {
            get { return false; }
        }

        public override Object DefaultValue
        {
            get { return default(T); }
        }

        public override string DefaultText
        {
            get { return ""; }
        }

        #endregion

        /// <summary>
        /// 値の妥当性チェックを行う
        /// </summary>
        /// <param name="value">入力値</param>
        /// <returns>エラーメッセージ</returns>
        protected override ErrorMessage Check(Object value)
        {
            ErrorMessage mes = null;
            // The input is unboxed as double, whatever T is.
            var d = (double)value;

            if (d <= 0)
            {
                mes = new ErrorMessage(ErrorMessage.MType.Error, Caption + "の値を0より大きく設定してください。");
            }
            // This runs after the lower-bound test, and the two ranges don't overlap: 0 gives an
            // Error, 200 a Warning, and 150 itself passes with null because the test is strict.
            if (150 < d)
            {
                mes = new ErrorMessage(ErrorMessage.MType.Warning, Caption + "の値が150以上です。");
            }
            return mes;
        }
    }
}
