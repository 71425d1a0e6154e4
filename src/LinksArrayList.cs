/*
 * A list of Links whose ClearObjects disposes each entry's browser and button, then empties the
 * list.
 */
namespace Com.Calsatix
{
	using System.Collections;
	
	public class LinksArrayList: ArrayList
	{
		public LinksArrayList()
		{
		}

		public void ClearObjects()
		{
			for (int x=1; x<=Count; x++)
			{
				((Links) this[x-1]).browser.Dispose();
				((Links) this[x-1]).button.Dispose();
			}
			this.Clear();
		}
	}
}
