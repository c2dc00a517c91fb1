using BelveLia.Forms.Components;
using System.Drawing;
using System.Windows.Forms;

namespace BelveLia
{
	partial class frmDebug
	{
		private System.ComponentModel.IContainer components = null;

		private TitleBar titleBar;
		private BelveLia.Forms.Components.StatusBar statusBar;
		private Label lblDebug;
		private DataGridView dgvUdpProcesses;
		private DarkComboBox cmbServerDetectionMethod;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmDebug ) );
			this.titleBar = new TitleBar();
			this.statusBar = new BelveLia.Forms.Components.StatusBar();
			this.lblDebug = new Label();
			this.dgvUdpProcesses = new DataGridView();
			this.cmbServerDetectionMethod = new DarkComboBox();
			( (System.ComponentModel.ISupportInitialize)( this.dgvUdpProcesses ) ).BeginInit();
			this.SuspendLayout();
			// 
			// titleBar
			// 
			this.titleBar.BackColor = Color.Transparent;
			this.titleBar.Closable = BoolEnum.True;
			this.titleBar.Dock = DockStyle.Top;
			this.titleBar.Icon = global::BelveLia.Properties.Resources.belvelia_butimage;
			this.titleBar.Location = new Point( 0, 0 );
			this.titleBar.Maximizable = BoolEnum.False;
			this.titleBar.Minimizable = BoolEnum.True;
			this.titleBar.Name = "titleBar";
			this.titleBar.Size = new Size( 1233, 40 );
			this.titleBar.TabIndex = 9;
			this.titleBar.TabStop = false;
			this.titleBar.Title = "lblTitle";
			// 
			// statusBar
			// 
			this.statusBar.BackColor = Color.Transparent;
			this.statusBar.Dock = DockStyle.Bottom;
			this.statusBar.Location = new Point( 0, 949 );
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new Size( 1233, 40 );
			this.statusBar.TabIndex = 10;
			// 
			// lblDebug
			// 
			this.lblDebug.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			this.lblDebug.BackColor = Color.Transparent;
			this.lblDebug.Font = new Font( "Calibri", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblDebug.ForeColor = Color.White;
			this.lblDebug.Location = new Point( 12, 52 );
			this.lblDebug.Name = "lblDebug";
			this.lblDebug.Size = new Size( 1209, 36 );
			this.lblDebug.TabIndex = 11;
			this.lblDebug.Text = "lblDebug";
			this.lblDebug.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// dgvUdpProcesses
			// 
			this.dgvUdpProcesses.Anchor = ( (AnchorStyles)( ( ( ( AnchorStyles.Top | AnchorStyles.Bottom ) | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			this.dgvUdpProcesses.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvUdpProcesses.Location = new Point( 29, 151 );
			this.dgvUdpProcesses.Name = "dgvUdpProcesses";
			this.dgvUdpProcesses.Size = new Size( 1178, 808 );
			this.dgvUdpProcesses.TabIndex = 12;
			// 
			// cmbServerDetectionMethod
			// 
			this.cmbServerDetectionMethod.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) ) );
			this.cmbServerDetectionMethod.FormattingEnabled = true;
			this.cmbServerDetectionMethod.Location = new Point( 344, 103 );
			this.cmbServerDetectionMethod.Name = "cmbServerDetectionMethod";
			this.cmbServerDetectionMethod.Size = new Size( 576, 21 );
			this.cmbServerDetectionMethod.TabIndex = 13;
			this.cmbServerDetectionMethod.SelectedIndexChanged += new System.EventHandler( this.cmbServerDetectionMethod_SelectedIndexChanged );
			// 
			// frmDebug
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Black;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new Size( 1233, 989 );
			this.Controls.Add( this.cmbServerDetectionMethod );
			this.Controls.Add( this.dgvUdpProcesses );
			this.Controls.Add( this.lblDebug );
			this.Controls.Add( this.statusBar );
			this.Controls.Add( this.titleBar );
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ( (Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.Location = new Point( 0, 0 );
			this.Name = "frmDebug";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "BelveLia";
			this.FormClosing += new FormClosingEventHandler( this.frmDebug_FormClosing );
			this.Load += new System.EventHandler( this.frmDebug_Load );
			( (System.ComponentModel.ISupportInitialize)( this.dgvUdpProcesses ) ).EndInit();
			this.ResumeLayout( false );
		}
	}
}
