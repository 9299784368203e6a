/// <summary>
/// Each call yields one byte. The signature has no way to signal end of data.
/// </summary>
internal abstract class ByteProvider
{
	public abstract byte NextByte();
}
