using Tsunami_damage_predictive_tool.MainData.Item;
using Tsunami_damage_predictive_tool.SettingData;

/// <summary>
/// Tsunami_damage_predictive_tool.MainData
/// このツールの設定値を記録するクラスのnamespace
/// </summary>
namespace Tsunami_damage_predictive_tool.MainData
{
    /// <summary>
    /// ツールの設定値クラス
    /// 内容物
    ///         セルのセット
    ///         全セルの設定値のエラーチェック
    ///         全セルの設定値のエラーマネージャ―のセット
    ///         全セルの設定値の文字列へのセーブ
    ///         全セルの設定値の文字列からのロード
    /// </summary>
    public interface ManagementData_
    {
        /// <summary>
        /// それぞれの数値の状況
        /// </summary>
        int Status
        {
            // A single int summarising the state of all values.
            get;
        }

        /// <summary>
        /// 目的のキーがさす記号の名前を取得する
        /// </summary>
        /// <param name="key">指定値</param>
        /// <returns>目的の変数の名前</returns>
        string GetCaption(ManagementData.Namekey key);

        /// <summary>
        /// 目的の値に現在関連付けられている文章を渡す
        /// </summary>
        /// <param name="key">ManagementData.Namekeyのものの一つを渡す</param>
        /// <returns></returns>
        string GetText(ManagementData.Namekey key);

        /// <summary>
        /// 目的の値を渡すために使われる
        /// ITEMに封された具体的な値を渡すため、このままでは扱いずらいだろう
        /// </summary>
        /// <param name="key">ManagementData.Namekeyのものの一つを渡す</param>
        /// <returns></returns>
        object GetValue(ManagementData.Namekey key);

        /// <summary>
        /// 指定した値が使われる型を取得する
        /// </summary>
        /// <param name="key">キー。ManagementData.Namekeyのものの一つを渡す</param>
        /// <returns></returns>
        int GetNeedType(ManagementData.Namekey key);

        /// <summary>
        /// その場にある文字について、誤りがないか判定しつつその値を適応する
        /// </summary>
        /// <param name="key">目的のキー。ManagementData.Namekeyのものの一つを渡す</param>
        /// <param name="text">目的の値</param>
        /// <returns>結果。無事であればnull値が概要；</returns>
        ErrorMessage SetText(ManagementData.Namekey key, string text);

        /// <summary>
        /// その場にある文字について、誤りがないか判定する
        /// </summary>
        /// <param name="key">目的のキー。ManagementData.Namekeyのものの一つを渡す</param>
        /// <param name="text"></param>
        /// <returns>結果。無事であればnull値も概要；</returns>
        ErrorMessage CheckText(ManagementData.Namekey key, string text, bool level);

        /// <summary>
        /// エラーが発生していかを判定する
        /// </summary>
        /// <returns>結果。無事であればnull値も概要；</returns>
        ErrorMessage IsError();

        /// <summary>
        /// すべてをセルをデフォルト状態に戻す
        /// </summary>
        void Clear();

        /// <summary>
        /// ファイルへセーブする
        /// </summary>
        /// <param name="path">セーブするファイルのパス</param>
        /// <returns>セーブの結果をErrorManageで返す</returns>
        ErrorMessage Save(string path);

        /// <summary>
        /// ファイルからロードする
        /// </summary>
        /// <param name="path">ロードするファイルのパス</param>
        /// <returns>ロードの結果をErrorManageで返す</returns>
        ErrorMessage Read(string path);

        /// <summary>
        /// セルから数値を受け取るようにする。インターフェースのようなもの
        /// </summary>
        /// <param name="key">ManagementData.Namekeyのものの一つを渡す</param>
        /// <param name="obj">セルから数値を受け取れるように設定するもの</param>
        void ValueAddListener(ManagementData.Namekey key, object obj);

        /// <summary>
        /// セルから数値を受け取るようにする。インターフェースのようなもの
        /// </summary>
        /// <param name="key">ManagementData.Namekeyのものの一つを渡す</param>
        /// <param name="listener">セルから数値を受け取れるように設定するもの</param>
        void ValueAddListener(ManagementData.Namekey key, Item.Item.ChangedValue_ listener);

        /// <summary>
        /// セルから数値を受け取るようにする。インターフェースのようなもの
        /// </summary>
        /// <param name="key">ManagementData.Namekeyのものの一つを渡す</param>
        /// <param name="obj">セルへ文字を記すように設定するもの</param>
        void TextAddListener(ManagementData.Namekey key, object obj);

        /// <summary>
        /// このインスタンスに機体から取り出した形式の配列で代入する
        /// </summary>
        /// <param name="str">設定値群のファイルのテキストデータのようなもの</param>
        /// <returns>実行の成功、失敗の判定</returns>
        ErrorMessage AddData(string str);

        /// <summary>
        /// ファイルを検出側へ渡すためのファイルを作成する
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="outType">出力形式</param>
        /// <returns>ファイルが無事出力されたのか</returns>
        ErrorMessage CreateSolverFile(string path, int outType);

        /// <summary>
        /// クローンを作成して返す
        /// </summary>
        /// <returns>クローン</returns>
        ManagementData_ Clone();
    }


    /// <summary>
    /// A round trip from text to text. ReadFromString returns false when the string cannot be taken
    /// in.
    /// </summary>
    public interface SaveRead
    {
        /// <summary>
        /// The string made here is meant to be accepted by ReadFromString.
        /// </summary>
        string SaveToString();

        bool ReadFromString(string sr);
    }

}
