using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

// This is the main window of the application.
// 
public sealed partial class MainForm : DevExpress.XtraEditors.XtraForm
{
	private System.ComponentModel.IContainer components;
	private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
	private DevExpress.XtraBars.Docking.DockManager dockManager1;
	private DevExpress.XtraBars.BarDockControl barDockControlTop;
	private DevExpress.XtraBars.BarDockControl barDockControlBottom;
	private DevExpress.XtraBars.BarDockControl barDockControlLeft;
	private DevExpress.XtraBars.BarDockControl barDockControlRight;
	private DevExpress.XtraBars.BarManager barManager1;
	private DevExpress.XtraBars.Bar bar1;
	private DevExpress.XtraBars.Bar bar2;
	private DevExpress.XtraBars.Bar bar3;
	private DevExpress.XtraBars.BarSubItem barSubItem1;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
	private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
	private ItemProvider itemProvider1;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
	private DevExpress.XtraBars.BarStaticItem barStaticItem1;
	private DevExpress.XtraBars.BarButtonItem barButtonItem1;
	private DevExpress.XtraBars.BarButtonItem barButtonItem2;
	private DevExpress.XtraBars.BarButtonItem barButtonItem3;
	private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
	private DevExpress.XtraBars.BarButtonItem barButtonItem4;
	private DevExpress.XtraBars.BarEditItem barEditItem1;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
	private DevExpress.XtraBars.BarButtonItem barButtonItem5;
	private DevExpress.XtraBars.BarSubItem barSubItem2;
	private DevExpress.XtraBars.BarButtonItem barButtonItem6;
	private DevExpress.XtraBars.BarButtonItem barButtonItem7;
	private DevExpress.XtraBars.BarCheckItem barCheckItem1;
	private DevExpress.XtraBars.BarButtonItem barButtonItem8;
	private DevExpress.Utils.ToolTipController toolTipController1;
	private DevExpress.XtraBars.BarButtonItem barButtonItem9;
	private DevExpress.XtraBars.BarButtonItem barButtonItem10;
	private string currentPath = string.Empty;

	// Called by the framework when the form is about to be closed
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	public MainForm()
	{
		InitializeComponent();
		ChangeTitle(String.Empty);
		SetStatus(MessageViewer.Localizer.TextAppReady);

		// Some of the code below will be executed only if we're NOT in the code
		// designer. Without this check, the designer won't open form after form,
		// because it executes the code that accesses file system without rights
		if (!DesignMode)
		{
			UpdateFilterStatus();
			UpdateFileAssocStatus();

			repositoryItemComboBox1.KeyDown += new KeyEventHandler(repositoryItemComboBox1_KeyDown);

			// Add common system folders to the folders group drop-down list
			ListHelper.FillWithCommonFolders(repositoryItemComboBox1.Items);
		}
	}

	/// <summary>
	/// This is resolved once, when the type is first used. A failure here surfaces as a
	/// TypeInitializationException rather than at the call that failed.
	/// </summary>
	private static string SettingsFolder = Path.Combine(PathProvider.GetApplicationDataFolder(), ResourceProvider.GetSettingsFolderName());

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
