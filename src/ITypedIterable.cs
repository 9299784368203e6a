/// <summary>
/// Adds a typed enumerator next to the untyped GetIterator from IIterable.
/// </summary>
internal interface ITypedIterable<T0> : IIterable
{
	IGenericEnumerator<T0> GetEnumerator();
}
