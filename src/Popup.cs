using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Monajat
{
	/// <summary>
	/// A menu panel listing its items top-down, each ItemHeight tall. Clicking an item hides
	/// the panel and raises ItemSelected with the item's index.
	/// </summary>
	public class Popup : System.Windows.Forms.Panel
	{
		private ArrayList items = new ArrayList();
		private int itemHeight = 15;

		public event ItemSelectedDelegate ItemSelected;

		public int ItemHeight
		{
			get { return itemHeight; }
			set { itemHeight = value; }
		}

		public void AddItem(string text)
		{
			items.Add(text);
			// The panel grows to fit its items; the owner's Resize handler places it.
			this.ClientSize = new Size(this.ClientSize.Width, itemHeight * items.Count);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			for (int i = 0; i < items.Count; i++)
				TextRenderer.DrawText(e.Graphics, (string)items[i], Font, new Rectangle(0, i * itemHeight, ClientSize.Width, itemHeight), ForeColor,
					TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.RightToLeft);
			base.OnPaint(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			int index = e.Y / itemHeight;
			if (index < items.Count)
			{
				this.Hide();
				if (ItemSelected != null)
					ItemSelected(this, index);
			}
			base.OnMouseUp(e);
		}
	}
}
