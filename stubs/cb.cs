/// <summary>
/// Stand-in for a session on one bj. It runs no keyed body: alt reports the call on standard error,
/// and anv has no result to give.
/// </summary>
internal sealed class cb
{
	private bj engine;

	public cb(bj p0)
	{
		engine = p0;
	}

	public void alt(System.IO.Stream p0, string p1, object[] p2)
	{
		System.Console.Error.WriteLine("alt " + p1 + " with " + (p2 == null ? 0 : p2.Length) + " argument(s)");
	}

	public object anv(System.IO.Stream p0, string p1, object[] p2)
	{
		throw new System.NotSupportedException("The keyed body " + p1 + " is not part of this source.");
	}
}
