namespace Tsunami_damage_predictive_tool
{
	partial class Form1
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

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.ucOutput1 = new Tsunami_damage_predictive_tool.SettingData.UCOutput();
			this.showCalculationResult1 = new Tsunami_damage_predictive_tool.SettingData.ShowCalculationResult();
			this.UCexecution = new Tsunami_damage_predictive_tool.SettingData.UCExecution();
			this.showMessage1 = new Tsunami_damage_predictive_tool.SettingData.ShowMessage();
			this.settingData1 = new Tsunami_damage_predictive_tool.SettingData.SettingData();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(4, 389);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(690, 1);
			this.label1.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(4, 457);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(690, 1);
			this.label2.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(4, 543);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(690, 1);
			this.label3.TabIndex = 6;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// ucOutput1
			// 
			this.ucOutput1.Location = new System.Drawing.Point(1, 548);
			this.ucOutput1.Name = "ucOutput1";
			this.ucOutput1.Size = new System.Drawing.Size(698, 89);
			this.ucOutput1.TabIndex = 7;
			// 
			// showCalculationResult1
			// 
			this.showCalculationResult1.Location = new System.Drawing.Point(1, 460);
			this.showCalculationResult1.Name = "showCalculationResult1";
			this.showCalculationResult1.Size = new System.Drawing.Size(697, 80);
			this.showCalculationResult1.TabIndex = 5;
			// 
			// UCexecution
			// 
			this.UCexecution.Location = new System.Drawing.Point(1, 394);
			this.UCexecution.Name = "UCexecution";
			this.UCexecution.Size = new System.Drawing.Size(697, 60);
			this.UCexecution.TabIndex = 3;
			// 
			// showMessage1
			// 
			this.showMessage1.Location = new System.Drawing.Point(172, 304);
			this.showMessage1.Name = "showMessage1";
			this.showMessage1.Size = new System.Drawing.Size(460, 73);
			this.showMessage1.TabIndex = 1;
			// 
			// settingData1
			// 
			this.settingData1.Dock = System.Windows.Forms.DockStyle.Top;
			this.settingData1.Location = new System.Drawing.Point(0, 0);
			this.settingData1.Name = "settingData1";
			this.settingData1.Size = new System.Drawing.Size(698, 298);
			this.settingData1.TabIndex = 0;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(698, 639);
			this.Controls.Add(this.ucOutput1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.showCalculationResult1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.UCexecution);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.showMessage1);
			this.Controls.Add(this.settingData1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Tag = "";
			this.Text = "津波被害予測ツール";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.ResumeLayout(false);

		}

		#endregion

		private Tsunami_damage_predictive_tool.SettingData.SettingData settingData1;
		private Tsunami_damage_predictive_tool.SettingData.ShowMessage showMessage1;
		private System.Windows.Forms.Label label1;
		private Tsunami_damage_predictive_tool.SettingData.UCExecution UCexecution;
		private System.Windows.Forms.Label label2;
		private Tsunami_damage_predictive_tool.SettingData.ShowCalculationResult showCalculationResult1;
		private System.Windows.Forms.Label label3;
		private Tsunami_damage_predictive_tool.SettingData.UCOutput ucOutput1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
	}
}
