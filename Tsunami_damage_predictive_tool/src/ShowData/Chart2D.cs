/*
 * Plots a space-separated Shift-JIS text file as two spline series. SetFile splits each line into
 * tokens. SetData takes the titles and series names from the first five lines. Setdata_ turns each
 * line whose two fields parse as doubles into a point. XMaxValue keeps the largest X value and
 * sets the X grid spacing. Yuko records whether any point had a non-negative X; if none did, a
 * warning is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace Tsunami_damage_predictive_tool.ShowData
{
    public partial class Chart2D : UserControl
    {
        private readonly char[] SPLITCHAR = new char[] { ' ' };
        bool Yuko = false;
        public double MaxX { get; private set; }
        public double MinX { get; private set; }
        public double MaxY { get; private set; }
        public double MinY { get; private set; }

        double XMaxValue = 0;
        public Chart2D()
        {
            InitializeComponent();
        }

        public void SetFile(String path)
        {
            Data2D.Data2D<String> Data = new Data2D.Data2DTemplate<string>();
            StreamReader sr = null;
            // Read errors are swallowed, so lines read before a failure are still charted.
            try
            {
                sr = new StreamReader(path, Encoding.GetEncoding("shift-jis"));
                while (sr.Peek() >= 0)  // EOFでない限り読み込み
                {
                    String tmp = sr.ReadLine();   // 1行ずつ読み込み
					string[] tokens = Tokens( tmp );
					Data.Add( tokens );
                }

            }
			catch 
			{
			}
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }
            }
			if (Data.ColumnCount != 0)
			{
				SetData(Data);
				// i grows by tens until it reaches XMaxValue/100. For XMaxValue 2500 it goes 1,
				// 10, 100, and the interval becomes 100; at or below 100 the designer interval of
				// 1 stays.
				int i = 1;
				while (i < XMaxValue / 100) i *= 10;

				if (XMaxValue > 100)
				{
					chart1.ChartAreas[0].AxisX.Interval = i;
				}
			}
			if (!Yuko)
			{
				MessageBox.Show( "計算条件が有効な値ではないため、グラフ表示ができません。");
			}
        }

		private string[] Tokens(string str)
		{
			// Only single spaces split tokens, and empty pieces from repeated spaces are dropped.
			string[] tmp = str.Split( SPLITCHAR );
			List<String> list = new List<String>();
			foreach (string str_ in tmp)
			{
				if (str_ != null && !str_.Equals(String.Empty))
				{
					list.Add(str_);
				}
			}
			return Token(list.ToArray());
		}
		private string[] Token( string[] str)
		{
			for (int i = 0; i < str.Length; i++)
			{
			}
			return str;
		}

		public void SetData(Data2D.Data2D<String> data)
		{
			int line = 0;
			//表示タイトル
			chart1.Series.Clear();
			String cut = data[line++, 0];

			// The second to fourth lines each give a subtitle: the first token, a space, then the
			// second and third tokens joined.
			String s_h_1 = data[line, 0] + " " + data[line, 1] + data[line++, 2];
			String s_h_2 = data[line, 0] + " " + data[line, 1] + data[line++, 2];
			String s_h_3 = data[line, 0] + " " + data[line, 1] + data[line++, 2];

			// The fifth line's second and third tokens name the series for columns 1 and 2.
			String title_h = data[line, 1];

            String title_k = data[line, 2];

			Setdata_(data, title_h, Color.Black, 0, 1);
			Setdata_(data, title_k, Color.Gray, 0, 2);

            chart1.Titles[0].Text = cut;
            chart1.Titles[1].Text = s_h_1;
            chart1.Titles[2].Text = s_h_2;
			chart1.Titles[3].Text = s_h_3;
		}

		private void Setdata_(Data2D.Data2D<String> data, String title, Color color, int x1, int x2)
		{
			chart1.Series.Add(title);
			//表示タイプ
			chart1.Series[title].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			//名称
			chart1.Series[title].LegendText = title;
			chart1.Series[title].Color = color;
			int minimumY = -1; 
			for (int i = 0; i < data.ColumnCount; i++)
			{
				String x = data[i, x1] == null ? string.Empty : data[i, x1];
				String y = data[i, x2] == null ? string.Empty : data[i, x2];
				double n;
				double m;
				if (double.TryParse(x, out n) && double.TryParse(y, out m))
				{
					if (Yuko == false && m >= 0)
					{
						Yuko = true;
					}

					System.Windows.Forms.DataVisualization.Charting.DataPoint p =
						new System.Windows.Forms.DataVisualization.Charting.DataPoint();
					// The x2 column becomes X and the x1 column Y, so column 0 is plotted on the
					// vertical axis.
					p.SetValueXY(m, n);
					chart1.Series[title].Points.Add(p);

					/* Max,Min */
					if (XMaxValue < m)
						XMaxValue = m;
					if (minimumY == -1)
						minimumY = i;
				}
			}

			// If no point so far had a non-negative X, a point at (0,0) is added to this series.
			if (Yuko == false)
			{
				System.Windows.Forms.DataVisualization.Charting.DataPoint p =
						new System.Windows.Forms.DataVisualization.Charting.DataPoint();
				p.SetValueXY(0, 0);
				chart1.Series[title].Points.Add(p);
			}
		}
    }
}
