/// <summary>
/// A contract only. Implementers define what the five ProcessBlock arguments mean.
/// </summary>
internal interface IBlockProcessor
{
	int GetCount();

	int GetCapacity();

	int ProcessBlock(byte[] p0, int p1, int p2, byte[] p3, int p4);
}
