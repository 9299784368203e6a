internal interface IGenericEnumerator<T0> : IIterator, IReleasable
{
	/// <summary>
	/// A typed Current() sits beside the object-returning Current() inherited from IIterator.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	T0 Current();
}
