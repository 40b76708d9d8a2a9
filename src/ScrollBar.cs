using System;
using System.Drawing;
using System.Windows.Forms;

namespace Monajat
{
	/// <summary>
	/// A vertical scroll bar drawn from four images: the track, an arrow at each end and the
	/// slider, which stands between the arrows as Position stands between Minimum and Maximum.
	/// </summary>
	public class ScrollBar : System.Windows.Forms.Control
	{
		private Image backgroungImage;
		private Image decreamentImage;
		private Image increamentImage;
		private Image sliderImage;
		private int minimum = 0;
		private int maximum = 100;
		private int position = 0;
		private int step = 1;

		public event PositionChangedDelegate PositionChanged;

		public Image BackgroungImage
		{
			get { return backgroungImage; }
			set { backgroungImage = value; Invalidate(); }
		}

		public Image DecreamentImage
		{
			get { return decreamentImage; }
			set { decreamentImage = value; Invalidate(); }
		}

		public Image IncreamentImage
		{
			get { return increamentImage; }
			set { increamentImage = value; Invalidate(); }
		}

		public Image SliderImage
		{
			get { return sliderImage; }
			set { sliderImage = value; Invalidate(); }
		}

		public int Minimum
		{
			get { return minimum; }
			set { minimum = value; Invalidate(); }
		}

		public int Maximum
		{
			get { return maximum; }
			set { maximum = value; Invalidate(); }
		}

		public int Step
		{
			get { return step; }
			set { step = value; }
		}

		public int Position
		{
			get { return position; }
			set
			{
				// Minimum is applied last, so a Maximum below it (a list shorter than its panel)
				// keeps Position at Minimum.
				position = Math.Max(Math.Min(value, maximum), minimum);
				Invalidate();
				if (PositionChanged != null)
					PositionChanged(this, position);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The arrows and the slider are squares as wide as the bar.
			int track = Height - 3 * Width;
			int sliderTop = Width;
			if (maximum > minimum)
				sliderTop += track * (position - minimum) / (maximum - minimum);
			e.Graphics.DrawImage(backgroungImage, 0, 0, Width, Height);
			e.Graphics.DrawImage(decreamentImage, 0, 0, Width, Width);
			e.Graphics.DrawImage(increamentImage, 0, Height - Width, Width, Width);
			e.Graphics.DrawImage(sliderImage, 0, sliderTop, Width, Width);
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Y < Width)
				Position -= step;
			else if (e.Y >= Height - Width)
				Position += step;
			base.OnMouseDown(e);
		}
	}
}
