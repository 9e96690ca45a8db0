/*
 * Runs an external solver program and reports when it finishes. SolverStart has the management
 * data write the solver's input file into the temp work folder, then runs the solver executable
 * through cmd.exe on a BackgroundWorker thread. The worker reads the solver's standard error and
 * polls until the process exits. The completion handler raises End when no error text came back,
 * and otherwise shows that text in a message box. KillSolver ends every process named after the
 * solver, whether or not this instance started it.
 */
using System;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Tsunami_damage_predictive_tool.MainData;

namespace Tsunami_damage_predictive_tool.SettingData.Solver
{
    class Solver3
    {

        // ソルバの名前
        private readonly String SOLVERNAME = "Solver3";
        // ソルバへの入力ファイル
        private readonly string path = FileTool.getFolderAndFile(new string[] { StringList.TEMPWORKFOLDER, StringList.FILENAME + "." + StringList.FILENAME_EXTENSION });

        // 外部に通知
        public event end_ End;

        #region サーバ処理

        /// <summary>
        /// ソルバを始動して終われば終わったことを教える
        /// </summary>
        /// <param name="md"></param>
        /// <returns></returns>
        public ErrorMessage SolverStart(ManagementData_ md)
        {
            ErrorMessage ret;

            // ファイルを作る
            ret = md.CreateSolverFile(path, 1);

            // ファイルができたらソルバを始動する
            if (ret == null)
            {
                ret = StartSolver();
            }

            // StartSolver always returns null, so a null result only means the launch began; the
            // solver's outcome arrives later through End or the error box.
            return ret;
        }

        /// <summary>
        /// Writes one value per line in Shift-JIS in a fixed order, and returns null on success or
        /// an error message if writing throws.
        /// </summary>
        private ErrorMessage CreateSolverFile(ManagementData_ md, string path)
        {
            StreamWriter sw;
            try
            {
                sw = new StreamWriter(path, false, Encoding.GetEncoding("shift-jis"));

                sw.WriteLine(md.GetValue(ManagementData.Namekey.FireFightingHeadquartersName));       // 1) 名前
                sw.WriteLine(md.GetValue(ManagementData.Namekey.PlaceOfBusinessName));                // 2) 施設名
                sw.WriteLine(md.GetValue(ManagementData.Namekey.TankNumber));                         // 3) タンク番号
                sw.WriteLine(md.GetValue(ManagementData.Namekey.PermissionCapacity));                 // 4) 許可貯蔵量
                sw.WriteLine(md.GetValue(ManagementData.Namekey.TankInsideDiameter));                 // 5) タンク内径
                // The height line is written from the entered value or estimated from the
                // diameter; when neither flag is true no line is written, and every later value
                // moves up one line.
                if (md.GetValue(ManagementData.Namekey.TankPrudenceInput).Equals(true))
                {
                    sw.WriteLine(md.GetValue(ManagementData.Namekey.TankPrudence));                   // 6) タンク高さ
                }
                else if (md.GetValue(ManagementData.Namekey.TankUnKnown).Equals(true))
                {
                    // Estimated height is 1.4·D² + 52·D; for example, a diameter of 10 gives 140 +
                    // 520 = 660. The (double) casts throw if the stored value is not a boxed
                    // double, and the catch below turns that into an error message.
                    sw.WriteLine(1.4 * (double)md.GetValue(ManagementData.Namekey.TankInsideDiameter) * (double)md.GetValue(ManagementData.Namekey.TankInsideDiameter)
                                + 52 * (double)md.GetValue(ManagementData.Namekey.TankInsideDiameter));
                }
                sw.WriteLine(md.GetValue(ManagementData.Namekey.TheRealLiquiorRatioPileOfAContent));  // 7) 危険物の密度
                sw.WriteLine(md.GetValue(ManagementData.Namekey.QuantiryToBeStored));                 // 8) 現実の貯蔵量
                sw.WriteLine(md.GetValue(ManagementData.Namekey.TsunamiFlood));                       // 9) 津波の高さ
                sw.WriteLine(md.GetValue(ManagementData.Namekey.TsunamiFlowVelocity));                // 10) 津波の流速
                sw.WriteLine(md.GetValue(ManagementData.Namekey.AccelerationDueToGravity));           // 11) 重力加速度
                sw.WriteLine(md.GetValue(ManagementData.Namekey.SeaWaterSpecificGravity));            // 12) 海水の比重
                sw.WriteLine(md.GetValue(ManagementData.Namekey.CoefficientOfFriction));              // 13) 地盤摩擦係数
            }
            catch (Exception ex)
            {
                return new ErrorMessage(ErrorMessage.MType.Error, path + "に書き込みができませんでした。\n" + ex);
            }
            if (sw != null) { sw.Close(); }

            return null;
        }

