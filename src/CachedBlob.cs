internal sealed class CachedBlob
{
	/// <summary>
	/// Offset and Length point into Data, and nothing here checks that they fit.
	/// </summary>
	public byte[] Data;

	public int Offset;

	public int Length;

	public System.DateTime Timestamp;
}
