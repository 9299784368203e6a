/// <summary>
/// Reads typed values from a stream, with a fixed byte order for each type. Decoder state carries
/// across calls, so text reads on one instance must not interleave with other users of the decoder.
/// </summary>
internal sealed class PrimitiveReader : System.IDisposable
{
	private System.IO.Stream source;

	private byte[] buffer;

	private System.Text.Decoder decoder;

	private byte[] charBytes;

	private char[] singleChar;

	private char[] charBuffer;

	private int maxCharsSize;

	private bool twoBytesPerChar;

	private bool fastSource;

	private byte[] scratch;

	private System.IO.MemoryStream scratchStream;

	private System.IO.BinaryReader scratchReader;

	internal PrimitiveReader(System.IO.Stream input, System.Text.Encoding encoding)
	{
		if (input == null)
		{
			throw new System.ArgumentNullException();
		}
		if (encoding == null)
		{
			throw new System.ArgumentNullException();
		}
		// The source must report CanRead, or construction fails with ArgumentException.
		if (!input.CanRead)
		{
			throw new System.ArgumentException();
		}
		source = input;
		decoder = encoding.GetDecoder();
		// This is sized for one 128-byte chunk, which ReadString decodes into charBuffer in a
		// single call.
		maxCharsSize = encoding.GetMaxCharCount(128);
		int size = encoding.GetMaxByteCount(1);
		// The buffer never goes below 16 bytes, because ReadDecimal fills 16 bytes at once.
		if (size < 16)
		{
			size = 16;
		}
		buffer = new byte[size];
		charBuffer = null;
		charBytes = null;
		twoBytesPerChar = encoding is System.Text.UnicodeEncoding;
		// For an ExposedMemoryStream, Int32 and char reads go straight through its own members.
		fastSource = source is ExposedMemoryStream;
	}

	public System.IO.Stream GetSource()
	{
		return source;
	}

	public void Close()
	{
		Dispose(disposing: true);
	}

	private void Dispose(bool disposing)
	{
		if (disposing)
		{
			// The field is cleared before Close() runs, so later calls fail in EnsureOpen even if
			// Close() throws.
			System.IO.Stream current = source;
			source = null;
			if (current != null)
			{
				current.Close();
			}
		}
		source = null;
		buffer = null;
		decoder = null;
		charBytes = null;
		singleChar = null;
		charBuffer = null;
	}

	void System.IDisposable.Dispose()
	{
		Dispose(disposing: true);
	}

	public int PeekChar()
	{
		EnsureOpen();
		// Returns -1 unless CanSeek. Otherwise the position is saved and restored so the char
		// stays unread.
		if (!source.CanSeek)
		{
			return -1;
		}
		long position = source.Position;
		int value = ReadRawChar();
		source.Position = position;
		return value;
	}

	public int ReadRawChar()
	{
		EnsureOpen();
		return InternalReadOneChar();
	}

	public bool ReadBoolean()
	{
		FillBuffer(1);
		return buffer[0] != 0;
	}

	public byte ReadByte()
	{
		EnsureOpen();
		int value = source.ReadByte();
		if (value == -1)
		{
			throw new System.Exception();
		}
		return (byte)value;
	}

	public sbyte ReadSByte()
	{
		FillBuffer(1);
		return (sbyte)buffer[0];
	}

	public char ReadChar()
	{
		int value = ReadRawChar();
		if (value == -1)
		{
			throw new System.Exception();
		}
		return (char)value;
	}

	private static decimal BuildDecimal(int lo, int mid, int hi, int flags)
	{
		// The sign is bit 31 and the scale is bits 16 to 23. For example, flags 0x80020000 give a
		// negative value with scale 2.
		bool isNegative = (flags & int.MinValue) != 0;
		byte scale = (byte)(flags >> 16);
		return new decimal(lo, mid, hi, isNegative, scale);
	}

	internal static decimal DecimalFromBytes(byte[] bytes)
	{
		// Four little-endian ints in lo, mid, hi, flags order. Bytes 01 00 00 00 give lo = 1.
		int lo = bytes[0] | bytes[1] << 8 | bytes[2] << 16 | bytes[3] << 24;
		int mid = bytes[4] | bytes[5] << 8 | bytes[6] << 16 | bytes[7] << 24;
		int hi = bytes[8] | bytes[9] << 8 | bytes[10] << 16 | bytes[11] << 24;
		int flags = bytes[12] | bytes[13] << 8 | bytes[14] << 16 | bytes[15] << 24;
		return BuildDecimal(lo, mid, hi, flags);
	}

