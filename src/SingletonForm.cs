public sealed partial class SingletonForm
{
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
