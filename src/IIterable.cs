/// <summary>
/// The untyped base that ITypedIterable builds on.
/// </summary>
internal interface IIterable
{
	IIterator GetIterator();
}
