namespace Tsunami_damage_predictive_tool.SettingData
{
	partial class ShowMessage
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
			this.listBoxMessage = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// listBoxMessage
			// 
			this.listBoxMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxMessage.HorizontalScrollbar = true;
			this.listBoxMessage.IntegralHeight = false;
			this.listBoxMessage.Name = "listBoxMessage";
			this.listBoxMessage.TabIndex = 0;
			// 
			// ShowMessage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listBoxMessage);
			this.Name = "ShowMessage";
			this.Size = new System.Drawing.Size(460, 73);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListBox listBoxMessage;
	}
}
