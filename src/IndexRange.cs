/// <summary>
/// A plain pair of ints. Nothing here checks that Start is at most End.
/// </summary>
internal struct IndexRange
{
	public int Start;

	public int End;
}
