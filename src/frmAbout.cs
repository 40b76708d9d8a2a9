using System;
using System.Drawing;
using System.Windows.Forms;

namespace Monajat
{
	/// <summary>
	/// Shows the program's name. frmList keeps one instance, so closing it only hides it.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;

		public frmAbout()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblName.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.lblName.Name = "lblName";
			this.lblName.Text = "مناجات";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmAbout
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227)));
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.Controls.Add(this.lblName);
			this.Name = "frmAbout";
			this.Text = "Monajat";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAbout_FormClosing);
			this.ResumeLayout(false);
		}

		private void frmAbout_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Only the user's close is turned into a hide, so the program's exit still ends it.
			if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
			}
		}
	}
}
