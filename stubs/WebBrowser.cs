// Stand-in for OpenNETCF.Windows.Forms.WebBrowser, the Windows CE browser control.
// It renders no HTML: it keeps DocumentText and paints it as plain text, one paragraph
// a line break, wrapped to the control's width. A paragraph set in a span with a
// background-color is painted on that colour, so a searched word still stands out.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace OpenNETCF.Windows.Forms
{
	public delegate void WebBrowserDocumentCompletedEventHandler(object sender, WebBrowserDocumentCompletedEventArgs e);

	public class WebBrowserDocumentCompletedEventArgs : EventArgs
	{
	}

	public class WebBrowser : Control
	{
		private const TextFormatFlags Flags = TextFormatFlags.WordBreak | TextFormatFlags.Right | TextFormatFlags.RightToLeft;
		private string documentText = "";
		private string[] paragraphs = new string[0];
		private string[] texts = new string[0];
		private int[] heights = new int[0];
		private int layoutHeight = 0;

		public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

		public string DocumentText
		{
			get { return documentText; }
			set
			{
				documentText = value;
				paragraphs = Regex.Split(value, "<br>|\n", RegexOptions.IgnoreCase);
				texts = new string[paragraphs.Length];
				for (int i = 0; i < paragraphs.Length; i++)
					texts[i] = Regex.Replace(paragraphs[i], "<[^>]*>", "").Trim();
				LayoutText();
				Invalidate();
				if (DocumentCompleted != null)
					DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs());
			}
		}

		public int LayoutHeight
		{
			get { return layoutHeight; }
		}

		// Measures each paragraph at the control's width, for painting and for LayoutHeight.
		private void LayoutText()
		{
			heights = new int[texts.Length];
			layoutHeight = 0;
			for (int i = 0; i < texts.Length; i++)
			{
				if (texts[i].Length > 0)
					heights[i] = TextRenderer.MeasureText(texts[i], Font, new Size(Width, 0), Flags).Height;
				layoutHeight += heights[i];
			}
		}

		protected override void OnResize(EventArgs e)
		{
			LayoutText();
			base.OnResize(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			int top = 0;
			for (int i = 0; i < texts.Length; i++)
			{
				Match mark = Regex.Match(paragraphs[i], "background-color: *(#[0-9A-Fa-f]{6})");
				if (mark.Success)
					using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml(mark.Groups[1].Value)))
						e.Graphics.FillRectangle(brush, 0, top, Width, heights[i]);
				TextRenderer.DrawText(e.Graphics, texts[i], Font, new Rectangle(0, top, Width, heights[i]), ForeColor, Flags);
				top += heights[i];
			}
			base.OnPaint(e);
		}
	}
}
