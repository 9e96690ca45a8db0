namespace Tsunami_damage_predictive_tool.SettingData
{
	partial class UCOutput
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.buttonChart = new System.Windows.Forms.Button();
			this.buttonResult = new System.Windows.Forms.Button();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonChart
			// 
			this.buttonChart.Location = new System.Drawing.Point(168, 30);
			this.buttonChart.Name = "buttonChart";
			this.buttonChart.Size = new System.Drawing.Size(100, 30);
			this.buttonChart.TabIndex = 0;
			this.buttonChart.Text = "グラフ表示";
			this.buttonChart.UseVisualStyleBackColor = true;
			this.buttonChart.Click += new System.EventHandler(this.buttonChart_Click);
			// 
			// buttonResult
			// 
			this.buttonResult.Location = new System.Drawing.Point(298, 30);
			this.buttonResult.Name = "buttonResult";
			this.buttonResult.Size = new System.Drawing.Size(100, 30);
			this.buttonResult.TabIndex = 1;
			this.buttonResult.Text = "結果出力";
			this.buttonResult.UseVisualStyleBackColor = true;
			this.buttonResult.Click += new System.EventHandler(this.buttonResult_Click);
			// 
			// buttonPrint
			// 
			this.buttonPrint.Location = new System.Drawing.Point(428, 30);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(100, 30);
			this.buttonPrint.TabIndex = 2;
			this.buttonPrint.Text = "印刷";
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// UCOutput
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonChart);
			this.Controls.Add(this.buttonResult);
			this.Controls.Add(this.buttonPrint);
			this.Name = "UCOutput";
			this.Size = new System.Drawing.Size(698, 89);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button buttonChart;
		private System.Windows.Forms.Button buttonResult;
		private System.Windows.Forms.Button buttonPrint;
	}
}
