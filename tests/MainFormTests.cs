/*
 * Tests the main window's title, status bar and folder box: its starting state, and how it reacts
 * when a folder is entered that exists or is missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using Xunit;

public class MainFormTests
{
	/// <summary>
	/// The product name from the assembly attribute, which the window title shows.
	/// </summary>
	private static readonly string ProductName = typeof(MainForm).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;

	// Types a folder into the folder box and presses Enter
	private static void EnterFolder(MainForm form, string path)
	{
		RepositoryItemComboBox box = TestHelper.Field<RepositoryItemComboBox>(form, "repositoryItemComboBox1");
		box.Text = path;
		// OnKeyDown is protected, so it is invoked by reflection to simulate pressing Enter in the
		// box.
		typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
	}

	[Fact]
	public void StartsWithTitleReadyStatusAndCommonFolders()
	{
		using (MainForm form = new MainForm())
		{
			Assert.Equal(ProductName, form.Text);
			Assert.Equal(MessageViewer.Localizer.TextAppReady, TestHelper.Field<BarStaticItem>(form, "barStaticItem1").Caption);
			RepositoryItemComboBox box = TestHelper.Field<RepositoryItemComboBox>(form, "repositoryItemComboBox1");
			Assert.Contains(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), box.Items.Cast<string>());
		}
	}

	[Fact]
	public void EnterOpensAnExistingFolderOnly()
	{
		using (MainForm form = new MainForm())
		{
			string folder = Path.GetTempPath();
			EnterFolder(form, folder);
			// An existing folder makes the title "folder - product".
			Assert.Equal(folder + " - " + ProductName, form.Text);

			string missing = Path.Combine(folder, Guid.NewGuid().ToString());
			// A missing folder leaves the title and the box on the previous folder and shows
			// ErrFolderNotFound with the missing path in the status bar.
			EnterFolder(form, missing);
			Assert.Equal(folder + " - " + ProductName, form.Text);
			Assert.Equal(folder, TestHelper.Field<RepositoryItemComboBox>(form, "repositoryItemComboBox1").Text);
			Assert.Equal(String.Format(MessageViewer.Localizer.ErrFolderNotFound, missing), TestHelper.Field<BarStaticItem>(form, "barStaticItem1").Caption);
		}
	}
}
