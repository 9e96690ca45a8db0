/*
 * Builds a string table from two Add calls plus a third column written through the indexer, and
 * prints it. It then reads a 2×2 window that starts at column 1 and row 1. Finally it writes
 * through a Clone and reads the original to show that the two share data.
 */
using System;

namespace Data2D
{
	/// <summary>
	/// Data2D の使い方の例: 表を作り、窓を取り出して読み、複製がデータを共有することを示す。
	/// </summary>
	public static class Data2DExample
	{
		public static void Main()
		{
			//Add で列を足し、インデクサで3列目を書く（書き込みで表が広がる）
			Data2D<string> grid = new Data2DTemplate<string>();
			grid.Add(new string[] { "a0", "a1", "a2" });
			grid.Add(new string[] { "b0", "b1", "b2" });
			for (int i = 0; i < 3; i++)
			{
				grid[2, i] = "c" + i;
			}
			Print("grid", grid);

			//列1・行1から 2×2 の窓
			Data2D<string> window = grid[1, 1, 2, 2];
			Print("window [1,1] 2x2", window);
			Console.WriteLine("window.Rows(0): " + string.Join(" ", window.Rows(0)));
			Console.WriteLine("window.Columns(0): " + string.Join(" ", window.Columns(0)));

			//複製は元の表とデータを共有する
			Data2D<string> clone = grid.Clone();
			clone[0, 0] = "X";
			Console.WriteLine("clone[0,0] = X -> grid[0,0] = " + grid[0, 0]);
		}

		private static void Print(string title, Data2D<string> data)
		{
			Console.WriteLine(title + ":");
			// Each printed line is data.Rows(c) for one column index c, so every line of output is
			// one column of the table.
			for (int c = 0; c < data.ColumnCount; c++)
			{
				Console.WriteLine("  " + string.Join(" ", data.Rows(c)));
			}
		}
	}
}
