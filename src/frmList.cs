/*
 * Builds a full-screen list from a newline-separated file under the executable's Data folder, with
 * one LinkLabel per line inside a tall panel that a custom scroll bar moves up and down. Clicking
 * or focusing a label moves the highlight by tracking the current and previous indexes. The bottom
 * image toggles a popup whose entries, like the context menu, open the selected line in one shared
 * display form, show the search box, open the about form or exit. The constructor measures the
 * label height before loading, because the panel size and the scroll range are derived from it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace Monajat
{
	public class frmList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by the constructor to the directory of the running module, and LoadList builds the
		/// data file path from it.
		/// </summary>
		public string AppDir="";
		private int SelectedItem=0;
		/// <summary>
		/// Previous selection, kept so ShowSelected can reset its background; both indexes start at
		/// 0, so item 0 is highlighted first.
		/// </summary>
		private int LastSelected=0;
		/// <summary>
		/// Holds 114 labels, filled by LoadList from index 0 to ItemCount - 1.
		/// </summary>
		private LinkLabel []Items=new System.Windows.Forms.LinkLabel[114];
		
		//خواندن فایل حاوی فهرست
		private void LoadList() 
		{
			string s="";
			string line="";
			using (StreamReader sr = File.OpenText(AppDir + "\\Data\\Fehrest.rdf")) // Open the file.
			{
				s = sr.ReadToEnd();
				sr.Close();
			}
			// Splitting on '\n' alone leaves any '\r' at the end of each line's text, and a
			// trailing newline yields a final empty entry that still gets a label.
			string[] SList = s.Split('\n');

			this.SuspendLayout();
			
			ItemCount=SList.Length;
			// One label height per line, e.g. 15 px × 20 lines = 300 px; pnlMain_Resize derives
			// the scroll range from the same product.
			this.pnlList.Height=this.LabelHeigth* ItemCount;
            
			for (int i = 0; i < ItemCount; i++) 
			{
				line=SList[i];
				this.Items[i]=new LinkLabel();
				this.Items[i].Text=line;
				// Tag holds the zero-based line index, which the click, focus and display handlers
				// parse back.
				this.Items[i].Tag=i;
				this.Items[i].Parent=this.pnlList;
				this.Items[i].Height=LabelHeigth; 
				this.Items[i].Dock =DockStyle.Bottom; 
				this.Items[i].Click+=new EventHandler(this.Item_Click);
				this.Items[i].GotFocus +=new EventHandler(Item_GotFocus);
				this.Items[i].TextAlign = ContentAlignment.TopRight;
				this.Items[i].Font = new Font("Tahoma", 9, FontStyle.Regular);
				this.Items[i].ForeColor = Color.Black; 
				this.Items[i].ContextMenu=this.mnuAction; 
			}
			
			this.ResumeLayout();
		}
		
		private  void Item_Click(object sender, EventArgs e)
		{
			popup1.Hide();
			LastSelected=SelectedItem;
			SelectedItem=short.Parse((sender as LinkLabel).Tag.ToString());
			ShowSelected();
		}

		private void ShowSelected()
		{
			// Resetting the old label before painting the new one keeps the highlight when both
			// indexes are equal.
			this.Items[this.LastSelected].BackColor=this.pnlList.BackColor;
			this.Items[this.SelectedItem].BackColor= Color.FromArgb(215,207,177) ; 

			// Focusing raises Item_GotFocus, which sets both indexes to this item and calls back
			// here.
			this.Items[this.SelectedItem].Focus();

		}
		int LabelHeigth=0; 
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.PictureBox imgTR;
		private System.Windows.Forms.Panel pblBottom;
		private System.Windows.Forms.Panel pnlRight;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.ContextMenu mnuAction;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.Panel pnlScroll;
		private System.Windows.Forms.Panel pnlIdent;
		private ScrollBar scrollBar1;
		private System.Windows.Forms.LinkLabel lblNotUsed;
		private System.Windows.Forms.PictureBox imgStart;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Timer timer;
		private Popup popup1;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox imgTitle;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
		private System.Windows.Forms.Panel pnlList;
		private SearchBox searchBox;
		private int ItemCount=0;
		
		private int ImageIdx=0;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmList));
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlList = new System.Windows.Forms.Panel();
			this.pnlScroll = new System.Windows.Forms.Panel();
			this.scrollBar1 = new ScrollBar();
			this.pnlIdent = new System.Windows.Forms.Panel();
			this.searchBox = new SearchBox();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.imgTitle = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.lblNotUsed = new System.Windows.Forms.LinkLabel();
			this.imgTR = new System.Windows.Forms.PictureBox();
			this.pblBottom = new System.Windows.Forms.Panel();
			this.imgStart = new System.Windows.Forms.PictureBox();
			this.pnlRight = new System.Windows.Forms.Panel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.mnuAction = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.timer = new System.Windows.Forms.Timer();
			this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
			this.popup1 = new Popup();
			this.pnlMain.SuspendLayout();
			this.pnlScroll.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.pblBottom.SuspendLayout();
			this.pnlRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227)));
			this.pnlMain.Controls.Add(this.pnlList);
			this.pnlMain.Controls.Add(this.pnlScroll);
			this.pnlMain.Controls.Add(this.pnlIdent);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 40);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(228, 240);
			this.pnlMain.Resize += new System.EventHandler(this.pnlMain_Resize);
			// 
			// pnlList
			// 
			this.pnlList.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227)));
			this.pnlList.Location = new System.Drawing.Point(15, 0);
			this.pnlList.Name = "pnlList";
			this.pnlList.Size = new System.Drawing.Size(210, 141);
			// 
			// pnlScroll
			// 
			this.pnlScroll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227)));
			this.pnlScroll.Controls.Add(this.scrollBar1);
			this.pnlScroll.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlScroll.Location = new System.Drawing.Point(0, 0);
			this.pnlScroll.Name = "pnlScroll";
			this.pnlScroll.Size = new System.Drawing.Size(13, 240);
			// 
			// scrollBar1
			// 
			this.scrollBar1.BackgroungImage = ((System.Drawing.Image)(resources.GetObject("scrollBar1.BackgroungImage")));
			this.scrollBar1.DecreamentImage = ((System.Drawing.Image)(resources.GetObject("scrollBar1.DecreamentImage")));
			this.scrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollBar1.IncreamentImage = ((System.Drawing.Image)(resources.GetObject("scrollBar1.IncreamentImage")));
			this.scrollBar1.Location = new System.Drawing.Point(0, 0);
			this.scrollBar1.Maximum = 3420;
			this.scrollBar1.Minimum = 0;
			this.scrollBar1.Name = "scrollBar1";
			this.scrollBar1.Position = 0;
			this.scrollBar1.Size = new System.Drawing.Size(13, 240);
			this.scrollBar1.SliderImage = ((System.Drawing.Image)(resources.GetObject("scrollBar1.SliderImage")));
			this.scrollBar1.Step = 60;
			this.scrollBar1.TabIndex = 1;
			this.scrollBar1.PositionChanged += new Monajat.PositionChangedDelegate(this.scrollBar1_PositionChanged);
			// 
			// pnlIdent
			// 
			this.pnlIdent.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227)));
			this.pnlIdent.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlIdent.Location = new System.Drawing.Point(225, 0);
			this.pnlIdent.Name = "pnlIdent";
			this.pnlIdent.Size = new System.Drawing.Size(3, 240);
			// 
			// searchBox
			// 
			this.searchBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227)));
			this.searchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.searchBox.Location = new System.Drawing.Point(15, 50);
			this.searchBox.Name = "searchBox";
			this.searchBox.Size = new System.Drawing.Size(181, 102);
			this.searchBox.TabIndex = 0;
			this.searchBox.Visible = false;
			this.searchBox.DoSearch += new Monajat.DoSearchDelegate(this.searchBox_DoSearch);
			// 
			// pnlTop
			// 
			this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227)));
			this.pnlTop.Controls.Add(this.imgTitle);
			this.pnlTop.Controls.Add(this.pictureBox3);
			this.pnlTop.Controls.Add(this.imgTR);
			this.pnlTop.Controls.Add(this.lblNotUsed);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(240, 40);
			this.pnlTop.Resize += new System.EventHandler(this.pnlTop_Resize);
			// 
			// imgTitle
			// 
			this.imgTitle.Image = ((System.Drawing.Image)(resources.GetObject("imgTitle.Image")));
			this.imgTitle.Location = new System.Drawing.Point(0, 0);
			this.imgTitle.Name = "imgTitle";
			this.imgTitle.Size = new System.Drawing.Size(100, 28);
			this.imgTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(212, 0);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(28, 28);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
			// 
			// lblNotUsed
			// 
			this.lblNotUsed.Location = new System.Drawing.Point(0, 0);
			this.lblNotUsed.Name = "lblNotUsed";
			this.lblNotUsed.Size = new System.Drawing.Size(204, 15);
			this.lblNotUsed.TabIndex = 1;
			this.lblNotUsed.Text = "NOT VISIBLE it use Only to find lable heigth dont visible it";
			this.lblNotUsed.Visible = false;
			// 
			// imgTR
			// 
			this.imgTR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.imgTR.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227)));
			this.imgTR.Image = ((System.Drawing.Image)(resources.GetObject("imgTR.Image")));
			this.imgTR.Location = new System.Drawing.Point(-80, 0);
			this.imgTR.Name = "imgTR";
			this.imgTR.Size = new System.Drawing.Size(320, 40);
			this.imgTR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pblBottom
			// 
			this.pblBottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227)));
			this.pblBottom.Controls.Add(this.imgStart);
			this.pblBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pblBottom.Location = new System.Drawing.Point(0, 280);
			this.pblBottom.Name = "pblBottom";
			this.pblBottom.Size = new System.Drawing.Size(228, 40);
			// 
			// imgStart
			// 
			this.imgStart.Location = new System.Drawing.Point(3, 3);
			this.imgStart.Name = "imgStart";
			this.imgStart.Size = new System.Drawing.Size(47, 35);
			this.imgStart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgStart.Click += new System.EventHandler(this.imgStart_Click);
			// 
			// pnlRight
			// 
			this.pnlRight.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227)));
			this.pnlRight.Controls.Add(this.pictureBox2);
			this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlRight.Location = new System.Drawing.Point(228, 40);
			this.pnlRight.Name = "pnlRight";
			this.pnlRight.Size = new System.Drawing.Size(12, 280);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(0, -12);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(12, 700);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// mnuAction
			// 
			this.mnuAction.MenuItems.Add(this.menuItem1);
			this.mnuAction.MenuItems.Add(this.menuItem2);
			this.mnuAction.Popup += new System.EventHandler(this.mnuAction_Popup);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "نمایش";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "جستجو";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(47, 35);
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 200;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// popup1
			// 
			this.popup1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227)));
			this.popup1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.popup1.Location = new System.Drawing.Point(3, 151);
			this.popup1.Name = "popup1";
			this.popup1.Size = new System.Drawing.Size(100, 97);
			this.popup1.TabIndex = 3;
			this.popup1.Visible = false;
			this.popup1.ItemSelected += new Monajat.ItemSelectedDelegate(this.popup1_ItemSelected);
			this.popup1.Resize += new System.EventHandler(this.popup1_Resize);
			// 
			// frmList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(247)), ((System.Byte)(227)));
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.Controls.Add(this.searchBox);
			this.Controls.Add(this.popup1);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.pblBottom);
			this.Controls.Add(this.pnlRight);
			this.Controls.Add(this.pnlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "frmList";
			this.Text = "Monajat";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.pnlMain.ResumeLayout(false);
			this.pnlScroll.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.pblBottom.ResumeLayout(false);
			this.pnlRight.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#region Main

		[STAThread]
		static void Main() 
		{
			Application.Run(new frmList());
		}

		public frmList()
		{
			this.BackColor= Color.FromArgb(255,247,227);
			InitializeComponent();
			
			// The hidden label only serves to measure text height, which becomes the row height
			// for the list and, plus 2, for the popup.
			LabelHeigth=this.lblNotUsed.Height;
			popup1.ItemHeight=LabelHeigth+2;
			popup1.AddItem("نمایش");
			popup1.AddItem("جستجو");
			popup1.AddItem("درباره");
			popup1.AddItem("خروج");
			

			AppDir=System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
			LoadList();
			ShowSelected();

		}

		#endregion
		private void scrollBar1_PositionChanged(object sender, int position)
		{
			// Shifting the list panel up by the scroll position lets pnlMain act as a viewport.
			this.pnlList.Top=-position;
		}

		private void pnlMain_Resize(object sender, System.EventArgs e)
		{
			// Range is list height minus visible height, e.g. 20 × 15 − 240 = 60.
			scrollBar1.Maximum=LabelHeigth* ItemCount - pnlMain.Height;
			pnlList.Width=pnlMain.Width-pnlScroll.Width-this.pnlIdent.Width;
			// Keeps the popup 5 px above the bottom image after a resize.
			popup1.Top=this.Height-popup1.Height-imgStart.Height-5;
		}
		private void Item_GotFocus(object sender, EventArgs e)
		{
			popup1.Hide();
			LastSelected=SelectedItem;
			SelectedItem=short.Parse((sender as LinkLabel).Tag.ToString());
			ShowSelected();
		}
		private frmDisplay frmDisplay;
		private frmAbout frmAbout;
		private void ShowDisplay(int sooreh, string type, int max) 
		{
			if(this.frmDisplay == null) 
			{
				this.frmDisplay = new frmDisplay(this); 

			}

			this.frmDisplay.Show();
		}
		private void mnuAction_Popup(object sender, EventArgs e)
		{
			
			popup1.Hide();
			(mnuAction.SourceControl as LinkLabel).Focus();
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			// ImageIdx cycles 0 to 9 at 200 ms per tick, but only 0 to 4 change the image, so five
			// frames play and then the last one holds for five ticks.
			if(ImageIdx<5)
				imgStart.Image=this.imageList1.Images[ImageIdx];
			ImageIdx++;
			if(ImageIdx>9)
				ImageIdx=0;
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			timer.Enabled=true;
		}

		private void imgStart_Click(object sender, System.EventArgs e)
		{
			if(popup1.Visible)
				popup1.Visible=false;
			else
			{
				popup1.Visible=true;
				popup1.Focus();
			}
		}

		private void popup1_ItemSelected(object sender, int SelectedIndex)
		{
			if(SelectedIndex==0)
			{
				if(this.frmDisplay == null) 
					this.frmDisplay = new frmDisplay(this); 
				// Tag is zero-based, and the display form gets a one-based number, e.g. the third
				// line gives 3; the empty string means no search text.
				this.frmDisplay.ShowContent(int.Parse(Items[SelectedItem].Tag.ToString())+1,"");
				this.frmDisplay.Show();
			}
			if(SelectedIndex==1)
			{
				searchBox.Show();
			}
			if(SelectedIndex==2)
			{
				if(this.frmAbout == null) 
					this.frmAbout = new frmAbout(); 
				this.frmAbout.Show();
			}
			if(SelectedIndex==3)
			{
				Application.Exit();
			}
		}

		private void popup1_Resize(object sender, System.EventArgs e)
		{
			popup1.Top=this.Height - popup1.Height - imgStart.Height - 5;
		}

		private void pictureBox3_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void pnlTop_Resize(object sender, System.EventArgs e)
		{
			imgTitle.Left=(pnlTop.Width-imgTitle.Width)/2 ;
			// Both controls are centred horizontally: (240 − 100) / 2 = 70 for the title.
			searchBox.Left=(this.Width-searchBox.Width)/2 ;
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			if(this.frmDisplay == null) 
				this.frmDisplay = new frmDisplay(this);
			this.frmDisplay.ShowContent(int.Parse(Items[SelectedItem].Tag.ToString())+1,"");
			this.frmDisplay.Show();
		}
		/// <summary>
		/// Returns the text of the line at a zero-based index.
		/// </summary>
		public string  ItemName(int idx)
		{
			return Items[idx].Text;
		}

		private void searchBox_DoSearch(object sender, string txt)
		{
			if(this.frmDisplay == null) 
				this.frmDisplay = new frmDisplay(this);
			// Same as plain display, but passes the typed text instead of an empty string.
			this.frmDisplay.ShowContent(int.Parse(Items[SelectedItem].Tag.ToString())+1,txt);
			this.frmDisplay.Show();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			searchBox.Show();
		}



	}
}
