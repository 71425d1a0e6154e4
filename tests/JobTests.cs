/*
 * Tests that drive a SkrubTheWeb form the way a user would. Each test shows the form, fills the
 * query box and radio buttons, and fires control events through reflection. It then reads back
 * myLinks, where each page pairs a radio button with a browser whose text is the address it was
 * sent to. The tests check the titles and addresses each search produces, which page is visible,
 * and where the two flyouts sit in z-order against the browsers.
 */
namespace Com.Calsatix
{
	using System;
	using System.Drawing;
	using System.Net;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using Xunit;

	// One class: Links.selected is static and every form runs a flyout thread.
	public class JobTests
	{
		/// <summary>
		/// Reads a private instance field by name. A misspelled name makes GetField return null, so
		/// the call fails with a NullReferenceException.
		/// </summary>
		private static Control Field(SkrubTheWeb form, string name)
		{
			return (Control) typeof(SkrubTheWeb).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// Calls a protected handler such as OnClick or OnMouseEnter. The event's subscribers run
		/// synchronously, as on a real click, with no mouse needed.
		/// </summary>
		private static void Raise(Control control, string handler)
		{
			typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] {EventArgs.Empty});
		}

		// Lets the form's thread run what other threads hand it while the time passes.
		private static void Wait(int milliseconds)
		{
			// Pumps queued messages every 20 ms until the time runs out, so Wait(100) gives about
			// five rounds of DoEvents.
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		private static Links Page(SkrubTheWeb form, int index)
		{
			// myLinks holds plain objects, so each entry is cast back to Links; an index past the
			// end throws.
			return (Links) form.myLinks[index];
		}

		// Searches through the Search button; the groups come from the stand-in in stubs/.
		private static void Search(SkrubTheWeb form, string query, bool phrase)
		{
			form.Input.Text = query;
			// Both radio buttons are set explicitly, so the choice holds whatever state the
			// previous search left.
			form.radioButton2.Checked = phrase;
			form.radioButton1.Checked = !phrase;
			Raise(form.button1, "OnClick");
		}

		private static void AssertPages(SkrubTheWeb form, params string[] titleAndLink)
		{
			// The arguments come in title and address pairs, so ten strings mean five pages.
			Assert.Equal(titleAndLink.Length / 2, form.myLinks.Count);
			for (int j=0; j<form.myLinks.Count; j++)
			{
				Assert.Equal(titleAndLink[2*j], Page(form, j).button.Text);
				Assert.Equal(titleAndLink[2*j+1], Page(form, j).browser.Text);
			}
		}

		[Fact]
		public void SearchAllTheWordsOpensEnginesAndGroupsHoldingThem()
		{
			using (SkrubTheWeb form = new SkrubTheWeb())
			{
				form.Show();
				Search(form, "web browser", false);
				AssertPages(form,
					"Knowledge Base", "http://search.support.microsoft.com/search/default.aspx?query=web+browser",
					"Google", "http://www.google.com/search?q=web+browser",
					"Google Groups", "http://groups.google.com/groups?q=web+browser",
					"microsoft.public.inetexplorer.general", "http://groups.google.com/groups?q=web+browser group:microsoft.public.inetexplorer.general",
					"comp.infosystems.www.browsers", "http://groups.google.com/groups?q=web+browser group:comp.infosystems.www.browsers");
			}
		}

		[Fact]
		public void SearchExactPhraseOpensEnginesAndGroupsHoldingThePhrase()
		{
			using (SkrubTheWeb form = new SkrubTheWeb())
			{
				form.Show();
				Search(form, "web browser", true);
				AssertPages(form,
					"Knowledge Base", "http://search.support.microsoft.com/search/default.aspx?Query=web+browser&KeywordType=PHRASE",
					"Google", "http://www.google.com/search?q=\"web+browser\"",
					"Google Groups", "http://groups.google.com/groups?q=\"web+browser\"",
					"microsoft.public.inetexplorer.general", "http://groups.google.com/groups?q=\"web+browser\" group:microsoft.public.inetexplorer.general");
			}
		}

		[Fact]
		public void SearchFindingNoGroupOrEmptyOpensTheThreeEngines()
		{
			using (SkrubTheWeb form = new SkrubTheWeb())
			{
				form.Show();
				Search(form, "opera", false);
				Assert.Equal(3, form.myLinks.Count);
				// Google Groups can't be reached: nothing listens on port 1
				IWebProxy proxy = WebRequest.DefaultWebProxy;
				WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
				object crash = null;
				// Catches exceptions that escape on any thread, including ones the form's
				// background work lets through.
				AppDomain.CurrentDomain.UnhandledException += delegate(object sender, UnhandledExceptionEventArgs e) { crash = e.ExceptionObject; };
				Search(form, "web browser", false);
				// The old proxy is restored before any assertion can throw, so a failure here
				// doesn't break later tests.
				WebRequest.DefaultWebProxy = proxy;
				Assert.Null(crash);
				Assert.Equal(3, form.myLinks.Count);
				// An empty query still opens the three engines, each with an empty query value.
				Search(form, "", false);
				AssertPages(form,
					"Knowledge Base", "http://search.support.microsoft.com/search/default.aspx?query=",
					"Google", "http://www.google.com/search?q=",
					"Google Groups", "http://groups.google.com/groups?q=");
			}
		}

		[Fact]
		public void CheckedPageIsShownAndKeptCappedForTheNextSearch()
		{
			using (SkrubTheWeb form = new SkrubTheWeb())
			{
				form.Show();
				Search(form, "web browser", false);
				Assert.True(Page(form, 0).browser.Visible);
				Page(form, 1).button.Checked = true;
				for (int j=0; j<5; j++)
					Assert.Equal(j == 1, Page(form, j).browser.Visible);
				Search(form, "web browser", false);
				Assert.True(Page(form, 1).button.Checked && Page(form, 1).browser.Visible);
				Links old = Page(form, 3);
				old.button.Checked = true;
				Search(form, "web browser", false);
				// Each search rebuilds the pages, so pages from the last search are disposed
				// rather than reused.
				Assert.True(old.browser.IsDisposed && old.button.IsDisposed);
				// The checked position 3 comes back as 2 after the search, and page 3 stays
				// hidden.
				Assert.True(Page(form, 2).button.Checked && Page(form, 2).browser.Visible);
				Assert.False(Page(form, 3).browser.Visible);
			}
		}

		[Fact]
		public void StartShowsCalsatixPageAndHidesSearchFlyout()
		{
			using (SkrubTheWeb form = new SkrubTheWeb())
			{
				form.Show();
				Assert.Single(form.myLinks);
				Assert.Equal("Calsatix·com", Page(form, 0).button.Text);
				Assert.True(Page(form, 0).button.Checked);
				Assert.Equal("http://www.calsatix.com/Default.aspx?SkrubTheWeb", Page(form, 0).browser.Text);
				Assert.True(Page(form, 0).browser.Visible);
				// A larger child index puts a control further back, so the search flyout starts
				// hidden behind the start page.
				Assert.True(form.Controls.GetChildIndex(form.groupBox3) > form.Controls.GetChildIndex(Page(form, 0).browser));
			}
		}

		[Fact]
		public void LogoClearsResultsAndShowsCalsatixHomeAlone()
		{
			using (SkrubTheWeb form = new SkrubTheWeb())
			{
				form.Show();
				Search(form, "web browser", false);
				Links start = Page(form, 0);
				Raise(Field(form, "pictureBox1"), "OnClick");
				Assert.True(start.browser.IsDisposed && start.button.IsDisposed);
				Assert.Single(form.myLinks);
				Assert.Equal("http://www.calsatix.com", Page(form, 0).browser.Text);
				Assert.True(Page(form, 0).browser.Visible && Page(form, 0).button.Checked);
			}
		}

		[Fact]
		public void FlyoutsComeOverTheirTabsAndGoBackOutsideTheStrip()
		{
			// Any control touched off the UI thread now throws, so the flyout thread's moves must
			// be marshalled onto the form's thread.
			Control.CheckForIllegalCrossThreadCalls = true;
			using (SkrubTheWeb form = new SkrubTheWeb())
			{
				form.Show();
				Control browser = Page(form, 0).browser;
				// Positions are measured from the form's outer corner. At x 200 the cursor stays
				// over the flyouts, which reach client x 218; the later x 230 lies past them.
				Cursor.Position = new Point(form.Location.X + 200, form.Location.Y + 100);
				Wait(100);
				Raise(Field(form, "pictureBox2"), "OnMouseEnter");
				// Entering a tab brings its flyout to the front, at index 0.
				Assert.Equal(0, form.Controls.GetChildIndex(form.groupBox3));
				Raise(Field(form, "pictureBox3"), "OnMouseEnter");
				Assert.Equal(0, form.Controls.GetChildIndex(form.groupBox4));
				Wait(1500);
				// With the cursor still over the flyouts, the search flyout stays in front of the
				// browser after the wait.
				Assert.True(form.Controls.GetChildIndex(form.groupBox3) < form.Controls.GetChildIndex(browser));
				Cursor.Position = new Point(form.Location.X + 230, form.Location.Y + 100);
				Wait(1500);
				// Once the cursor leaves, both flyouts drop back behind the browser.
				Assert.True(form.Controls.GetChildIndex(form.groupBox3) > form.Controls.GetChildIndex(browser));
				Assert.True(form.Controls.GetChildIndex(form.groupBox4) > form.Controls.GetChildIndex(browser));
			}
		}
	}
}
