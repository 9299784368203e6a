/// <summary>
/// A byte source that PrimitiveReader reads from: read, seek and close.
/// </summary>
internal abstract class w
{
	/// <summary>
	/// The source can be read.
	/// </summary>
	public abstract bool ko();

	/// <summary>
	/// The source can seek.
	/// </summary>
	public abstract bool kq();

	public abstract long ks();

	public abstract void kt(long p0);

	public abstract void ku();

	/// <summary>
	/// The next byte, or -1 at the end.
	/// </summary>
	public abstract int la();

	/// <summary>
	/// Reads up to p2 bytes into p0 at p1 and returns how many, 0 at the end.
	/// </summary>
	public abstract int kz(byte[] p0, int p1, int p2);

	/// <summary>
	/// Seeks by p0 from the origin p1, a System.IO.SeekOrigin value, and returns the new position.
	/// </summary>
	public abstract long kx(long p0, int p1);
}
