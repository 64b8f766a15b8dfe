namespace CacheStats {
	using System;
	using System.Windows.Forms;
	using Geocaching;

	// The GPX orders a day's finds by log ID, so a milestone can fall on the wrong cache of that
	// day: this lets the user pick the right one among the caches found that day.
	public class MilestoneCorrectionForm : System.Windows.Forms.Form
	{
		private Label lblPrompt;
		private ListBox lbCaches;
		private Button btOK;
		private Button btCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MilestoneCorrectionForm(int milestone, Cache cache, StatsAnalyzer sa)
		{
			InitializeComponent();
			// the date of the milestone's own find, which may be a later find of the cache
			DateTime date = sa.AllFinds[milestone - 1].Date;
			lblPrompt.Text = string.Format("According to the GPX file, milestone #{0} is {1}, found on {2}. " +
				"Select the cache that really was milestone #{0}:", milestone, cache.Name, date.ToShortDateString());
			foreach (Log find in sa.AllFinds)
			{
				if (find.Date.Date == date.Date && !lbCaches.Items.Contains(find.OwningCache))
					lbCaches.Items.Add(find.OwningCache);
			}
			lbCaches.SelectedItem = cache;
		}

		public Cache CorrectedCache
		{
			get { return (Cache)lbCaches.SelectedItem; }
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
			this.lblPrompt = new System.Windows.Forms.Label();
			this.lbCaches = new System.Windows.Forms.ListBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPrompt
			// 
			this.lblPrompt.Location = new System.Drawing.Point(16, 8);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(336, 48);
			this.lblPrompt.TabIndex = 0;
			// 
			// lbCaches
			// 
			this.lbCaches.Location = new System.Drawing.Point(16, 64);
			this.lbCaches.Name = "lbCaches";
			this.lbCaches.Size = new System.Drawing.Size(336, 134);
			this.lbCaches.TabIndex = 1;
			// 
			// btOK
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btOK.Location = new System.Drawing.Point(200, 208);
			this.btOK.Name = "btOK";
			this.btOK.TabIndex = 2;
			this.btOK.Text = "OK";
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btCancel.Location = new System.Drawing.Point(280, 208);
			this.btCancel.Name = "btCancel";
			this.btCancel.TabIndex = 3;
			this.btCancel.Text = "Cancel";
			// 
			// MilestoneCorrectionForm
			// 
			this.AcceptButton = this.btOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(368, 244);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.lbCaches);
			this.Controls.Add(this.lblPrompt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MilestoneCorrectionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Milestone Correction";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
