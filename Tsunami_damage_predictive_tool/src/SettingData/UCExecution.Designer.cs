namespace Tsunami_damage_predictive_tool.SettingData
{
	partial class UCExecution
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
			this.buttonExecution = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonExecution
			// 
			this.buttonExecution.Location = new System.Drawing.Point(298, 15);
			this.buttonExecution.Name = "buttonExecution";
			this.buttonExecution.Size = new System.Drawing.Size(100, 30);
			this.buttonExecution.TabIndex = 0;
			this.buttonExecution.Text = "計算実行";
			this.buttonExecution.UseVisualStyleBackColor = true;
			this.buttonExecution.Click += new System.EventHandler(this.buttonExecution_Click);
			// 
			// UCExecution
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonExecution);
			this.Name = "UCExecution";
			this.Size = new System.Drawing.Size(697, 60);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button buttonExecution;
	}
}
