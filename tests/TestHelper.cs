using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestHelper
{
	// Reads a private field of the program's forms and classes
	public static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}
}
