#region

using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#endregion

namespace Tsunami_damage_predictive_tool.ShowData
{
    /// <summary>
    /// Captures a form's client area into a bitmap and prints it as one page.
    /// </summary>
    class PrintTool
    {
        /// <summary>
        /// Raster operation code that copies source pixels to the destination unchanged.
        /// </summary>
        const int SRCCOPY = 0xCC0020;

        /// <summary>
        /// BitBltというbit移動を行うメソッドの宣言
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(
            IntPtr hdcDest,	// コピー先のデバイスコンテキストのハンドル
			int nXDest,		// コピー先長方形の左上隅の論理 x 座標
			int nYDest,		// コピー先長方形の左上隅の論理 y 座標
			int nWidth,		// コピー元および転送先の長方形の論理幅
			int nHeight,		// コピー元および転送先の長方形の論理高さ
			IntPtr hdcSrc,		// コピー元のデバイスコンテキストのハンドル
			int nXSrc,		// コピー元の左上隅の論理 x 座標
			int nYSrc,		// コピー元の左上隅の論理 y 座標
			int dwRop		// ラスター演算コード
        );

        private Bitmap memoryImage = null;

        /// <summary>
        /// Formを印刷する
        /// </summary>
        public void PrintForm(Form frm)
        {
            // The page handler draws this field, so it must be set before Print starts.
            memoryImage = CaptureControl(frm);

            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler
                (PrintDocument1_PrintPage);
            // Print raises PrintPage before it returns, so the bitmap can be disposed right after,
            // and also when printing fails.
            try
            {
                pd.Print();
            }
            finally
            {
                memoryImage.Dispose();
            }
        }

        /// <summary>
        /// コントロールをキャプチャする
        /// </summary>
        public Bitmap CaptureControl(System.Windows.Forms.Control ctrl)
        {
            //目的のコントロールのデバイスコンテキストを作成
            Graphics g1 = ctrl.CreateGraphics();

            //コントロールと同じ大きさのBitmapを作成
            Bitmap bmp = new Bitmap(ctrl.ClientRectangle.Width, ctrl.ClientRectangle.Height, g1);
            //BitmapのGraphicsを作成
            Graphics g2 = System.Drawing.Graphics.FromImage(bmp);

            //Graphicsのデバイスコンテキストを取得
            IntPtr hdc1 = g1.GetHdc();
            IntPtr hdc2 = g2.GetHdc();

            //Bitmapに、ctrlのサムネイルをBitBltメソッドで描画（原寸大）
            BitBlt(hdc2, 0, 0, bmp.Width, bmp.Height, hdc1, 0, 0, SRCCOPY);
            //解放
            g1.ReleaseHdc(hdc1);
            // Both handles are released before their Graphics objects are disposed.
            g2.ReleaseHdc(hdc2);
            //後始末
            g2.Dispose();
            g1.Dispose();

            // The caller owns the returned bitmap and must dispose it.
            return bmp;
        }


        /// <summary>
        /// 印刷する
        /// </summary>
        private void PrintDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Drawn at the page origin without scaling; HasMorePages stays false, so only one page
            // prints.
            e.Graphics.DrawImage(memoryImage, 0, 0);

        }
    }
}
