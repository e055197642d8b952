using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace tonecache.Tests
{
	/// <summary>
	/// One run of the program: a home folder with a Desktop, two capture sources that differ, and
	/// Form1 created and shown as Main does. Use it on the UI thread.
	/// </summary>
	public sealed class Session : IDisposable
	{
		public readonly string Home = Path.Combine(Path.GetTempPath(), "tonecache-" + Guid.NewGuid().ToString("N"));
		public readonly byte[] SourceA = new byte[50000];
		public readonly byte[] SourceB = new byte[30011];
		public readonly Form1 Form;

		public Session()
		{
			Directory.CreateDirectory(Desktop);
			new Random(1).NextBytes(SourceA);
			for (int Index = 0; Index < SourceB.Length; Index++)
				SourceB[Index] = (byte)(Index * 7 % 251);
			File.WriteAllBytes(Path.Combine(Home, "a.raw"), SourceA);
			File.WriteAllBytes(Path.Combine(Home, "b.raw"), SourceB);
			Environment.SetEnvironmentVariable("USERPROFILE", Home);
			Environment.SetEnvironmentVariable("DIRECTSOUND_CAPTURE_SOURCES",
				Path.Combine(Home, "a.raw") + Path.PathSeparator + Path.Combine(Home, "b.raw"));
			Form = new Form1();
			Form.Show();
			UiThread.Pump(100);
		}

		public string Desktop
		{
			get { return Path.Combine(Home, "Desktop"); }
		}

		public T Find<T>(string name) where T : Control
		{
			return (T)Form.Controls[name];
		}

		/// <summary>
		/// Presses Capture, waits, presses Stop; returns the one .wav that is new in folder.
		/// </summary>
		public string Record(int milliseconds, string folder)
		{
			string[] before = Directory.GetFiles(folder, "*.wav");
			Button capture = Find<Button>("button2");
			capture.PerformClick();
			Assert.Equal("Stop", capture.Text);
			UiThread.Pump(milliseconds);
			capture.PerformClick();
			Assert.Equal("Capture", capture.Text);
			string[] after = Directory.GetFiles(folder, "*.wav");
			Assert.Equal(before.Length + 1, after.Length);
			foreach (string file in after)
			{
				if (Array.IndexOf(before, file) < 0)
					return file;
			}
			return null;
		}

		public void Dispose()
		{
			if (!Form.IsDisposed)
				Form.Close();
			Directory.Delete(Home, true);
		}
	}
}
