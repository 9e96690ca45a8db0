using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using Tsunami_damage_predictive_tool.MainData;

namespace Tsunami_damage_predictive_tool.SettingData.Solver
{
	class Solver1
	{
		public delegate void end_();
		public event end_ End = null;
		readonly string SOLVERNAME = "Solver1";
		ManagementData_ md;
		readonly string path = FileTool.getFolderAndFile(new string[] { StringList.TEMPWORKFOLDER, StringList.FILENAME + "." + StringList.FILENAME_EXTENSION });

		public ErrorMessage SolverStart(ManagementData_ md)
		{
			ErrorMessage eM;
			eM = md.CreateSolverFile(path, 0);
			if (eM == null)
			{
				eM = StartSolver(md);
			}
			return eM;
		}
		#region 計算

		/// <summary>
		///一時作業フォルダ内のソルバを実行する。
		/// </summary>
		/// <param name="md">プロジェクトデータ</param>
		/// <returns>エラーの際のエラーメッセージ</returns>
		ErrorMessage StartSolver(ManagementData_ md)
		{
			this.md = md;
			BackgroundWorker backgroundWorker = new BackgroundWorker();

			//イベントハンドラの追加
			backgroundWorker.DoWork += new DoWorkEventHandler(bw_DoWork);
			backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

			//進捗状況報告の機能のオプション
			backgroundWorker.WorkerReportsProgress = true;
			backgroundWorker.RunWorkerAsync();
			backgroundWorker.Dispose();
			return null;
		}


		private void bw_DoWork(object sender, DoWorkEventArgs e)
		{
			//インスタンスの生成
			ProcessStartInfo startInfo = new ProcessStartInfo();
			//フォルダの名前
			startInfo.WorkingDirectory = StringList.TEMPWORKFOLDER;
			//起動するアプリケーション
			startInfo.FileName = "cmd.exe";
			//起動時の引数
			startInfo.Arguments = "/c " + SOLVERNAME + ".exe";
			//リダイレクト
			startInfo.RedirectStandardOutput = false;
			//エラーストリームのリダイレクト
			startInfo.RedirectStandardError = true;
			//コンソール画面を開かない
			startInfo.CreateNoWindow = true;
			//OSシェルを使用するかどうか
			startInfo.UseShellExecute = false;
			//インスタンス
			Process process = new Process();
			process.StartInfo = startInfo;
			//プロセス実行開始
			process.Start();
			string stdError;
			bool isDummy = false;
			if (!isDummy)
			{
				//エラーメッセージ（終了を待つ前に読み切り、ソルバが書き込みで止まらないようにする）
				stdError = process.StandardError.ReadToEnd();
				while (!process.HasExited)
				{
					System.Threading.Thread.Sleep(10);
				}

				process.Close();
				process.Dispose();
				e.Result = "";
				//エラーメッセージを受け取る。
				if (stdError != "")
				{
					//計算異常終了
					//エラーの受け渡し
					e.Result = stdError;
				}
			}
			else
			{
				process.Close();
				process.Dispose();
				e.Result = "ソルバの起動に失敗しました。";
			}

		}

		private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			//ソルバを起動できなかった場合はその理由を伝える
			string mes = e.Error != null ? e.Error.Message : e.Result.ToString();
			if (mes == "")
			{
				ErrorMessage eM = md.AddData(path);
				if (eM != null)
				{
					MessageBox.Show(eM.message);
				}
			}
			else
			{
				MessageBox.Show("計算が異常終了しました。\r\n" + mes, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (End != null)
			{
				End();
			}

		}

		public bool KillSolver()
		{
			bool ret = false;

			Process[] ps = Process.GetProcessesByName(SOLVERNAME);
			for (var i = 0; i < ps.Length; i++)
			{
#if DEBUG
				System.Console.WriteLine("process is killed:" + ps[i].ToString());
#endif
				ps[i].Kill();
				ret = true;
			}
			return ret;
		}

		#endregion
	}
}
