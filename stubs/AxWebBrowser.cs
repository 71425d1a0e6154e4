// Stand-in for AxSHDocVw.AxWebBrowser, the ActiveX wrapper of Internet Explorer's
// WebBrowser control (Windows only). It renders nothing: it shows the address that
// it was told to navigate to.
namespace AxSHDocVw
{
	using System.Drawing;
	using System.Windows.Forms;

	public class AxWebBrowser : Label
	{
		public ContainerControl ContainingControl { get; set; }
		public AxHost.State OcxState { get; set; }

		public AxWebBrowser()
		{
			BackColor = Color.White;
			UseMnemonic = false;
		}

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			// This stub only shows the address; the real control loads it, honouring flags, frame,
			// post data and headers.
			Text = URL;
		}
	}
}
