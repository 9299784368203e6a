public class PrimitiveReaderTests
{
	private static PrimitiveReader Reader(params byte[] bytes)
	{
		return new PrimitiveReader(new ExposedMemoryStream(bytes), System.Text.Encoding.UTF8);
	}

	[Xunit.Fact]
	public void ReadsTypedValuesInSequence()
	{
		PrimitiveReader reader = Reader(0x01, 0x12, 0x34, 0x02, 0x68, 0x69, 0x05);
		Xunit.Assert.True(reader.ReadBoolean());
		Xunit.Assert.Equal((short)0x1234, reader.ReadInt16());
		Xunit.Assert.Equal("hi", reader.ReadString());
		Xunit.Assert.Equal((byte)5, reader.ReadByte());
	}

	[Xunit.Fact]
	public void IntegersFollowEachTypesByteOrder()
	{
		Xunit.Assert.Equal((short)0x1234, Reader(0x12, 0x34).ReadInt16());
		Xunit.Assert.Equal((ushort)0xFEDC, Reader(0xFE, 0xDC).ReadUInt16());
		Xunit.Assert.Equal(0x04010203, Reader(0x01, 0x02, 0x03, 0x04).ReadInt32());
		Xunit.Assert.Equal(0x02040103u, Reader(0x01, 0x02, 0x03, 0x04).ReadUInt32());
		Xunit.Assert.Equal(0x0706010805040302L, Reader(0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08).ReadInt64());
		Xunit.Assert.Equal(0xF805010602030704UL, Reader(0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0xF8).ReadUInt64());
	}

	[Xunit.Fact]
	public void FloatingPointAndDecimalBytesArePermuted()
	{
		Xunit.Assert.Equal(1.0f, Reader(0x00, 0x3F, 0x00, 0x80).ReadSingle());
		Xunit.Assert.Equal(-2.5, Reader(0xC0, 0x00, 0x00, 0x04, 0x00, 0x00, 0x00, 0x00).ReadDouble());
		Xunit.Assert.Equal(-1.23m, Reader(0x00, 0x80, 0x00, 0x00, 0x02, 0x7B, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00).ReadDecimal());
	}

	[Xunit.Fact]
	public void SevenBitPrefixTakesAtMostFiveBytes()
	{
		Xunit.Assert.Equal(300, Reader(0xAC, 0x02).Read7BitEncodedInt());
		Xunit.Assert.Throws<System.FormatException>(() => Reader(0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01).Read7BitEncodedInt());
	}

	[Xunit.Fact]
	public void StringsDecodeAcrossPassesAndRefuseNegativeLengths()
	{
		Xunit.Assert.Equal(string.Empty, Reader(0x00).ReadString());
		string text = new string('a', 127) + "\u00E9bc";
		byte[] encoded = System.Text.Encoding.UTF8.GetBytes(text);
		byte[] bytes = new byte[encoded.Length + 2];
		bytes[0] = (byte)(0x80 | encoded.Length & 0x7F);
		bytes[1] = (byte)(encoded.Length >> 7);
		System.Buffer.BlockCopy(encoded, 0, bytes, 2, encoded.Length);
		Xunit.Assert.Equal(text, Reader(bytes).ReadString());
		Xunit.Assert.Throws<System.IO.IOException>(() => Reader(0xFF, 0xFF, 0xFF, 0xFF, 0x0F).ReadString());
	}

	[Xunit.Fact]
	public void CharsPeekReadAndStopAtTheEnd()
	{
		PrimitiveReader reader = Reader(0x61, 0x62, 0x63);
		Xunit.Assert.Equal('a', reader.PeekChar());
		Xunit.Assert.Equal('a', reader.ReadChar());
		Xunit.Assert.Equal(new char[2] { 'b', 'c' }, reader.ReadCharArray(5));
		Xunit.Assert.Equal(-1, reader.ReadRawChar());
		Xunit.Assert.Throws<System.Exception>(() => reader.ReadChar());
		PrimitiveReader unicode = new PrimitiveReader(new ExposedMemoryStream(new byte[4] { 0x41, 0x00, 0x42, 0x00 }), System.Text.Encoding.Unicode);
		Xunit.Assert.Equal('A', unicode.ReadChar());
		Xunit.Assert.Equal(new char[1] { 'B' }, unicode.ReadCharArray(1));
	}

	[Xunit.Fact]
	public void ReadBytesIsShortAtTheEndOfData()
	{
		Xunit.Assert.Equal(new byte[2] { 1, 2 }, Reader(0x01, 0x02).ReadBytes(5));
	}

	[Xunit.Fact]
	public void BadArgumentsAndClosedReadersAreRefused()
	{
		PrimitiveReader reader = Reader(0x01);
		Xunit.Assert.Throws<System.ArgumentNullException>(() => reader.ReadChars(null, 0, 1));
		Xunit.Assert.Throws<System.ArgumentOutOfRangeException>(() => reader.ReadChars(new char[1], 0, -1));
		System.IO.Stream source = reader.GetSource();
		reader.Close();
		Xunit.Assert.False(source.CanRead);
		Xunit.Assert.Throws<System.Exception>(() => reader.ReadByte());
		Xunit.Assert.Throws<System.ArgumentNullException>(() => new PrimitiveReader(null, System.Text.Encoding.UTF8));
		Xunit.Assert.Throws<System.ArgumentException>(() => new PrimitiveReader(source, System.Text.Encoding.UTF8));
	}
}
