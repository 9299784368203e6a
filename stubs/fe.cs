/// <summary>
/// Stand-in for the table of hidden strings. It decodes nothing and holds no text: each id comes
/// back as its decimal digits.
/// </summary>
internal static class fe
{
	public static string bgj(int p0)
	{
		return p0.ToString();
	}
}