	public string ReadString()
	{
		int length;
		int position = 0;
		EnsureOpen();
		// The prefix counts bytes, not chars. A negative value can only come from a corrupt or
		// oversized prefix.
		length = Read7BitEncodedInt();
		if (length < 0)
		{
			throw new System.IO.IOException();
		}
		if (length == 0)
		{
			return string.Empty;
		}
		if (charBytes == null)
		{
			charBytes = new byte[128];
		}
		if (charBuffer == null)
		{
			charBuffer = new char[maxCharsSize];
		}
		System.Text.StringBuilder builder = null;
		while (true)
		{
			int remaining = length - position;
			// At most 128 bytes are read per pass, matching charBytes. The Decoder keeps a
			// multi-byte char that is split across passes.
			int count = ((remaining <= 128) ? remaining : 128);
			int num = source.Read(charBytes, 0, count);
			if (num == 0)
			{
				throw new System.Exception();
			}
			int charsRead = decoder.GetChars(charBytes, 0, num, charBuffer, 0);
			// Fast path for a string that arrives whole in the first chunk, so no StringBuilder is
			// needed.
			if (position == 0 && num == length)
			{
				return new string(charBuffer, 0, charsRead);
			}
			if (builder == null)
			{
				builder = new System.Text.StringBuilder(length);
			}
			builder.Append(charBuffer, 0, charsRead);
			position += num;
			if (position >= length)
			{
				break;
			}
		}
		return builder.ToString();
	}

	public int ReadChars(char[] chars, int index, int count)
	{
		if (chars == null)
		{
			throw new System.ArgumentNullException(fe.bgj(123604006), fe.bgj(123604179));
		}
		if (index < 0)
		{
			throw new System.ArgumentOutOfRangeException();
		}
		if (count < 0)
		{
			throw new System.ArgumentOutOfRangeException();
		}
		if (chars.Length - index < count)
		{
			throw new System.ArgumentException();
		}
		EnsureOpen();
		return InternalReadChars(chars, index, count);
	}

	private int InternalReadChars(char[] chars, int index, int count)
	{
		int charsRead = 0;
		int numBytes = 0;
		int remaining = count;
		if (charBytes == null)
		{
			charBytes = new byte[128];
		}
		while (remaining > 0)
		{
			numBytes = remaining;
			if (twoBytesPerChar)
			{
				// With UTF-16 each char takes two bytes, so the byte request doubles before the
				// 128 cap.
				numBytes <<= 1;
			}
			if (numBytes > 128)
			{
				numBytes = 128;
			}
			if (fastSource)
			{
				ExposedMemoryStream fast = (ExposedMemoryStream)source;
				int start = (int)fast.Position;
				numBytes = fast.Skip(numBytes);
				if (numBytes == 0)
				{
					// On end of data this returns the chars decoded so far, which may be fewer
					// than count.
					return count - remaining;
				}
				// Decodes straight from its array at the start position, skipping the copy into
				// charBytes.
				charsRead = decoder.GetChars(fast.GetBuffer(), start, numBytes, chars, index);
			}
			else
			{
				numBytes = source.Read(charBytes, 0, numBytes);
				if (numBytes == 0)
				{
					return count - remaining;
				}
				charsRead = decoder.GetChars(charBytes, 0, numBytes, chars, index);
			}
			remaining -= charsRead;
			index += charsRead;
		}
		return count;
	}

