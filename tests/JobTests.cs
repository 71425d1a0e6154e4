namespace Com.Calsatix
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using Xunit;

	// One class: Links.selected is static and every form runs a flyout thread.
	public class JobTests
	{
		private static Control Field(SkrubTheWeb form, string name)
		{
			return (Control) typeof(SkrubTheWeb).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private static void Raise(Control control, string handler)
		{
			typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] {EventArgs.Empty});
		}

		private static Links Page(SkrubTheWeb form, int index)
		{
			return (Links) form.myLinks[index];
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
				Assert.True(form.Controls.GetChildIndex(form.groupBox3) > form.Controls.GetChildIndex(Page(form, 0).browser));
			}
		}

		[Fact]
		public void LogoShowsCalsatixHomeAlone()
		{
			using (SkrubTheWeb form = new SkrubTheWeb())
			{
				form.Show();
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
			using (SkrubTheWeb form = new SkrubTheWeb())
			{
				form.Show();
				Control browser = Page(form, 0).browser;
				Cursor.Position = new Point(form.Location.X + 200, form.Location.Y + 100);
				Raise(Field(form, "pictureBox2"), "OnMouseEnter");
				Assert.Equal(0, form.Controls.GetChildIndex(form.groupBox3));
				Raise(Field(form, "pictureBox3"), "OnMouseEnter");
				Assert.Equal(0, form.Controls.GetChildIndex(form.groupBox4));
				Thread.Sleep(1500);
				Assert.True(form.Controls.GetChildIndex(form.groupBox3) < form.Controls.GetChildIndex(browser));
				Cursor.Position = new Point(form.Location.X + 230, form.Location.Y + 100);
				Thread.Sleep(1500);
				Assert.True(form.Controls.GetChildIndex(form.groupBox3) > form.Controls.GetChildIndex(browser));
				Assert.True(form.Controls.GetChildIndex(form.groupBox4) > form.Controls.GetChildIndex(browser));
			}
		}
	}
}
