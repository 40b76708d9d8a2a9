/*
 * Shows one content item as right-to-left HTML in a scrolling browser, and can play the item's
 * wave file through the fmodce native library. ShowContent reads Data\<id>.rdf, marks the search
 * key and hands the text to SetContent, and then DocumentCompleted sizes the browser and the
 * scroll bar. Moving the scroll bar shifts the browser upward inside pnlMain. Play opens
 * Snd\<id>.wav through a pinned name buffer and starts a timer that stops playback after the
 * track's length. soundHandle, uPausePosition and isOnPause are shared by play, stop and tick, and
 * each close path stops the sound before showing the list form again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Resources;
using OpenNETCF.Windows.Forms;
using System.Reflection;

namespace Monajat
{
	public class frmDisplay:System.Windows.Forms.Form
	{
	
		#region declarations

		/// <summary>
		/// One-based item id: the list gets ContentID - 1, while file names use it as is, so id 5
		/// gives ItemName(4), Data\5.rdf and Snd\5.wav.
		/// </summary>
		private int ContentID;
		private frmList List;
		/// <summary>
		/// Directory of the executing module, set once in the constructor; the Data and Snd paths
		/// are built from it.
		/// </summary>
		private string AppDir = "";
		private string Search = "";
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Panel pnlRight;
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.Panel pnlScroll;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.PictureBox imgTR;
		private System.Windows.Forms.PictureBox imgTile;
		private System.Windows.Forms.PictureBox imgClose;
		private ScrollBar scrollBar;
		private OpenNETCF.Windows.Forms.WebBrowser webBrowser;
		private System.Windows.Forms.PictureBox imgTitle;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox imgPlay;
		private System.Windows.Forms.PictureBox imgStop;
		private System.Windows.Forms.Timer timSound;
		private string currentSoundTrack = string.Empty;
		private bool isOnPause = false;
		/// <summary>
		/// Stream position last read by timer_Tick or stop_track; play_track seeks back to it only
		/// while isOnPause is true.
		/// </summary>
		private uint uPausePosition = 0;
		private int currentPosition   = 0;


		/// <summary>
		/// Zero while no stream is open: play_track sets it from fmod_Open and stop_track resets it
		/// after closing.
		/// </summary>
		private IntPtr soundHandle = IntPtr.Zero;
		/// <summary>
		/// Length from fmod_GetLength, which timer_Tick compares with the stream position to detect
		/// the end.
		/// </summary>
		private int currentSoundLength = 0;
		/// <summary>
		/// Pins the byte array that holds the file name passed to fmod_Open; fmod_getStream frees
		/// it on its next call.
		/// </summary>
		private GCHandle gchStream;


		[DllImport("fmodce.dll", EntryPoint="FSOUND_Init", SetLastError=true, 
				CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern bool fmod_Init( int mixrate, int maxsoftwarechannels,
			int flags );

		[DllImport("fmodce.dll", EntryPoint="FSOUND_Stream_GetLength", SetLastError=true, 
				 CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern int fmod_GetLength(IntPtr fstream);

		[DllImport("fmodce.dll", EntryPoint="FSOUND_Stream_GetLengthMs", SetLastError=true, 
				 CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern int fmod_GetLengthMs(IntPtr fstream);

		[DllImport("fmodce.dll", EntryPoint="FSOUND_Stream_GetPosition", SetLastError=true, 
				 CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern  uint fmod_GetPosition(IntPtr fstream);

		[DllImport("fmodce.dll", EntryPoint="FSOUND_Stream_Open", SetLastError=true, 
				 CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern  IntPtr fmod_Open(IntPtr data, int mode, int offset,
			int length);

		[DllImport("fmodce.dll", EntryPoint="FSOUND_Stream_Play", SetLastError=true, 
				 CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern  int fmod_Play(int channel, IntPtr fstream);

		[DllImport("fmodce.dll", EntryPoint="FSOUND_Stream_SetPosition", SetLastError=true, 
				 CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern  bool fmod_SetPosition(IntPtr fstream, uint position);

		[DllImport("fmodce.dll", EntryPoint="FSOUND_Stream_Stop", SetLastError=true, 
				 CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern  bool fmod_Stop( IntPtr fstream );

		[DllImport("fmodce.dll", EntryPoint="FSOUND_Close", SetLastError=true, 
				 CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern  void fmod_Close();


		#endregion
		private System.ComponentModel.IContainer components = null;

		public frmDisplay(frmList l)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			lblTitle.BackColor = System.Drawing.Color.FromArgb(243,241,237);
			// The first module's full path includes the file name, and GetDirectoryName strips it
			// to leave the folder.
			AppDir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
			List = l;
		}


		public void ShowContent(int CID,string key)
		{
			ContentID = CID;
			Search = key;
			imgStop.Visible = false;
			lblTitle.Text = List.ItemName(ContentID - 1);
			// File.OpenText throws if the item has no data file, so a missing id ends ShowContent
			// before any display change except the title.
			string strFile = AppDir + "\\Data\\" + ContentID.ToString() + ".rdf";
			string strContent;

			using(StreamReader objSR = File.OpenText(strFile))
			{
				strContent = objSR.ReadToEnd();
				objSR.Close();
			}

			// String.Replace throws on an empty search value, hence the length check; matches are
			// case-sensitive, and each one is wrapped in line breaks and a yellow span.
			if(key.Length > 0)
				strContent = strContent.Replace(key,"<br><span style='background-color: #FFFF00'>" + key + "</span><br>");
			
			SetContent(strContent);

		}




		private void SetContent(string content)
		{
			// Kept hidden until DocumentCompleted has sized the browser for the new text.
			webBrowser.Visible = false;

			string newContent = "<html><body dir=rtl  bgcolor='#FFF7E3'>\n" + content + 
				"\n</body></html>";
			webBrowser.DocumentText = newContent;

		}


		#region public events

		private void scrollBar_PositionChanged(object sender, int position)
		{
			// A position of 90 sets Top to -90, sliding the page up under pnlMain's visible area.
			webBrowser.Top = -scrollBar.Position;
		}

		#endregion


		#region pnlMian events

		private void pnlMain_Resize(object sender, System.EventArgs e)
		{		
			webBrowser.Width = pnlMain.Width;
			// The browser is as tall as its laid-out content plus 100, so no inner scrolling is
			// needed: content 500 high in a 243 panel gives height 600 and maximum 600 - 243 - 30
			// = 327.
			webBrowser.Height = webBrowser.LayoutHeight + 100;
			scrollBar.Maximum = webBrowser.Height - pnlMain.Height - 30;
		}

		private void webBrowser_DocumentCompleted(object sender, OpenNETCF.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
		{	
			webBrowser.Height = webBrowser.LayoutHeight + 100;
			scrollBar.Maximum = webBrowser.Height - pnlMain.Height - 30;
			// Each new document starts at the top.
			scrollBar.Position = 0;
			webBrowser.Visible = true;
		}
		#endregion

	
		private void imgClose_Click(object sender, System.EventArgs e)
		{
			// Stops the sound and resets the play and stop buttons before returning to the list.
			imgStop_Click(null, null);
			this.Hide();
			List.Show();			
		}

		private void pnlTop_Resize(object sender, System.EventArgs e)
		{
			imgTitle.Left = (pnlTop.Width - imgTitle.Width) / 2;
			// The label shifts 30 pixels right for every full 15 pixels of label height; integer
			// division gives 0 for a 14-high label and 60 for a 30-high one.
			lblTitle.Left = imgTitle.Left + 30 * (lblTitle.Height / 15);
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			imgStop_Click(null, null);
			this.Hide();
			List.Show();
		}

		private void DonePlaying()
		{
			imgStop_Click(null, null);
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			
			uPausePosition = fmod_GetPosition(soundHandle);
			currentPosition = (int)uPausePosition;

			// Playback counts as finished once the position reaches the length from
			// fmod_GetLength.
			if(currentPosition >= currentSoundLength)
			{
				// Disabled first so no further tick fires while the stream is being closed.
				timSound.Enabled = false;
				stop_track();
				DonePlaying();
			}

		}

		private void imgPlay_Click(object sender, System.EventArgs e)
		{
			// A missing wave file shows a message and leaves the buttons and sound state
			// unchanged.
			if(File.Exists(AppDir + "\\Snd\\" + ContentID.ToString() + ".wav") == false)
			{
				MessageBox.Show("فایل صوتی مورد نیاز پیدا نشد بمنظور استفاده از امکانات صوتی نرم افزار به دفترچه راهنما مراجعه کنید.");
				return;
			}
			play_track(AppDir + "\\Snd\\" + ContentID.ToString() + ".wav");
			imgPlay.Visible = false;
			imgStop.Visible = true;
		}

		private void imgStop_Click(object sender, System.EventArgs e)
		{
			timSound.Enabled = false;
			stop_track();
			imgPlay.Visible = true;
			imgStop.Visible = false;
		}

		private void play_track(string url)
		{
			// Initialised on every play (44100 mix rate, 16 software channels, no flags);
			// stop_track's fmod_Close ends each session.
			fmod_Init( 44100, 16, 0 );
			
			currentSoundTrack = url;

			

			if (File.Exists(currentSoundTrack))
			{
				IntPtr m_stream;
				m_stream = fmod_getStream(currentSoundTrack);
				int FSOUND_NORMAL = 0x130;
				int length = 0;
				int offset = 0;
				soundHandle = fmod_Open(m_stream, FSOUND_NORMAL, offset, length);
				// If the first open returns zero, the name is retried with a trailing backslash.
				if(soundHandle == IntPtr.Zero)
				{
					currentSoundTrack += "\\";
					m_stream = fmod_getStream(currentSoundTrack);
					soundHandle = fmod_Open(m_stream, FSOUND_NORMAL, offset, length);
				}

				currentSoundLength = fmod_GetLength(soundHandle);

				// When a paused position is pending, the stream is moved there before play and the
				// flag is cleared.
				if(isOnPause)
				{
					fmod_SetPosition(soundHandle, uPausePosition);
					fmod_Play(0, soundHandle);

					isOnPause = false;

				}
				else
				{
					fmod_Play(0, soundHandle);
				}
			}

			// The interval is the stream's length in milliseconds plus 500, so the first tick, and
			// the end-of-track check in timer_Tick, comes about half a second after the track ends;
			// a two-second track gives a 2500 interval.
			timSound.Interval = fmod_GetLengthMs(soundHandle) + 500;
			timSound.Enabled = true;
		}

		private IntPtr fmod_getStream(string filename)
		{
			// Encoded with the default code page and ending in '\0', so the native side gets a
			// null-terminated byte string.
			byte[] bStr = System.Text.Encoding.Default.GetBytes(filename + '\0');
			// The open reads the name only during its call, so the last call's array is unpinned
			// here, and at most one stays pinned.
			if(gchStream.IsAllocated)
				gchStream.Free();
			GCHandle gch = GCHandle.Alloc(bStr, GCHandleType.Pinned);
			gchStream = gch;
			// On runtime major version 1 the returned address is advanced 4 bytes past the pinned
			// array's address; otherwise the pinned address is returned as is.
			if(System.Environment.Version.Major == 1)
				return new IntPtr(gch.AddrOfPinnedObject().ToInt32() + 4);
			else
				return gch.AddrOfPinnedObject();
		}

		private void stop_track()
		{
			// A zero handle means nothing was opened, so no stop or close is sent; a stop clears
			// the handle, so a second stop sends nothing to the closed stream.
			if(soundHandle.ToInt32() > 0)
			{
								
				// The position is saved before the stream is stopped.
				uPausePosition = fmod_GetPosition(soundHandle);
							
				fmod_Stop(soundHandle);
				// Pairs with the fmod_Init call that play_track makes on every play.
				fmod_Close();
				soundHandle = IntPtr.Zero;
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's component container is released here.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDisplay));
			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.imgTitle = new System.Windows.Forms.PictureBox();
			this.imgClose = new System.Windows.Forms.PictureBox();
			this.imgTR = new System.Windows.Forms.PictureBox();
			this.pnlRight = new System.Windows.Forms.Panel();
			this.imgTile = new System.Windows.Forms.PictureBox();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.imgPlay = new System.Windows.Forms.PictureBox();
			this.imgStop = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pnlScroll = new System.Windows.Forms.Panel();
			this.scrollBar = new Monajat.ScrollBar();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.webBrowser = new OpenNETCF.Windows.Forms.WebBrowser();
			this.timSound = new System.Windows.Forms.Timer();
			this.pnlTop.SuspendLayout(); 
			this.pnlRight.SuspendLayout(); 
			this.pnlBottom.SuspendLayout(); 
			this.pnlScroll.SuspendLayout(); 
			this.pnlMain.SuspendLayout(); 
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227))); 
			this.pnlTop.Controls.Add(this.lblTitle); 
			this.pnlTop.Controls.Add(this.imgTitle); 
			this.pnlTop.Controls.Add(this.imgClose); 
			this.pnlTop.Controls.Add(this.imgTR); 
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top; 
			this.pnlTop.Location = new System.Drawing.Point(0, 0); 
			this.pnlTop.Name = "pnlTop"; 
			this.pnlTop.Size = new System.Drawing.Size(240, 40); 
			this.pnlTop.Resize += new System.EventHandler(this.pnlTop_Resize); 
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227))); 
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular); 
			this.lblTitle.Location = new System.Drawing.Point(14, 7); 
			this.lblTitle.Name = "lblTitle"; 
			this.lblTitle.Size = new System.Drawing.Size(127, 14); 
			this.lblTitle.Text = "عنوان"; 
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter; 
			// 
			// imgTitle
			// 
			this.imgTitle.Image = (System.Drawing.Image)(resources.GetObject("imgTitle.Image")); 
			this.imgTitle.Location = new System.Drawing.Point(0, 0); 
			this.imgTitle.Name = "imgTitle"; 
			this.imgTitle.Size = new System.Drawing.Size(150, 28); 
			this.imgTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage; 
			// 
			// imgClose
			// 
			this.imgClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)); 
			this.imgClose.Image = (System.Drawing.Image)(resources.GetObject("imgClose.Image")); 
			this.imgClose.Location = new System.Drawing.Point(212, 0); 
			this.imgClose.Name = "imgClose"; 
			this.imgClose.Size = new System.Drawing.Size(28, 28); 
			this.imgClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage; 
			this.imgClose.Click += new System.EventHandler(this.imgClose_Click); 
			// 
			// imgTR
			// 
			this.imgTR.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)); 
			this.imgTR.Image = (System.Drawing.Image)(resources.GetObject("imgTR.Image")); 
			this.imgTR.Location = new System.Drawing.Point(-80, 0); 
			this.imgTR.Name = "imgTR"; 
			this.imgTR.Size = new System.Drawing.Size(320, 40); 
			this.imgTR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage; 
			// 
			// pnlRight
			// 
			this.pnlRight.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227))); 
			this.pnlRight.Controls.Add(this.imgTile); 
			this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right; 
			this.pnlRight.Location = new System.Drawing.Point(228, 40); 
			this.pnlRight.Name = "pnlRight"; 
			this.pnlRight.Size = new System.Drawing.Size(12, 280); 
			// 
			// imgTile
			// 
			this.imgTile.Image = (System.Drawing.Image)(resources.GetObject("imgTile.Image")); 
			this.imgTile.Location = new System.Drawing.Point(0, -12); 
			this.imgTile.Name = "imgTile"; 
			this.imgTile.Size = new System.Drawing.Size(12, 700); 
			this.imgTile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage; 
			// 
			// pnlBottom
			// 
			this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227))); 
			this.pnlBottom.Controls.Add(this.imgPlay); 
			this.pnlBottom.Controls.Add(this.imgStop); 
			this.pnlBottom.Controls.Add(this.pictureBox1); 
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom; 
			this.pnlBottom.Location = new System.Drawing.Point(0, 283); 
			this.pnlBottom.Name = "pnlBottom"; 
			this.pnlBottom.Size = new System.Drawing.Size(228, 37); 
			// 
			// imgPlay
			// 
			this.imgPlay.Image = (System.Drawing.Image)(resources.GetObject("imgPlay.Image")); 
			this.imgPlay.Location = new System.Drawing.Point(41, 2); 
			this.imgPlay.Name = "imgPlay"; 
			this.imgPlay.Size = new System.Drawing.Size(36, 35); 
			this.imgPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage; 
			this.imgPlay.Click += new System.EventHandler(this.imgPlay_Click); 
			// 
			// imgStop
			// 
			this.imgStop.Image = (System.Drawing.Image)(resources.GetObject("imgStop.Image")); 
			this.imgStop.Location = new System.Drawing.Point(41, 2); 
			this.imgStop.Name = "imgStop"; 
			this.imgStop.Size = new System.Drawing.Size(36, 35); 
			this.imgStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage; 
			this.imgStop.Click += new System.EventHandler(this.imgStop_Click); 
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = (System.Drawing.Image)(resources.GetObject("pictureBox1.Image")); 
			this.pictureBox1.Location = new System.Drawing.Point(0, 2); 
			this.pictureBox1.Name = "pictureBox1"; 
			this.pictureBox1.Size = new System.Drawing.Size(41, 35); 
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage; 
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click); 
			// 
			// pnlScroll
			// 
			this.pnlScroll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227))); 
			this.pnlScroll.Controls.Add(this.scrollBar); 
			this.pnlScroll.Dock = System.Windows.Forms.DockStyle.Left; 
			this.pnlScroll.Location = new System.Drawing.Point(0, 40); 
			this.pnlScroll.Name = "pnlScroll"; 
			this.pnlScroll.Size = new System.Drawing.Size(13, 243); 
			// 
			// scrollBar
			// 
			this.scrollBar.BackgroungImage = (System.Drawing.Image)(resources.GetObject("scrollBar.BackgroungImage")); 
			this.scrollBar.DecreamentImage = (System.Drawing.Image)(resources.GetObject("scrollBar.DecreamentImage")); 
			this.scrollBar.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.scrollBar.IncreamentImage = (System.Drawing.Image)(resources.GetObject("scrollBar.IncreamentImage")); 
			this.scrollBar.Location = new System.Drawing.Point(0, 0); 
			this.scrollBar.Maximum = 100; 
			this.scrollBar.Minimum = 0; 
			this.scrollBar.Name = "scrollBar"; 
			this.scrollBar.Position = 0; 
			this.scrollBar.Size = new System.Drawing.Size(13, 243); 
			this.scrollBar.SliderImage = (System.Drawing.Image)(resources.GetObject("scrollBar.SliderImage")); 
			this.scrollBar.Step = 90; 
			this.scrollBar.TabIndex = 0; 
			this.scrollBar.PositionChanged += new PositionChangedDelegate(this.scrollBar_PositionChanged); 
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227))); 
			this.pnlMain.Controls.Add(this.webBrowser); 
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.pnlMain.Location = new System.Drawing.Point(13, 40); 
			this.pnlMain.Name = "pnlMain"; 
			this.pnlMain.Size = new System.Drawing.Size(215, 243); 
			this.pnlMain.Resize += new System.EventHandler(this.pnlMain_Resize); 
			// 
			// webBrowser
			// 
			this.webBrowser.Location = new System.Drawing.Point(0, 0); 
			this.webBrowser.Size = new System.Drawing.Size(171, 43); 
			this.webBrowser.TabIndex = 0; 
			this.webBrowser.Text = "webBrowser1"; 
			this.webBrowser.DocumentCompleted += new OpenNETCF.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted); 
			// 
			// timSound
			// 
			this.timSound.Tick += new System.EventHandler(this.timer_Tick); 
			// 
			// frmDisplay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F); 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi; 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227))); 
			this.ClientSize = new System.Drawing.Size(240, 320); 
			this.Controls.Add(this.pnlMain); 
			this.Controls.Add(this.pnlScroll); 
			this.Controls.Add(this.pnlBottom); 
			this.Controls.Add(this.pnlRight); 
			this.Controls.Add(this.pnlTop); 
			this.Location = new System.Drawing.Point(0, 0); 
			this.Name = "frmDisplay"; 
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized; 
			this.pnlTop.ResumeLayout(false); 
			this.pnlRight.ResumeLayout(false); 
			this.pnlBottom.ResumeLayout(false); 
			this.pnlScroll.ResumeLayout(false); 
			this.pnlMain.ResumeLayout(false); 
			this.ResumeLayout(false);

		}
		#endregion
	}
	public delegate void DoSearchDelegate(object sender,string text);
	public delegate void ItemSelectedDelegate(object sender,int SelectedIndex);
	/// <summary>
	/// Signature of scrollBar.PositionChanged, which passes the new position to
	/// scrollBar_PositionChanged.
	/// </summary>
	public delegate void PositionChangedDelegate(object sender,int position);


}
