/*
 * Holds one result's URL and title, plus the button and browser built for it. selected is the
 * index of the entry being shown.
 */
namespace Com.Calsatix
{
	using System.Windows.Forms;
	using AxSHDocVw;

	public class Links
	{
		public static int selected;

		public string strLink;
		public string strTitle;
		public RadioButton button;
		public AxWebBrowser browser;
	
		public Links(string strLink, string strTitle)
		{
			this.strLink = strLink;
			this.strTitle = strTitle;
		}
	}
}
