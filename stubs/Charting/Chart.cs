// 代替品: System.Windows.Forms.DataVisualization.Charting の Chart の代わり。
// Chart2D が使うメンバーだけを持ち、タイトル・軸タイトル・凡例と、各系列を点を結ぶ線で描く。
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public enum DateTimeIntervalType { Auto, Number }
	public enum IntervalAutoMode { FixedCount, VariableCount }
	/// <summary>
	/// Only two chart types exist in this stub, and OnPaint draws both as straight segments between
	/// points, whereas the library's Spline draws a smoothed curve.
	/// </summary>
	public enum SeriesChartType { Line, Spline }

	/// <summary>
	/// 名前で引ける要素の一覧
	/// </summary>
	public class NamedCollection<T> : Collection<T> where T : NamedElement
	{
		public T this[string name]
		{
			get { return this.First(e => e.Name == name); }
		}
	}

	public class NamedElement
	{
		public string Name { get; set; }
	}

	public class Grid
	{
		public bool Enabled { get; set; }
		public Color LineColor { get; set; } = Color.Black;
	}

	public class Axis
	{
		public double Interval { get; set; }
		public DateTimeIntervalType IntervalOffsetType { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public IntervalAutoMode IntervalAutoMode { get; set; }
		public double Minimum { get; set; } = double.NaN;
		public double Maximum { get; set; } = double.NaN;
		public Grid MinorGrid { get; } = new Grid();
		public string Title { get; set; } = "";
		public Font TitleFont { get; set; } = Control.DefaultFont;
	}

	public class ChartArea : NamedElement
	{
		public Axis AxisX { get; } = new Axis();
		public Axis AxisY { get; } = new Axis();
	}

	public class Legend : NamedElement
	{
	}

	public class Title : NamedElement
	{
		public string Text { get; set; } = "";
		public Font Font { get; set; } = Control.DefaultFont;
	}

	public class DataPoint
	{
		public double XValue { get; private set; }
		public double[] YValues { get; private set; }

		public void SetValueXY(double x, double y)
		{
			XValue = x;
			YValues = new double[] { y };
		}
	}

	public class Series : NamedElement
	{
		public string ChartArea { get; set; }
		public string Legend { get; set; }
		public string LegendText { get; set; }
		public SeriesChartType ChartType { get; set; }
		/// <summary>
		/// Every series defaults to blue in this stub, while the library's Series starts with an
		/// empty colour and takes one from the chart's palette when drawn.
		/// </summary>
		public Color Color { get; set; } = Color.Blue;
		public Collection<DataPoint> Points { get; } = new Collection<DataPoint>();
	}

	public class SeriesCollection : NamedCollection<Series>
	{
		public Series Add(string name)
		{
			Series s = new Series { Name = name };
			Add(s);
			return s;
		}
	}

	public class Chart : Control, ISupportInitialize
	{
		public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>();
		public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>();
		public SeriesCollection Series { get; } = new SeriesCollection();
		public NamedCollection<Title> Titles { get; } = new NamedCollection<Title>();

		public Chart()
		{
			BackColor = Color.White;
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			float top = 4;
			//タイトル
			foreach (Title t in Titles)
			{
				SizeF size = g.MeasureString(t.Text, t.Font);
				g.DrawString(t.Text, t.Font, Brushes.Black, (Width - size.Width) / 2, top);
				top += size.Height;
			}
			//凡例
			float legendWidth = 0;
			foreach (Series s in Series)
			{
				legendWidth = Math.Max(legendWidth, g.MeasureString(LegendText(s), Font).Width + 30);
			}
			float ly = top + 10;
			foreach (Series s in Series)
			{
				using (Pen pen = new Pen(s.Color, 2))
				{
					g.DrawLine(pen, Width - legendWidth, ly + 7, Width - legendWidth + 20, ly + 7);
				}
				g.DrawString(LegendText(s), Font, Brushes.Black, Width - legendWidth + 24, ly);
				ly += 18;
			}
			if (ChartAreas.Count == 0)
			{
				return;
			}
			// Only the first chart area is drawn, and every series goes into it and into the one
			// legend. Series.ChartArea, Series.Legend and the axis interval type and auto mode
			// settings are ignored, unlike the library, which places each series by those names.
			Axis ax = ChartAreas[0].AxisX;
			Axis ay = ChartAreas[0].AxisY;
			float yTitleWidth = g.MeasureString(ay.Title, ay.TitleFont).Height;
			float xTitleHeight = g.MeasureString(ax.Title, ax.TitleFont).Height;
			RectangleF plot = RectangleF.FromLTRB(yTitleWidth + 40, top + 10, Width - legendWidth - 20, Height - xTitleHeight - 24);
			if (plot.Width <= 0 || plot.Height <= 0)
			{
				return;
			}
			double[] xs = Series.SelectMany(s => s.Points).Select(p => p.XValue).ToArray();
			double[] ys = Series.SelectMany(s => s.Points).Select(p => p.YValues[0]).ToArray();
			double xMin = Lower(ax, xs), xMax = Upper(ax, xs, xMin);
			double yMin = Lower(ay, ys), yMax = Upper(ay, ys, yMin);
			Func<double, float> px = x => plot.Left + (float)((x - xMin) / (xMax - xMin)) * plot.Width;
			Func<double, float> py = y => plot.Bottom - (float)((y - yMin) / (yMax - yMin)) * plot.Height;
			//目盛り
			using (Pen grid = new Pen(ax.MinorGrid.LineColor))
			{
				foreach (double x in Ticks(ax, xMin, xMax))
				{
					if (ax.MinorGrid.Enabled) g.DrawLine(grid, px(x), plot.Top, px(x), plot.Bottom);
					string text = x.ToString();
					g.DrawString(text, Font, Brushes.Black, px(x) - g.MeasureString(text, Font).Width / 2, plot.Bottom + 2);
				}
				foreach (double y in Ticks(ay, yMin, yMax))
				{
					if (ay.MinorGrid.Enabled) g.DrawLine(grid, plot.Left, py(y), plot.Right, py(y));
					string text = y.ToString();
					SizeF size = g.MeasureString(text, Font);
					g.DrawString(text, Font, Brushes.Black, plot.Left - size.Width - 2, py(y) - size.Height / 2);
				}
			}
			g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);
			//軸タイトル
			SizeF xt = g.MeasureString(ax.Title, ax.TitleFont);
			g.DrawString(ax.Title, ax.TitleFont, Brushes.Black, plot.Left + (plot.Width - xt.Width) / 2, Height - xTitleHeight - 4);
			SizeF yt = g.MeasureString(ay.Title, ay.TitleFont);
			g.TranslateTransform(2, plot.Top + (plot.Height + yt.Width) / 2);
			g.RotateTransform(-90);
			g.DrawString(ay.Title, ay.TitleFont, Brushes.Black, 0, 0);
			g.ResetTransform();
			//系列
			g.SetClip(plot);
			foreach (Series s in Series)
			{
				PointF[] points = s.Points.Select(p => new PointF(px(p.XValue), py(p.YValues[0]))).ToArray();
				using (Pen pen = new Pen(s.Color, 2))
				{
					if (points.Length > 1) g.DrawLines(pen, points);
				}
			}
			g.ResetClip();
		}

		private static string LegendText(Series s)
		{
			return s.LegendText ?? s.Name;
		}

		private static double Lower(Axis a, double[] values)
		{
			if (!double.IsNaN(a.Minimum)) return a.Minimum;
			return values.Length == 0 ? 0 : Math.Floor(values.Min());
		}

		private static double Upper(Axis a, double[] values, double min)
		{
			double max = !double.IsNaN(a.Maximum) ? a.Maximum : (values.Length == 0 ? min + 1 : values.Max());
			double step = a.Interval > 0 ? a.Interval : 1;
			max = min + Math.Ceiling((max - min) / step) * step;
			return max > min ? max : min + step;
		}

		private static double[] Ticks(Axis a, double min, double max)
		{
			double step = a.Interval > 0 ? a.Interval : (max - min) / 10;
			int count = (int)Math.Round((max - min) / step);
			return Enumerable.Range(0, count + 1).Select(i => min + i * step).ToArray();
		}
	}
}
