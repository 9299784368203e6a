/// <summary>
/// A single release hook, kept apart from IDisposable.
/// </summary>
internal interface IReleasable
{
	void Release();
}
