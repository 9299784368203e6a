internal static class ProxyInvoker
{
	public static class ArrayPacker
	{
		public static byte[] Pack(int[] values, int seed)
		{
			// Every member forwards to the session with a fixed string key and this thread's body
			// stream. Arguments go in an object array in parameter order, and the result is cast
			// back.
			return (byte[])ResourceHost.OpenSession().anv(ResourceHost.GetBodyStream(), "7JeT)5sRe(", new object[2] { values, seed });
		}
	}

	private sealed class ContextHolder
	{
		public string tag;

		public void Notify()
		{
			// Passes this holder itself as the only argument.
			ResourceHost.OpenSession().alt(ResourceHost.GetBodyStream(), "72.+=5sRe(", new object[1] { this });
		}
	}

	public static class TextTransformer
	{
		public static byte[] EncodeBytes(byte[] data, int seed)
		{
			return (byte[])ResourceHost.OpenSession().anv(ResourceHost.GetBodyStream(), "78cNC5sRe(", new object[2] { data, seed });
		}

		public static string FormatText(string text, int seed)
		{
			return (string)ResourceHost.OpenSession().anv(ResourceHost.GetBodyStream(), "70H=S5sRe(", new object[2] { text, seed });
		}
	}

	private static string firstText;

	private static string secondText;

	private static byte[] firstBuffer;

	private static byte[] secondBuffer;

	private static string thirdText;

	private static System.Threading.ThreadStart startHandler;

	private static System.Func<string, int> firstLookup;

	private static System.Func<string, int> secondLookup;

	/// <summary>
	/// This runs the setup call before Main or any other member of the class is used.
	/// </summary>
	static ProxyInvoker()
	{
		ResourceHost.OpenSession().alt(ResourceHost.GetBodyStream(), "7GVTG5sRe(", null);
	}

	/// <summary>
	/// Startup hands args to the session as one array element, not spread out.
	/// </summary>
	[System.STAThread]
	internal static void Main(string[] args)
	{
		ResourceHost.OpenSession().alt(ResourceHost.GetBodyStream(), "7ItIf5sRe(", new object[1] { args });
	}

	public static byte[] TransformBytes(byte[] data)
	{
		return (byte[])ResourceHost.OpenSession().anv(ResourceHost.GetBodyStream(), "7C*Cl5sRe(", new object[1] { data });
	}

	private static void InvokeFirst()
	{
		ResourceHost.OpenSession().alt(ResourceHost.GetBodyStream(), "7=J]85sRe(", null);
	}

	private static byte[] ToBytes(string text)
	{
		return (byte[])ResourceHost.OpenSession().anv(ResourceHost.GetBodyStream(), "72ch/5sRe(", new object[1] { text });
	}

	private static void InvokeSecond()
	{
		ResourceHost.OpenSession().alt(ResourceHost.GetBodyStream(), "7HA5R5sRe(", null);
	}

	private static int Measure(string text)
	{
		return (int)ResourceHost.OpenSession().anv(ResourceHost.GetBodyStream(), "70OMt5sRe(", new object[1] { text });
	}

	private static int MeasureAlt(string text)
	{
		return (int)ResourceHost.OpenSession().anv(ResourceHost.GetBodyStream(), "7DTg15sRe(", new object[1] { text });
	}
}
