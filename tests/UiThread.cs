using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tonecache.Tests
{
	/// <summary>
	/// Mono's Windows Forms wants one UI thread: every test runs its body on this one, with the
	/// bitmaps that Form1 loads in the working directory, as the program finds them beside it.
	/// </summary>
	public static class UiThread
	{
		private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

		static UiThread()
		{
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			Thread thread = new Thread(delegate() { foreach (Action action in work.GetConsumingEnumerable()) action(); });
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		public static void Run(Action body)
		{
			ExceptionDispatchInfo failure = null;
			ManualResetEvent done = new ManualResetEvent(false);
			work.Add(delegate()
			{
				try
				{
					body();
				}
				catch (Exception e)
				{
					failure = ExceptionDispatchInfo.Capture(e);
				}
				done.Set();
			});
			done.WaitOne();
			if (null != failure)
				failure.Throw();
		}

		/// <summary>
		/// Waits on the UI thread while its messages are handled.
		/// </summary>
		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			do
			{
				Application.DoEvents();
				Thread.Sleep(10);
			} while (DateTime.Now < end);
		}

		/// <summary>
		/// Raises one of a control's protected events (OnMouseDown, OnPaint, ...) as Windows Forms
		/// does, so that the handlers Form1 wired up run.
		/// </summary>
		public static void Raise(Control control, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}
	}
}
