/*
 * Checks Data2D and HashList, first through the console output of their examples, captured by Run,
 * and then through their rules directly. Data2D indexes column then row, and four indexes give a
 * window with its own offsets and size over the same cells. HashList keeps a list of values per
 * key, with Count over all of them.
 */
using System;
using System.IO;
using Data2D;
using HashList;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Data2D と HashList の例題と規則
	/// </summary>
	public class LibraryTests
	{
		private static string Run(Action main)
		{
			// Console.Out is restored in finally, so a throwing example does not keep capturing
			// later output.
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try
			{
				main();
			}
			finally
			{
				Console.SetOut(console);
			}
			return output.ToString();
		}

		[Fact]
		public void Data2DExample_PrintsTheGridTheWindowAndTheSharedCell()
		{
			string output = Run(Data2DExample.Main);
			Assert.Contains("  c0 c1 c2", output);
			// Carriage returns are removed so the check holds whether lines end with CRLF or LF.
			Assert.Contains("window [1,1] 2x2:\n  b1 b2\n  c1 c2", output.Replace("\r", ""));
			Assert.Contains("window.Columns(0): b1 c1", output);
			Assert.Contains("grid[0,0] = X", output);
		}

		[Fact]
		public void HashListExample_PrintsTheListsAndTheCounts()
		{
			string output = Run(HashListExample.Main);
			Assert.Contains("a: 1, 2 / b: 3 / Count 3", output);
			Assert.Contains("Remove(a, 1) -> a: 2 / Count 2", output);
			Assert.Contains("Remove(b) -> Count 1", output);
		}

		private static Data2D<string> Grid()
		{
			// Each inner array is a row, so grid[1, 0] is a1.
			return new Data2DTemplate<string>(new string[][] { new[] { "a0", "a1", "a2" }, new[] { "b0", "b1", "b2" }, new[] { "c0", "c1", "c2" } });
		}

		[Fact]
		public void Data2D_AWritePastTheEndGrowsTheGrid()
		{
			Data2D<string> grid = new Data2DTemplate<string>();
			grid.Add(new[] { "a0" });
			// The grid has one row of one cell; writing at column 2, row 3 grows it to 3 columns
			// and 4 rows, and the new cells are null.
			grid[2, 3] = "x";
			Assert.Equal(3, grid.ColumnCount);
			Assert.Equal(4, grid.RowCount);
			Assert.Equal("x", grid[2, 3]);
			Assert.Null(grid[0, 3]);
			Assert.Null(grid[1, 0]);
		}

		[Fact]
		public void Data2D_AWindowHasItsOwnBoundsAndOffsets()
		{
			// Starts at column 1, row 1 and spans two each way: b1 b2 / c1 c2.
			Data2D<string> window = Grid()[1, 1, 2, 2];
			Assert.Equal(2, window.ColumnCount);
			Assert.Equal(2, window.RowCount);
			Assert.Equal(1, window.ColumnOffset);
			Assert.Equal(1, window.RowOffset);
			Assert.Equal("b1", window[0, 0]);
			Assert.Equal(new[] { "c1", "c2" }, window.Rows(1));
			Assert.Equal(new[] { "b2", "c2" }, window.Columns(1));
			//窓の外は読めない
			Assert.Throws<ArgumentOutOfRangeException>(() => window[2, 0]);
			Assert.Throws<ArgumentOutOfRangeException>(() => window[0, -1]);
			//窓の中の窓は位置を足し合わせる
			Assert.Equal("c2", window[1, 1, 1, 1][0, 0]);
		}

		[Fact]
		public void Data2D_AWindowAndACloneShareTheData()
		{
			Data2D<string> grid = Grid();
			grid[1, 1, 2, 2][0, 0] = "w";
			grid.Clone()[0, 2] = "c";
			Assert.Equal("w", grid[1, 1]);
			Assert.Equal("c", grid[0, 2]);

			//窓を通した書き込みは窓の大きさを変えず、元より広い窓では列を足して書く
			Data2D<string> window = grid[1, 1, 2, 2];
			window[1, 1] = "v";
			Assert.Equal(2, window.ColumnCount);
			Assert.Equal(2, window.RowCount);
			Assert.Equal("v", grid[2, 2]);
			Data2D<string> wide = grid[1, 0, 4, 3];
			// Four columns over a three-column grid: column 3 here is grid column 4, which reads
			// null until written, while grid column 3 stays null.
			Assert.Null(wide[3, 0]);
			wide[3, 1] = "x";
			Assert.Equal(4, wide.ColumnCount);
			Assert.Equal("x", wide[3, 1]);
			Assert.Null(wide[2, 1]);
		}

		[Fact]
		public void Data2D_TheRegionSetterCopiesTheSourceFromItsOrigin()
		{
			Data2D<string> grid = Grid();
			// Per the asserts, columns 0–1 of rows 1–2 end up with a1 a2 / b1 b2, the original
			// cells of columns 1–2 in rows 0–1, and row 0 is unchanged.
			grid[1, 0, 2, 2] = grid[0, 1, 2, 2];
			Assert.Equal(new[] { "a0", "a1", "a2" }, grid.Rows(0));
			Assert.Equal(new[] { "a1", "a2", "b2" }, grid.Rows(1));
			Assert.Equal(new[] { "b1", "b2", "c2" }, grid.Rows(2));
		}

		[Fact]
		public void HashList_CountsValuesAcrossKeys_AndRemovesThem()
		{
			HashList<string, int> list = new HashList<string, int>();
			list.Add("a", 1);
			list.Add("a", 2);
			list.Add("b", 3);
			Assert.Equal(3, list.Count);

			//キーはあるが値がない: true、数は変わらない
			Assert.True(list.Remove("a", 9));
			Assert.Equal(3, list.Count);
			Assert.False(list.Remove("c", 1));
			// Removing b's last value drops the key as well, so TryGetList finds no list.
			Assert.True(list.Remove("b", 3));
			Assert.Equal(2, list.Count);
			System.Collections.Generic.List<int> b;
			Assert.False(list.TryGetList("b", out b));

			// Removing a key takes both its values, 1 and 2, leaving Count 0.
			Assert.True(list.Remove("a"));
			Assert.False(list.Remove("a"));
			Assert.Equal(0, list.Count);

			list.Add("d", 4);
			list.Clear();
			Assert.Equal(0, list.Count);
			Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => list["d"]);
		}
	}
}
