/// <summary>
/// A read-only System.IO.MemoryStream over a byte array. PrimitiveReader reads its array and
/// position directly.
/// </summary>
internal sealed class ExposedMemoryStream : System.IO.MemoryStream
{
	public ExposedMemoryStream(byte[] p0) : base(p0, 0, p0.Length, false, true)
	{
	}

	/// <summary>
	/// Moves the position on by up to p0 bytes, as many as remain, and returns how many.
	/// </summary>
	public int Skip(int p0)
	{
		int count = (int)System.Math.Max(0L, System.Math.Min(p0, Length - Position));
		Position += count;
		return count;
	}

	/// <summary>
	/// Reads four bytes in PrimitiveReader.ReadInt32's order: bytes 01 02 03 04 give 0x04010203.
	/// </summary>
	public int ReadInt32()
	{
		int start = (int)Position;
		if (Skip(4) < 4)
		{
			throw new System.Exception();
		}
		byte[] data = GetBuffer();
		return data[start + 3] << 24 | data[start] << 16 | data[start + 1] << 8 | data[start + 2];
	}
}
