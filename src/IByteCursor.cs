/// <summary>
/// Clone returns an IByteCursor of its own, and instances are disposed through IDisposable.
/// </summary>
internal interface IByteCursor : System.IDisposable
{
	int GetLength();

	void TryReadAt(int p0, out byte p1);

	void WriteAt(int p0, ref byte p1);

	void Rewind();

	IByteCursor Clone();
}
