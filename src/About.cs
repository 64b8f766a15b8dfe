/*
 * Shows a fixed-size about dialog with the program name, its assembly version and the path of the
 * loaded data file. Clicking the link label opens its text through the shell.
 */
namespace CacheStats {
	using System;
	using System.Reflection;
	using System.Windows.Forms;

	public class About : System.Windows.Forms.Form
	{
		private Label lblName;
		private Label lblDataFilePrompt;
		private Label lblDataFile;
		private LinkLabel lnkSite;
		private Button btOK;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public About(DataFile dataFile)
		{
			InitializeComponent();
			lblName.Text = "CacheStats " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
			// A null data file is allowed and shows a placeholder in place of a path.
			lblDataFile.Text = (dataFile != null) ? dataFile.FilePath : "(none: no GPX file loaded)";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.lblDataFilePrompt = new System.Windows.Forms.Label();
			this.lblDataFile = new System.Windows.Forms.Label();
			this.lnkSite = new System.Windows.Forms.LinkLabel();
			this.btOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lblName.Location = new System.Drawing.Point(16, 16);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(360, 24);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "CacheStats";
			// 
			// lblDataFilePrompt
			// 
			this.lblDataFilePrompt.Location = new System.Drawing.Point(16, 48);
			this.lblDataFilePrompt.Name = "lblDataFilePrompt";
			this.lblDataFilePrompt.Size = new System.Drawing.Size(360, 16);
			this.lblDataFilePrompt.TabIndex = 1;
			this.lblDataFilePrompt.Text = "Data file:";
			// 
			// lblDataFile
			// 
			this.lblDataFile.Location = new System.Drawing.Point(32, 64);
			this.lblDataFile.Name = "lblDataFile";
			this.lblDataFile.Size = new System.Drawing.Size(344, 32);
			this.lblDataFile.TabIndex = 2;
			// 
			// lnkSite
			// 
			this.lnkSite.Location = new System.Drawing.Point(16, 104);
			this.lnkSite.Name = "lnkSite";
			this.lnkSite.Size = new System.Drawing.Size(360, 16);
			this.lnkSite.TabIndex = 3;
			this.lnkSite.TabStop = true;
			this.lnkSite.Text = "http://www.statsapp.example/";
			this.lnkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSite_LinkClicked);
			// 
			// btOK
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btOK.Location = new System.Drawing.Point(304, 136);
			this.btOK.Name = "btOK";
			this.btOK.TabIndex = 4;
			this.btOK.Text = "OK";
			// 
			// About
			// 
			this.AcceptButton = this.btOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 172);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.lnkSite);
			this.Controls.Add(this.lblDataFile);
			this.Controls.Add(this.lblDataFilePrompt);
			this.Controls.Add(this.lblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About CacheStats";
			this.ResumeLayout(false);
		}
		#endregion

		//===============================================================
		private void lnkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		//===============================================================
		{
			// The link label's visible text is passed to the shell as the target, so editing that
			// text also changes what the click opens.
			System.Diagnostics.Process.Start(lnkSite.Text);
		}
	}
}
