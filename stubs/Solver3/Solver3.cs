// 代替品: 外部ソルバ Solver3.exe の代わり。
// 受け渡しファイル (入力13行と計算結果9行) を、貯蔵率 0〜100% ごとにタンクが浮き上がる・滑動する
// 最小の浸水深 (0.01m 刻み、30m まで) を並べたグラフ用ファイル (Chart2D.SetFile が読む形式) に書き換える。
using System.Collections.Generic;

namespace Solver
{
	internal static class Solver3
	{
		static int Main()
		{
			return ExchangeFile.Run(() =>
			{
				ExchangeFile f = ExchangeFile.Read(22);
				List<string> lines = new List<string>();
				lines.Add(f.Lines[2].Trim());
				lines.Add("タンク内径 " + f.Lines[4].Trim() + " m");
				lines.Add("許可容量 " + f.Lines[3].Trim() + " kL");
				lines.Add("津波流速 " + f.Lines[9].Trim() + " m/s");
				lines.Add("貯蔵率(%) 浮き上がり 滑動");
				for (int rate = 0; rate <= 100; rate += 10)
				{
					string floating = "-", sliding = "-";
					for (int k = 1; k <= 3000 && (floating == "-" || sliding == "-"); k++)
					{
						TankForce force = new TankForce(f, k / 100.0, rate * f.PC / 100);
						if (floating == "-" && force.FSR <= 1) floating = (k / 100.0).ToString("F2");
						if (sliding == "-" && force.SSR <= 1) sliding = (k / 100.0).ToString("F2");
					}
					lines.Add(rate + " " + floating + " " + sliding);
				}
				ExchangeFile.Write(lines.ToArray());
			});
		}
	}
}
