// 代替品: 外部ソルバ (Solver1.exe, Solver2.exe, Solver3.exe) の共通部分。
// 受け渡しファイルの読み書きと、津波がタンクに及ぼす力と安全率の計算式をここにまとめる。
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Solver
{
	/// <summary>
	/// 受け渡しファイル (作業フォルダの TDPT.txt、Shift-JIS、1行に1値)
	/// </summary>
	internal class ExchangeFile
	{
		public const string PATH = "TDPT.txt";
		public static readonly Encoding ENCODING = Encoding.GetEncoding("shift-jis");

		/// <summary>
		/// 1 消防本部名 2 事業所名 3 タンク番号 4 許可容量 PC 5 内径 D 6 自重 W 7 真液比重 ρl
		/// 8 貯蔵量 V 9 浸水深 h 10 流速 U 11 重力加速度 g 12 海水比重 ρs 13 摩擦係数 μ (14 以降 計算結果)
		/// </summary>
		public string[] Lines;
		public double PC, D, W, RhoL, V, H, U, G, RhoS, Mu;

		/// <summary>
		/// 少なくとも lineCount 行あるファイルを読む。足りない行や数値でない値は例外で理由を返す。
		/// </summary>
		public static ExchangeFile Read(int lineCount)
		{
			ExchangeFile f = new ExchangeFile();
			f.Lines = File.ReadAllLines(PATH, ENCODING);
			if (f.Lines.Length < lineCount)
			{
				throw new FormatException(PATH + "の行数が" + lineCount + "行に足りません。(" + f.Lines.Length + "行)");
			}
			f.PC = Number(f.Lines, 4);
			f.D = Number(f.Lines, 5);
			f.W = Number(f.Lines, 6);
			f.RhoL = Number(f.Lines, 7);
			f.V = Number(f.Lines, 8);
			f.H = Number(f.Lines, 9);
			f.U = Number(f.Lines, 10);
			f.G = Number(f.Lines, 11);
			f.RhoS = Number(f.Lines, 12);
			f.Mu = Number(f.Lines, 13);
			return f;
		}

		private static double Number(string[] lines, int line)
		{
			double d;
			if (!double.TryParse(lines[line - 1].Trim(), out d))
			{
				throw new FormatException(PATH + "の" + line + "行目が数値ではありません。: " + lines[line - 1]);
			}
			return d;
		}

		public static void Write(string[] lines)
		{
			File.WriteAllLines(PATH, lines, ENCODING);
		}

		/// <summary>
		/// ソルバの本体を実行し、失敗した理由は標準エラーへ書く (ファイルはそのまま)。
		/// </summary>
		public static int Run(Action solve)
		{
			try
			{
				solve();
				return 0;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
				return 1;
			}
		}
	}

	/// <summary>
	/// 津波がタンクに及ぼす力と安全率
	/// </summary>
	internal class TankForce
	{
		public double Fr;  //フルード数 U/√(g·h)
		public double Ah;  //水平波力に係る浸水深係数 1+Fr²/2
		public double Av;  //鉛直波力に係る浸水深係数 1+Fr²/4
		public double Fh;  //津波の波力 ½·ρs·g·(αh·h)²·D (kN)
		public double Fv;  //津波の浮力 ρs·g·αv·h·π·D²/4 (kN)
		public double FSR; //浮き上がり安全率 Wv/Fv
		public double SSR; //滑動安全率 R/Fh
		public double R;   //水平抵抗力 μ·max(Wv−Fv,0) (kN)
		public double Wv;  //鉛直荷重 W+ρl·g·V (kN)

		public TankForce(ExchangeFile f, double h, double v)
		{
			if (h <= 0)
			{
				throw new ArgumentException("津波浸水深は0より大きくなければなりません。: " + h);
			}
			Fr = f.U / Math.Sqrt(f.G * h);
			Ah = 1 + Fr * Fr / 2;
			Av = 1 + Fr * Fr / 4;
			Fh = 0.5 * f.RhoS * f.G * (Ah * h) * (Ah * h) * f.D;
			Fv = f.RhoS * f.G * Av * h * Math.PI * f.D * f.D / 4;
			Wv = f.W + f.RhoL * f.G * v;
			R = f.Mu * Math.Max(Wv - Fv, 0);
			FSR = Wv / Fv;
			SSR = R / Fh;
		}

		/// <summary>
		/// 計算結果9行 (ManagementData.AddData の読む順、小数3桁)
		/// </summary>
		public string[] Lines()
		{
			return new double[] { Fr, Ah, Av, Fh, Fv, FSR, SSR, R, Wv }.Select(d => d.ToString("F3")).ToArray();
		}
	}
}
