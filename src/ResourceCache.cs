// This static (or module, in VB .NET terminology) class contains different
// service variables and methods.
// 
public static class ResourceCache
{
	private static string cachedName;
	private static string[] cachedNames;
	static ResourceCache() {
	}
}
