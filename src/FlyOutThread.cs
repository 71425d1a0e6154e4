/*
 * Runs on a worker thread and checks the cursor once a second until the form is disposed. Whenever
 * the cursor leaves the form's leftmost 220 pixels, it asks the form's thread to hide both flyout
 * panels.
 */
namespace Com.Calsatix
{
	using System;
	using System.Windows.Forms;
	using System.Threading;
	
	public class FlyOutThread
	{
		public FlyOutThread()
		{
			
		}

		public void runThread(SkrubTheWeb mySkrub)
		{
			while(!mySkrub.IsDisposed)
			{
				// The cursor is measured from the form's top-left corner. For example, cursor X
				// 250 with the form at X 20 gives 230, which is over 220, so the panels hide.
				if (Cursor.Position.X-mySkrub.Location.X>220
					|| Cursor.Position.X-mySkrub.Location.X<0
					|| Cursor.Position.Y-mySkrub.Location.Y+1>mySkrub.Size.Height
					|| Cursor.Position.Y-mySkrub.Location.Y<0)
				{
					// The form's own thread moves its controls
					try
					{
						mySkrub.BeginInvoke(new MethodInvoker(mySkrub.groupBox3.SendToBack));
						mySkrub.BeginInvoke(new MethodInvoker(mySkrub.groupBox4.SendToBack));
					}
					catch (InvalidOperationException)
					{
						// The form closed meanwhile: the loop ends
					}
				}
				Thread.Sleep(1000);
			}
		}
	}
}
