/*
 * Runs the PIN authorisation in two steps on one TwitterAPI. The first button fetches a request
 * token and opens the authorisation page. OK then trades the typed PIN for an access token pair,
 * which is saved through UserSettings and loaded into the TwitterAPI before the dialog closes with
 * OK. So OK only works after the first step has succeeded on that TwitterAPI; every failure shows
 * the error and leaves the dialog open.
 */
namespace CacheStats {
	using System;
	using System.Windows.Forms;
	using CacheStats.Twitter;

	// Lets the user authorise CacheStats to tweet: the browser shows a PIN, which the user types in here
	public class TwitterAccessForm : System.Windows.Forms.Form
	{
		private TwitterAPI m_twitter;

		private Label label1;
		private Button btAuthorize;
		private Label label2;
		private TextBox tbPin;
		private Button btOK;
		private Button btCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TwitterAccessForm(TwitterAPI twitter)
		{
			InitializeComponent();
			m_twitter = twitter;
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
			this.label1 = new System.Windows.Forms.Label();
			this.btAuthorize = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.tbPin = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "1. Sign in to Twitter in your browser and allow CacheStats to tweet for you. Twitter then shows you a PIN.";
			// 
			// btAuthorize
			// 
			this.btAuthorize.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btAuthorize.Location = new System.Drawing.Point(32, 44);
			this.btAuthorize.Name = "btAuthorize";
			this.btAuthorize.Size = new System.Drawing.Size(160, 23);
			this.btAuthorize.TabIndex = 1;
			this.btAuthorize.Text = "Open Twitter...";
			this.btAuthorize.Click += new System.EventHandler(this.btAuthorize_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(360, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "2. Enter the PIN that Twitter showed you:";
			// 
			// tbPin
			// 
			this.tbPin.Location = new System.Drawing.Point(32, 100);
			this.tbPin.Name = "tbPin";
			this.tbPin.Size = new System.Drawing.Size(160, 20);
			this.tbPin.TabIndex = 3;
			// 
			// btOK
			// 
			this.btOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btOK.Location = new System.Drawing.Point(224, 136);
			this.btOK.Name = "btOK";
			this.btOK.TabIndex = 4;
			this.btOK.Text = "OK";
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btCancel.Location = new System.Drawing.Point(304, 136);
			this.btCancel.Name = "btCancel";
			this.btCancel.TabIndex = 5;
			this.btCancel.Text = "Cancel";
			// 
			// TwitterAccessForm
			// 
			this.AcceptButton = this.btOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(392, 172);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.tbPin);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btAuthorize);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TwitterAccessForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Allow CacheStats to Tweet";
			this.ResumeLayout(false);
		}
		#endregion

		//===============================================================
		private void btAuthorize_Click(object sender, EventArgs e)
		//===============================================================
		{
			try
			{
				// Starting a URL opens it in the user's default browser.
				System.Diagnostics.Process.Start(m_twitter.GetAuthorizationUrl());
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//===============================================================
		private void btOK_Click(object sender, EventArgs e)
		//===============================================================
		{
			string pin = tbPin.Text.Trim();
			if (pin.Length == 0)
			{
				MessageBox.Show(this, "Please enter the PIN that Twitter showed you.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			try
			{
				string token, tokenSecret;
				m_twitter.GetAccessToken(pin, out token, out tokenSecret);
				// Handed to the settings for later runs, and also set on this TwitterAPI so it can
				// tweet at once.
				UserSettings.Settings.EncryptTwitterTokens(token, tokenSecret);
				m_twitter.InitCredentials(token, tokenSecret);
				// btOK has no DialogResult of its own, so the dialog closes only here, after the
				// whole exchange succeeded.
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
