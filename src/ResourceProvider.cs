using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

// The names, addresses and images that the program uses
public static class ResourceProvider
{
	public static string GetSettingsFolderName()
	{
		return "Settings";
	}

	// The per-user Explorer key under which each file extension has its own key
	public static string GetExplorerRegistryKey()
	{
		return @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\";
	}

	public static Image GetRegistryWarningImage()
	{
		return GetWarningImage();
	}

	// No art ships with the program: the system's warning icon stands for it
	public static Image GetWarningImage()
	{
		return SystemIcons.Warning.ToBitmap();
	}

	// The vendor's product id and key are not known here
	public static string GetActivationProductId()
	{
		return String.Empty;
	}

	public static string GetActivationProductKey()
	{
		return String.Empty;
	}

	public static string GetActivationServiceUrl()
	{
		return "http://localhost/activation";
	}

	public static string GetTrialDays()
	{
		return "30";
	}

	public static string GetPurchaseUrl()
	{
		return "http://localhost/purchase";
	}
}

public static class PathProvider
{
	// The product's folder in the user's application data folder, made when missing
	public static string GetApplicationDataFolder()
	{
		string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName);
		Directory.CreateDirectory(folder);
		return folder;
	}
}
