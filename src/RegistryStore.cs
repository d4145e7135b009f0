using System;
using Microsoft.Win32;

// Keeps the file associations as the default values of keys under HKEY_CURRENT_USER
// 
public sealed class RegistryStore
{
	public void SetFileConfig(string keyPath, string value)
	{
		using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
		{
			key.SetValue(String.Empty, value);
		}
	}

	public bool IsFileConfigCorrect(string keyPath, string value)
	{
		using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath))
		{
			return key != null && value == key.GetValue(String.Empty) as string;
		}
	}
}
