/*
 * Declares a grid indexed column first, with settable offsets that shift indexing and a four-index
 * indexer that reads or writes a rectangular region.
 */
namespace Data2D
{
	/// <summary>
	/// 2次元配列データのインターフェイスです。
	/// </summary>
	/// <typeparam name="T">2次元配列として扱うデータ型</typeparam>
	public interface Data2D<T>
	{
		int RowCount { get; }
		int ColumnCount { get; }
		int RowOffset { get; set; }
		int ColumnOffset { get; set; }
		T this[int ColumnIndex, int RowIndex] { get; set; }
		Data2D<T> this[int ColumnIndex, int RowIndex, int Width, int Height] { get; set; }
		/// <summary>
		/// Rows takes a column index and Columns takes a row index, matching the column-first
		/// indexer order.
		/// </summary>
		T[] Rows(int ColumnIndex);
		T[] Columns(int RowIndex);
		void Add(T[] data);
		void Clear();
		Data2D<T> Clone();
	}
}
