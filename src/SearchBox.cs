namespace CacheStats {
	using System;
	using System.Windows.Forms;

	// A text box for the Caches tab's search: SearchTextChanged is raised as the user types
	public class SearchBox : System.Windows.Forms.UserControl
	{
		private bool m_clearing;

		private TextBox tbSearch;

		public event EventHandler SearchTextChanged;

		public SearchBox()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The text searched for, or null while the box is empty
		/// </summary>
		public string SearchText
		{
			get { return (tbSearch.TextLength > 0) ? tbSearch.Text : null; }
		}

		//=================================
		public void Clear()
		//=================================
		{
			// the caller clears the box to show another list: no search then
			m_clearing = true;
			tbSearch.Clear();
			m_clearing = false;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbSearch = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// tbSearch
			// 
			this.tbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbSearch.Name = "tbSearch";
			this.tbSearch.TabIndex = 0;
			this.tbSearch.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
			// 
			// SearchBox
			// 
			this.Controls.Add(this.tbSearch);
			this.Name = "SearchBox";
			this.Size = new System.Drawing.Size(200, 20);
			this.ResumeLayout(false);
		}
		#endregion

		//===============================================================
		private void tbSearch_TextChanged(object sender, EventArgs e)
		//===============================================================
		{
			if (!m_clearing && SearchTextChanged != null)
				SearchTextChanged(this, EventArgs.Empty);
		}
	}
}
