public class ProxyInvokerTests
{
	[Xunit.Fact]
	public void MainHandsArgsToTheEngineAsOneArgument()
	{
		System.IO.TextWriter original = System.Console.Error;
		System.IO.StringWriter error = new System.IO.StringWriter();
		System.Console.SetError(error);
		try
		{
			ProxyInvoker.Main(new string[2] { "one", "two" });
		}
		finally
		{
			System.Console.SetError(original);
		}
		Xunit.Assert.Contains("7ItIf5sRe( with 1 argument", error.ToString());
	}
}
