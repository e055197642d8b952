using System;
using System.IO;
using System.Text;
using Xunit;

namespace tonecache.Tests
{
	public static class Wav
	{
		/// <summary>
		/// Checks the 44-byte PCM header, both size fields patched, and that the data is the start
		/// of source, heard from its start again when it ran out. Returns the data's length.
		/// </summary>
		public static int Check(string file, byte[] source, int rate, short bits, short channels)
		{
			byte[] wav = File.ReadAllBytes(file);
			BinaryReader header = new BinaryReader(new MemoryStream(wav));
			short blockAlign = (short)(channels * bits / 8);
			Assert.Equal("RIFF", Encoding.ASCII.GetString(header.ReadBytes(4)));
			Assert.Equal(wav.Length - 8, header.ReadInt32());
			Assert.Equal("WAVEfmt ", Encoding.ASCII.GetString(header.ReadBytes(8)));
			Assert.Equal(16, header.ReadInt32());
			Assert.Equal(1, header.ReadInt16());
			Assert.Equal(channels, header.ReadInt16());
			Assert.Equal(rate, header.ReadInt32());
			Assert.Equal(rate * blockAlign, header.ReadInt32());
			Assert.Equal(blockAlign, header.ReadInt16());
			Assert.Equal(bits, header.ReadInt16());
			Assert.Equal("data", Encoding.ASCII.GetString(header.ReadBytes(4)));
			Assert.Equal(wav.Length - 44, header.ReadInt32());
			Assert.True(wav.Length > 44, "no data was recorded");
			for (int Index = 44; Index < wav.Length; Index++)
			{
				if (source[(Index - 44) % source.Length] != wav[Index])
					Assert.Fail("data differs from the source at byte " + (Index - 44));
			}
			return wav.Length - 44;
		}
	}
}
