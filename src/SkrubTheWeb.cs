/*
 * The main window. On load it shows one default page and starts the flyout thread. A search
 * rebuilds myLinks, gives each entry a hidden embedded browser and a radio button, and shows the
 * entry at Links.selected. The group entries come from a worker thread, and the UI thread waits
 * for it before building their browsers. Both threads share myLinks, strQuery and the static
 * Links.selected.
 */
namespace Com.Calsatix
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Resources;
	using System.Threading;
	
	using System.Windows.Forms;
	using System.Web;
	using AxSHDocVw;

	public partial class SkrubTheWeb : System.Windows.Forms.Form
	{
		/// <summary>
		/// The URL-encoded text from Input. The group worker may rewrite it in place.
		/// </summary>
		internal string strQuery;
		private Links myLinksObj;
		internal LinksArrayList myLinks = new LinksArrayList();
		private int		i;

		private AxWebBrowser myBrowser;
		/// <summary>
		/// Passed by ref for Navigate's optional arguments.
		/// </summary>
		private object nullObject = null;
		internal System.Windows.Forms.GroupBox groupBox3;
		
		private System.Windows.Forms.PictureBox pictureBox1;
		internal System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.RadioButton radioButton2;
		internal System.Windows.Forms.RadioButton radioButton1;
		internal System.Windows.Forms.TextBox Input;
		internal System.Windows.Forms.Button button1;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
	
		private System.ComponentModel.Container components = null;
	
		public SkrubTheWeb()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	
		[STAThread]
		static void Main() 
		{
			Application.Run(new SkrubTheWeb());
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Cleaning the group
			myLinks.ClearObjects();
			// The three fixed entries are re-added at indexes 0 to 2. A selection beyond them,
			// such as a group entry, is clamped to index 2.
			if (Links.selected > 2)
				Links.selected = 2;
			// Start searching
			strQuery = HttpUtility.UrlEncode(Input.Text);
			if (radioButton1.Checked)
			{
				// Search default
				myLinks.Add(new Links("http://search.support.microsoft.com/search/default.aspx?query=" + strQuery, "Knowledge Base"));
				myLinks.Add(new Links("http://www.google.com/search?q=" + strQuery, "Google"));
				myLinks.Add(new Links("http://groups.google.com/groups?q=" + strQuery, "Google Groups"));
			}
			else
			{
				// Search exact phrase
				myLinks.Add(new Links("http://search.support.microsoft.com/search/default.aspx?Query=" + strQuery + "&KeywordType=PHRASE", "Knowledge Base"));
				myLinks.Add(new Links("http://www.google.com/search?q=\"" + strQuery + "\"", "Google"));
				myLinks.Add(new Links("http://groups.google.com/groups?q=\"" + strQuery + "\"", "Google Groups"));
			}
			// Only the first entry's browser is built now. The others wait until the group entries
			// exist.
			CreateBrowser(1);
			// Find all the Google groups
			GoglGrps myGrps = new GoglGrps();
			Thread thread1 = SimpleThread.CreateThread(new SimpleThread.Start(myGrps.WhatGrps), this);
			thread1.IsBackground = true;
			thread1.Start();
			Cursor.Current = Cursors.WaitCursor;
			// Blocks the UI thread until the group search returns, so the loops below see the
			// complete list.
			thread1.Join();
			Cursor.Current = Cursors.Arrow;
			// Positions are 1-based. For example, 3 fixed entries and 2 groups give browsers 2 to
			// 5.
			for (i=2; i<=myLinks.Count; i++)
				CreateBrowser(i);
			groupBox1.Controls.Clear();
			for (i=1; i<=myLinks.Count; i++)
				CreateButton(i);
			((Links) myLinks[Links.selected]).browser.Visible = true;
		// Select the first button
			((Links) myLinks[0]).button.TabStop = true;
			((Links) myLinks[0]).button.TabIndex = 4;
		// Refresh the form
			this.Refresh();
		}

		

		/// <summary>
		/// Every result button shares this handler. It finds the entry by matching the button's
		/// text to a title. Unchecking the old button hides its browser, and checking the new one
		/// shows its browser and records its index. If two entries share a title, both are toggled.
		/// </summary>
		private void myButt_CheckedChanged(object sender, System.EventArgs e)
		{
			// Find the button
			RadioButton myButt = (RadioButton) sender;
			string myText = myButt.Text;
			for (int j=1; j<=myLinks.Count; j++)
			{
				myLinksObj = (Links) myLinks[j-1];
				if (myLinksObj.strTitle == myText)
					// Found it
				{
					if (myButt.Checked == true)
					{
						myLinksObj.browser.Visible = true;
						Links.selected = j-1;
					}
					else
					{
						myLinksObj.browser.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Places the button for 1-based position i in a 32-pixel row. For example, i = 3 gives y =
		/// 8 + 64 = 72.
		/// </summary>
		private void CreateButton(int i)
		{
			RadioButton		myButt = new RadioButton();

			myButt.Location = new System.Drawing.Point(8, 8+32*(i-1));
			myButt.Name = "myButt" + i;
			myButt.Size = new System.Drawing.Size(168, 32);
			myButt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			myButt.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Obtain Title
			myLinksObj = (Links) myLinks[i-1];
			myLinksObj.button = myButt;
			myButt.Text = myLinksObj.strTitle;
			myButt.TabStop = false;
			// Tab indexes start at 5. Tab stop stays off until button1_Click turns it on for the
			// first button.
			myButt.TabIndex = i+4;
			groupBox1.Controls.Add(myButt);
			myButt.CheckedChanged +=new EventHandler(myButt_CheckedChanged);
			// Checking the button fires the handler attached on the line above, which makes the
			// selected entry's browser visible. For that reason the handler must be attached
			// first.
			if (Links.selected == i-1)
				myButt.Checked = true;
		}

		/// <summary>
		/// Builds a browser that fills the client area for 1-based entry i, stores it on that entry
		/// and starts loading its link. The browser starts hidden, and only the radio buttons
		/// reveal it.
		/// </summary>
		internal void CreateBrowser(int i)
		{
			ResourceManager resources = new System.Resources.ResourceManager(typeof(SkrubTheWeb));
			this.myBrowser = new AxWebBrowser();
			this.myBrowser.ContainingControl = this;
			this.myBrowser.Enabled = true;
			this.myBrowser.Location = new System.Drawing.Point(18, 5);
			this.myBrowser.Size = new System.Drawing.Size(this.ClientSize.Width - 22, this.ClientSize.Height - 8);
			// The control state is read from the form's resources before the control is added to
			// the form.
			this.myBrowser.OcxState = ((AxHost.State)(resources.GetObject("myBrowser.OcxState")));
			myBrowser.TabStop = false;
			this.Controls.Add(this.myBrowser);
			((Links) myLinks[i-1]).browser = myBrowser;
			myBrowser.Navigate(((Links) myLinks[i-1]).strLink,ref nullObject,ref nullObject,ref nullObject,ref nullObject);
			myBrowser.Anchor = AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right|AnchorStyles.Top;
			myBrowser.Visible = false;
		}

		private void SkrubTheWeb_Load(object sender, System.EventArgs e)
		{
			// Add default page
			myLinks.Add(new Links("http://www.calsatix.com/Default.aspx?SkrubTheWeb", "Calsatix·com"));
			Links.selected = 0;
			CreateBrowser(1);
			CreateButton(1);
			// Hide the flyout stuff
			groupBox3.SendToBack();
			// Start Flyout Thread
			FlyOutThread myFlyOut = new FlyOutThread();
			Thread thread2 = SimpleThread.CreateThread(new SimpleThread.Start(myFlyOut.runThread), this);
			// The thread is not a background thread. It stops once its loop sees the form
			// disposed.
			thread2.Start();
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			// Disposes the current buttons and browsers, then rebuilds with a single home entry.
			myLinks.ClearObjects();
			// Add default page
			myLinks.Add(new Links("http://www.calsatix.com", "Calsatix·com"));
			Links.selected = 0;
			CreateBrowser(1);
			CreateButton(1);
		}

		// Flyout Stuff
		private void pictureBox2_MouseEnter(object sender, System.EventArgs e)
		{
			// Hovering brings a flyout panel forward. The flyout thread sends it back once the
			// cursor leaves the left strip.
			groupBox3.BringToFront();
		}

		private void pictureBox3_MouseEnter(object sender, System.EventArgs e)
		{
			groupBox4.BringToFront();
		}
	}
}
