internal static class ResourceWarmup
{
	private static void Run()
	{
		// Opens a session and makes one call with no arguments.
		cb session = ResourceHost.OpenSession();
		System.IO.Stream stream = ResourceHost.GetBodyStream();
		session.alt(stream, "7GLd15sRe(", null);
	}
}
