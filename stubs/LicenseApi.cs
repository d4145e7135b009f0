// Stand-in for the wrapper of the licensing library, a native DLL that can't be had here. It always
// refuses: nothing is activated, the trial is over and every key is refused. The Set members take
// their value and nothing follows from it.
public static class LicenseApi
{
	// The refusal code that ActivateLP answers, one of the library's codes 1 to 42
	private const int KeyRefused = 1;

	public static int LPIsActivated()
	{
		return 0;
	}

	public static int LPIsExpired(int trialDays)
	{
		return 1;
	}

	public static int GetDaysLeftLP(int trialDays)
	{
		return 0;
	}

	public static int CheckInternetConnectionLP()
	{
		return 1;
	}

	public static int ActivateLP(string productId, string key, string productKey)
	{
		return KeyRefused;
	}

	public static void SetDllPathLP(string path)
	{
	}

	public static void SetLicenseFilePathLP(string path)
	{
	}

	public static void SetKeyFilePathLP(string path)
	{
	}

	public static void SetMessagesFileName(string fileName)
	{
	}

	public static void SetActivationServiceURL(string url)
	{
	}

	public static void SetProductVersionIdLP(int version)
	{
	}

	public static void SetTrialDaysLP(int days)
	{
	}

	public static void SetActivationModeLP(int mode)
	{
	}

	public static void SetLicenseTypeLP(int type)
	{
	}

	public static void SetModeLP(int mode)
	{
	}
}
