/*
 * Window tests for Form1. They check the lists filled at start, that Main copes with no usable
 * device, window dragging, the exit button's pressed look, and the painted shape. Input is not
 * real: UiThread.Raise calls the controls' protected On... methods, so only the handlers Form1
 * wired run. Colour tells bitmaps apart by their top-left pixel, read from the files in the
 * working directory. Compared with the pixel a control shows, it reveals which image is on screen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace tonecache.Tests
{
	public class WindowTests
	{
		private static MouseEventArgs Mouse(MouseButtons button, int x, int y)
		{
			// One click, wheel delta 0.
			return new MouseEventArgs(button, 1, x, y, 0);
		}

		private static int Colour(string bitmap)
		{
			using (Bitmap image = new Bitmap(bitmap))
				return image.GetPixel(0, 0).ToArgb();
		}

		[Fact]
		public void StartListsTheDevicesAndTheFormatsTheyTake()
		{
			UiThread.Run(delegate()
			{
				using (Session session = new Session())
				{
					ComboBox devices = session.Find<ComboBox>("comboBox1");
					// Descriptions are the file names from the setting, in the setting's order.
					Assert.Equal(new object[] { "a.raw", "b.raw" }, new object[] { devices.Items[0], devices.Items[1] });
					Assert.Equal(2, devices.Items.Count);
					ComboBox formats = session.Find<ComboBox>("comboBox2");
					Assert.Equal(20, formats.Items.Count);
					// The first and last of the 20 formats fix the order: rates fall from 48000 to
					// 8000, and within a rate 8-bit mono comes first and 16-bit stereo last.
					Assert.Equal("48000 Hz, 8-bit Mono", formats.GetItemText(formats.Items[0]));
					Assert.Equal("8000 Hz, 16-bit Stereo", formats.GetItemText(formats.Items[19]));
				}
			});
		}

		[Fact]
		public void WithoutADeviceThatCanBeOpenedTheWindowCloses()
		{
			UiThread.Run(delegate()
			{
				// The program's start: Main returns without running a form the constructor closed.
				// Neither a device that fails to open nor an empty device list makes it throw.
				foreach (string sources in new string[] { Path.Combine(Path.GetTempPath(), "no-such-source.raw"), Path.PathSeparator.ToString() })
				{
					// The first value names a missing file, so opening the device throws
					// DirectXException. The second holds only a separator, so the device list is
					// empty.
					Environment.SetEnvironmentVariable("DIRECTSOUND_CAPTURE_SOURCES", sources);
					// Main is private and static, so it is called through reflection. Any
					// exception it throws would surface as a failure here.
					typeof(Form1).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
				}
			});
		}

		[Fact]
		public void DraggingTheBodyOrTheTitleWithTheLeftButtonMovesTheWindow()
		{
			UiThread.Run(delegate()
			{
				using (Session session = new Session())
				{
					// Both the form body and pictureBox5 must act as drag handles.
					foreach (Control grip in new Control[] { session.Form, session.Find<PictureBox>("pictureBox5") })
					{
						// Dragging from (10,10) to (30,25) must move the window by (20,15).
						Point moved = session.Form.Location + new Size(20, 15);
						UiThread.Raise(grip, "OnMouseDown", Mouse(MouseButtons.Left, 10, 10));
						UiThread.Raise(grip, "OnMouseMove", Mouse(MouseButtons.Left, 30, 25));
						Assert.Equal(moved, session.Form.Location);
						UiThread.Raise(grip, "OnMouseUp", Mouse(MouseButtons.Left, 30, 25));
						// After the button is released, a move with no button must leave the
						// window where it was.
						UiThread.Raise(grip, "OnMouseMove", Mouse(MouseButtons.None, 50, 50));
						Assert.Equal(moved, session.Form.Location);
						// A right-button drag must not move the window either.
						UiThread.Raise(grip, "OnMouseDown", Mouse(MouseButtons.Right, 10, 10));
						UiThread.Raise(grip, "OnMouseMove", Mouse(MouseButtons.Right, 30, 25));
						Assert.Equal(moved, session.Form.Location);
						UiThread.Raise(grip, "OnMouseUp", Mouse(MouseButtons.Right, 30, 25));
					}
				}
			});
		}

		[Fact]
		public void TheXLooksPressedAndClosesOnlyWhenReleasedOnIt()
		{
			UiThread.Run(delegate()
			{
				using (Session session = new Session())
				{
					PictureBox exit = session.Find<PictureBox>("pictureBox1");
					// A left press on the X must show the pressed image, bttnexit2.
					UiThread.Raise(exit, "OnMouseDown", Mouse(MouseButtons.Left, 12, 12));
					Assert.Equal(Colour("bttnexit2.bmp"), ((Bitmap)exit.Image).GetPixel(0, 0).ToArgb());
					// Released at (40,12), which the test treats as off the X, the image returns
					// to bttnexit1 and the window stays open.
					UiThread.Raise(exit, "OnMouseUp", Mouse(MouseButtons.Left, 40, 12));
					Assert.Equal(Colour("bttnexit1.bmp"), ((Bitmap)exit.Image).GetPixel(0, 0).ToArgb());
					Assert.False(session.Form.IsDisposed);
					UiThread.Raise(exit, "OnMouseDown", Mouse(MouseButtons.Left, 12, 12));
					UiThread.Raise(exit, "OnMouseUp", Mouse(MouseButtons.Left, 12, 12));
					// Press and release at the same point closes the window; Session.Dispose then
					// sees IsDisposed and skips Close.
					Assert.True(session.Form.IsDisposed);
				}
			});
		}

		[Fact]
		public void PaintingLeavesTheOuterBandBlueAndDrawsTheBodyInside()
		{
			UiThread.Run(delegate()
			{
				using (Session session = new Session())
				using (Bitmap canvas = new Bitmap(324, 198))
				{
					using (Graphics graphics = Graphics.FromImage(canvas))
					{
						// The canvas starts as the transparency key, so any pixel the paint leaves
						// alone keeps that colour.
						graphics.Clear(session.Form.TransparencyKey);
						UiThread.Raise(session.Form, "OnPaint", new PaintEventArgs(graphics, new Rectangle(0, 0, 324, 198)));
					}
					// The key must be Blue, so a blue pixel is one that shows through as
					// transparent.
					Assert.Equal(Color.Blue.ToArgb(), session.Form.TransparencyKey.ToArgb());
					// Rounded corners and the bands at the top, right and bottom
					foreach (Point band in new Point[] { new Point(3, 3), new Point(150, 3), new Point(312, 100), new Point(150, 194), new Point(2, 195), new Point(298, 188), new Point(323, 197) })
						Assert.Equal(Color.Blue.ToArgb(), canvas.GetPixel(band.X, band.Y).ToArgb());
					// These pixels must show body1.bmp's colour. The point (1,100) shows that no
					// blue band runs down the left edge.
					foreach (Point inside in new Point[] { new Point(150, 100), new Point(1, 100), new Point(20, 20), new Point(290, 180) })
						Assert.Equal(Colour("body1.bmp"), canvas.GetPixel(inside.X, inside.Y).ToArgb());
				}
			});
		}
	}
}
