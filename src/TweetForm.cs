/*
 * Dialog that posts one tweet through the TwitterAPI it is given. A label counts down the
 * characters left as the user types. The Tweet button checks the trimmed text, sends it, and
 * closes the dialog with OK only when sending succeeded; a bad length or a failed send shows a
 * warning and keeps the dialog open.
 */
namespace CacheStats {
	using System;
	using System.Windows.Forms;
	using CacheStats.Twitter;

	public class TweetForm : System.Windows.Forms.Form
	{
		private const int MaxLength = 140;

		private TwitterAPI m_twitter;

		private Label lblPrompt;
		private TextBox tbMessage;
		private Label lblCharsLeft;
		private Button btTweet;
		private Button btCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TweetForm(TwitterAPI twitter, string startingMsg, string prompt)
		{
			InitializeComponent();
			m_twitter = twitter;
			if (prompt != null)
				lblPrompt.Text = prompt;
			tbMessage.Text = startingMsg;
			// TextChanged fires only when the text actually changes, so with a null or empty
			// starting message the label would stay blank without this call.
			ShowCharsLeft();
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
			this.tbMessage = new System.Windows.Forms.TextBox();
			this.lblCharsLeft = new System.Windows.Forms.Label();
			this.btTweet = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPrompt
			// 
			this.lblPrompt.Location = new System.Drawing.Point(16, 8);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(360, 32);
			this.lblPrompt.TabIndex = 0;
			this.lblPrompt.Text = "What would you like to tweet?";
			// 
			// tbMessage
			// 
			this.tbMessage.Location = new System.Drawing.Point(16, 44);
			this.tbMessage.Multiline = true;
			this.tbMessage.Name = "tbMessage";
			this.tbMessage.Size = new System.Drawing.Size(360, 72);
			this.tbMessage.TabIndex = 1;
			this.tbMessage.TextChanged += new System.EventHandler(this.tbMessage_TextChanged);
			// 
			// lblCharsLeft
			// 
			this.lblCharsLeft.Location = new System.Drawing.Point(16, 124);
			this.lblCharsLeft.Name = "lblCharsLeft";
			this.lblCharsLeft.Size = new System.Drawing.Size(184, 16);
			this.lblCharsLeft.TabIndex = 2;
			// 
			// btTweet
			// 
			this.btTweet.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btTweet.Location = new System.Drawing.Point(224, 124);
			this.btTweet.Name = "btTweet";
			this.btTweet.TabIndex = 3;
			this.btTweet.Text = "Tweet";
			this.btTweet.Click += new System.EventHandler(this.btTweet_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btCancel.Location = new System.Drawing.Point(304, 124);
			this.btCancel.Name = "btCancel";
			this.btCancel.TabIndex = 4;
			this.btCancel.Text = "Cancel";
			// 
			// TweetForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(392, 160);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btTweet);
			this.Controls.Add(this.lblCharsLeft);
			this.Controls.Add(this.tbMessage);
			this.Controls.Add(this.lblPrompt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TweetForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tweet";
			this.ResumeLayout(false);
		}
		#endregion

		//===============================================================
		private void ShowCharsLeft()
		//===============================================================
		{
			// Counts the untrimmed text and can go negative: 150 characters shows "-10 characters
			// left".
			lblCharsLeft.Text = string.Format("{0} characters left", MaxLength - tbMessage.TextLength);
		}

		//===============================================================
		private void tbMessage_TextChanged(object sender, EventArgs e)
		//===============================================================
		{
			ShowCharsLeft();
		}

		//===============================================================
		private void btTweet_Click(object sender, EventArgs e)
		//===============================================================
		{
			string msg = tbMessage.Text.Trim();
			// The limit applies after trimming, so surrounding spaces do not count against it.
			if (msg.Length == 0 || msg.Length > MaxLength)
			{
				MessageBox.Show(this, string.Format("A tweet needs between 1 and {0} characters.", MaxLength), Text,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			try
			{
				m_twitter.UpdateStatus(msg);
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
