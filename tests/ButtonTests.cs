/*
 * Tests for Form1's buttons. Each runs on the UI thread against a fresh Session. Answer arms a
 * Windows Forms timer that fires inside the folder picker's modal loop. The timer finds the
 * picker, walks its tree to a folder and presses OK, or presses Cancel. answered counts how many
 * pickers were really answered.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace tonecache.Tests
{
	public class ButtonTests
	{
		private int answered = 0;

		/// <summary>
		/// Answers the folder picker once it is open: OK on folder, or Cancel where folder is null.
		/// </summary>
		private void Answer(string folder)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				// Any open form other than Form1 is taken as the picker; returning leaves the
				// timer polling every 200 ms until one appears.
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => !(open is Form1));
				if (null == dialog)
					return;
				// Disposing the timer first makes each Answer handle exactly one dialog.
				timer.Dispose();
				if (null != folder)
				{
					TreeView tree = dialog.Controls.OfType<TreeView>().Single();
					tree.Nodes[0].Expand();
					// Single fails the test unless exactly one drive node has the Tag "/"; the
					// folder's parts are then expanded from there, one level each.
					TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(drive => "/" == (string)drive.Tag);
					foreach (string part in folder.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
					{
						node.Expand();
						node = node.Nodes.Cast<TreeNode>().Single(child => part == child.Text);
					}
					tree.SelectedNode = node;
				}
				// Counted before the click, because PerformClick closes the modal dialog.
				answered++;
				dialog.Controls.OfType<Button>().Single(button => button.Text == (null == folder ? "Cancel" : "OK")).PerformClick();
			};
			timer.Start();
		}

		[Fact]
		public void SetPicksTheOutputFolderAndCancelKeepsIt()
		{
			UiThread.Run(delegate()
			{
				using (Session session = new Session())
				{
					string folder = Path.Combine(session.Home, "takes");
					Directory.CreateDirectory(folder);
					Button set = session.Find<Button>("button1");
					Label label = session.Find<Label>("label1");
					// Armed before the click, since set.PerformClick does not return until the
					// dialog is answered.
					Answer(folder);
					set.PerformClick();
					Assert.Equal(folder, label.Text);
					Answer(null);
					set.PerformClick();
					// Two answers prove the second picker opened, so Cancel was really exercised
					// rather than skipped.
					Assert.Equal(2, answered);
					Assert.Equal(folder, label.Text);
					// Record expects exactly one new .wav in folder, so the take must land there
					// and the Desktop must stay empty.
					session.Record(400, folder);
					Assert.Empty(Directory.GetFiles(session.Desktop));
				}
			});
		}

		[Fact]
		public void VolumeCtlStartsTheVolumeControl()
		{
			UiThread.Run(delegate()
			{
				using (Session session = new Session())
				{
					session.Find<Button>("button3").PerformClick();
					Process[] started = new Process[0];
					// Up to 50 tries 100 ms apart, about five seconds, for the started process to
					// appear.
					for (int Try = 0; Try < 50 && 0 == started.Length; Try++)
					{
						Thread.Sleep(100);
						// The stand-in at /sndvol32.exe shows its window with xmessage
						started = Process.GetProcesses().Where(process => process.ProcessName.EndsWith("xmessage")).ToArray();
					}
					Assert.NotEmpty(started);
					foreach (Process volume in started)
						volume.Kill();
				}
			});
		}
	}
}
