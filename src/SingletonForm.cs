public sealed partial class SingletonForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;

	// Called by the framework when the form is about to be closed
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private SingletonForm()
	{
		InitializeComponent();
	}

	// This class constructor is needed since we use a singleton here
	static SingletonForm()
	{
	}

	// The singleton instance of this class
	private static SingletonForm instance;

	// Makes and shows the one splash
	public static void ShowForm()
	{
		if (instance == null)
		{
			instance = new SingletonForm();
		}
		instance.Show();
		instance.Refresh();
	}

	public static void HideForm()
	{
		if (instance != null && instance.Visible)
		{
			instance.Hide();
		}
	}
}