	private int InternalReadOneChar()
	{
		int charsRead = 0;
		int numBytes = 0;
		long position = 0L;
		if (source.CanSeek)
		{
			position = source.Position;
		}
		if (charBytes == null)
		{
			charBytes = new byte[128];
		}
		if (singleChar == null)
		{
			singleChar = new char[1];
		}
		// Bytes are fed one at a time (two for UTF-16) until the decoder completes a char. It may
		// need several for multi-byte encodings.
		while (charsRead == 0)
		{
			numBytes = (twoBytesPerChar ? 2 : 1);
			int value = source.ReadByte();
			charBytes[0] = (byte)value;
			if (value == -1)
			{
				numBytes = 0;
			}
			if (numBytes == 2)
			{
				value = source.ReadByte();
				charBytes[1] = (byte)value;
				if (value == -1)
				{
					// A lone trailing byte is still passed on, so the decoder can buffer it or
					// fail.
					numBytes = 1;
				}
			}
			if (numBytes == 0)
			{
				return -1;
			}
			try
			{
				charsRead = decoder.GetChars(charBytes, 0, numBytes, singleChar, 0);
			}
			catch
			{
				if (source.CanSeek)
				{
					// On a decode failure, a seekable source is moved by the negative distance
					// back to the position saved on entry.
					source.Seek(position - source.Position, System.IO.SeekOrigin.Current);
				}
				throw;
			}
		}
		return singleChar[0];
	}

	public char[] ReadCharArray(int count)
	{
		EnsureOpen();
		if (count < 0)
		{
			throw new System.ArgumentOutOfRangeException();
		}
		char[] chars = new char[count];
		int num = InternalReadChars(chars, 0, count);
		if (num != count)
		{
			char[] array = new char[num];
			// BlockCopy counts bytes, and a char is 2 bytes, hence 2 * num.
			System.Buffer.BlockCopy(chars, 0, array, 0, 2 * num);
			chars = array;
		}
		return chars;
	}

	public int ReadBytesInto(byte[] bytes, int index, int count)
	{
		if (bytes == null)
		{
			throw new System.ArgumentNullException();
		}
		if (index < 0)
		{
			throw new System.ArgumentOutOfRangeException();
		}
		if (count < 0)
		{
			throw new System.ArgumentOutOfRangeException();
		}
		if (bytes.Length - index < count)
		{
			throw new System.ArgumentException();
		}
		EnsureOpen();
		return source.Read(bytes, index, count);
	}

	private void EnsureOpen()
	{
		if (source == null)
		{
			throw new System.Exception();
		}
	}

	public byte[] ReadBytes(int count)
	{
		if (count < 0)
		{
			throw new System.ArgumentOutOfRangeException();
		}
		EnsureOpen();
		byte[] result = new byte[count];
		int offset = 0;
		while (true)
		{
			// Each read asks only for the bytes still missing. A short result array means the
			// source ended early.
			int num = source.Read(result, offset, count);
			if (num == 0)
			{
				break;
			}
			offset += num;
			count -= num;
			if (count <= 0)
			{
				break;
			}
		}
		if (offset != result.Length)
		{
			byte[] array = new byte[offset];
			System.Buffer.BlockCopy(result, 0, array, 0, offset);
			result = array;
		}
		return result;
	}

	private void FillBuffer(int numBytes)
	{
		EnsureOpen();
		int count = 0;
		int num = 0;
		// A single byte goes through ReadByte(), whose -1 marks end of data.
		if (numBytes == 1)
		{
			num = source.ReadByte();
			if (num == -1)
			{
				throw new System.Exception();
			}
			buffer[0] = (byte)num;
			return;
		}
		do
		{
			// Loops until numBytes have arrived. A zero-length read means the source ended, and
			// that throws.
			num = source.Read(buffer, count, numBytes - count);
			if (num == 0)
			{
				throw new System.Exception();
			}
			count += num;
		}
		while (count < numBytes);
	}

	internal int Read7BitEncodedInt()
	{
		int result = 0;
		int shift = 0;
		byte value;
		do
		{
			// At most 5 bytes. For example, 0xAC 0x02 gives 0x2C | 2 << 7 = 300.
			if (shift == 35)
			{
				throw new System.FormatException();
			}
			value = ReadByte();
			result |= (value & 0x7F) << shift;
			shift += 7;
		}
		while ((value & 0x80) != 0);
		return result;
	}

	public int ReadInt32()
	{
		if (fastSource)
		{
			return ((ExposedMemoryStream)source).ReadInt32();
		}
		FillBuffer(4);
		// Byte order is 3, 0, 1, 2, from high to low. Bytes 01 02 03 04 give 0x04010203.
		return buffer[3] << 24 | buffer[1] << 8 | buffer[0] << 16 | buffer[2];
	}

