/*
 * Collects a search word in a text box; its button hides the panel, then raises DoSearch with the
 * typed text, even when empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Monajat
{
	/// <summary>
	/// A panel that asks for a word. Its button hides the panel and raises DoSearch with the
	/// text typed.
	/// </summary>
	public class SearchBox : System.Windows.Forms.Panel
	{
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.Button btnSearch;

		public event DoSearchDelegate DoSearch;

		public SearchBox()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(10, 20);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtSearch.Size = new System.Drawing.Size(159, 21);
			this.txtSearch.TabIndex = 0;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(50, 60);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(80, 24);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Text = "جستجو";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// SearchBox
			// 
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.btnSearch);
			this.ResumeLayout(false);
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// Hiding comes first, so a DoSearch handler may show the panel again and it stays
			// shown.
			this.Hide();
			if (DoSearch != null)
				DoSearch(this, txtSearch.Text);
		}
	}
}
