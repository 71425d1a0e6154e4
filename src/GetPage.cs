/*
 * Sends a GET request as soon as it is constructed and keeps the response stream open, so
 * Page2String can read the body once.
 */
namespace Com.Calsatix
{
	using System.IO;
	using System.Net;
	using System.Windows.Forms;

	public class GetPage
	{
		private System.Net.HttpWebRequest request;
		private System.Net.WebResponse response;
		private System.IO.Stream	responseStream;

		public GetPage(string uRL)
		{
			request = (HttpWebRequest) HttpWebRequest.Create(uRL);
			request.Method = "GET";
			response = request.GetResponse();
			responseStream = response.GetResponseStream();
		}

		public string Page2String()
		{
			StreamReader readStream = new System.IO.StreamReader(responseStream);
			string str = readStream.ReadLine();
			string strFinal = "";
			while(str!=null)
			{
				// The lines are joined with no break between them, so callers search one unbroken
				// string.
				strFinal += str;
				str = readStream.ReadLine();
			}
			readStream.Close();
			return strFinal;
		}
	}
}
