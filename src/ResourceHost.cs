internal static partial class ResourceHost
{
	private static bj engine;

	/// <summary>
	/// Each thread has its own value.
	/// </summary>
	[System.ThreadStatic]
	private static System.IO.Stream currentStream;

	/// <summary>
	/// The type-wide lock makes sure only one bj is ever created. Each call wraps it in a new cb.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public static cb OpenSession()
	{
		if (engine == null)
		{
			engine = new bj();
		}
		return new cb(engine);
	}

	/// <summary>
	/// This thread's body stream, opened from the embedded resource named by GetLabel on first use.
	/// </summary>
	public static System.IO.Stream GetBodyStream()
	{
		if (currentStream == null)
		{
			currentStream = typeof(ResourceHost).Assembly.GetManifestResourceStream(GetLabel());
		}
		return currentStream;
	}

	public static string GetLabel()
	{
		return fe.bgj(123604106);
	}
}
