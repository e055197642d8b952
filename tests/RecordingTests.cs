using System.IO;
using System.Windows.Forms;
using Xunit;

namespace tonecache.Tests
{
	public class RecordingTests
	{
		[Fact]
		public void CaptureThenStopWritesWhatTheDeviceHeardToANewWaveFile()
		{
			UiThread.Run(delegate()
			{
				using (Session session = new Session())
				{
					session.Find<TextBox>("textBox1").Text = "take";
					string file = session.Record(1000, session.Desktop);
					Assert.Matches(@"^take_[^:/ ]+\.wav$", Path.GetFileName(file));
					int length = Wav.Check(file, session.SourceA, 48000, 8, 1);
					Assert.Equal(0, length % session.Form.NotifySize);
				}
			});
		}

		[Fact]
		public void ARecordingLongerThanTheBufferThenAnotherFromTheSameWindow()
		{
			UiThread.Run(delegate()
			{
				using (Session session = new Session())
				{
					string first = session.Record(2700, session.Desktop);
					Assert.True(Wav.Check(first, session.SourceA, 48000, 8, 1) > session.Form.CaptureBufferSize);
					string second = session.Record(600, session.Desktop);
					Wav.Check(second, session.SourceA, 48000, 8, 1);
				}
			});
		}
	}
}
