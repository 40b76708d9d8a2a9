/*
 * Builds and shows a fresh frmList for each test, then drives it by reflection: Field reads
 * private fields and Call invokes non-public handlers as a click would. Data reads the program's
 * text files from the Data folder beside the assembly, and tests compare against them. Dispose
 * disposes every open form, so no form outlives its test.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Monajat.Tests
{
	// Each test drives the forms through their own handlers, as a click would.
	public class MonajatTests : IDisposable
	{
		private static readonly string AppDir = Path.GetDirectoryName(typeof(frmList).Assembly.Location);
		private readonly frmList list = new frmList();

		public MonajatTests()
		{
			list.Show();
		}

		public void Dispose()
		{
			// Disposing a form removes it from OpenForms, so the loop runs over a copy rather than
			// the live collection.
			foreach (Form form in new ArrayList(Application.OpenForms))
				form.Dispose();
		}

		/// <summary>
		/// A wrong name makes GetField return null and the cast call throw.
		/// </summary>
		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		private static void Call(object owner, string name, params object[] args)
		{
			// Exceptions thrown by the invoked method reach the test wrapped in
			// TargetInvocationException.
			owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
		}

		private static string Data(string file)
		{
			return File.ReadAllText(Path.Combine(AppDir, "Data", file));
		}

		private void Select(int row)
		{
			Call(list, "Item_Click", Field<LinkLabel[]>(list, "Items")[row], EventArgs.Empty);
		}

		private void StartMenu(int item)
		{
			Popup popup = Field<Popup>(list, "popup1");
			// The point lies one pixel inside the item's band. With ItemHeight 15 and item 2, Y is
			// 31, and 31 / 15 gives index 2.
			Call(popup, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, item * popup.ItemHeight + 1, 0));
		}

		private void ClickArrow(ScrollBar bar, bool down)
		{
			// Y 1 falls in the top (decrement) arrow and Height - 1 in the bottom (increment)
			// arrow, as OnMouseDown tests them.
			Call(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, down ? bar.Height - 1 : 1, 0));
		}

		private frmDisplay Display
		{
			get { return Field<frmDisplay>(list, "frmDisplay"); }
		}

		private string DocumentText
		{
			get { return Field<OpenNETCF.Windows.Forms.WebBrowser>(Display, "webBrowser").DocumentText; }
		}

		[Fact]
		public void ListLoadsEveryTitle()
		{
			string[] titles = Data("Fehrest.rdf").Split('\n');
			Assert.Equal(titles.Length, Field<int>(list, "ItemCount"));
			for (int i = 0; i < titles.Length; i++)
				Assert.Equal(titles[i], list.ItemName(i));
		}

		[Fact]
		public void ShowFromStartMenuOpensSelectedTitle()
		{
			StartMenu(0);
			Assert.True(Display.Visible);
			Assert.Equal(list.ItemName(0), Field<Label>(Display, "lblTitle").Text);
			Assert.Contains(Data("1.rdf"), DocumentText);
		}

		[Fact]
		public void ShowOnLastTitleOpensItsOwnText()
		{
			// Titles are numbered from one in their files, so row 2 reads 3.rdf, just as row 0
			// reads 1.rdf.
			Select(2);
			Field<MenuItem>(list, "menuItem1").PerformClick();
			Assert.Equal(list.ItemName(2), Field<Label>(Display, "lblTitle").Text);
			Assert.Contains(Data("3.rdf"), DocumentText);
		}

		[Fact]
		public void SearchHighlightsTheWordAndAnEmptySearchDoesNot()
		{
			SearchBox searchBox = Field<SearchBox>(list, "searchBox");
			Select(1);
			StartMenu(1);
			Assert.True(searchBox.Visible);
			Field<TextBox>(searchBox, "txtSearch").Text = "شکر";
			Field<Button>(searchBox, "btnSearch").PerformClick();
			Assert.False(searchBox.Visible);
			// The browser control paints this span's background-color behind its paragraph.
			Assert.Contains("<span style='background-color: #FFFF00'>شکر</span>", DocumentText);

			// An empty word must give back the plain text of 2.rdf, with no span.
			StartMenu(1);
			Field<TextBox>(searchBox, "txtSearch").Text = "";
			Field<Button>(searchBox, "btnSearch").PerformClick();
			Assert.Contains(Data("2.rdf"), DocumentText);
			Assert.DoesNotContain("<span", DocumentText);
		}

		[Fact]
		public void AboutOpensAgainAfterItWasClosed()
		{
			StartMenu(2);
			Form about = Field<Form>(list, "frmAbout");
			Assert.True(about.Visible);
			// Close reports UserClosing, so frmAbout hides instead of closing and the same
			// instance can be shown again.
			about.Close();
			Assert.False(about.Visible);
			StartMenu(2);
			Assert.Same(about, Field<Form>(list, "frmAbout"));
			Assert.True(about.Visible);
		}

		[Fact]
		public void ListScrollBarMovesTheListWithinItsRange()
		{
			ScrollBar bar = Field<ScrollBar>(list, "scrollBar1");
			Panel pnlList = Field<Panel>(list, "pnlList");
			// Between its top and bottom bars, a 110-pixel window shows 30 pixels of the list.
			list.ClientSize = new System.Drawing.Size(240, 110);
			int range = bar.Maximum;
			Assert.InRange(range, 1, bar.Step - 1);
			// Range is below one step, so Position is clamped: down gives range, down again stays
			// at range, and up gives range - Step, below zero, so Minimum 0.
			ClickArrow(bar, true);
			Assert.Equal(-range, pnlList.Top);
			ClickArrow(bar, true);
			Assert.Equal(-range, pnlList.Top);
			ClickArrow(bar, false);
			Assert.Equal(0, pnlList.Top);

			// A list shorter than its panel has a negative range and does not move.
			list.ClientSize = new System.Drawing.Size(240, 320);
			// With Maximum below Minimum 0, the Position setter applies Minimum last, so a down
			// click leaves Position at 0.
			Assert.True(bar.Maximum < 0);
			ClickArrow(bar, true);
			Assert.Equal(0, pnlList.Top);
		}

		[Fact]
		public void DisplayScrollBarMovesTheTextAndANewTitleStartsAtTheTop()
		{
			Select(2);
			StartMenu(0);
			Control browser = Field<Control>(Display, "webBrowser");
			ClickArrow(Field<ScrollBar>(Display, "scrollBar"), true);
			Assert.Equal(-90, browser.Top);
			Select(0);
			StartMenu(0);
			Assert.Equal(0, browser.Top);
		}

		[Fact]
		public void PlayShowsStopUntilTheTrackIsOver()
		{
			// A one-second, 8 kHz, 16-bit mono WAV.
			Directory.CreateDirectory(Path.Combine(AppDir, "Snd"));
			using (BinaryWriter wav = new BinaryWriter(File.Create(Path.Combine(AppDir, "Snd", "1.wav"))))
			{
				wav.Write("RIFF".ToCharArray()); wav.Write(36 + 16000); wav.Write("WAVEfmt ".ToCharArray());
				// The fmt chunk gives 8000 samples a second of 2 bytes, 16000 bytes a second, so
				// the 16000-byte data chunk lasts one second. 36 + 16000 is the RIFF size after
				// its first 8 bytes.
				wav.Write(16); wav.Write((short)1); wav.Write((short)1); wav.Write(8000); wav.Write(16000); wav.Write((short)2); wav.Write((short)16);
				wav.Write("data".ToCharArray()); wav.Write(16000); wav.Write(new byte[16000]);
			}
			StartMenu(0);
			PictureBox imgPlay = Field<PictureBox>(Display, "imgPlay");
			PictureBox imgStop = Field<PictureBox>(Display, "imgStop");
			Call(imgPlay, "OnClick", EventArgs.Empty);
			Assert.True(imgStop.Visible);
			Assert.False(imgPlay.Visible);

			Stopwatch watch = Stopwatch.StartNew();
			while (!imgPlay.Visible && watch.ElapsedMilliseconds < 5000)
				Application.DoEvents();
			Assert.True(imgPlay.Visible);
			Assert.False(imgStop.Visible);
			// The timer waits the track's length, one second, plus half a second.
			Assert.InRange(watch.ElapsedMilliseconds, 1400, 2400);

			// Closing the display while the track plays stops it, so the next title opens with Play.
			Call(imgPlay, "OnClick", EventArgs.Empty);
			// Play is clicked again first, so the display is closed while the track plays.
			Call(Field<PictureBox>(Display, "imgClose"), "OnClick", EventArgs.Empty);
			Select(1);
			StartMenu(0);
			Assert.True(imgPlay.Visible);
			Assert.False(imgStop.Visible);
			Assert.False(Field<Timer>(Display, "timSound").Enabled);
		}
	}
}
