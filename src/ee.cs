/// <summary>
/// A w over a byte array in memory. PrimitiveReader reads its array and position directly.
/// </summary>
internal sealed class ee : w
{
	private byte[] data;

	private int position;

	private bool open;

	public ee(byte[] p0)
	{
		data = p0;
		open = true;
	}

	public override bool ko()
	{
		return open;
	}

	public override bool kq()
	{
		return open;
	}

	public override long ks()
	{
		return position;
	}

	public override void kt(long p0)
	{
		position = (int)p0;
	}

	public override void ku()
	{
		open = false;
	}

	public override int la()
	{
		if (position >= data.Length)
		{
			return -1;
		}
		return data[position++];
	}

	public override int kz(byte[] p0, int p1, int p2)
	{
		int start = position;
		int count = bcf(p2);
		System.Buffer.BlockCopy(data, start, p0, p1, count);
		return count;
	}

	public override long kx(long p0, int p1)
	{
		if (p1 == (int)System.IO.SeekOrigin.Begin)
		{
			position = (int)p0;
		}
		else if (p1 == (int)System.IO.SeekOrigin.Current)
		{
			position += (int)p0;
		}
		else
		{
			position = data.Length + (int)p0;
		}
		return position;
	}

	public byte[] bcc()
	{
		return data;
	}

	public int bce()
	{
		return position;
	}

	/// <summary>
	/// Moves the position on by up to p0 bytes, as many as remain, and returns how many.
	/// </summary>
	public int bcf(int p0)
	{
		int count = System.Math.Max(0, System.Math.Min(p0, data.Length - position));
		position += count;
		return count;
	}

	/// <summary>
	/// Reads four bytes in the order of PrimitiveReader.ReadInt32: bytes 01 02 03 04 give 0x04010203.
	/// </summary>
	public int bck()
	{
		int start = position;
		if (bcf(4) < 4)
		{
			throw new System.Exception();
		}
		return data[start + 3] << 24 | data[start] << 16 | data[start + 1] << 8 | data[start + 2];
	}
}