        /// <summary>
        /// ファイルができてるかどうか確認しながらソルバを動かす
        /// </summary>
        /// <returns></returns>
        private ErrorMessage StartSolver()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(this.bw_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            worker.WorkerReportsProgress = true;
            // RunWorkerAsync returns at once, so StartSolver returns before the solver has run.
            worker.RunWorkerAsync();
            worker.Dispose();
            return null;
        }

        /// <summary>
        /// 乖離計算を別スレッドで実行する関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            ProcessStartInfo psInfo = new ProcessStartInfo();
            // 必要な情報を設定する
            psInfo.WorkingDirectory = StringList.TEMPWORKFOLDER;

            // The solver is started through cmd /c, so the executable name is resolved in the
            // working directory set above.
            psInfo.FileName = "cmd.exe";
            // ソルバを実行するコマンド
            psInfo.Arguments = "/c " + SOLVERNAME + ".exe";
            psInfo.RedirectStandardOutput = false;
            psInfo.RedirectStandardError = true;

            // プロセスのウィンドウを表示しない
            psInfo.CreateNoWindow = true;
            // Redirecting standard error requires UseShellExecute to be false.
            psInfo.UseShellExecute = false;

            Process p = new Process();
            p.StartInfo = psInfo;
            p.Start();

            // Standard error is read to its end before waiting for the exit, so a solver that
            // writes more than the pipe buffer holds is never left blocked on the write.
            string errorString = p.StandardError.ReadToEnd();
            // Polls every 10 ms until the process has exited.
            do
            {
                // 少し休憩
                System.Threading.Thread.Sleep(10);
            }while (!p.HasExited);
            p.Close();
            p.Dispose();

            // An empty string means success; any text on standard error, even a warning, makes the
            // completion handler treat the run as failed.
            e.Result = "";
            if (errorString != "")
            {
                e.Result =  errorString;
            }
        }

        /// <summary>
        /// 計算が終わったら終わったことを外部に知らせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork sets Result to a string unless it throws; then its exception is the error,
            // since reading Result would throw again on this thread.
            string errorString = e.Error != null ? e.Error.Message : e.Result.ToString();

            // End fires only on an empty error string and only when a handler is subscribed.
            if (errorString == "")
            {
                if (End != null) { End(); }
            }
            else
            {
                // The completion handler runs on the synchronization context that started the
                // worker, so the message box appears there.
                MessageBox.Show("計算が異常終了しました。\r\n" + errorString, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// ソルバを強制終了する
        /// </summary>
        /// <returns></returns>
        public bool KillSolver()
        {
            // 親プロセス場終わるための関数なのでソルバが立ち上がっていなくても殺せる
            // ソルバが立ち上がっているかどうかの確認は他のところでしてほしい

            //プロセス名の一致するプロセスを全て取得 
            bool ret = false;

            // Matches by process name without the .exe suffix, so every process with that name on
            // the machine is killed, including ones this class did not start.
            Process[] ps = System.Diagnostics.Process.GetProcessesByName(SOLVERNAME);
            for (int i = 0; i < ps.Length; i++)
            {
                Console.WriteLine("process is killed:" + ps[i].ToString());
                ps[i].Kill();
                ret = true;
            }
            // Returns true when at least one matching process was found, and false when none was
            // found.
            return ret;
        }
        #endregion

        /// <summary>
        /// 終了したことを外部に知らせるためのデリゲートを作る
        /// </summary>
        public delegate void end_();


    }
}
