using System;
using Tsunami_damage_predictive_tool.MainData.Item;

/// <summary>
/// 型を指定して使う文字セルのデータを実装するクラス
/// </summary>
namespace Tsunami_damage_predictive_tool.MainData.Item
{
    /// <summary>
    /// A cell holding an int status code. Its default is 0 and it never reports a check error.
    /// </summary>
    class Status : Item
    {

        private int value_ = 0;
        //セルの表示名
        public override string Caption { get { return "Status"; } }

        //このセルの値
        public override object Value
        {
            get
            {
                // At default state this returns the boxed 0 from DefaultValue, not value_.
                if(!IsDefault) return value_;
                else return DefaultValue;
            }
            protected set
            {
                // An unboxing cast. Only a boxed int is accepted, so a long or a string throws.
                value_ = (int)value;
            }
        }

        //このセルが扱う型
        public override Type Type { get { return typeof(int); } }

        //このセルの値が空になることを許可するか
        public override bool IsOkBlank { get { return true; } }

        //このセルのデフォルト値
        public override object DefaultValue {
            get
            {
                //--初期設定
                return 0;
            }
        }

        /// <summary>
        /// This must match DefaultValue, so changing one needs the other changed too.
        /// </summary>
        public override string DefaultText { get { return 0.ToString(); } }

        //値のチェック
        protected override ErrorMessage Check(object value)
        {
            return null;
        }
    }
}
