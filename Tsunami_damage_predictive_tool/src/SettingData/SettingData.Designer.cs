namespace Tsunami_damage_predictive_tool.SettingData
{
	partial class SettingData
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
			this.buttonNew = new System.Windows.Forms.Button();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.radioButtonTankPrudenceInput = new System.Windows.Forms.RadioButton();
			this.radioButtonTankUnKnown = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// buttonNew
			// 
			this.buttonNew.Location = new System.Drawing.Point(10, 10);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(75, 25);
			this.buttonNew.TabIndex = 0;
			this.buttonNew.Text = "新規";
			this.buttonNew.UseVisualStyleBackColor = true;
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// buttonOpen
			// 
			this.buttonOpen.Location = new System.Drawing.Point(95, 10);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(75, 25);
			this.buttonOpen.TabIndex = 1;
			this.buttonOpen.Text = "開く";
			this.buttonOpen.UseVisualStyleBackColor = true;
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(180, 10);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 25);
			this.buttonSave.TabIndex = 2;
			this.buttonSave.Text = "保存";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// radioButtonTankPrudenceInput
			// 
			this.radioButtonTankPrudenceInput.AutoSize = true;
			this.radioButtonTankPrudenceInput.Location = new System.Drawing.Point(360, 200);
			this.radioButtonTankPrudenceInput.Name = "radioButtonTankPrudenceInput";
			this.radioButtonTankPrudenceInput.TabIndex = 3;
			this.radioButtonTankPrudenceInput.Text = "自重を入力";
			this.radioButtonTankPrudenceInput.UseVisualStyleBackColor = true;
			this.radioButtonTankPrudenceInput.CheckedChanged += new System.EventHandler(this.radioButtonTankPrudenceInput_CheckedChanged);
			// 
			// radioButtonTankUnKnown
			// 
			this.radioButtonTankUnKnown.AutoSize = true;
			this.radioButtonTankUnKnown.Location = new System.Drawing.Point(500, 200);
			this.radioButtonTankUnKnown.Name = "radioButtonTankUnKnown";
			this.radioButtonTankUnKnown.TabIndex = 4;
			this.radioButtonTankUnKnown.Text = "自重不明";
			this.radioButtonTankUnKnown.UseVisualStyleBackColor = true;
			this.radioButtonTankUnKnown.CheckedChanged += new System.EventHandler(this.radioButtonTankUnKnown_CheckedChanged);
			// 
			// SettingData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.radioButtonTankPrudenceInput);
			this.Controls.Add(this.radioButtonTankUnKnown);
			this.Name = "SettingData";
			this.Size = new System.Drawing.Size(698, 298);
			this.Load += new System.EventHandler(this.SettingData_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.RadioButton radioButtonTankPrudenceInput;
		private System.Windows.Forms.RadioButton radioButtonTankUnKnown;
	}
}