	public uint ReadUInt32()
	{
		FillBuffer(4);
		// Byte order from high to low is 1, 3, 0, 2.
		return (uint)(buffer[2] | (buffer[0] << 8) | (buffer[1] << 24) | (buffer[3] << 16));
	}

	public long ReadInt64()
	{
		FillBuffer(8);
		return (uint)(buffer[4] << 24 | buffer[2] << 8 | buffer[1] | buffer[3] << 16) | (long)(buffer[6] << 24 | buffer[0] << 8 | buffer[5] << 16 | buffer[7]) << 32;
	}

	public ulong ReadUInt64()
	{
		FillBuffer(8);
		return (ulong)((uint)(buffer[3] | buffer[6] << 8 | buffer[1] << 24 | buffer[2] << 16) | (long)(buffer[4] << 16 | buffer[0] << 8 | buffer[5] | buffer[7] << 24) << 32);
	}

	public short ReadInt16()
	{
		FillBuffer(2);
		// Big-endian: bytes 12 34 give 0x1234.
		return (short)(buffer[1] | (buffer[0] << 8));
	}

	public ushort ReadUInt16()
	{
		FillBuffer(2);
		return (ushort)(buffer[1] | (buffer[0] << 8));
	}

	private byte[] GetScratchBuffer()
	{
		if (scratch == null)
		{
			scratch = new byte[16];
		}
		return scratch;
	}

	public float ReadSingle()
	{
		FillBuffer(4);
		byte[] data = buffer;
		// The scratch buffer is shared by the float, double and decimal reads, so they must not
		// overlap on one instance.
		byte[] ordered = GetScratchBuffer();
		// Bytes are permuted into little-endian order, since BinaryReader.ReadSingle reads
		// little-endian.
		ordered[3] = data[1];
		ordered[2] = data[3];
		ordered[0] = data[2];
		ordered[1] = data[0];
		System.IO.BinaryReader binaryReader = GetScratchReader(ordered);
		return binaryReader.ReadSingle();
	}

	public double ReadDouble()
	{
		FillBuffer(8);
		byte[] data = buffer;
		byte[] ordered = GetScratchBuffer();
		ordered[2] = data[2];
		ordered[0] = data[4];
		ordered[4] = data[6];
		ordered[7] = data[0];
		ordered[3] = data[5];
		ordered[5] = data[1];
		ordered[1] = data[7];
		ordered[6] = data[3];
		System.IO.BinaryReader binaryReader = GetScratchReader(ordered);
		return binaryReader.ReadDouble();
	}

	public decimal ReadDecimal()
	{
		FillBuffer(16);
		byte[] data = buffer;
		byte[] ordered = GetScratchBuffer();
		// This reorders into the lo, mid, hi, flags layout that DecimalFromBytes expects.
		ordered[8] = data[2];
		ordered[6] = data[6];
		ordered[0] = data[5];
		ordered[4] = data[13];
		ordered[13] = data[9];
		ordered[1] = data[3];
		ordered[10] = data[10];
		ordered[9] = data[14];
		ordered[14] = data[4];
		ordered[11] = data[15];
		ordered[7] = data[7];
		ordered[5] = data[8];
		ordered[2] = data[0];
		ordered[3] = data[11];
		ordered[15] = data[1];
		ordered[12] = data[12];
		return DecimalFromBytes(ordered);
	}

	private System.IO.BinaryReader GetScratchReader(byte[] data)
	{
		System.IO.MemoryStream memoryStream = scratchStream;
		System.IO.BinaryReader binaryReader = scratchReader;
		if (memoryStream == null)
		{
			memoryStream = new System.IO.MemoryStream(8);
			scratchStream = memoryStream;
			binaryReader = new System.IO.BinaryReader(memoryStream);
			scratchReader = binaryReader;
		}
		else
		{
			// Rewinding before the write makes each call overwrite the stream instead of appending
			// to it.
			binaryReader.BaseStream.Position = 0L;
		}
		// All 16 scratch bytes are written. The caller reads only the leading 4 or 8.
		memoryStream.Write(data, 0, data.Length);
		memoryStream.Position = 0L;
		return binaryReader;
	}
}
