/*
 * Edits the custom favourite categories, which are stored as one comma-joined string in
 * DataFile.Data.CustomCategories. The constructor splits that string into text box lines, and the
 * OK handler joins the lines back before the dialog closes with OK.
 */
namespace CacheStats {
	using System;
	using System.Linq;
	using System.Windows.Forms;

	// Edits the favourite categories that the user adds to FavoritesForm's own, one a line
	public class CustomCategoriesForm : System.Windows.Forms.Form
	{
		private Label label1;
		private TextBox tbCategories;
		private Button btOK;
		private Button btCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CustomCategoriesForm()
		{
			InitializeComponent();
			// With no stored string the box stays empty, because null is never split.
			if (DataFile.Data.CustomCategories != null)
				tbCategories.Lines = DataFile.Data.CustomCategories.Split(',');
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
			this.tbCategories = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(304, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "Your own favorite categories, one on each line:";
			// 
			// tbCategories
			// 
			this.tbCategories.AcceptsReturn = true;
			this.tbCategories.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.tbCategories.Location = new System.Drawing.Point(16, 40);
			this.tbCategories.Multiline = true;
			this.tbCategories.Name = "tbCategories";
			this.tbCategories.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbCategories.Size = new System.Drawing.Size(304, 176);
			this.tbCategories.TabIndex = 1;
			// 
			// btOK
			// 
			this.btOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btOK.Location = new System.Drawing.Point(168, 228);
			this.btOK.Name = "btOK";
			this.btOK.TabIndex = 2;
			this.btOK.Text = "OK";
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btCancel.Location = new System.Drawing.Point(248, 228);
			this.btCancel.Name = "btCancel";
			this.btCancel.TabIndex = 3;
			this.btCancel.Text = "Cancel";
			// 
			// CustomCategoriesForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(336, 262);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.tbCategories);
			this.Controls.Add(this.label1);
			this.MinimumSize = new System.Drawing.Size(240, 200);
			this.Name = "CustomCategoriesForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Custom Categories";
			this.ResumeLayout(false);
		}
		#endregion

		//===============================================================
		private void btOK_Click(object sender, EventArgs e)
		//===============================================================
		{
			// Commas inside a line become spaces so one category can't turn into two on the next
			// split, and blank lines are dropped. For example, lines "Old, rare" and "" store "Old
			// rare", because Trim removes only the outer spaces.
			DataFile.Data.CustomCategories = string.Join(",",
				tbCategories.Lines.Select(line => line.Replace(",", " ").Trim()).Where(line => line.Length > 0));
		}
	}
}
