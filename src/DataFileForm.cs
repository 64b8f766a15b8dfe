/*
 * Modal dialog that picks the data file belonging to a GPX file, either by choosing a new file
 * name or by opening an existing file. Both buttons show a file dialog that starts in the GPX
 * file's folder. When the user confirms, the handler records whether the file is new, and Finish
 * stores the path and closes the form with OK. The caller reads IsNewFile and DataFilePath after
 * ShowDialog returns OK. On Cancel both keep their defaults, so DataFilePath is null.
 */
namespace CacheStats {
	using System;
	using System.IO;
	using System.Windows.Forms;

	// Asks where the data file that goes with a GPX file is: a new one, or one that exists
	public class DataFileForm : System.Windows.Forms.Form
	{
		private string m_gpxFile;
		private bool m_isNewFile;
		private string m_dataFilePath;

		private Label lblMessage;
		private Button btCreate;
		private Button btOpen;
		private Button btCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Each text argument may be null, which keeps the designer's wording for that title,
		/// message or button.
		/// </summary>
		public DataFileForm(string gpxFile, string title, string msg, string createText, string openText)
		{
			InitializeComponent();
			m_gpxFile = gpxFile;
			if (title != null)
				Text = title;
			if (msg != null)
				lblMessage.Text = msg;
			if (createText != null)
				btCreate.Text = createText;
			if (openText != null)
				btOpen.Text = openText;
		}

		public bool IsNewFile
		{
			get { return m_isNewFile; }
		}

		public string DataFilePath
		{
			get { return m_dataFilePath; }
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
			this.lblMessage = new System.Windows.Forms.Label();
			this.btCreate = new System.Windows.Forms.Button();
			this.btOpen = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(16, 16);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(400, 72);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = "CacheStats keeps your FTFs, favorites, goal, milestone corrections and excluded " +
				"locations in a data file that goes with your GPX file. Create a new data file, or open the one you already have.";
			// 
			// btCreate
			// 
			this.btCreate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btCreate.Location = new System.Drawing.Point(32, 96);
			this.btCreate.Name = "btCreate";
			this.btCreate.Size = new System.Drawing.Size(368, 23);
			this.btCreate.TabIndex = 1;
			this.btCreate.Text = "Create a new data file...";
			this.btCreate.Click += new System.EventHandler(this.btCreate_Click);
			// 
			// btOpen
			// 
			this.btOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btOpen.Location = new System.Drawing.Point(32, 128);
			this.btOpen.Name = "btOpen";
			this.btOpen.Size = new System.Drawing.Size(368, 23);
			this.btOpen.TabIndex = 2;
			this.btOpen.Text = "Open an existing data file...";
			this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btCancel.Location = new System.Drawing.Point(328, 168);
			this.btCancel.Name = "btCancel";
			this.btCancel.TabIndex = 3;
			this.btCancel.Text = "Cancel";
			// 
			// DataFileForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(432, 204);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOpen);
			this.Controls.Add(this.btCreate);
			this.Controls.Add(this.lblMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataFileForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CacheStats data file";
			this.ResumeLayout(false);
		}
		#endregion

		//===============================================================
		private void btCreate_Click(object sender, EventArgs e)
		//===============================================================
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "CacheStats data files (*.xml)|*.xml";
			dlg.DefaultExt = "xml";
			// GetFullPath makes a relative GPX path absolute first, so GetDirectoryName gives a
			// real folder and not an empty string when only a bare file name was passed.
			dlg.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(m_gpxFile));
			// Suggests a name derived from the GPX file: "MyFinds.gpx" becomes "MyFindsData.xml".
			dlg.FileName = Path.GetFileNameWithoutExtension(m_gpxFile) + "Data.xml";
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				m_isNewFile = true;
				Finish(dlg.FileName);
			}
			// The dialog is disposed whether or not the user confirmed.
			dlg.Dispose();
		}

		//===============================================================
		private void btOpen_Click(object sender, EventArgs e)
		//===============================================================
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "CacheStats data files (*.xml)|*.xml";
			dlg.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(m_gpxFile));
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				m_isNewFile = false;
				Finish(dlg.FileName);
			}
			// Disposed on both paths, as in btCreate_Click.
			dlg.Dispose();
		}

		//===============================================================
		private void Finish(string dataFilePath)
		//===============================================================
		{
			m_dataFilePath = dataFilePath;
			// Setting DialogResult on a modal form closes it, so the path must be stored before
			// this line for the caller to see it.
			DialogResult = DialogResult.OK;
		}
	}
}
