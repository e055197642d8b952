// Stand-in for Managed DirectX's DirectSound capture devices, which no machine here can load.
// It is no sound card: each device hears a file named in the setting DIRECTSOUND_CAPTURE_SOURCES
// (files separated by Path.PathSeparator), its bytes as they are, from the start again when they
// run out. With the setting unset or empty there is one device, which hears silence; a setting
// that names no file (only separators) gives no device.
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Microsoft.DirectX
{
	public class DirectXException : Exception
	{
		public DirectXException(string message) : base(message)
		{
		}
	}
}

namespace Microsoft.DirectX.DirectSound
{
	public struct DeviceInformation
	{
		public string Description;
		public Guid DriverGuid;
		internal string Source;											// File the device hears; null for silence
	}

	public class CaptureDevicesCollection : IEnumerable
	{
		private ArrayList devices = new ArrayList();

		public CaptureDevicesCollection()
		{
			string setting = Environment.GetEnvironmentVariable("DIRECTSOUND_CAPTURE_SOURCES");
			string[] sources = String.IsNullOrEmpty(setting) ? new string[] { null }
				: setting.Split(new char[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries);
			for (int Index = 0; Index < sources.Length; Index++)
			{
				DeviceInformation info = new DeviceInformation();
				info.Source = sources[Index];
				info.Description = (null == info.Source) ? "Silence" : Path.GetFileName(info.Source);
				// The same setting gives the same GUIDs, so Capture can find the device again
				byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Index + "|" + info.Source));
				info.DriverGuid = new Guid(hash);
				devices.Add(info);
			}
		}

		public DeviceInformation this[int index]
		{
			get { return (DeviceInformation)devices[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return devices.GetEnumerator();
		}
	}

	public class Capture : IDisposable
	{
		private byte[] source = null;										// What the device hears; null for silence

		public Capture(Guid driverGuid)
		{
			foreach (DeviceInformation info in new CaptureDevicesCollection())
			{
				if (info.DriverGuid != driverGuid)
					continue;
				if (null == info.Source)
					return;
				try
				{
					source = File.ReadAllBytes(info.Source);
				}
				catch (Exception e)
				{
					throw new DirectXException(info.Source + ": " + e.Message);
				}
				if (0 == source.Length)
					throw new DirectXException(info.Source + " is empty");
				return;
			}
			throw new DirectXException("No capture device has the GUID " + driverGuid);
		}

		/// <summary>
		/// The byte at position of all that the device has heard; silence depends on the sample width.
		/// </summary>
		internal byte Hear(long position, int bitsPerSample)
		{
			if (null == source)
				return (byte)(8 == bitsPerSample ? 0x80 : 0);
			return source[position % source.Length];
		}

		public void Dispose()
		{
			// Nothing is held open: the source was read whole
		}
	}
}
