/// <summary>
/// Count, data and offset come from separate calls, and nothing here ties them together.
/// </summary>
internal interface IChunkSource
{
	int GetChunkCount();

	byte[] GetChunk();

	long GetChunkOffset();
}
