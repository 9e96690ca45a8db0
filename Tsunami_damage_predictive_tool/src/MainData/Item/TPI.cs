using System;
using Tsunami_damage_predictive_tool.MainData.Item;

/// <summary>
/// 型を指定して使う文字セルのデータを実装するクラス
/// </summary>
namespace Tsunami_damage_predictive_tool.MainData.Item
{
    /// <summary>
    /// A cell whose stored type is chosen by T. It always accepts blank input, and Check reports no
    /// error for any value.
    /// </summary>
    class TPI<T> : Item
    {

        private T value_ = default(T);

        //セルの表示名
        public override string Caption { get { return "タンク自重の入力"; } }

        //このセルの値
        public override object Value
        {
            get
            {
                // While the cell is at its default, the stored value_ is ignored and DefaultValue
                // is returned instead.
                if(!IsDefault) return value_;
                else return DefaultValue;
            }
            protected set
            {
                // An unboxing cast. The object given must already be a T, or InvalidCastException
                // is thrown.
                value_ = (T)value;
            }
        }

        //このセルが扱う型
        public override Type Type { get { return typeof(T); } }

        //このセルの値が空になることを許可するか
        public override bool IsOkBlank { get { return true; } }

        //このセルのデフォルト値
        public override object DefaultValue {
            get
            {
                //--初期設定
                return true;
            }
        }

        public override string DefaultText { get { return DefaultValue.ToString(); } }

        //値のチェック
        protected override ErrorMessage Check(object value)
        {
            return null;
        }
    }
}
