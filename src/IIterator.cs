/// <summary>
/// Shaped like System.Collections.IEnumerator, with MoveNext, Current and Reset.
/// </summary>
internal interface IIterator
{
	bool MoveNext();

	object Current();

	void Reset();
}
