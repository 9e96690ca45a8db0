// 代替品: 外部ソルバ Solver1.exe の代わり。
// 受け渡しファイルの入力13行から津波の力と安全率を計算し、入力13行と計算結果9行に書き換える。
using System.Linq;

namespace Solver
{
	internal static class Solver1
	{
		static int Main()
		{
			return ExchangeFile.Run(() =>
			{
				ExchangeFile f = ExchangeFile.Read(13);
				TankForce force = new TankForce(f, f.H, f.V);
				ExchangeFile.Write(f.Lines.Take(13).Concat(force.Lines()).ToArray());
			});
		}
	}
}
