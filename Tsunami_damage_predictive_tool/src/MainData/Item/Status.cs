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
                // At default state this returns the boxed 0 from DefalutValue, not value_.
                if(!IsDefalut) return value_;
                else return DefalutValue;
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
        public override bool IsOkBrank { get { return true; } }

        //このセルのデフォルト値
        public override object DefalutValue {
            get
            {
                //--初期設定
                return 0;
            }
        }

        /// <summary>
        /// This must match DefalutValue, so changing one needs the other changed too.
        /// </summary>
        public override string DefalutText { get { return 0.ToString(); } }

        //値のチェック
        protected override ErrorMessage Check(object value)
        {
            return null;
        }
    }
}
