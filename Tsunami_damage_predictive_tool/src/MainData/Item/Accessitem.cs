using System;

/// <summary>
/// Tsunami_damage_predictive_tool.MainData.Item
/// このツールで使われるセルに関する記録するクラスのnamespace
/// </summary>
namespace Tsunami_damage_predictive_tool.MainData.Item
{
    /// <summary>
    /// セルを管理するクラスのインターフェース
    /// </summary>
    public interface Accessitem
    {
        //====================
        //パブリックメンバ
        //内容物のアクセス関連メソッド
        //====================
        string Caption//セルの表示名
        {
            get;
        }

        object Value//セルに記されている値
        {
            get;
        }

        Type Type//セルの型
        {
            get;
        }

        /// <summary>
        /// This is the editable form of the cell. Value is read-only here, so changes come in
        /// through Text.
        /// </summary>
        string Text
        {
            get;
            set;
        }

        bool IsOkBlank//空の状態を許可しているか
        {
            get;
        }

        //セルのデフォルト値
        object DefaultValue
        {
            get;
        }

        //セルのデフォルト値
        string DefaultText
        {
            get;
        }

        //現在参照している値は、登録されているものかそうでないか
        bool IsDefault
        {
            // While this is true, Value reports DefaultValue rather than the entered value.
            get;
        }

        //その場に記されている内容にエラーがあるか
        ErrorMessage IsError
        {
            // Null means no error, as Check returns null when there is nothing to report.
            get;
        }

        //記されている目的の値をデフォルトに戻す
        void Clear();

        //渡される文字列に関連する型のエラーチェックを行う
        ErrorMessage Check(string value, bool level);
    }
}
