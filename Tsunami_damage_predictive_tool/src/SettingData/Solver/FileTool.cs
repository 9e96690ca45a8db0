/*
 * Static file-system helpers: WorkingDir yields the executable's folder, Copy and CopyDirectory
 * copy a file or a whole tree after creating missing destination folders, and getFolderAndFile
 * joins path parts with the platform separator.
 */
#region

using System;
using System.Text;
using System.IO;

#endregion

namespace Tsunami_damage_predictive_tool.SettingData.Solver
{
    internal class FileTool
    {
        #region プロパティ

        public static string WorkingDir
        {
            get { return Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath); }
        }

        #endregion

        /// <summary>
        /// Directory.CreateDirectory builds every missing level of the destination path; File.Copy
        /// then throws if the target exists and overwrite is false.
        /// </summary>
        public static void Copy(string sourceFileName, string destFileName, bool overwrite)
        {
            string destDir = Path.GetDirectoryName(destFileName);
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }
            File.Copy(sourceFileName, destFileName, overwrite);
        }

        /// <summary>
        /// フォルダを再帰的にコピーする
        /// </summary>
        /// <param name="sourceDirName">コピー元のディレクトリのパス</param>
        /// <param name="destDirName">コピー先のディレクトリのパス</param>
        public static void CopyDirectory(string sourceDirName, string destDirName)
        {
            //コピー先のディレクトリがなければ作成する
            if (Directory.Exists(destDirName) == false)
            {
                // Attributes are copied only for a newly made folder; an existing destination
                // keeps its own.
                Directory.CreateDirectory(destDirName);
                //属性もコピー
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }

            //コピー先のディレクトリ名の末尾に"\"をつける
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
                destDirName = destDirName + Path.DirectorySeparatorChar;

            //コピー元のディレクトリにあるファイルを、コピー先のディレクトリにコピーする
            string[] files = Directory.GetFiles(sourceDirName);
            // Same-named files already in the destination are overwritten.
            foreach (string file in files)
                File.Copy(file, destDirName + Path.GetFileName(file), true);

            //コピー元のディレクトリにあるディレクトリについて、再帰的に呼び出す
            string[] dirs = Directory.GetDirectories(sourceDirName);
            // Each recursive call creates its own destination subfolder before copying into it.
            foreach (string dir in dirs)
                CopyDirectory(dir, destDirName + Path.GetFileName(dir));
        }

        public static string getFolderAndFile(params string[] parts)
        {
            if (parts == null || parts.Length == 0)
            {
                return null;
            }

            // Null parts become empty strings, written back into the passed array itself.
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i] == null)
                {
                    parts[i] = string.Empty;
                }
            }

            int i1 = 1;
            StringBuilder strB = new StringBuilder();
            strB.Append(parts[0]);
            // Skips leading empty parts: while nothing has been appended, each next part is added,
            // so the first non-empty part starts the path.
            while (i1 < parts.Length)
            {
                if (strB.Length == 0)
                {
                    strB.Append(parts[i1]);
                    ++i1;
                    continue;
                }

                break;

            }

            while (i1 < parts.Length)
            {
                if (parts[i1].Length > 0)
                {
                    // Indexing is in range here: this loop only runs after the first loop has put
                    // a non-empty part into strB.
                    char last_char = strB[strB.Length - 1];
                    // A separator is added only when neither side already has one; on Windows the
                    // parts C:, empty, data and \x.txt join to C:\data\x.txt, with the empty part
                    // skipped.
                    if (last_char.Equals(Path.DirectorySeparatorChar) || parts[i1][0].Equals(Path.DirectorySeparatorChar))
                    {
                        strB.Append(parts[i1]);
                    }
                    else
                    {
                        strB.Append(Path.DirectorySeparatorChar + parts[i1]);
                    }
                }
                ++i1;
            }
            // Input whose parts are all empty or null returns an empty string.
            return strB.ToString();
        }
    }
}
