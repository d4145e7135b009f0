// Stand-in for the string table behind StringResolver.GetString, which is hidden in the shipped
// build and is not here. It decodes nothing: each id comes back as its own digits.
public static class StringResolver
{
	public static string GetString(int id)
	{
		return id.ToString();
	}
}
