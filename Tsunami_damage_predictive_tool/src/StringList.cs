/*
 * Holds the working folder, which is the directory of the running assembly, the default data file
 * inside it, and the base name and extension of the file exchanged with the solvers.
 */
using System.IO;

namespace Tsunami_damage_predictive_tool
{
	/// <summary>
	/// ツールで使うフォルダ名・ファイル名
	/// </summary>
	public static class StringList
	{
		//作業フォルダ（ソルバの実行と受け渡しファイルの置き場所）: このプログラムのフォルダ
		public static readonly string TEMPWORKFOLDER = Path.GetDirectoryName(typeof(StringList).Assembly.Location);
		//起動時に読み込み、終了時に保存するデータファイル
		public static readonly string DEFAULTFILE = SettingData.Solver.FileTool.getFolderAndFile(TEMPWORKFOLDER, "default.xml");
		//ソルバとの受け渡しファイル
		public const string FILENAME = "TDPT";
		public const string FILENAME_EXTENSION = "txt";
	}
}
