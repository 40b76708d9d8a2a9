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
		private int layoutHeight = 0;

		public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

		public string DocumentText
		{
			get { return documentText; }
			set
			{
				documentText = value;
				paragraphs = Regex.Split(value, "<br>|\n", RegexOptions.IgnoreCase);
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

		private static string PlainText(string paragraph)
		{
			return Regex.Replace(paragraph, "<[^>]*>", "").Trim();
		}

		private int ParagraphHeight(string text)
		{
			return text.Length == 0 ? 0 : TextRenderer.MeasureText(text, Font, new Size(Width, 0), Flags).Height;
		}

		private void LayoutText()
		{
			layoutHeight = 0;
			foreach (string paragraph in paragraphs)
				layoutHeight += ParagraphHeight(PlainText(paragraph));
		}

		protected override void OnResize(EventArgs e)
		{
			LayoutText();
			base.OnResize(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			int top = 0;
			foreach (string paragraph in paragraphs)
			{
				string text = PlainText(paragraph);
				int height = ParagraphHeight(text);
				Match mark = Regex.Match(paragraph, "background-color: *(#[0-9A-Fa-f]{6})");
				if (mark.Success)
					using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml(mark.Groups[1].Value)))
						e.Graphics.FillRectangle(brush, 0, top, Width, height);
				TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(0, top, Width, height), ForeColor, Flags);
				top += height;
			}
			base.OnPaint(e);
		}
	}
}
