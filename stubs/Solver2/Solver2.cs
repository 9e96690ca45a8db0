// 代替品: 外部ソルバ Solver2.exe の代わり。
// 受け渡しファイル (入力13行と計算結果9行) を「見出し: 値 単位」の読める報告に書き換える。
using System.Linq;

namespace Solver
{
	internal static class Solver2
	{
		private static readonly string[] CAPTIONS =
		{
			"消防本部名", "事業所名", "タンク番号", "許可容量", "タンク内径", "自重", "内容物の真液比重",
			"貯蔵量", "津波浸水深", "津波流速", "重力加速度", "海水比重", "摩擦係数",
			"フルード数", "タンク水平波力に係る浸水深係数", "タンク鉛直波力に係る浸水深係数", "津波の波力", "津波の浮力",
			"浮き上がり安全率", "滑動安全率", "水平抵抗力", "鉛直荷重",
		};
		private static readonly string[] UNITS =
		{
			"", "", "", "kL", "m", "kN", "", "kL", "m", "m/s", "m/s2", "", "",
			"", "", "", "kN", "kN", "", "", "kN", "kN",
		};

		static int Main()
		{
			return ExchangeFile.Run(() =>
			{
				ExchangeFile f = ExchangeFile.Read(CAPTIONS.Length);
				ExchangeFile.Write(CAPTIONS.Select((c, i) => (c + ": " + f.Lines[i].Trim() + " " + UNITS[i]).TrimEnd()).ToArray());
			});
		}
	}
}
