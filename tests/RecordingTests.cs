/*
 * Recording tests, each driven through the window's own controls. Session.Record presses Capture,
 * pumps messages for the given time and presses Stop. Wav.Check then demands a well-formed header
 * and data equal to the chosen source file's bytes from its start, repeated when they run out.
 * With nothing chosen, the expected format is 48000 Hz, 8-bit mono from the first device.
 */
using System.Collections;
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
					// The name must be the text box's prefix and an underscore, then characters
					// without colon, slash or space, then .wav.
					Assert.Matches(@"^take_[^:/ ]+\.wav$", Path.GetFileName(file));
					int length = Wav.Check(file, session.SourceA, 48000, 8, 1);
					// The test expects the data to be a whole number of notification blocks.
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
					// At 48000 bytes a second, 2700 ms is about 129600 bytes; being longer than
					// the buffer, it shows the data stays continuous across the buffer's wrap.
					Assert.True(Wav.Check(first, session.SourceA, 48000, 8, 1) > session.Form.CaptureBufferSize);
					string second = session.Record(600, session.Desktop);
					// Check compares from the source's first byte, so the second take must start
					// hearing afresh.
					Wav.Check(second, session.SourceA, 48000, 8, 1);
				}
			});
		}

		[Fact]
		public void TheChosenDeviceIsTheOneRecordedFrom()
		{
			UiThread.Run(delegate()
			{
				using (Session session = new Session())
				{
					// Index 1 is b.raw; SourceB differs from SourceA in both length and content,
					// so recording the wrong device fails the check.
					session.Find<ComboBox>("comboBox1").SelectedIndex = 1;
					// The new device's formats replace the old one's in the list the box shows
					ComboBox formats = session.Find<ComboBox>("comboBox2");
					Assert.Equal(20, ((IList)formats.DataSource).Count);
					Assert.Equal(20, formats.Items.Count);
					string file = session.Record(600, session.Desktop);
					Wav.Check(file, session.SourceB, 48000, 8, 1);
				}
			});
		}

		/// <summary>
		/// index picks a row of comboBox2; rate, bits and channels are what that row must record,
		/// and notifySize is the block size expected for it.
		/// </summary>
		[Theory]
		[InlineData(5, 44100, 16, 1, 11024)]	// an eighth of a second is 11025 bytes: cut to whole blocks
		[InlineData(16, 8000, 8, 1, 1024)]		// an eighth of a second is 1000 bytes: at least 1024
		public void TheChosenFormatIsRecorded(int index, int rate, short bits, short channels, int notifySize)
		{
			UiThread.Run(delegate()
			{
				using (Session session = new Session())
				{
					session.Find<ComboBox>("comboBox2").SelectedIndex = index;
					string file = session.Record(700, session.Desktop);
					int length = Wav.Check(file, session.SourceA, rate, bits, channels);
					// For 44100 Hz 16-bit mono, a block is 2 bytes, so 11025 is cut to 11024; for
					// 8000 Hz 8-bit, 1000 is raised to 1024.
					Assert.Equal(notifySize, session.Form.NotifySize);
					Assert.Equal(0, length % notifySize);
				}
			});
		}

		[Fact]
		public void ClosingTheWindowWhileRecordingFinishesTheFile()
		{
			UiThread.Run(delegate()
			{
				using (Session session = new Session())
				{
					// Capture is pressed without Record, so the window is closed while still
					// recording.
					session.Find<Button>("button2").PerformClick();
					UiThread.Pump(600);
					session.Form.Close();
					string[] files = Directory.GetFiles(session.Desktop, "*.wav");
					// Closing must leave exactly one .wav file, and that file must pass the same
					// header and data check as a stopped take.
					Assert.Single(files);
					Wav.Check(files[0], session.SourceA, 48000, 8, 1);
				}
			});
		}
	}
}
