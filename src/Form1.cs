/*
 * Records audio from a DirectSound capture device into a PCM WAV file, behind a borderless, shaped
 * window. The constructor lists the capture devices, opens one, and probes twenty combinations of
 * rate, depth and channels by trying to create a one-second test buffer for each. The combinations
 * that succeed are bound to the format list. Starting a capture writes a 44-byte RIFF header with
 * zero sizes, builds a circular capture buffer split into sixteen notification segments, and on
 * the first run starts a thread that copies finished segments to the file. Stopping drains what is
 * left under the same lock, patches both size fields and closes the file.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;
using System.Threading;
using System.IO;

namespace tonecache
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Lists device descriptions in the same order as devices, so its SelectedIndex indexes
		/// that collection directly.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// Bound to formats through DataSource; its selection sets InputFormat, which decides the
		/// capture buffer and the WAV header.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// Its text becomes the file name prefix, read each time a capture starts; the designer
		/// default is tonecache.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button3;

		// Transparent form parameters
		private System.Drawing.Image FormSaw_bgImage;

		// Button, image code
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox4;
		/// <summary>
		/// Repositioned in the constructor and made visible only while a recording is in progress.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox3;
		/// <summary>
		/// Shows the title image and also acts as a drag handle, sharing the drag state with the
		/// form's own mouse handlers.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox2;

		[DllImport("shell32.dll", EntryPoint="ShellExecute")]
		public static extern IntPtr ShellExecute(IntPtr hwnd, 
				[MarshalAs(UnmanagedType.LPTStr)]string lpOperation, 
				[MarshalAs(UnmanagedType.LPTStr)]string lpFile, 
				[MarshalAs(UnmanagedType.LPTStr)]string lpParameters, 
				[MarshalAs(UnmanagedType.LPTStr)]string lpDirectory, 
				Int32 nShowCmd);

		
		/// <summary>
		/// CreateCaptureBuffer sizes the buffer as this many NotifySize segments, and
		/// InitNotifications places one notification at the last byte of each segment.
		/// </summary>
		public const int NumberRecordNotifications = 16;							// Number of notification positions to be used
		/// <summary>
		/// Has NumberRecordNotifications + 1 entries, but SetNotificationPositions is given a count
		/// of NumberRecordNotifications, so only indices 0 to 15 are filled and registered.
		/// </summary>
		public BufferPositionNotify[] PositionNotify = new BufferPositionNotify[NumberRecordNotifications + 1];	// Notification points, each an offset 
																				// in the capture buffer and an event handle. These array elements 
																				// are used with SetNotificationPositions to set-up the buffer notifications.
		public AutoResetEvent NotificationEvent = null;							// Notification event
		/// <summary>
		/// Recreated at every capture start by CreateCaptureBuffer, which first disposes the
		/// previous buffer together with applicationNotify.
		/// </summary>
		public CaptureBuffer applicationBuffer = null;							// Object presents a sound buffer for recording 
		/// <summary>
		/// Set from the selected device's DriverGuid in comboBox1_SelectedIndexChanged and read by
		/// InitDirectSound when it creates the Capture object.
		/// </summary>
		public Guid CaptureDeviceGuid = Guid.Empty;								// Capture device to use when capturing
		/// <summary>
		/// Stays null if the Capture constructor throws on the first attempt; the form constructor
		/// then closes the window instead of scanning formats.
		/// </summary>
		public Capture applicationDevice = null;								// Object presents capture device
		/// <summary>
		/// Full path of the current WAV file, built in button2_Click just before CreateRIFF opens
		/// it.
		/// </summary>
		private string FileName = String.Empty;									// File name
		public Notify applicationNotify = null;									// Object presents the buffer position which if specified in a notification object will trigger the specified notification event.
		/// <summary>
		/// Created once, on the first capture, by InitNotifications and kept for later captures;
		/// Form1_Closing treats a non-null value as the sign that capture objects exist to release.
		/// </summary>
		private Thread NotifyThread = null;										// Thread that we use to capture audio
		private FileStream WaveFile = null;										// Specifies wave file attributes
		/// <summary>
		/// Non-null only from CreateRIFF until the stop path of StartOrStopRecord; WaitThread tests
		/// it under RecordLock to learn whether a file is open for writing.
		/// </summary>
		private BinaryWriter Writer = null;										// Writes numeric data and chars to the file
		private string Path = String.Empty;
		
		/// <summary>
		/// Equals NotifySize * NumberRecordNotifications once a buffer exists; RecordCapturedData
		/// uses it to wrap negative spans and offsets around the circular buffer.
		/// </summary>
		public int CaptureBufferSize = 0;										// Get the capture buffer size
		/// <summary>
		/// Byte offset in the capture buffer where the next unread audio starts; it stays a
		/// multiple of NotifySize and is reset to 0 for each new buffer.
		/// </summary>
		public int NextCaptureOffset = 0;										// Used in RecordCapturedData()
		/// <summary>
		/// Flipped on every click of button2, so clicks alternate between start and stop;
		/// Form1_Closing reads it to finish a file that is still open.
		/// </summary>
		private bool Recording = false;											// Determine if the recording is on, used in button2_Click()
		/// <summary>
		/// Counts bytes of audio written to the data chunk, not sample frames; it becomes the data
		/// size in the header and is reset after each file.
		/// </summary>
		private int SampleCount = 0;											// Count the file size
		/// <summary>
		/// Bytes per notification segment: at least 1024 and a multiple of InputFormat.BlockAlign,
		/// as computed in CreateCaptureBuffer.
		/// </summary>
		public int NotifySize = 0;												// Size between each nortifolcation
		private bool Capturing;													// Whether we're capturing
		/// <summary>
		/// The notify thread and the stop path on the UI thread both take this lock, so copying a
		/// segment cannot interleave with patching the header and closing the file.
		/// </summary>
		private object RecordLock = new object();								// Held while reading the buffer into the file or finishing the file
		/// <summary>
		/// Holds its default until a format is picked; CreateCaptureBuffer takes a Channels value
		/// of 0 to mean that no format has been chosen yet.
		/// </summary>
		public WaveFormat InputFormat;											// Specified wave format used to create a capture buffer

		/// <summary>
		/// FormatInfo entries for the supported formats, in index order; because comboBox2 is bound
		/// to this list, a combo index maps straight to an entry.
		/// </summary>
		private ArrayList formats = new ArrayList();							// List of available formats
		/// <summary>
		/// One flag per format index from 0 to 19; GetWaveFormatFromIndex maps index / 4 to one of
		/// five rates and index % 4 to one of four depth and channel pairs.
		/// </summary>
		private bool[] InputFormatSupported = new bool[20];						// Whether each indexed format is supported by the device

		/// <summary>
		/// The default output folder is Desktop under the user profile directory; button1_Click
		/// replaces it with the folder the user picks.
		/// </summary>
		private string outputPath = String.Format("{0}\\{1}", 
												   System.Environment.GetEnvironmentVariable("USERPROFILE"), 
												   "Desktop");					// Store the file in our destination
		/// <summary>
		/// Enumerated once when the form is created; its order is the order of comboBox1's items,
		/// which the selection handler relies on.
		/// </summary>
		private Microsoft.DirectX.DirectSound.CaptureDevicesCollection devices = new Microsoft.DirectX.DirectSound.CaptureDevicesCollection();
																				// Collection of capture devices		
		private bool initYes = false;										    // Flag for initializing the selection

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The order matters. InitializeComponent must create the picture boxes before they get
		/// images, and the device selection must store a GUID before InitDirectSound reads it.
		/// initYes is raised only at the end, so later device changes rescan formats. The bitmaps
		/// are loaded by relative file name, so they resolve against the current working directory.
		/// </summary>
		public Form1()
		{
			// Load the transparent picture
			FormSaw_bgImage = new Bitmap("body1.bmp");

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			pictureBox1.Image = Image.FromFile("bttnexit1.bmp");

			pictureBox2.Image = Image.FromFile("labels1.bmp");
			pictureBox3.Image = Image.FromFile("record1.bmp");
			// Overrides the designer position and size of pictureBox3 and hides it; button2_Click
			// shows it only while recording.
			pictureBox3.Width = 102;
			pictureBox3.Height = 23;
			pictureBox3.Top = 150;
			pictureBox3.Left = 6;
			pictureBox3.Visible = false;
			pictureBox5.Image = Image.FromFile("title1.bmp");		
			
			// Prepare DirectSound to record 
			foreach (DeviceInformation info in devices)
			{
				// Add device name to list
				comboBox1.Items.Add(info.Description);
			}

			// Setting the index raises comboBox1_SelectedIndexChanged, which stores the first
			// device's GUID before InitDirectSound uses it. initYes is still false at this point,
			// so no format scan runs yet. With no device listed there is no index to set, and
			// InitDirectSound finds no device.
			if (0 < comboBox1.Items.Count)
				comboBox1.SelectedIndex = 0;

			// init DirectSound
			InitDirectSound();

			// InitDirectSound swallows DirectXException, so a null device here is the only sign
			// that no capture device could be opened.
			if (null == applicationDevice)
			{
				// No device found... Close the program
				this.Close();
				// Returning early skips the format scan, which needs an open device; Main then
				// checks IsDisposed before running the form.
				return;
			} // Pass the check => continue execute
			// Scan the available input formats
			ScanAvailableInputFormats();
			// Must follow ScanAvailableInputFormats, because it builds the list only from the
			// InputFormatSupported flags that the scan sets.
			FillFormatListBox();
			// From here on, choosing another device in comboBox1 reopens the device and rebuilds
			// the format list.
			initYes = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.button2 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button3 = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.Silver;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.button1.Location = new System.Drawing.Point(256, 45);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(37, 22);
			this.button1.TabIndex = 0;
			this.button1.Text = "Set";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Gainsboro;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(9, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(240, 22);
			this.label1.TabIndex = 1;
			this.label1.Text = "Output directory (default: Desktop)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// comboBox1
			// 
			this.comboBox1.BackColor = System.Drawing.Color.Gainsboro;
			this.comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.comboBox1.Location = new System.Drawing.Point(103, 73);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(185, 21);
			this.comboBox1.TabIndex = 3;
			this.comboBox1.Text = "comboBox1";
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// comboBox2
			// 
			this.comboBox2.BackColor = System.Drawing.Color.Gainsboro;
			this.comboBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.comboBox2.Location = new System.Drawing.Point(103, 96);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(185, 21);
			this.comboBox2.TabIndex = 4;
			this.comboBox2.Text = "comboBox2";
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.Silver;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.button2.Location = new System.Drawing.Point(213, 152);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 27);
			this.button2.TabIndex = 6;
			this.button2.Text = "Capture";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.Gainsboro;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(103, 120);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(185, 20);
			this.textBox1.TabIndex = 7;
			this.textBox1.Text = "tonecache";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// button3
			// 
			this.button3.BackColor = System.Drawing.Color.Silver;
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.button3.Location = new System.Drawing.Point(131, 152);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 27);
			this.button3.TabIndex = 9;
			this.button3.Text = "Volume Ctl.";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Silver;
			this.pictureBox1.Location = new System.Drawing.Point(270, 13);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(24, 24);
			this.pictureBox1.TabIndex = 11;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Silver;
			this.pictureBox2.Location = new System.Drawing.Point(8, 72);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(81, 68);
			this.pictureBox2.TabIndex = 12;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.Color.Silver;
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(18, 18);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(16, 15);
			this.pictureBox4.TabIndex = 14;
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.Color.Silver;
			this.pictureBox3.Location = new System.Drawing.Point(9, 155);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(105, 31);
			this.pictureBox3.TabIndex = 13;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
			// 
			// pictureBox5
			// 
			this.pictureBox5.BackColor = System.Drawing.Color.Silver;
			this.pictureBox5.Location = new System.Drawing.Point(38, 16);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(118, 18);
			this.pictureBox5.TabIndex = 15;
			this.pictureBox5.TabStop = false;
			this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
			this.pictureBox5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox5_MouseDown);
			this.pictureBox5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox5_MouseMove);
			this.pictureBox5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox5_MouseUp);
			// 
			// Form1
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Blue;
			this.ClientSize = new System.Drawing.Size(324, 198);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "tonecache";
			this.TransparencyKey = System.Drawing.Color.Blue;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormSaw_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
			this.ResumeLayout(false);

		}
		#endregion
		#region Main Application Entry
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Application.Run is skipped when the constructor's early Close has left the form
			// disposed.
			Form1 form = new Form1();
			if (!form.IsDisposed)
				Application.Run(form);
		}
		#endregion

		#region sub-function of the application
		private void label1_Click(object sender, System.EventArgs e)
		{
			
		}

		private void label2_Click(object sender, System.EventArgs e)
		{
			
		}

		private void label3_Click(object sender, System.EventArgs e)
		{
			
		}

		private void label4_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Each click toggles Recording. On start it builds the file name and writes the header
		/// before StartOrStopRecord creates the buffer and starts capture, so the header is on disk
		/// before any audio arrives. On stop it only resets the display, and StartOrStopRecord
		/// drains the buffer and finishes the file.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			string FileNameStamp = null;
			string StampTemp = "";
			
			// Get whether the button is pressed
			Recording = !Recording;
			if (Recording) 
			{
				// The button text shows the action the next click performs: Stop while recording,
				// Capture otherwise.
				button2.Text = "Stop";
				pictureBox3.Visible = true;

				/* Get the File name constructed by combining the output path,
				 * input box text and time stamp
				 * for exanple: Desktop\\abc_2004_06_08
				 */
				FileNameStamp = String.Format("{0:G}", DateTime.Now);
				// The general date and time pattern depends on the current culture; colons,
				// slashes and spaces become underscores so the stamp fits in a file name, so a
				// time of 3:05:07 becomes 3_05_07.
				StampTemp = FileNameStamp.Replace(":","_");
				FileNameStamp = StampTemp.Replace("/","_");
				StampTemp = FileNameStamp.Replace(" ","_");
				// The name is outputPath, a backslash, the text box prefix, an underscore and the
				// stamp, followed by .wav; two captures within the same second map to the same
				// name.
				FileName = String.Format( "{0}\\{1}_{2}.wav", outputPath, textBox1.Text, StampTemp);

				// CreateRIFF writes the header fields from InputFormat, so the format must be
				// chosen before a capture starts.
				CreateRIFF();
			} 
			else 
			{
				button2.Text = "Capture";
				pictureBox3.Visible = false;
			}
			// Runs on both branches; the freshly toggled Recording flag decides whether it starts
			// or stops.
			StartOrStopRecord(Recording);
		}

		/// <summary>
		/// Indexes devices with the combo index, relying on both lists having the same order.
		/// During construction it only stores the GUID. Afterwards it reopens the device and probes
		/// and lists the formats again, because the supported set is probed per device.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The count check keeps devices from being indexed when no device is listed.
			if (0 < comboBox1.Items.Count)
				CaptureDeviceGuid = devices[comboBox1.SelectedIndex].DriverGuid;
			if (initYes)
			{
				InitDirectSound();
				ScanAvailableInputFormats();
				FillFormatListBox();
			}
		}

		/// <summary>
		/// Resets the segment sizes, which CreateCaptureBuffer recomputes at each capture start. A
		/// DirectXException from the Capture constructor is caught and ignored, so
		/// applicationDevice keeps whatever it held before, which is null on the first call.
		/// </summary>
		private void InitDirectSound()
		{
			CaptureBufferSize = 0;
			NotifySize = 0;

			//  Create the Capture Device
			try 
			{
				applicationDevice = new Capture(CaptureDeviceGuid);
			}
			catch (DirectXException) 
			{

			}
		}
		/// <summary>
		/// Probes each format index by trying to create a real CaptureBuffer on applicationDevice.
		/// Success marks the index supported, and a DirectXException marks it unsupported. Each
		/// test buffer is disposed at once, so only one exists at a time, and the wait cursor
		/// covers the whole probe.
		/// </summary>
		private void ScanAvailableInputFormats()
		{
			// FUnction purpose: Use CaptureBufferDescription to determine whether the format is supported and add it to the array
			WaveFormat format = new WaveFormat();
			CaptureBufferDescription bufferDescription = new CaptureBufferDescription();
			CaptureBuffer testBuffer = null;

			this.Cursor = Cursors.WaitCursor;
			// Set once before the loop, because GetWaveFormatFromIndex changes only the rate,
			// depth and channels and the two fields derived from them.
			format.FormatTag = WaveFormatTag.Pcm;
			// InputFormatSupported.Length is 20, which matches the five rates times the four depth
			// and channel pairs that GetWaveFormatFromIndex decodes.
			for (int Index = 0; Index < InputFormatSupported.Length; Index++) 
			{
				// Get the wave format
				GetWaveFormatFromIndex(Index, ref format);

				// Set the wave buffer and audio format
				bufferDescription.BufferBytes = format.AverageBytesPerSecond;
				// The test buffer holds one second of audio because BufferBytes equals
				// AverageBytesPerSecond; index 1, 48000 Hz 16-bit mono, gives 96000 bytes.
				bufferDescription.Format = format;

				try 
				{
					// Create a capture stream
					testBuffer = new CaptureBuffer(bufferDescription, applicationDevice);

					// Store and add the support format
					InputFormatSupported[Index] = true;
				} 
				catch (DirectXException) 
				{
					// If can't create => store it
					InputFormatSupported[Index] = false;
				}
				// When creation throws, the assignment never happens and testBuffer stays null;
				// resetting it after each dispose keeps a failed pass from disposing the previous
				// buffer again.
				if (null != testBuffer)
				{
					testBuffer.Dispose();
					testBuffer = null;
				}
			}
			// Restores the cursor after the probe; a non-DirectX exception inside the loop would
			// leave the wait cursor showing.
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Decodes a format index into a full PCM description, then derives BlockAlign and
		/// AverageBytesPerSecond. Index 6 gives 6 / 4 = 1, so 44100 Hz, and 6 % 4 = 2, so 8-bit
		/// stereo; BlockAlign = 2 * (8 / 8) = 2 and AverageBytesPerSecond = 2 * 44100 = 88200.
		/// Index 19 gives 8000 Hz 16-bit stereo, BlockAlign 4, 32000 bytes per second.
		/// </summary>
		private void GetWaveFormatFromIndex(int Index, ref WaveFormat format) 
		{
			/* Set the sampling rate, rest) by calculating the bitsPerSample and Channel
			 * supprt 48k, 44.1k, 22.05k, 11.025k, 8k Hz and 8, 16bits and mono and stereo
			 */
			switch (Index / 4) 
			{
				case 0:
					format.SamplesPerSecond = 48000;
					break;
				case 1:
					format.SamplesPerSecond = 44100;
					break;
				case 2:
					format.SamplesPerSecond = 22050;
					break;
				case 3:
					format.SamplesPerSecond = 11025;
					break;
				case 4:
					format.SamplesPerSecond = 8000;
					break;
			}

			switch (Index % 4) 
			{
				case 0:
					format.BitsPerSample = 8;
					format.Channels = 1;
					break;
				case 1:
					format.BitsPerSample = 16;
					format.Channels = 1;
					break;
				case 2:
					format.BitsPerSample = 8;
					format.Channels = 2;
					break;
				case 3:
					format.BitsPerSample = 16;
					format.Channels = 2;
					break;
			}
			// Bytes per sample frame, channels times bytes per sample: from 1 for 8-bit mono up to
			// 4 for 16-bit stereo.
			format.BlockAlign = (short)(format.Channels * (format.BitsPerSample / 8));
			format.AverageBytesPerSecond = format.BlockAlign * format.SamplesPerSecond; 
		}

		/// <summary>
		/// Rebuilds the format list from the flags in index order, so the list holds only formats
		/// that passed the probe, and binds it to comboBox2.
		/// </summary>
		private void FillFormatListBox()
		{
			// A new list drops the previous device's formats, and binding it refreshes comboBox2
			formats = new ArrayList();
			// Given the supported input format => store into an array
			FormatInfo FormatInfoInstance = new FormatInfo();
			WaveFormat InputFormatInfo  = new WaveFormat();

			for (int Index = 0; Index < InputFormatSupported.Length; Index++) 
			{
				if (InputFormatSupported[Index]) 
				{
					GetWaveFormatFromIndex(Index, ref InputFormatInfo);
					FormatInfoInstance.format = InputFormatInfo;
					// FormatInfo is a struct, so each Add boxes a separate copy; reusing one
					// instance across the loop leaves the earlier entries unchanged.
					formats.Add(FormatInfoInstance);
				}
			}
			// No DisplayMember is set, so the combo shows each entry through FormatInfo.ToString.
			comboBox2.DataSource = formats;
		}

		/// <summary>
		/// Produces the combo text, for example 44100 Hz, 16-bit Stereo; any channel count other
		/// than 1 is labelled Stereo.
		/// </summary>
		private static string ConvertWaveFormatToString(WaveFormat format)
		{
			// Convert the selected input file format to string format
			return  string.Concat(format.SamplesPerSecond," Hz, ", format.BitsPerSample,"-bit ",(format.Channels == 1 ? "Mono" : "Stereo"));
		}

		/// <summary>
		/// Uses the combo index directly into formats, which is valid because the combo is bound to
		/// that same list. InputFormat keeps its default, with Channels 0, until this handler first
		/// runs.
		/// </summary>
		private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// User select the input file format
			InputFormat =  ((FormatInfo)this.formats[comboBox2.SelectedIndex]).format;
		}

		/// <summary>
		/// The folder picker is rooted at the drives folder. A cancelled dialog returns null and
		/// leaves the output folder unchanged. A new folder takes effect at the next capture start,
		/// when the file name is built.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			/* Invoke the Folder Browser Dialog through Shell32
			 * I use this method instead of using Folder Browser Dialog 
			 * since the Folder Browser Dialog isn't easy to use
			 * Note: User should check whether he has Shell32.dll with assembly name!
			 */

			Shell32.ShellClass shell = new Shell32.ShellClass();
			// Passing this form's window handle makes the folder dialog owned by this window.
			Shell32.Folder2 FolderInfo = (Shell32.Folder2)shell.BrowseForFolder(this.Handle.ToInt32(),"Select Folder...", 0, Shell32.ShellSpecialFolderConstants.ssfDRIVES);
				
			// Pass the check
			if (null != FolderInfo) 
			{
				// Update the related information
				label1.Text = FolderInfo.Self.Path;
				// Only outputPath feeds the file name; label1 merely displays the choice.
				outputPath = FolderInfo.Self.Path;
			}
		}

		/// <summary>
		/// Frees the previous notification object and buffer, then sizes a new buffer from
		/// InputFormat as sixteen segments. At 44100 Hz 16-bit stereo, 176400 / 8 = 22050 is above
		/// 1024, and 22050 % 4 = 2 trims it to 22048, so the buffer is 352768 bytes. At 8000 Hz
		/// 8-bit mono, 8000 / 8 = 1000 is below 1024, so NotifySize is 1024 and the buffer is 16384
		/// bytes.
		/// </summary>
		private void CreateCaptureBuffer()
		{
			// Description of the capture buffer to create
			CaptureBufferDescription CaptureBufferDescriptionInstance = new CaptureBufferDescription();
			
			// Free applicationNotify applicationBuffer applicationBuffer
			if (null != applicationNotify) 
			{
				// The Notify object is disposed before the buffer it was created on.
				applicationNotify.Dispose();
				applicationNotify = null;
			}

			if (null != applicationBuffer) 
			{
				applicationBuffer.Dispose();
				applicationBuffer = null;
			}

			// If the input format is not chosen => exit the function
			if (0 == InputFormat.Channels)
				return;

			/* Calculate size for capture file buffer we recording to, in bytes, & 
			 * notify every eighth of a second, but at least every 1024 bytes
			 */
			NotifySize = (1024 > (InputFormat.AverageBytesPerSecond / 8)) ? 1024 : InputFormat.AverageBytesPerSecond / 8;
			// Make sure the notification size is a multiple of the block alignment
			NotifySize -= NotifySize % InputFormat.BlockAlign;
			// A buffer of whole segments keeps every notification offset inside the buffer and
			// lets read offsets wrap cleanly back to 0.
			CaptureBufferSize = NotifySize * NumberRecordNotifications;

			// Create the capture buffer
			CaptureBufferDescriptionInstance.BufferBytes = CaptureBufferSize;
			// Entries built by FillFormatListBox start from a new WaveFormat whose FormatTag is
			// never set, so PCM is set here before the format describes the buffer.
			InputFormat.FormatTag = WaveFormatTag.Pcm;
			CaptureBufferDescriptionInstance.Format = InputFormat;

			applicationBuffer = new CaptureBuffer(CaptureBufferDescriptionInstance, applicationDevice);
			// A fresh buffer fills from offset 0, so reading restarts there.
			NextCaptureOffset = 0;
			// Must run after the buffer exists; InitNotifications throws when applicationBuffer is
			// null.
			InitNotifications();
		}

		/// <summary>
		/// On its first call it creates the shared auto-reset event and starts WaitThread, and
		/// later calls reuse both. Each call then points all sixteen positions at that event and
		/// registers them on a new Notify for the current buffer, so every capture start rebinds
		/// notifications to the fresh buffer.
		/// </summary>
		private void InitNotifications()
		{
			// If no input file or cannot create applicationBuffer => exit the function
			if (null == applicationBuffer) { throw new NullReferenceException(); }
			
			/* Create a thread to capture the wave data
			 * The thread is waiting for signals captured by the recording
			 * Create notification events, first
			 */
			if (null == NotifyThread) 
			{
				// Auto-reset, so each signal releases one wait and then clears itself; several
				// notifications that arrive during one copy collapse into a single wake-up.
				// RecordCapturedData absorbs that by reading every whole segment available.
				NotificationEvent = new AutoResetEvent(false);
				NotifyThread = new Thread(new ThreadStart(WaitThread));
				
				// Set the state to capture and start it
				Capturing = true;
				// Capturing is set before Start, so the loop condition already holds when the
				// thread first tests it.
				NotifyThread.Start();
			}

			// Register the event from every notification
			for (int Index = 0; Index < NumberRecordNotifications; Index++) 
			{
				// Each offset is the last byte of a segment, so the event fires as each segment
				// completes. With NotifySize 1024 the offsets are 1023, 2047 and so on up to
				// 16383, the last byte of the 16384-byte buffer.
				PositionNotify[Index].Offset = (NotifySize * Index) + NotifySize - 1;
				PositionNotify[Index].EventNotifyHandle = NotificationEvent.Handle;
			}

			// tell DirectSound when to notify us set up the buffer position event notification
			applicationNotify = new Notify(applicationBuffer);
			// The count limits registration to the first sixteen entries of the array.
			applicationNotify.SetNotificationPositions(PositionNotify, NumberRecordNotifications);
		}

		/// <summary>
		/// Waits with no timeout for a buffer notification, then drains the buffer. The loop
		/// only ends when Capturing is false; Form1_Closing ends the thread with Abort.
		/// </summary>
		private void WaitThread()
		{
			// Only wake up the thread if we're capturing
			while (Capturing) 
			{
				// Check the notification event => if not signalled => continue waiting
				NotificationEvent.WaitOne(Timeout.Infinite, true);

				// Record it, unless recording has stopped and the file is finished
				lock (RecordLock)
				{
					// Writer is null before the first file and after each stop, so notifications
					// in those periods wake the thread without writing anything.
					if (null != Writer)
						RecordCapturedData();
				}
			}
		}

		/// <summary>
		/// Runs on the notify thread after each notification, and once more on the UI thread when
		/// recording stops, each time holding RecordLock. It reads from NextCaptureOffset up to the
		/// buffer's read position, which is the part DirectSound has finished filling. It writes
		/// only whole NotifySize segments; anything past the last whole segment stays in the buffer
		/// for the next call. It requires applicationBuffer, Writer and a non-zero NotifySize.
		/// </summary>
		private void RecordCapturedData()
		{
			/* Find how much new data is in the capture buffer
			 * and lock it down for reading
			 */
			byte[] CaptureData = null;
			int ReadPosition;
			int CapturePosition;
			int LockSize;

			// Only data before the read position is complete; bytes between it and the capture
			// position may still be in transfer, so the capture position is not used.
			applicationBuffer.GetCurrentPosition(out CapturePosition, out ReadPosition);
			// Bytes from the next unread offset up to the read position, before any wrap-around is
			// taken into account.
			LockSize = ReadPosition - NextCaptureOffset;

			// A negative span means the read position has wrapped past the end of the buffer, and
			// adding the buffer size gives the true distance. With NotifySize 1024 and a
			// 16384-byte buffer, NextCaptureOffset 15360 and ReadPosition 2500 give -12860 + 16384
			// = 3524. The alignment below cuts that to 3072 and leaves 452 bytes unread.
			if (0 > LockSize) 
				LockSize += CaptureBufferSize;

			// Make sure alignment is blocksize
			LockSize -= (LockSize % NotifySize);

			// If no data => no need to record => return
			if (0 == LockSize) 
				return;

			/* Read data
			 * NextCaptureOffset means the start position from the buffer storing the audio file
			 * Read Buffer means where to buffer store the audio file
			 */
			CaptureData = (byte[]) applicationBuffer.Read(NextCaptureOffset, typeof(byte), LockFlag.None, LockSize);

			// Write in file
			Writer.Write(CaptureData, 0, CaptureData.Length);
			// Counts bytes, not sample frames; this running total becomes the data chunk size when
			// the file is finished.
			SampleCount += CaptureData.Length;

			// Update the offset
			NextCaptureOffset += CaptureData.Length;
			// Continuing the example, 15360 + 3072 = 18432 wraps to 2048, the start of the third
			// segment, and the 452 leftover bytes wait for the next call.
			NextCaptureOffset %= CaptureBufferSize; // Circular buffer
		}

		/// <summary>
		/// Starting creates the buffer and its notifications, then calls Start with looping true so
		/// the circular buffer keeps refilling. Stopping halts capture first so the read position
		/// stops moving. Under RecordLock it then drains the remaining whole segments, patches the
		/// header and closes the file, so the notify thread cannot write between or after those
		/// steps.
		/// </summary>
		private void StartOrStopRecord(bool StartRecording)
		{
			if (StartRecording) 
			{
				// Create buffer before recording
				CreateCaptureBuffer();
				// Start the recording
				applicationBuffer.Start(true);
			} 
			else 
			{
				// Stop the recording
				applicationBuffer.Stop();

				// The notify thread waits until the file is finished
				lock (RecordLock)
				{
					//Record the additional data
					RecordCapturedData();
					
					/* Rewrite the chunk size and samples count
					 * RIFF: +36 , 4 = 36 
					 * data chunk size:  SampleCount
					 */
					Writer.Seek(4, SeekOrigin.Begin);
					// The RIFF size at offset 4 counts everything after its own 8-byte preamble:
					// 44 header bytes minus 8 is 36, plus the audio. Ten seconds at 176400 bytes
					// per second gives 1764000 + 36 = 1764036.
					Writer.Write(SampleCount + 36);
					// Offset 40 is the data chunk's size field, the last four bytes of the 44-byte
					// header; each Seek makes the following write overwrite a zero placeholder.
					Writer.Seek(40, SeekOrigin.Begin);
					Writer.Write(SampleCount);

					// Close the file
					Writer.Close();
					// Clearing Writer inside the lock is what tells WaitThread that the file is
					// finished; BinaryWriter.Close also closes the underlying FileStream, so for
					// WaveFile only the reference is dropped.
					Writer = null;
					WaveFile = null;

					// Clear the calculated size
					SampleCount = 0;
				}
			}
		}


		private void Form1_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// NotifyThread is non-null only after a capture has started, which is also when the buffer
		/// and the notification object exist to dispose. A recording still in progress is finished
		/// first, so the file gets correct sizes before the thread is aborted and the DirectSound
		/// objects are released.
		/// </summary>
		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Free all resource if NotifyThread was started
			if (null != NotifyThread) 
			{
				// if recording in progress => stop it
				if(Recording)
					StartOrStopRecord(false);
				NotifyThread.Abort();
				applicationBuffer.Dispose();
				applicationDevice.Dispose();
				applicationNotify.Dispose();
			}
		}

		/// <summary>
		/// Opens FileName, replacing any existing file, and writes a 44-byte PCM WAV header: the
		/// RIFF tag and size, the WAVE tag, a 16-byte fmt chunk, then the data tag and size. Both
		/// sizes are written as 0 and fixed when recording stops. Writer stays open so that
		/// RecordCapturedData can append audio after the header.
		/// </summary>
		private void CreateRIFF()
		{
			/* Create a wav file and allocate the variables for it
			 * RIFF Resource Interchange File Format
			 * ChunkID = "RIFF" (4chars)
			 * ChunkSize = 4 + {8 + pSubChunk1->ChunkSize} + {8 + pSubChunk2->ChunkSize}
			 * Format = "WAVE"
			 * 
			 * Sub-Chunk1-> "fmt " (32bits)
			 * Sub-Chunk1 size is 16 bytes for PCM
			 * AudioFormat = 1 (PCM)
			 * Channels = 1 (mono) or 2(stereo)
			 * SampleRate = samples per second
			 * ByteRate = SampleRate * Channels * BitsPerSample/8(SamePerSec)
			 * BlockAlign = Channels * BitsPerSample/8 (Sample Blocksize)
			 * BitsPersample = 8 or 16bits
			 * 
			 * Sub-chunk2-> "data" (32bits)
			 * ChunkSize varible - size in Byte of these two params
			 */
			WaveFile = new FileStream(FileName, FileMode.Create);
			// BinaryWriter writes these ASCII char arrays at one byte per character and writes
			// numbers little-endian, which is the byte order the WAV layout uses.
			Writer = new BinaryWriter(WaveFile);

			// Set the variables for writing the head of a file
			char[] ChunkID = {'R', 'I', 'F', 'F'};
			char[] Format = {'W', 'A', 'V', 'E'};
			char[] Sub_Chunk_1 = {'f', 'm', 't', ' '};
			short  AudioFormat = 1;			// PCM
			int    Sub_Chunk_1_Size = 16;		// PCM size
			// Placeholder for the RIFF size at offset 4.
			int    ChunkSize = 0;

			char[] Sub_Chunk_2 = {'d', 'a', 't', 'a'};

			short  BlockAlign;

			BlockAlign = 0;
			// BlockAlign follows depth and channels: 1 for 8-bit mono, 2 for 8-bit stereo or
			// 16-bit mono, 4 for 16-bit stereo. Every format GetWaveFormatFromIndex can produce
			// falls into one of these cases.
			if (8 == InputFormat.BitsPerSample && 1 == InputFormat.Channels) 
			{
				BlockAlign = 1;
			} 
			else if ((8 == InputFormat.BitsPerSample && 2 == InputFormat.Channels) ||
				    (16 == InputFormat.BitsPerSample && 1 == InputFormat.Channels)) 
			{
				BlockAlign = 2;
			} 
			else if (16 == InputFormat.BitsPerSample && 2 == InputFormat.Channels) 
			{
				BlockAlign = 4;
			}

			// Writing values in the following sequence 
			Writer.Write(ChunkID);
			// Offsets so far: the RIFF tag at 0, its size at 4 and the WAVE tag at 8.
			Writer.Write(ChunkSize);
			Writer.Write(Format);
			
			// Format subchunk and subsubchunk 1
			Writer.Write(Sub_Chunk_1);
			// The fmt tag sits at 12 and its chunk size of 16 at 16, so the format fields start at
			// offset 20.
			Writer.Write(Sub_Chunk_1_Size);
			// AudioFormat is a short, so the PCM code takes two bytes at offsets 20 and 21.
			Writer.Write(AudioFormat);
			// The remaining fields fill channels 22 to 23, rate 24 to 27, byte rate 28 to 31,
			// block align 32 to 33 and bits 34 to 35, which puts the data tag at 36 and its size
			// at 40.
			Writer.Write(InputFormat.Channels);
			Writer.Write(InputFormat.SamplesPerSecond);
			Writer.Write(InputFormat.AverageBytesPerSecond);
			Writer.Write(BlockAlign);
			Writer.Write(InputFormat.BitsPerSample);

			// Data subchunk, its size is filled in when recording stops
			Writer.Write(Sub_Chunk_2);
			// Data size placeholder at offset 40; audio bytes start at offset 44.
			Writer.Write(0);
		}

		/// <summary>
		/// Starts the volume control program from the Windows system directory in a normal window;
		/// Process.Start throws if that file cannot be started.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.ProcessStartInfo VolumeCtl = new System.Diagnostics.ProcessStartInfo();
			VolumeCtl.FileName = System.Environment.SystemDirectory + @"\sndvol32.exe";
			VolumeCtl.Arguments = "";
			VolumeCtl.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
			System.Diagnostics.Process.Start(VolumeCtl);
		}
		#endregion

		#region actions following mouse event
		// While the left mouse button is held down, the form follows the mouse,
		// moved by the distance from the 'mouseDown' position

		private bool blnMoving = false;
		/// <summary>
		/// Mouse position at the button press, in the coordinates of whichever control received it;
		/// the form and pictureBox5 share these fields and blnMoving.
		/// </summary>
		private int MouseDownX = 0; 
		private int MouseDownY = 0;

		/// <summary>
		/// Moves the window by the mouse's offset from the press point. Pressed at (50, 10) with
		/// the mouse now at (53, 12), the form moves 3 right and 2 down. After the move the mouse
		/// is back at (50, 10) relative to the form, so later moves stay tied to the original grip.
		/// </summary>
		public void Form1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (blnMoving)
			{
				Point _location = new Point(0,0);
				_location.X = base.Location.X + (e.X - MouseDownX);
				_location.Y = base.Location.Y + (e.Y - MouseDownY);
				base.Location = _location;
			}
		}

		/// <summary>
		/// Only the left button starts a drag, and the press point is kept for the move handler.
		/// </summary>
		private void Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				blnMoving = true;
				MouseDownX = e.X;
				MouseDownY = e.Y;
			}
		}

		private void Form1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				blnMoving = false;
			}
		}

		/// <summary>
		/// The same drag as Form1_MouseMove, with coordinates relative to pictureBox5; the press
		/// point was taken in the same coordinates, so the difference is the same on-screen offset.
		/// </summary>
		public void pictureBox5_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Once form move by dragging the title
			if (blnMoving)
			{
				Point _location = new Point(0,0);
				_location.X = base.Location.X + (e.X - MouseDownX);
				_location.Y = base.Location.Y + (e.Y - MouseDownY);
				base.Location = _location;
			}
		}

		private void pictureBox5_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				blnMoving = true;
				MouseDownX = e.X;
				MouseDownY = e.Y;
			}
		}

		private void pictureBox5_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				blnMoving = false;
			}		
		}
		#endregion

		private void label5_Click(object sender, System.EventArgs e)
		{
			
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Swaps in the pressed image and then disposes the old one, which releases the bitmap and
		/// the file handle Image.FromFile held.
		/// </summary>
		private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The graphic will be swithced to down status if clicking on the X
			Image Previous = pictureBox1.Image;
			pictureBox1.Image = Image.FromFile("bttnexit2.bmp");
			Previous.Dispose();
		}

		/// <summary>
		/// e.X and e.Y are relative to pictureBox1, whose designer size is 24 by 24, so a release
		/// at (30, 5) lies outside and leaves the window open. Close raises Form1_Closing, which
		/// finishes any open recording first.
		/// </summary>
		private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Now the x button will go back normally with a click off
			Image Previous = pictureBox1.Image;
			pictureBox1.Image = Image.FromFile("bttnexit1.bmp");
			Previous.Dispose();
			
			// Be careful about where to go off, only inside the X square will let the program terminate
			// Just using 24 since I assume there are no mouse border implemented
			if (0 <= e.X && e.X <= 24  && 0 <= e.Y && e.Y <= 24)
				this.Close();
		}

		private void label2_Click_1(object sender, System.EventArgs e)
		{
		
		}
		/// <summary>
		/// Clips drawing to a 323 by 197 rectangle, then removes a region built from an outline
		/// path and draws the background bitmap into what remains. The points run along the outer
		/// edges and back along an inner outline with curved corners. Excluding that region keeps
		/// the bitmap out of the area between the two outlines, which keeps the blue BackColor that
		/// TransparencyKey makes see-through.
		/// </summary>
		private void FormSaw_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{	
			// Don't draw outside the form!!!
			Rectangle GraphRect = new Rectangle(0, 0, 323, 197);
			// The rectangle is one pixel narrower and shorter than the 324 by 198 client area.
			Region GraphRegion = new Region(GraphRect);
			e.Graphics.SetClip(GraphRegion, System.Drawing.Drawing2D.CombineMode.Replace);

			// Create a graphicspath with allmost all points of form
			Point[] mPoints = new Point[]{
			new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(3, 0), 
			new Point(4, 0), new Point(5, 0), new Point(6, 0), new Point(7, 0), 
			new Point(8, 0), new Point(9, 0), new Point(10, 0), new Point(11, 0), 
			new Point(12, 0), new Point(13, 0), new Point(14, 0), new Point(15, 0), 
			new Point(16, 0), new Point(17, 0), new Point(18, 0), new Point(19, 0), 
			new Point(20, 0), new Point(21, 0), new Point(22, 0), new Point(23, 0), 
			new Point(24, 0), new Point(25, 0), new Point(26, 0), new Point(27, 0), 
			new Point(28, 0), new Point(29, 0), new Point(30, 0), new Point(31, 0), 
			new Point(32, 0), new Point(33, 0), new Point(34, 0), new Point(35, 0), 
			new Point(36, 0), new Point(37, 0), new Point(38, 0), new Point(39, 0), 
			new Point(40, 0), new Point(41, 0), new Point(42, 0), new Point(43, 0), 
			new Point(44, 0), new Point(45, 0), new Point(46, 0), new Point(47, 0), 
			new Point(48, 0), new Point(49, 0), new Point(50, 0), new Point(51, 0), 
			new Point(52, 0), new Point(53, 0), new Point(54, 0), new Point(55, 0), 
			new Point(56, 0), new Point(57, 0), new Point(58, 0), new Point(59, 0), 
			new Point(60, 0), new Point(61, 0), new Point(62, 0), new Point(63, 0), 
			new Point(64, 0), new Point(65, 0), new Point(66, 0), new Point(67, 0), 
			new Point(68, 0), new Point(69, 0), new Point(70, 0), new Point(71, 0), 
			new Point(72, 0), new Point(73, 0), new Point(74, 0), new Point(75, 0), 
			new Point(76, 0), new Point(77, 0), new Point(78, 0), new Point(79, 0), 
			new Point(80, 0), new Point(81, 0), new Point(82, 0), new Point(83, 0), 
			new Point(84, 0), new Point(85, 0), new Point(86, 0), new Point(87, 0), 
			new Point(88, 0), new Point(89, 0), new Point(90, 0), new Point(91, 0), 
			new Point(92, 0), new Point(93, 0), new Point(94, 0), new Point(95, 0), 
			new Point(96, 0), new Point(97, 0), new Point(98, 0), new Point(99, 0), 
			new Point(100, 0), new Point(101, 0), new Point(102, 0), new Point(103, 0), 
			new Point(104, 0), new Point(105, 0), new Point(106, 0), new Point(107, 0), 
			new Point(108, 0), new Point(109, 0), new Point(110, 0), new Point(111, 0), 
			new Point(112, 0), new Point(113, 0), new Point(114, 0), new Point(115, 0), 
			new Point(116, 0), new Point(117, 0), new Point(118, 0), new Point(119, 0), 
			new Point(120, 0), new Point(121, 0), new Point(122, 0), new Point(123, 0), 
			new Point(124, 0), new Point(125, 0), new Point(126, 0), new Point(127, 0), 
			new Point(128, 0), new Point(129, 0), new Point(130, 0), new Point(131, 0), 
			new Point(132, 0), new Point(133, 0), new Point(134, 0), new Point(135, 0), 
			new Point(136, 0), new Point(137, 0), new Point(138, 0), new Point(139, 0), 
			new Point(140, 0), new Point(141, 0), new Point(142, 0), new Point(143, 0), 
			new Point(144, 0), new Point(145, 0), new Point(146, 0), new Point(147, 0), 
			new Point(148, 0), new Point(149, 0), new Point(150, 0), new Point(151, 0), 
			new Point(152, 0), new Point(153, 0), new Point(154, 0), new Point(155, 0), 
			new Point(156, 0), new Point(157, 0), new Point(158, 0), new Point(159, 0), 
			new Point(160, 0), new Point(161, 0), new Point(162, 0), new Point(163, 0), 
			new Point(164, 0), new Point(165, 0), new Point(166, 0), new Point(167, 0), 
			new Point(168, 0), new Point(169, 0), new Point(170, 0), new Point(171, 0), 
			new Point(172, 0), new Point(173, 0), new Point(174, 0), new Point(175, 0), 
			new Point(176, 0), new Point(177, 0), new Point(178, 0), new Point(179, 0), 
			new Point(180, 0), new Point(181, 0), new Point(182, 0), new Point(183, 0), 
			new Point(184, 0), new Point(185, 0), new Point(186, 0), new Point(187, 0), 
			new Point(188, 0), new Point(189, 0), new Point(190, 0), new Point(191, 0), 
			new Point(192, 0), new Point(193, 0), new Point(194, 0), new Point(195, 0), 
			new Point(196, 0), new Point(197, 0), new Point(198, 0), new Point(199, 0), 
			new Point(200, 0), new Point(201, 0), new Point(202, 0), new Point(203, 0), 
			new Point(204, 0), new Point(205, 0), new Point(206, 0), new Point(207, 0), 
			new Point(208, 0), new Point(209, 0), new Point(210, 0), new Point(211, 0), 
			new Point(212, 0), new Point(213, 0), new Point(214, 0), new Point(215, 0), 
			new Point(216, 0), new Point(217, 0), new Point(218, 0), new Point(219, 0), 
			new Point(220, 0), new Point(221, 0), new Point(222, 0), new Point(223, 0), 
			new Point(224, 0), new Point(225, 0), new Point(226, 0), new Point(227, 0), 
			new Point(228, 0), new Point(229, 0), new Point(230, 0), new Point(231, 0), 
			new Point(232, 0), new Point(233, 0), new Point(234, 0), new Point(235, 0), 
			new Point(236, 0), new Point(237, 0), new Point(238, 0), new Point(239, 0), 
			new Point(240, 0), new Point(241, 0), new Point(242, 0), new Point(243, 0), 
			new Point(244, 0), new Point(245, 0), new Point(246, 0), new Point(247, 0), 
			new Point(248, 0), new Point(249, 0), new Point(250, 0), new Point(251, 0), 
			new Point(252, 0), new Point(253, 0), new Point(254, 0), new Point(255, 0), 
			new Point(256, 0), new Point(257, 0), new Point(258, 0), new Point(259, 0), 
			new Point(260, 0), new Point(261, 0), new Point(262, 0), new Point(263, 0), 
			new Point(264, 0), new Point(265, 0), new Point(266, 0), new Point(267, 0), 
			new Point(268, 0), new Point(269, 0), new Point(270, 0), new Point(271, 0), 
			new Point(272, 0), new Point(273, 0), new Point(274, 0), new Point(275, 0), 
			new Point(276, 0), new Point(277, 0), new Point(278, 0), new Point(279, 0), 
			new Point(280, 0), new Point(281, 0), new Point(282, 0), new Point(283, 0), 
			new Point(284, 0), new Point(285, 0), new Point(286, 0), new Point(287, 0), 
			new Point(288, 0), new Point(289, 0), new Point(290, 0), new Point(291, 0), 
			new Point(292, 0), new Point(293, 0), new Point(294, 0), new Point(295, 0), 
			new Point(296, 0), new Point(297, 0), new Point(298, 0), new Point(299, 0), 
			new Point(300, 0), new Point(301, 0), new Point(302, 0), new Point(303, 0), 
			new Point(304, 0), new Point(305, 0), new Point(306, 0), new Point(307, 0), 
			new Point(308, 0), new Point(309, 0), new Point(310, 0), new Point(311, 0), 
			new Point(312, 0), new Point(313, 0), new Point(314, 0), new Point(315, 0), 
			new Point(316, 0), new Point(317, 0), new Point(318, 0), new Point(319, 0), 
			new Point(320, 0), new Point(321, 0), new Point(322, 0), new Point(323, 0), 
			new Point(323, 1), new Point(323, 2), new Point(323, 3), new Point(323, 4), 
			new Point(323, 5), new Point(323, 6), new Point(323, 7), new Point(323, 8), 
			new Point(323, 9), new Point(323, 10), new Point(323, 11), new Point(323, 12), 
			new Point(323, 13), new Point(323, 14), new Point(323, 15), new Point(323, 16), 
			new Point(323, 17), new Point(323, 18), new Point(323, 19), new Point(323, 20), 
			new Point(323, 21), new Point(323, 22), new Point(323, 23), new Point(323, 24), 
			new Point(323, 25), new Point(323, 26), new Point(323, 27), new Point(323, 28), 
			new Point(323, 29), new Point(323, 30), new Point(323, 31), new Point(323, 32), 
			new Point(323, 33), new Point(323, 34), new Point(323, 35), new Point(323, 36), 
			new Point(323, 37), new Point(323, 38), new Point(323, 39), new Point(323, 40), 
			new Point(323, 41), new Point(323, 42), new Point(323, 43), new Point(323, 44), 
			new Point(323, 45), new Point(323, 46), new Point(323, 47), new Point(323, 48), 
			new Point(323, 49), new Point(323, 50), new Point(323, 51), new Point(323, 52), 
			new Point(323, 53), new Point(323, 54), new Point(323, 55), new Point(323, 56), 
			new Point(323, 57), new Point(323, 58), new Point(323, 59), new Point(323, 60), 
			new Point(323, 61), new Point(323, 62), new Point(323, 63), new Point(323, 64), 
			new Point(323, 65), new Point(323, 66), new Point(323, 67), new Point(323, 68), 
			new Point(323, 69), new Point(323, 70), new Point(323, 71), new Point(323, 72), 
			new Point(323, 73), new Point(323, 74), new Point(323, 75), new Point(323, 76), 
			new Point(323, 77), new Point(323, 78), new Point(323, 79), new Point(323, 80), 
			new Point(323, 81), new Point(323, 82), new Point(323, 83), new Point(323, 84), 
			new Point(323, 85), new Point(323, 86), new Point(323, 87), new Point(323, 88), 
			new Point(323, 89), new Point(323, 90), new Point(323, 91), new Point(323, 92), 
			new Point(323, 93), new Point(323, 94), new Point(323, 95), new Point(323, 96), 
			new Point(323, 97), new Point(323, 98), new Point(323, 99), new Point(323, 100), 
			new Point(323, 101), new Point(323, 102), new Point(323, 103), new Point(323, 104), 
			new Point(323, 105), new Point(323, 106), new Point(323, 107), new Point(323, 108), 
			new Point(323, 109), new Point(323, 110), new Point(323, 111), new Point(323, 112), 
			new Point(323, 113), new Point(323, 114), new Point(323, 115), new Point(323, 116), 
			new Point(323, 117), new Point(323, 118), new Point(323, 119), new Point(323, 120), 
			new Point(323, 121), new Point(323, 122), new Point(323, 123), new Point(323, 124), 
			new Point(323, 125), new Point(323, 126), new Point(323, 127), new Point(323, 128), 
			new Point(323, 129), new Point(323, 130), new Point(323, 131), new Point(323, 132), 
			new Point(323, 133), new Point(323, 134), new Point(323, 135), new Point(323, 136), 
			new Point(323, 137), new Point(323, 138), new Point(323, 139), new Point(323, 140), 
			new Point(323, 141), new Point(323, 142), new Point(323, 143), new Point(323, 144), 
			new Point(323, 145), new Point(323, 146), new Point(323, 147), new Point(323, 148), 
			new Point(323, 149), new Point(323, 150), new Point(323, 151), new Point(323, 152), 
			new Point(323, 153), new Point(323, 154), new Point(323, 155), new Point(323, 156), 
			new Point(323, 157), new Point(323, 158), new Point(323, 159), new Point(323, 160), 
			new Point(323, 161), new Point(323, 162), new Point(323, 163), new Point(323, 164), 
			new Point(323, 165), new Point(323, 166), new Point(323, 167), new Point(323, 168), 
			new Point(323, 169), new Point(323, 170), new Point(323, 171), new Point(323, 172), 
			new Point(323, 173), new Point(323, 174), new Point(323, 175), new Point(323, 176), 
			new Point(323, 177), new Point(323, 178), new Point(323, 179), new Point(323, 180), 
			new Point(323, 181), new Point(323, 182), new Point(323, 183), new Point(323, 184), 
			new Point(323, 185), new Point(323, 186), new Point(323, 187), new Point(323, 188), 
			new Point(323, 189), new Point(323, 190), new Point(323, 191), new Point(323, 192), 
			new Point(323, 193), new Point(323, 194), new Point(323, 195), new Point(323, 196), 
			new Point(322, 197), new Point(321, 197), new Point(320, 197), new Point(319, 197), 
			new Point(318, 197), new Point(317, 197), new Point(316, 197), new Point(315, 197), 
			new Point(314, 197), new Point(313, 197), new Point(312, 197), new Point(311, 197), 
			new Point(310, 197), new Point(309, 197), new Point(308, 197), new Point(307, 197), 
			new Point(306, 197), new Point(305, 197), new Point(304, 197), new Point(303, 197), 
			new Point(302, 197), new Point(301, 197), new Point(300, 197), new Point(299, 197), 
			new Point(298, 197), new Point(297, 197), new Point(296, 197), new Point(295, 197), 
			new Point(294, 197), new Point(293, 197), new Point(292, 197), new Point(291, 197), 
			new Point(290, 197), new Point(289, 197), new Point(288, 197), new Point(287, 197), 
			new Point(286, 197), new Point(285, 197), new Point(284, 197), new Point(283, 197), 
			new Point(282, 197), new Point(281, 197), new Point(280, 197), new Point(279, 197), 
			new Point(278, 197), new Point(277, 197), new Point(276, 197), new Point(275, 197), 
			new Point(274, 197), new Point(273, 197), new Point(272, 197), new Point(271, 197), 
			new Point(270, 197), new Point(269, 197), new Point(268, 197), new Point(267, 197), 
			new Point(266, 197), new Point(265, 197), new Point(264, 197), new Point(263, 197), 
			new Point(262, 197), new Point(261, 197), new Point(260, 197), new Point(259, 197), 
			new Point(258, 197), new Point(257, 197), new Point(256, 197), new Point(255, 197), 
			new Point(254, 197), new Point(253, 197), new Point(252, 197), new Point(251, 197), 
			new Point(250, 197), new Point(249, 197), new Point(248, 197), new Point(247, 197), 
			new Point(246, 197), new Point(245, 197), new Point(244, 197), new Point(243, 197), 
			new Point(242, 197), new Point(241, 197), new Point(240, 197), new Point(239, 197), 
			new Point(238, 197), new Point(237, 197), new Point(236, 197), new Point(235, 197), 
			new Point(234, 197), new Point(233, 197), new Point(232, 197), new Point(231, 197), 
			new Point(230, 197), new Point(229, 197), new Point(228, 197), new Point(227, 197), 
			new Point(226, 197), new Point(225, 197), new Point(224, 197), new Point(223, 197), 
			new Point(222, 197), new Point(221, 197), new Point(220, 197), new Point(219, 197), 
			new Point(218, 197), new Point(217, 197), new Point(216, 197), new Point(215, 197), 
			new Point(214, 197), new Point(213, 197), new Point(212, 197), new Point(211, 197), 
			new Point(210, 197), new Point(209, 197), new Point(208, 197), new Point(207, 197), 
			new Point(206, 197), new Point(205, 197), new Point(204, 197), new Point(203, 197), 
			new Point(202, 197), new Point(201, 197), new Point(200, 197), new Point(199, 197), 
			new Point(198, 197), new Point(197, 197), new Point(196, 197), new Point(195, 197), 
			new Point(194, 197), new Point(193, 197), new Point(192, 197), new Point(191, 197), 
			new Point(190, 197), new Point(189, 197), new Point(188, 197), new Point(187, 197), 
			new Point(186, 197), new Point(185, 197), new Point(184, 197), new Point(183, 197), 
			new Point(182, 197), new Point(181, 197), new Point(180, 197), new Point(179, 197), 
			new Point(178, 197), new Point(177, 197), new Point(176, 197), new Point(175, 197), 
			new Point(174, 197), new Point(173, 197), new Point(172, 197), new Point(171, 197), 
			new Point(170, 197), new Point(169, 197), new Point(168, 197), new Point(167, 197), 
			new Point(166, 197), new Point(165, 197), new Point(164, 197), new Point(163, 197), 
			new Point(162, 197), new Point(161, 197), new Point(160, 197), new Point(159, 197), 
			new Point(158, 197), new Point(157, 197), new Point(156, 197), new Point(155, 197), 
			new Point(154, 197), new Point(153, 197), new Point(152, 197), new Point(151, 197), 
			new Point(150, 197), new Point(149, 197), new Point(148, 197), new Point(147, 197), 
			new Point(146, 197), new Point(145, 197), new Point(144, 197), new Point(143, 197), 
			new Point(142, 197), new Point(141, 197), new Point(140, 197), new Point(139, 197), 
			new Point(138, 197), new Point(137, 197), new Point(136, 197), new Point(135, 197), 
			new Point(134, 197), new Point(133, 197), new Point(132, 197), new Point(131, 197), 
			new Point(130, 197), new Point(129, 197), new Point(128, 197), new Point(127, 197), 
			new Point(126, 197), new Point(125, 197), new Point(124, 197), new Point(123, 197), 
			new Point(122, 197), new Point(121, 197), new Point(120, 197), new Point(119, 197), 
			new Point(118, 197), new Point(117, 197), new Point(116, 197), new Point(115, 197), 
			new Point(114, 197), new Point(113, 197), new Point(112, 197), new Point(111, 197), 
			new Point(110, 197), new Point(109, 197), new Point(108, 197), new Point(107, 197), 
			new Point(106, 197), new Point(105, 197), new Point(104, 197), new Point(103, 197), 
			new Point(102, 197), new Point(101, 197), new Point(100, 197), new Point(99, 197), 
			new Point(98, 197), new Point(97, 197), new Point(96, 197), new Point(95, 197), 
			new Point(94, 197), new Point(93, 197), new Point(92, 197), new Point(91, 197), 
			new Point(90, 197), new Point(89, 197), new Point(88, 197), new Point(87, 197), 
			new Point(86, 197), new Point(85, 197), new Point(84, 197), new Point(83, 197), 
			new Point(82, 197), new Point(81, 197), new Point(80, 197), new Point(79, 197), 
			new Point(78, 197), new Point(77, 197), new Point(76, 197), new Point(75, 197), 
			new Point(74, 197), new Point(73, 197), new Point(72, 197), new Point(71, 197), 
			new Point(70, 197), new Point(69, 197), new Point(68, 197), new Point(67, 197), 
			new Point(66, 197), new Point(65, 197), new Point(64, 197), new Point(63, 197), 
			new Point(62, 197), new Point(61, 197), new Point(60, 197), new Point(59, 197), 
			new Point(58, 197), new Point(57, 197), new Point(56, 197), new Point(55, 197), 
			new Point(54, 197), new Point(53, 197), new Point(52, 197), new Point(51, 197), 
			new Point(50, 197), new Point(49, 197), new Point(48, 197), new Point(47, 197), 
			new Point(46, 197), new Point(45, 197), new Point(44, 197), new Point(43, 197), 
			new Point(42, 197), new Point(41, 197), new Point(40, 197), new Point(39, 197), 
			new Point(38, 197), new Point(37, 197), new Point(36, 197), new Point(35, 197), 
			new Point(34, 197), new Point(33, 197), new Point(32, 197), new Point(31, 197), 
			new Point(30, 197), new Point(29, 197), new Point(28, 197), new Point(27, 197), 
			new Point(26, 197), new Point(25, 197), new Point(24, 197), new Point(23, 197), 
			new Point(22, 197), new Point(21, 197), new Point(20, 197), new Point(19, 197), 
			new Point(18, 197), new Point(17, 197), new Point(16, 197), new Point(15, 197), 
			new Point(14, 197), new Point(13, 197), new Point(12, 197), new Point(11, 197), 
			new Point(10, 197), new Point(9, 197), new Point(8, 197), new Point(7, 197), 
			new Point(6, 197), new Point(5, 197), new Point(4, 197), new Point(3, 197), 
			new Point(2, 197), new Point(1, 197), new Point(0, 196), new Point(0, 195), 
			new Point(0, 194), new Point(0, 193), new Point(0, 192), new Point(0, 191), 
			new Point(0, 190), new Point(0, 189), new Point(0, 188), new Point(0, 187), 
			new Point(0, 186), new Point(0, 185), new Point(0, 184), new Point(0, 183), 
			new Point(0, 182), new Point(0, 181), new Point(1, 180), new Point(1, 181), 
			new Point(1, 182), new Point(2, 182), new Point(2, 183), new Point(2, 184), 
			new Point(3, 184), new Point(3, 185), new Point(3, 186), new Point(4, 186), 
			new Point(4, 187), new Point(5, 187), new Point(5, 188), new Point(6, 188), 
			new Point(7, 188), new Point(7, 189), new Point(8, 189), new Point(9, 189), 
			new Point(9, 190), new Point(10, 190), new Point(11, 190), new Point(11, 191), 
			new Point(12, 191), new Point(13, 191), new Point(14, 191), new Point(15, 191), 
			new Point(16, 191), new Point(17, 191), new Point(18, 191), new Point(19, 191), 
			new Point(20, 191), new Point(21, 191), new Point(22, 191), new Point(23, 191), 
			new Point(24, 191), new Point(25, 191), new Point(26, 191), new Point(27, 191), 
			new Point(28, 191), new Point(29, 191), new Point(30, 191), new Point(31, 191), 
			new Point(32, 191), new Point(33, 191), new Point(34, 191), new Point(35, 191), 
			new Point(36, 191), new Point(37, 191), new Point(38, 191), new Point(39, 191), 
			new Point(40, 191), new Point(41, 191), new Point(42, 191), new Point(43, 191), 
			new Point(44, 191), new Point(45, 191), new Point(46, 191), new Point(47, 191), 
			new Point(48, 191), new Point(49, 191), new Point(50, 191), new Point(51, 191), 
			new Point(52, 191), new Point(53, 191), new Point(54, 191), new Point(55, 191), 
			new Point(56, 191), new Point(57, 191), new Point(58, 191), new Point(59, 191), 
			new Point(60, 191), new Point(61, 191), new Point(62, 191), new Point(63, 191), 
			new Point(64, 191), new Point(65, 191), new Point(66, 191), new Point(67, 191), 
			new Point(68, 191), new Point(69, 191), new Point(70, 191), new Point(71, 191), 
			new Point(72, 191), new Point(73, 191), new Point(74, 191), new Point(75, 191), 
			new Point(76, 191), new Point(77, 191), new Point(78, 191), new Point(79, 191), 
			new Point(80, 191), new Point(81, 191), new Point(82, 191), new Point(83, 191), 
			new Point(84, 191), new Point(85, 191), new Point(86, 191), new Point(87, 191), 
			new Point(88, 191), new Point(89, 191), new Point(90, 191), new Point(91, 191), 
			new Point(92, 191), new Point(93, 191), new Point(94, 191), new Point(95, 191), 
			new Point(96, 191), new Point(97, 191), new Point(98, 191), new Point(99, 191), 
			new Point(100, 191), new Point(101, 191), new Point(102, 191), new Point(103, 191), 
			new Point(104, 191), new Point(105, 191), new Point(106, 191), new Point(107, 191), 
			new Point(108, 191), new Point(109, 191), new Point(110, 191), new Point(111, 191), 
			new Point(112, 191), new Point(113, 191), new Point(114, 191), new Point(115, 191), 
			new Point(116, 191), new Point(117, 191), new Point(118, 191), new Point(119, 191), 
			new Point(120, 191), new Point(121, 191), new Point(122, 191), new Point(123, 191), 
			new Point(124, 191), new Point(125, 191), new Point(126, 191), new Point(127, 191), 
			new Point(128, 191), new Point(129, 191), new Point(130, 191), new Point(131, 191), 
			new Point(132, 191), new Point(133, 191), new Point(134, 191), new Point(135, 191), 
			new Point(136, 191), new Point(137, 191), new Point(138, 191), new Point(139, 191), 
			new Point(140, 191), new Point(141, 191), new Point(142, 191), new Point(143, 191), 
			new Point(144, 191), new Point(145, 191), new Point(146, 191), new Point(147, 191), 
			new Point(148, 191), new Point(149, 191), new Point(150, 191), new Point(151, 191), 
			new Point(152, 191), new Point(153, 191), new Point(154, 191), new Point(155, 191), 
			new Point(156, 191), new Point(157, 191), new Point(158, 191), new Point(159, 191), 
			new Point(160, 191), new Point(161, 191), new Point(162, 191), new Point(163, 191), 
			new Point(164, 191), new Point(165, 191), new Point(166, 191), new Point(167, 191), 
			new Point(168, 191), new Point(169, 191), new Point(170, 191), new Point(171, 191), 
			new Point(172, 191), new Point(173, 191), new Point(174, 191), new Point(175, 191), 
			new Point(176, 191), new Point(177, 191), new Point(178, 191), new Point(179, 191), 
			new Point(180, 191), new Point(181, 191), new Point(182, 191), new Point(183, 191), 
			new Point(184, 191), new Point(185, 191), new Point(186, 191), new Point(187, 191), 
			new Point(188, 191), new Point(189, 191), new Point(190, 191), new Point(191, 191), 
			new Point(192, 191), new Point(193, 191), new Point(194, 191), new Point(195, 191), 
			new Point(196, 191), new Point(197, 191), new Point(198, 191), new Point(199, 191), 
			new Point(200, 191), new Point(201, 191), new Point(202, 191), new Point(203, 191), 
			new Point(204, 191), new Point(205, 191), new Point(206, 191), new Point(207, 191), 
			new Point(208, 191), new Point(209, 191), new Point(210, 191), new Point(211, 191), 
			new Point(212, 191), new Point(213, 191), new Point(214, 191), new Point(215, 191), 
			new Point(216, 191), new Point(217, 191), new Point(218, 191), new Point(219, 191), 
			new Point(220, 191), new Point(221, 191), new Point(222, 191), new Point(223, 191), 
			new Point(224, 191), new Point(225, 191), new Point(226, 191), new Point(227, 191), 
			new Point(228, 191), new Point(229, 191), new Point(230, 191), new Point(231, 191), 
			new Point(232, 191), new Point(233, 191), new Point(234, 191), new Point(235, 191), 
			new Point(236, 191), new Point(237, 191), new Point(238, 191), new Point(239, 191), 
			new Point(240, 191), new Point(241, 191), new Point(242, 191), new Point(243, 191), 
			new Point(244, 191), new Point(245, 191), new Point(246, 191), new Point(247, 191), 
			new Point(248, 191), new Point(249, 191), new Point(250, 191), new Point(251, 191), 
			new Point(252, 191), new Point(253, 191), new Point(254, 191), new Point(255, 191), 
			new Point(256, 191), new Point(257, 191), new Point(258, 191), new Point(259, 191), 
			new Point(260, 191), new Point(261, 191), new Point(262, 191), new Point(263, 191), 
			new Point(264, 191), new Point(265, 191), new Point(266, 191), new Point(267, 191), 
			new Point(268, 191), new Point(269, 191), new Point(270, 191), new Point(271, 191), 
			new Point(272, 191), new Point(273, 191), new Point(274, 191), new Point(275, 191), 
			new Point(276, 191), new Point(277, 191), new Point(278, 191), new Point(279, 191), 
			new Point(280, 191), new Point(281, 191), new Point(282, 191), new Point(283, 191), 
			new Point(284, 191), new Point(285, 191), new Point(286, 191), new Point(287, 191), 
			new Point(288, 191), new Point(289, 191), new Point(290, 190), new Point(291, 190), 
			new Point(292, 189), new Point(293, 189), new Point(294, 188), new Point(295, 188), 
			new Point(296, 187), new Point(297, 186), new Point(298, 185), new Point(298, 184), 
			new Point(299, 183), new Point(299, 182), new Point(300, 181), new Point(300, 180), 
			new Point(301, 179), new Point(301, 178), new Point(301, 177), new Point(301, 176), 
			new Point(301, 175), new Point(301, 174), new Point(301, 173), new Point(301, 172), 
			new Point(301, 171), new Point(301, 170), new Point(301, 169), new Point(301, 168), 
			new Point(301, 167), new Point(301, 166), new Point(301, 165), new Point(301, 164), 
			new Point(301, 163), new Point(301, 162), new Point(301, 161), new Point(301, 160), 
			new Point(301, 159), new Point(301, 158), new Point(301, 157), new Point(301, 156), 
			new Point(301, 155), new Point(301, 154), new Point(301, 153), new Point(301, 152), 
			new Point(301, 151), new Point(301, 150), new Point(301, 149), new Point(301, 148), 
			new Point(301, 147), new Point(301, 146), new Point(301, 145), new Point(301, 144), 
			new Point(301, 143), new Point(301, 142), new Point(301, 141), new Point(301, 140), 
			new Point(301, 139), new Point(301, 138), new Point(301, 137), new Point(301, 136), 
			new Point(301, 135), new Point(301, 134), new Point(301, 133), new Point(301, 132), 
			new Point(301, 131), new Point(301, 130), new Point(301, 129), new Point(301, 128), 
			new Point(301, 127), new Point(301, 126), new Point(301, 125), new Point(301, 124), 
			new Point(301, 123), new Point(301, 122), new Point(301, 121), new Point(301, 120), 
			new Point(301, 119), new Point(301, 118), new Point(301, 117), new Point(301, 116), 
			new Point(301, 115), new Point(301, 114), new Point(301, 113), new Point(301, 112), 
			new Point(301, 111), new Point(301, 110), new Point(301, 109), new Point(301, 108), 
			new Point(301, 107), new Point(301, 106), new Point(301, 105), new Point(301, 104), 
			new Point(301, 103), new Point(301, 102), new Point(301, 101), new Point(301, 100), 
			new Point(301, 99), new Point(301, 98), new Point(301, 97), new Point(301, 96), 
			new Point(301, 95), new Point(301, 94), new Point(301, 93), new Point(301, 92), 
			new Point(301, 91), new Point(301, 90), new Point(301, 89), new Point(301, 88), 
			new Point(301, 87), new Point(301, 86), new Point(301, 85), new Point(301, 84), 
			new Point(301, 83), new Point(301, 82), new Point(301, 81), new Point(301, 80), 
			new Point(301, 79), new Point(301, 78), new Point(301, 77), new Point(301, 76), 
			new Point(301, 75), new Point(301, 74), new Point(301, 73), new Point(301, 72), 
			new Point(301, 71), new Point(301, 70), new Point(301, 69), new Point(301, 68), 
			new Point(301, 67), new Point(301, 66), new Point(301, 65), new Point(301, 64), 
			new Point(301, 63), new Point(301, 62), new Point(301, 61), new Point(301, 60), 
			new Point(301, 59), new Point(301, 58), new Point(301, 57), new Point(301, 56), 
			new Point(301, 55), new Point(301, 54), new Point(301, 53), new Point(301, 52), 
			new Point(301, 51), new Point(301, 50), new Point(301, 49), new Point(301, 48), 
			new Point(301, 47), new Point(301, 46), new Point(301, 45), new Point(301, 44), 
			new Point(301, 43), new Point(301, 42), new Point(301, 41), new Point(301, 40), 
			new Point(301, 39), new Point(301, 38), new Point(301, 37), new Point(301, 36), 
			new Point(301, 35), new Point(301, 34), new Point(301, 33), new Point(301, 32), 
			new Point(301, 31), new Point(301, 30), new Point(301, 29), new Point(301, 28), 
			new Point(301, 27), new Point(301, 26), new Point(301, 25), new Point(301, 24), 
			new Point(301, 23), new Point(301, 22), new Point(301, 21), new Point(301, 20), 
			new Point(301, 19), new Point(300, 18), new Point(300, 17), new Point(299, 16), 
			new Point(299, 15), new Point(298, 14), new Point(298, 13), new Point(297, 12), 
			new Point(296, 11), new Point(295, 10), new Point(294, 9), new Point(293, 9), 
			new Point(292, 8), new Point(291, 8), new Point(290, 7), new Point(289, 7), 
			new Point(288, 7), new Point(287, 7), new Point(286, 7), new Point(285, 7), 
			new Point(284, 7), new Point(283, 7), new Point(282, 7), new Point(281, 7), 
			new Point(280, 7), new Point(279, 7), new Point(278, 7), new Point(277, 7), 
			new Point(276, 7), new Point(275, 7), new Point(274, 7), new Point(273, 7), 
			new Point(272, 7), new Point(271, 7), new Point(270, 7), new Point(269, 7), 
			new Point(268, 7), new Point(267, 7), new Point(266, 7), new Point(265, 7), 
			new Point(264, 7), new Point(263, 7), new Point(262, 7), new Point(261, 7), 
			new Point(260, 7), new Point(259, 7), new Point(258, 7), new Point(257, 7), 
			new Point(256, 7), new Point(255, 7), new Point(254, 7), new Point(253, 7), 
			new Point(252, 7), new Point(251, 7), new Point(250, 7), new Point(249, 7), 
			new Point(248, 7), new Point(247, 7), new Point(246, 7), new Point(245, 7), 
			new Point(244, 7), new Point(243, 7), new Point(242, 7), new Point(241, 7), 
			new Point(240, 7), new Point(239, 7), new Point(238, 7), new Point(237, 7), 
			new Point(236, 7), new Point(235, 7), new Point(234, 7), new Point(233, 7), 
			new Point(232, 7), new Point(231, 7), new Point(230, 7), new Point(229, 7), 
			new Point(228, 7), new Point(227, 7), new Point(226, 7), new Point(225, 7), 
			new Point(224, 7), new Point(223, 7), new Point(222, 7), new Point(221, 7), 
			new Point(220, 7), new Point(219, 7), new Point(218, 7), new Point(217, 7), 
			new Point(216, 7), new Point(215, 7), new Point(214, 7), new Point(213, 7), 
			new Point(212, 7), new Point(211, 7), new Point(210, 7), new Point(209, 7), 
			new Point(208, 7), new Point(207, 7), new Point(206, 7), new Point(205, 7), 
			new Point(204, 7), new Point(203, 7), new Point(202, 7), new Point(201, 7), 
			new Point(200, 7), new Point(199, 7), new Point(198, 7), new Point(197, 7), 
			new Point(196, 7), new Point(195, 7), new Point(194, 7), new Point(193, 7), 
			new Point(192, 7), new Point(191, 7), new Point(190, 7), new Point(189, 7), 
			new Point(188, 7), new Point(187, 7), new Point(186, 7), new Point(185, 7), 
			new Point(184, 7), new Point(183, 7), new Point(182, 7), new Point(181, 7), 
			new Point(180, 7), new Point(179, 7), new Point(178, 7), new Point(177, 7), 
			new Point(176, 7), new Point(175, 7), new Point(174, 7), new Point(173, 7), 
			new Point(172, 7), new Point(171, 7), new Point(170, 7), new Point(169, 7), 
			new Point(168, 7), new Point(167, 7), new Point(166, 7), new Point(165, 7), 
			new Point(164, 7), new Point(163, 7), new Point(162, 7), new Point(161, 7), 
			new Point(160, 7), new Point(159, 7), new Point(158, 7), new Point(157, 7), 
			new Point(156, 7), new Point(155, 7), new Point(154, 7), new Point(153, 7), 
			new Point(152, 7), new Point(151, 7), new Point(150, 7), new Point(149, 7), 
			new Point(148, 7), new Point(147, 7), new Point(146, 7), new Point(145, 7), 
			new Point(144, 7), new Point(143, 7), new Point(142, 7), new Point(141, 7), 
			new Point(140, 7), new Point(139, 7), new Point(138, 7), new Point(137, 7), 
			new Point(136, 7), new Point(135, 7), new Point(134, 7), new Point(133, 7), 
			new Point(132, 7), new Point(131, 7), new Point(130, 7), new Point(129, 7), 
			new Point(128, 7), new Point(127, 7), new Point(126, 7), new Point(125, 7), 
			new Point(124, 7), new Point(123, 7), new Point(122, 7), new Point(121, 7), 
			new Point(120, 7), new Point(119, 7), new Point(118, 7), new Point(117, 7), 
			new Point(116, 7), new Point(115, 7), new Point(114, 7), new Point(113, 7), 
			new Point(112, 7), new Point(111, 7), new Point(110, 7), new Point(109, 7), 
			new Point(108, 7), new Point(107, 7), new Point(106, 7), new Point(105, 7), 
			new Point(104, 7), new Point(103, 7), new Point(102, 7), new Point(101, 7), 
			new Point(100, 7), new Point(99, 7), new Point(98, 7), new Point(97, 7), 
			new Point(96, 7), new Point(95, 7), new Point(94, 7), new Point(93, 7), 
			new Point(92, 7), new Point(91, 7), new Point(90, 7), new Point(89, 7), 
			new Point(88, 7), new Point(87, 7), new Point(86, 7), new Point(85, 7), 
			new Point(84, 7), new Point(83, 7), new Point(82, 7), new Point(81, 7), 
			new Point(80, 7), new Point(79, 7), new Point(78, 7), new Point(77, 7), 
			new Point(76, 7), new Point(75, 7), new Point(74, 7), new Point(73, 7), 
			new Point(72, 7), new Point(71, 7), new Point(70, 7), new Point(69, 7), 
			new Point(68, 7), new Point(67, 7), new Point(66, 7), new Point(65, 7), 
			new Point(64, 7), new Point(63, 7), new Point(62, 7), new Point(61, 7), 
			new Point(60, 7), new Point(59, 7), new Point(58, 7), new Point(57, 7), 
			new Point(56, 7), new Point(55, 7), new Point(54, 7), new Point(53, 7), 
			new Point(52, 7), new Point(51, 7), new Point(50, 7), new Point(49, 7), 
			new Point(48, 7), new Point(47, 7), new Point(46, 7), new Point(45, 7), 
			new Point(44, 7), new Point(43, 7), new Point(42, 7), new Point(41, 7), 
			new Point(40, 7), new Point(39, 7), new Point(38, 7), new Point(37, 7), 
			new Point(36, 7), new Point(35, 7), new Point(34, 7), new Point(33, 7), 
			new Point(32, 7), new Point(31, 7), new Point(30, 7), new Point(29, 7), 
			new Point(28, 7), new Point(27, 7), new Point(26, 7), new Point(25, 7), 
			new Point(24, 7), new Point(23, 7), new Point(22, 7), new Point(21, 7), 
			new Point(20, 7), new Point(19, 7), new Point(18, 7), new Point(17, 7), 
			new Point(16, 7), new Point(15, 7), new Point(14, 7), new Point(13, 7), 
			new Point(12, 7), new Point(11, 7), new Point(10, 8), new Point(9, 8), 
			new Point(8, 9), new Point(7, 9), new Point(6, 10), new Point(5, 10), 
			new Point(4, 11), new Point(5, 11), new Point(4, 12), new Point(3, 12), 
			new Point(3, 13), new Point(2, 14), new Point(3, 14), new Point(2, 15), 
			new Point(1, 16), new Point(0, 17), new Point(0, 18), new Point(0, 16), 
			new Point(0, 14), new Point(0, 13), new Point(0, 12), new Point(0, 11), 
			new Point(0, 10), new Point(0, 9), new Point(0, 8), new Point(0, 7), 
			new Point(0, 6), new Point(0, 5), new Point(0, 4), new Point(0, 3), 
			new Point(0, 2), new Point(0, 1)};

			// AddLines joins consecutive points with straight segments. CloseFigure closes the
			// path from the last point back to (0, 0); Mono's GDI+ excludes nothing for an open one.
			System.Drawing.Drawing2D.GraphicsPath mPath = new System.Drawing.Drawing2D.GraphicsPath();
			mPath.AddLines(mPoints);
			mPath.CloseFigure();

			// Make these points valid and cut the outle part off
			Region R = new Region(mPath);
			// ExcludeClip subtracts the path region from the current clip, so the image reaches
			// only the parts of the rectangle that lie outside that region.
			e.Graphics.ExcludeClip(R);
			// The bitmap is scaled to 323 by 197 whatever its own size is.
			e.Graphics.DrawImage(this.FormSaw_bgImage, 0, 0, 323, 197);

			// Clears the clip before the regions and path are disposed, so the Graphics object no
			// longer refers to them.
			e.Graphics.ResetClip();
			// Region and GraphicsPath hold GDI+ handles, so they are disposed on every paint
			// rather than left for finalization.
			R.Dispose();
			mPath.Dispose();
			GraphRegion.Dispose();
		}

		#region Picture Event Functions
		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
		}
		private void pictureBox2_Click(object sender, System.EventArgs e)
		{	
		}

		private void pictureBox4_Click(object sender, System.EventArgs e)
		{
		}
		private void pictureBox3_Click(object sender, System.EventArgs e)
		{

		}

		private void pictureBox5_Click(object sender, System.EventArgs e)
		{
		}
		#endregion
		
		/// <summary>
		/// Wraps one WaveFormat as a combo entry; comboBox2_SelectedIndexChanged unboxes the
		/// selected entry to get the format back.
		/// </summary>
		private struct FormatInfo
		{
			public Microsoft.DirectX.DirectSound.WaveFormat format;

			public override string ToString()
			{
				// The combo calls this for each entry's display text, which delegates to
				// ConvertWaveFormatToString.
				return ConvertWaveFormatToString(format);
			}
		}
	}
}
