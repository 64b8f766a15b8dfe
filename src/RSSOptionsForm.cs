/*
 * Edits two user settings, the news feed switch and the feed list, in a dialog. The constructor
 * copies the current values into the controls, and only the OK click writes them back, so Cancel
 * leaves the settings as they were.
 */
namespace CacheStats {
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	// Whether the News tab shows the news feed, and the feeds that it reads
	public class RSSOptionsForm : System.Windows.Forms.Form
	{
		private CheckBox chkEnabled;
		private Label label1;
		private TextBox tbFeeds;
		private Button btOK;
		private Button btCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public RSSOptionsForm()
		{
			InitializeComponent();
			chkEnabled.Checked = UserSettings.Settings.NewsFeedEnabled;
			// One feed per line of the text box, in the stored order.
			tbFeeds.Lines = UserSettings.Settings.RSSFeeds.ToArray();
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
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbFeeds = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chkEnabled
			// 
			this.chkEnabled.Location = new System.Drawing.Point(16, 8);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Size = new System.Drawing.Size(360, 24);
			this.chkEnabled.TabIndex = 0;
			this.chkEnabled.Text = "Show the news feed on the News tab";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "News feeds (RSS addresses, one on each line):";
			// 
			// tbFeeds
			// 
			this.tbFeeds.AcceptsReturn = true;
			this.tbFeeds.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.tbFeeds.Location = new System.Drawing.Point(16, 60);
			this.tbFeeds.Multiline = true;
			this.tbFeeds.Name = "tbFeeds";
			this.tbFeeds.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbFeeds.Size = new System.Drawing.Size(360, 112);
			this.tbFeeds.TabIndex = 2;
			this.tbFeeds.WordWrap = false;
			// 
			// btOK
			// 
			this.btOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btOK.Location = new System.Drawing.Point(224, 184);
			this.btOK.Name = "btOK";
			this.btOK.TabIndex = 3;
			this.btOK.Text = "OK";
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btCancel.Location = new System.Drawing.Point(304, 184);
			this.btCancel.Name = "btCancel";
			this.btCancel.TabIndex = 4;
			this.btCancel.Text = "Cancel";
			// 
			// RSSOptionsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(392, 218);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.tbFeeds);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.chkEnabled);
			this.MinimumSize = new System.Drawing.Size(300, 200);
			this.Name = "RSSOptionsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "News Options";
			this.ResumeLayout(false);
		}
		#endregion

		//===============================================================
		private void btOK_Click(object sender, EventArgs e)
		//===============================================================
		{
			UserSettings.Settings.NewsFeedEnabled = chkEnabled.Checked;
			List<string> feeds = new List<string>();
			// Each line is trimmed and blank ones are dropped, so "  a ", "" and "b" are saved as
			// a and b; duplicates are kept.
			foreach (string line in tbFeeds.Lines)
			{
				if (line.Trim().Length > 0)
					feeds.Add(line.Trim());
			}
			UserSettings.Settings.RSSFeeds = feeds;
		}
	}
}
