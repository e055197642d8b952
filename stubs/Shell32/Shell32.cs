// Stand-in for the Windows shell's folder picker, reached on Windows through COM interop
// (Shell32.ShellClass.BrowseForFolder). There is no COM here; the picker hands on to Windows
// Forms' own FolderBrowserDialog, which runs under Mono.
using System;
using System.Windows.Forms;

namespace Shell32
{
	public enum ShellSpecialFolderConstants
	{
		ssfDRIVES = 0x11
	}

	public class ShellClass
	{
		/// <summary>
		/// The picked folder, or null when the user cancels.
		/// </summary>
		public Folder2 BrowseForFolder(int Hwnd, string Title, int Options, object RootFolder)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.Description = Title;
				if (ShellSpecialFolderConstants.ssfDRIVES.Equals(RootFolder))
					dialog.RootFolder = Environment.SpecialFolder.MyComputer;
				if (DialogResult.OK != dialog.ShowDialog(Control.FromHandle(new IntPtr(Hwnd))))
					return null;
				return new Folder2(dialog.SelectedPath);
			}
		}
	}

	public class Folder2
	{
		private readonly FolderItem self;

		internal Folder2(string path)
		{
			self = new FolderItem(path);
		}

		public FolderItem Self
		{
			get { return self; }
		}
	}

	public class FolderItem
	{
		private readonly string path;

		internal FolderItem(string path)
		{
			this.path = path;
		}

		public string Path
		{
			get { return path; }
		}
	}
}
