/*
 * Tests that the file associations count as set only while every extension's key holds the
 * expected default value.
 */
using Microsoft.Win32;
using Xunit;

public class FileAssociationTests
{
	[Fact]
	public void AssociationsAreSetOnlyWhileEveryValueMatches()
	{
		// The private extension list is read by reflection so the test can tamper with one of its
		// keys.
		string[] extensions = (string[])typeof(FileAssociationDialog).GetField("FileExts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		string keyPath = ResourceProvider.GetExplorerRegistryKey() + extensions[1];

		FileAssociationDialog.RegisterAssociations();
		Assert.True(FileAssociationDialog.AreAssociationsSet());

		Registry.CurrentUser.CreateSubKey(keyPath).SetValue(string.Empty, "other");
		Assert.False(FileAssociationDialog.AreAssociationsSet());

		// A deleted key also counts as not set, since opening it gives null.
		Registry.CurrentUser.DeleteSubKeyTree(keyPath);
		Assert.False(FileAssociationDialog.AreAssociationsSet());
	}
}
