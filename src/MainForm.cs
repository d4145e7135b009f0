using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

public sealed partial class MainForm
{
	// Shows the product's name, after the given name when there is one
	private void ChangeTitle(string name)
	{
		Text = String.IsNullOrEmpty(name) ? Application.ProductName : name + " - " + Application.ProductName;
	}

	private void SetStatus(string text)
	{
		barStaticItem1.Caption = text;
	}

	private void UpdateFilterStatus()
	{
		repositoryItemComboBox1.Text = currentPath;
	}

	private void UpdateFileAssocStatus()
	{
		barCheckItem1.Checked = FileAssociationDialog.AreAssociationsSet();
	}

	// Enter in the folder box opens the folder typed there, when it exists
	private void repositoryItemComboBox1_KeyDown(object sender, KeyEventArgs e)
	{
		if (Keys.Enter != e.KeyCode)
		{
			return;
		}
		string path = repositoryItemComboBox1.Text;
		if (Directory.Exists(path))
		{
			currentPath = path;
			ChangeTitle(currentPath);
			SetStatus(MessageViewer.Localizer.TextAppReady);
		}
		else
		{
			SetStatus(String.Format(MessageViewer.Localizer.ErrFolderNotFound, path));
		}
		UpdateFilterStatus();
	}

	// A click while the associations are not set registers them
	private void barCheckItem1_Click(object sender, EventArgs e)
	{
		if (!barCheckItem1.Checked)
		{
			FileAssociationDialog.RegisterAssociations();
		}
		UpdateFileAssocStatus();
	}

	private void barButtonItem1_Click(object sender, EventArgs e)
	{
		using (InfoForm form = new InfoForm())
		{
			form.ShowDialog(this);
		}
	}
}

public static class ListHelper
{
	public static void FillWithCommonFolders(IList items)
	{
		items.Add(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
		items.Add(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
	}
}

// The provider of the main window's items
public class ItemProvider : Component
{
}
