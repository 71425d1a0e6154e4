/*
 * On a worker thread, fetches a group search page for the form's query and adds a Links entry for
 * each group named in it. In exact-phrase mode it first wraps strQuery in quotes, changing the
 * form's field.
 */
using System;
using System.Web;
namespace Com.Calsatix
{
	public class GoglGrps
	{
		public GoglGrps()
		{

		}

		public void WhatGrps(SkrubTheWeb mySkrub)
		{
			if (!mySkrub.radioButton1.Checked)
				mySkrub.strQuery = "\"" + mySkrub.strQuery + "\"";
			// Find all the Google groups

			int x;
			string[] myStrArray;

			try
			{
				GetPage myPage = new GetPage("http://groups.google.com/groups?q=" + mySkrub.strQuery);
			
				string myPageStr = myPage.Page2String();
				myPageStr = myPageStr.Substring(0, myPageStr.IndexOf("Searched Groups for", 0));
				myPageStr = myPageStr.Replace("|", "@");
				// Existing pipes become "@" so that only the "group=" markers split the text.
				myPageStr = myPageStr.Replace("group=", "|");
			
				myStrArray = myPageStr.Split('|');
				for (x=1; x<=myStrArray.GetUpperBound(0); x++)
				{
					// Element 0 comes before the first marker, so it is skipped. Each later piece
					// keeps only the text before its first '>'.
					myStrArray[x] = myStrArray[x].Substring(0, myStrArray[x].IndexOf(">", 0));
					mySkrub.myLinks.Add(new Links("http://groups.google.com/groups?q=" + mySkrub.strQuery + " group:" + myStrArray[x], myStrArray[x]));
				}
			}
			catch (Exception)
			{
				myStrArray = null;
			}
		}
	}
}
