internal static class ResourceWarmup
{
	private static void Run()
	{
		// Opens a session and makes one call with no arguments.
		ResourceHost.OpenSession().alt(ResourceHost.GetBodyStream(), "7GLd15sRe(", null);
	}
}
