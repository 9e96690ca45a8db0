using System;
using System.Collections.Generic;
using System.Linq;

namespace Data2D
{
	/// <summary>
	/// 2次元配列データのテンプレート クラスです。
	/// extends:Data2D
	/// </summary>
	/// <typeparam name="T">2次元配列として扱うデータ型</typeparam>
	public class Data2DTemplate<T> : Data2D<T>
	{
		/// <summary>
		/// Shared zero-length column used as a placeholder; it is never written to because any
		/// write to it reallocates the column.
		/// </summary>
		private readonly T[] DUMMYDATA = new T[0];

		private List<T[]> data_ { get; set; }
		public int RowCount { get; private set; }
		public int ColumnCount { get; private set; }
		public int RowOffset { get; set; }
		public int ColumnOffset { get; set; }

		/// <summary>
		/// 2次元配列の要素を取得・設定します（RowOffset・ColumnOffsetの値が加味されます）
		/// </summary>
		/// <param name="ColumnIndex">列インデックス</param>
		/// <param name="RowIndex">行インデックス</param>
		/// <returns></returns>
		public T this[int ColumnIndex, int RowIndex]
		{
			get {
				// Bounds are checked against the view's own counts before offsets are added, so a
				// view only reads inside its window.
				if (0 <= RowIndex && RowIndex < RowCount && 0 <= ColumnIndex && ColumnIndex < ColumnCount) {
					RowIndex += RowOffset;
					ColumnIndex += ColumnOffset;
					var d = ColumnIndex < data_.Count ? data_[ColumnIndex] : DUMMYDATA;
					// Columns can be shorter than RowCount, and a view can be wider than the stored
					// columns; cells past a column's end read as default(T).
					if (RowIndex < d.Length) {
						return d[RowIndex];
					} else {
						return default(T);
					}
				} else {
					throw new ArgumentOutOfRangeException(
					   "[" + RowIndex + "(+" + RowOffset + ")," + ColumnIndex + "(+" + ColumnOffset + ")]");
				}
			}
			set {
				// Offsets are applied before the check, so a negative offset can still reach a
				// valid cell.
				RowIndex += RowOffset;
				ColumnIndex += ColumnOffset;
				if (0 <= RowIndex && 0 <= ColumnIndex) {
					// Writing past the last stored column appends placeholder columns until the
					// index exists.
					while (data_.Count <= ColumnIndex) {
						data_.Add(DUMMYDATA);
					}
					var d = data_[ColumnIndex];
					if (RowIndex < d.Length) {
						d[RowIndex] = value;
					}
					else {
						// Grows to at least double the old length, or past the target row.
						// Example: length 4, row 10 gives max(8,10)+1 = 11.
						var nd = data_[ColumnIndex] = new T[Math.Max(d.Length * 2, RowIndex) + 1];
						d.CopyTo(nd, 0);
						nd[RowIndex] = value;
					}
					// The view's counts grow to hold the written cell, measured without the offsets.
					if (ColumnCount <= ColumnIndex - ColumnOffset) { ColumnCount = ColumnIndex - ColumnOffset + 1; }
					if (RowCount <= RowIndex - RowOffset) { RowCount = RowIndex - RowOffset + 1; }
				} else {
					throw new ArgumentOutOfRangeException(
					   "[" + RowIndex + "(+" + RowOffset + "," + ColumnIndex + "(+" + ColumnOffset + "]");
				}
			}
		}

		/// <summary>
		/// 領域を指定して取得します（RowOffset・ColumnOffsetの値が加味されます）
		/// </summary>
		/// <param name="ColumnIndex">列インデックス</param>
		/// <param name="RowIndex">行インデックス</param>
		/// <param name="Width">列数</param>
		/// <param name="Height">行数</param>
		/// <returns></returns>
		public Data2D<T> this[int ColumnIndex, int RowIndex, int Width, int Height]
		{
			get {
				// The clone shares column arrays, so writes that fit inside a column show through
				// to this grid.
				var data = (Data2DTemplate<T>)Clone();
				data.ColumnCount = Width;
				data.RowCount = Height;
				data.ColumnOffset += ColumnIndex;
				data.RowOffset += RowIndex;
				return data;
			}
			set {
				for (int y = 0; y < Height; y++) {
					for (int x = 0; x < Width; x++) {
						// The source is read from its own origin, while the target is written at
						// the given position.
						this[ColumnIndex + x, RowIndex + y] = value[x, y];
					}
				}
			}
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public Data2DTemplate()
		{
			data_ = new List<T[]>();
			RowCount = 0;
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="data">配列データ</param>
		public Data2DTemplate(T[][] data) : this()
		{
			foreach (var d in data) {
				Add(d);
			}
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="data">配列データ</param>
		public Data2DTemplate(List<T[]> data)
		{
			RowCount = 0;
			for (int i = 0; i < data.Count; i++) {
				// Null columns in the passed list are replaced in place, so the caller's list is
				// changed too.
				if (data[i] == null) { data[i] = DUMMYDATA; }
				if (RowCount < data[i].Length) {
					RowCount = data[i].Length;
				}
			}
			ColumnCount = data.Count;
			// The caller's list is kept, not copied.
			data_ = data;
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="data">複製されるデータ</param>
		public Data2DTemplate(Data2D<T> data) : this()
		{
			for (int x = 0; x < data.ColumnCount; x++) {
				for (int y = 0; y < data.RowCount; y++) {
					this[x, y] = data[x, y];
				}
			}
		}

		/// <summary>
		/// 横方向の要素列を取得します
		/// </summary>
		/// <param name="ColumnIndex">列インデックス</param>
		/// <returns></returns>
		public T[] Rows(int ColumnIndex)
		{
			var ret = new T[RowCount];
			for (int i = 0; i < ret.Length; i++) {
				ret[i] = this[ColumnIndex, i];
			}
			return ret;
		}

		/// <summary>
		/// 縦方向の要素列を取得します
		/// </summary>
		/// <param name="RowIndex">行インデックス</param>
		/// <returns></returns>
		public T[] Columns(int RowIndex)
		{
			var ret = new T[ColumnCount];
			for (int i = 0; i < ret.Length; i++) {
				ret[i] = this[i, RowIndex];
			}
			return ret;
		}

		/// <summary>
		/// 2次元配列にデータを追加します。この時、RowOffset・ColumnOffsetの値は無視されます
		/// </summary>
		/// <param name="data">追加データ</param>
		public void Add(T[] data)
		{
			data_.Add(data);
			ColumnCount++;
			// Offsets are ignored and the column is appended after any existing ones.
			if (RowCount < data.Length) {
				RowCount = data.Length;
			}
		}

		/// <summary>
		/// 全内容を削除します
		/// </summary>
		public void Clear()
		{
			data_.Clear();
			ColumnOffset = 0;
			RowOffset = 0;
			ColumnCount = 0;
			RowCount = 0;
		}

		/// <summary>
		/// 複製を作成します
		/// </summary>
		/// <returns></returns>
		public Data2D<T> Clone()
		{
			var ret = new Data2DTemplate<T>();
			for (int i = 0; i < data_.Count; i++) {
				// Only the column references are copied; the arrays are shared with the clone.
				ret.Add(data_[i]);
			}
			ret.RowOffset = RowOffset;
			ret.ColumnOffset = ColumnOffset;
			return ret;
		}
	}
}
