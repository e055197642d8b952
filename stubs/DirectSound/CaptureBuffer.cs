// Stand-in for Managed DirectX's DirectSound capture buffer and its notifications, which no
// machine here can load. Once started, the buffer takes what its device hears (see Capture.cs)
// in real time, AverageBytesPerSecond bytes a second in whole sample frames, into a circular
// buffer, and signals each notification event whose offset the writing passes.
using System;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace Microsoft.DirectX.DirectSound
{
	public enum WaveFormatTag
	{
		Pcm = 1
	}

	public enum LockFlag
	{
		None = 0
	}

	public struct WaveFormat
	{
		public WaveFormatTag FormatTag;
		public int SamplesPerSecond;
		public short BitsPerSample;
		public short Channels;
		public short BlockAlign;
		public int AverageBytesPerSecond;
	}

	public class CaptureBufferDescription
	{
		public int BufferBytes;
		public WaveFormat Format;
	}

	public struct BufferPositionNotify
	{
		public int Offset;
		public IntPtr EventNotifyHandle;
	}

	public class CaptureBuffer : IDisposable
	{
		private readonly object gate = new object();						// Guards everything below
		private readonly Capture device;
		private readonly WaveFormat format;
		private readonly byte[] data;
		private int writePosition = 0;										// Next byte of data to be written
		private long heard = 0;												// Bytes taken from the device so far
		private bool looping;
		private object running = null;										// The delivery under way; null while stopped
		private BufferPositionNotify[] positions = new BufferPositionNotify[0];
		private EventWaitHandle[] events = new EventWaitHandle[0];

		public CaptureBuffer(CaptureBufferDescription description, Capture capture)
		{
			WaveFormat f = description.Format;
			if (WaveFormatTag.Pcm != f.FormatTag || (8 != f.BitsPerSample && 16 != f.BitsPerSample)
				|| (1 != f.Channels && 2 != f.Channels) || f.BlockAlign != f.Channels * f.BitsPerSample / 8
				|| f.AverageBytesPerSecond != f.BlockAlign * f.SamplesPerSecond
				|| 0 >= description.BufferBytes || 0 != description.BufferBytes % f.BlockAlign)
				throw new DirectXException("The capture device does not take this buffer description");
			device = capture;
			format = f;
			data = new byte[description.BufferBytes];
		}

		public void Start(bool looping)
		{
			object run = new object();
			lock (gate)
			{
				if (null != running)
					return;
				running = run;
				this.looping = looping;
			}
			Thread thread = new Thread(delegate() { Deliver(run); });
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// Once this returns, no byte is written and no event signalled.
		/// </summary>
		public void Stop()
		{
			lock (gate)
			{
				running = null;
			}
		}

		private void Deliver(object run)
		{
			Stopwatch clock = Stopwatch.StartNew();
			long delivered = 0;
			while (true)
			{
				Thread.Sleep(10);
				lock (gate)
				{
					if (run != running)
						return;
					long due = (long)(clock.Elapsed.TotalSeconds * format.SamplesPerSecond) * format.BlockAlign;
					for (; delivered < due; delivered++)
					{
						data[writePosition] = device.Hear(heard++, format.BitsPerSample);
						for (int Index = 0; Index < positions.Length; Index++)
						{
							if (positions[Index].Offset == writePosition)
								events[Index].Set();
						}
						writePosition++;
						if (data.Length == writePosition)
						{
							writePosition = 0;
							if (!looping)
							{
								running = null;
								return;
							}
						}
					}
				}
			}
		}

		public void GetCurrentPosition(out int capturePosition, out int readPosition)
		{
			lock (gate)
			{
				capturePosition = writePosition;
				readPosition = writePosition;
			}
		}

		/// <summary>
		/// count bytes from offset, wrapping at the buffer's end; bytes are all that is read here.
		/// </summary>
		public Array Read(int offset, Type returnedDataType, LockFlag flag, int count)
		{
			byte[] result = new byte[count];
			lock (gate)
			{
				for (int Index = 0; Index < count; Index++)
					result[Index] = data[(offset + Index) % data.Length];
			}
			return result;
		}

		internal void SetNotificationPositions(BufferPositionNotify[] notifyPositions, int count)
		{
			lock (gate)
			{
				positions = new BufferPositionNotify[count];
				events = new EventWaitHandle[count];
				for (int Index = 0; Index < count; Index++)
				{
					positions[Index] = notifyPositions[Index];
					// The handle stays the caller's: this wrapper only signals it
					events[Index] = new EventWaitHandle(false, EventResetMode.AutoReset);
					events[Index].SafeWaitHandle = new SafeWaitHandle(positions[Index].EventNotifyHandle, false);
				}
			}
		}

		public void Dispose()
		{
			Stop();
		}
	}

	public class Notify : IDisposable
	{
		private readonly CaptureBuffer buffer;

		public Notify(CaptureBuffer buffer)
		{
			this.buffer = buffer;
		}

		public void SetNotificationPositions(BufferPositionNotify[] positions, int count)
		{
			buffer.SetNotificationPositions(positions, count);
		}

		public void Dispose()
		{
			// The positions belong to the buffer and go with it
		}
	}
}
