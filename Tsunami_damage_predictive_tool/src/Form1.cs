/*
 * Hosts the main window around one ManagementData instance, md_. md_ is shared with the settings
 * and execution controls, loaded from StringList.DEFAULTFILE at startup, and saved back when the
 * form closes. The result and output controls get md_.Clone() through SetOutputData instead. The
 * loaded Status picks the window layout, and the solver calls are passed on to the execution and
 * output controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tsunami_damage_predictive_tool
{
	public partial class Form1 : Form
	{
		public enum FrameType{small,big};
		/// <summary>
		/// These are the heights for the two layouts. SetFrame keeps the current width and applies
		/// one of them as both MinimumSize and Size.
		/// </summary>
		private const int HEIGHT_SIZE1 = 492;
		private const int HEIGHT_SIZE2 = 671;

		public OpenFileDialog OpenFileDialog
		{ 
			get{ return this.openFileDialog1; }
		}

		public SaveFileDialog SaveFileDialog
		{
			get { return this.saveFileDialog1; }
		}
		private MainData.ManagementData_ md_;

		public Form1()
		{
			InitializeComponent();
            openFileDialog1.InitialDirectory = StringList.TEMPWORKFOLDER;
            saveFileDialog1.InitialDirectory = StringList.TEMPWORKFOLDER;
			// md_ must exist before init() runs, because init hands this same instance to
			// settingData1 and UCexecution.
			md_ = new MainData.ManagementData();
			init();
		}

		private void init()
		{
			settingData1.MessageOutput = this.showMessage1;
			settingData1.ManagementData = this.md_;
			settingData1.form1 = this;

			UCexecution.MessageOutput = this.showMessage1;
			UCexecution.ManagementData = this.md_;
			UCexecution.form1 = this;
			
			ucOutput1.MessageOutput = this.showMessage1;
			ucOutput1.form1 = this;

					
			//データファイル読み込み
			md_.Read(StringList.DEFAULTFILE);

			//単一アイテム値の反映
			this.SetOutputData(this.md_.Clone());

			// Status 0 gives the short layout and 1 the tall one; any other value keeps the
			// designer size.
			switch (md_.Status)
			{
			case 0:
				SetFrame(FrameType.small);
				break;
			case 1:
				SetFrame(FrameType.big);
				break;
			}

		}

		/*ちいさくしたり、おおきくしたり*/
		public void SetFrame(FrameType ft)
		{
			System.Diagnostics.Trace.WriteLine(DateTime.Now + ":Formサイズ変更" + this.Size.Height);//debug_
			// The small layout hides the result and output panels and the two separator lines
			// above them.
			switch (ft)
			{
			case FrameType.small:
				this.MinimumSize = new Size(this.Size.Width, HEIGHT_SIZE1 );
				this.Size = this.MinimumSize;
				label2.Visible = false;
				label3.Visible = false;
				showCalculationResult1.Visible = false;
				ucOutput1.Visible = false;
				break;
			case FrameType.big:
				this.MinimumSize = new Size(this.Size.Width, HEIGHT_SIZE2 );
				this.Size = this.MinimumSize;
				label2.Visible = true;
				label3.Visible = true;
				showCalculationResult1.Visible = true;
				ucOutput1.Visible = true;
				break;
			}
			System.Diagnostics.Trace.WriteLine("                                         " + this.Size.Height);//debug_
		}

		/* -- ShowDataに結果（モデル）を設定する -- */
		public void SetOutputData( MainData.ManagementData_ md)
		{
			this.showCalculationResult1.ManagementData = md;
			this.ucOutput1.ManagementData = md;
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
            // This saves md_, not the clones handed to the display controls.
            md_.Save(StringList.DEFAULTFILE);
		}

		public void StartSolver()
		{
			this.UCexecution.StartSolver();
		}
		public void EndSolver()
		{
			this.UCexecution.EndSolver();
		}
		public bool KillSolver()
		{
			return this.ucOutput1.KillSolver();
		}
	}
}
