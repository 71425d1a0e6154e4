/*
 * Wraps a method that takes the form into an unstarted Thread. The nested Args object carries the
 * method and the form until the thread calls work.
 */
namespace Com.Calsatix
{
	using System.Threading;

	public class SimpleThread
	{
		public delegate void Start(SkrubTheWeb o);
		
		public static Thread CreateThread(Start s, SkrubTheWeb arg)
		{
			Args args = new Args();
			args.o = arg;
			args.s = s;
			Thread t = new Thread(new ThreadStart(args.work));
			return t;
		}

		private class Args
		{
			public SkrubTheWeb o;
			public Start s;

			public void work()
			{
				s(o);
			}
		}
	}

}
