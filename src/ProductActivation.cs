/*
 * Drives product activation through LicenseApi. Initialize verifies the licensing library's
 * signature and then gives the library its paths and trial settings. Activate sends a key, and it
 * keeps that key in the user's settings only once the library reports activation. State and
 * DaysLeft query the library on their first read and then return the cached answer. A refused key
 * becomes an ActivationException whose reason is looked up by return code among the Localizer
 * fields whose names end in L_ and a number.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;
using System.Text.RegularExpressions;

// This class implements the product activation through the licensing library
// 
public sealed class ProductActivation : ActivationBase
{
	// Private members
	private bool Activated = false;
	private int curDaysLeft = 0;
	private string productId = ResourceProvider.GetActivationProductId();
	private string productKey = ResourceProvider.GetActivationProductKey();
	private string activationServiceUrl = ResourceProvider.GetActivationServiceUrl();
	/// <summary>
	/// Parsed once per instance, so the value "30" from ResourceProvider gives a 30-day trial; text
	/// that is not a number makes construction throw.
	/// </summary>
	private int trialDays = Int32.Parse(ResourceProvider.GetTrialDays());
	private int productVersion = Int32.Parse(Application.ProductVersion[0].ToString());
	/// <summary>
	/// Stays NotActivated until ChangeActivationInfo first runs.
	/// </summary>
	private LicenseState curState = LicenseState.NotActivated;

	private static string LibrarySignature = StringResolver.GetString(1408757929);
	/// <summary>
	/// Filled on first use by GetReturnCodeName and shared by every instance.
	/// </summary>
	private static string[] ShieldNames = null;

	public ProductActivation()
	{
	}

	// Public properties

	public override LicenseState State
	{
		get
		{
			// The first read queries the library, and it may try to reactivate with the saved key,
			// before the cached value is returned.
			GetActivationInfo();

			return curState;
		}
	}

	public override int DaysLeft
	{
		get
		{
			GetActivationInfo();

			return curDaysLeft;
		}
	}

	public override string ActivationKey
	{
		get
		{
			return AppState.ApplicationSettings.ActivationKey;
		}
	}

	public override void Activate(string key)
	{
		try
		{
			RaiseChanged();
			// Each check throws before the key is saved, so a refused key leaves the settings
			// unchanged.
			if (1 != LicenseApi.CheckInternetConnectionLP())
			{
				throw new ActivationException(MessageViewer.Localizer.ErrUnableToActivate, MessageViewer.Localizer.ErrNoInet);
			}
			// Success is judged by LPIsActivated rather than by retCode; retCode only names the
			// reason, so code 1 maps to the Localizer field ending in L_1.
			int retCode = LicenseApi.ActivateLP(productId, key, productKey);
			if (1 != LicenseApi.LPIsActivated())
			{
				throw new ActivationException(MessageViewer.Localizer.ErrUnableToActivate, GetReturnCodeName(retCode));
			}
			// The key is saved and the cached state refreshed only after the library confirms
			// activation.
			AppState.ApplicationSettings.ActivationKey = key;
			Activated = true;
			ChangeActivationInfo();
		}
		finally
		{
			RaiseFailed();
		}
	}

	public override bool IsKeyValid(string key)
	{
		return Regex.IsMatch(key, StringResolver.GetString(1408759717));
	}

	public override void Initialize()
	{
		string dataFolder = PathProvider.GetApplicationDataFolder();
		// The library is looked up in the Windows system folder, and its signature is checked
		// before its path is given to LicenseApi.
		string dllPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringResolver.GetString(1408759708));
		CheckLibrary(dllPath);
		LicenseApi.SetDllPathLP(dllPath);
		// The license and key files live in the per-user application data folder, which
		// GetApplicationDataFolder creates when missing.
		LicenseApi.SetLicenseFilePathLP(Path.Combine(dataFolder, StringResolver.GetString(1408759791)));
		LicenseApi.SetKeyFilePathLP(Path.Combine(dataFolder, StringResolver.GetString(1408759802)));
		LicenseApi.SetMessagesFileName(String.Empty);
		LicenseApi.SetActivationServiceURL(activationServiceUrl);
		LicenseApi.SetProductVersionIdLP(productVersion);
		LicenseApi.SetTrialDaysLP(trialDays);
		LicenseApi.SetActivationModeLP(0);
		LicenseApi.SetLicenseTypeLP(0);
		LicenseApi.SetModeLP(0);
	}

	// Checks that the licensing library is the expected one
	private void CheckLibrary(string path)
	{
		try
		{
			try
			{
				ActivationInfo info = ActivationInfo.FromFile(path);
				if (LibrarySignature != info.GetSignature())
				{
					throw new ActivationException(StringResolver.GetString(1408759752), StringResolver.GetString(1408757793));
				}
			}
			catch (Exception ex)
			{
				// Any failure, including the signature mismatch thrown just above, leaves this
				// method as an ActivationException wrapping it.
				throw new ActivationException(ex);
			}
		}
		finally
		{
			GC.Collect();
		}
	}

	/// <summary>
	/// Activated is set at the end even when reactivation fails, so later reads return the cached
	/// values; only a successful Activate refreshes them again.
	/// </summary>
	private void GetActivationInfo()
	{
		if (!Activated)
		{
			ChangeActivationInfo();

			// A key saved earlier is sent again when the library doesn't report activation; a
			// refusal is shown to the user instead of being thrown to the caller of State or
			// DaysLeft.
			if (!String.IsNullOrEmpty(ActivationKey) &&
				(curState != LicenseState.Activated))
			{
				try
				{
					Activate(ActivationKey);
				}
				catch (ActivationException ex)
				{
					ex.ShowError();
				}
			}

			Activated = true;
		}
	}

	private void ChangeActivationInfo()
	{
		bool IsActivated = (LicenseApi.LPIsActivated() == 1);
		bool Expired = (LicenseApi.LPIsExpired(trialDays) == 1);
		curDaysLeft = LicenseApi.GetDaysLeftLP(trialDays);

		// Activation wins over the trial. A trial counts only while it is not expired and has at
		// least one day left, so 0 days left gives NotActivated even when the library doesn't
		// report expiry.
		if (IsActivated)
		{
			curState = LicenseState.Activated;
		}
		else if (!Expired && curDaysLeft > 0)
		{
			curState = LicenseState.Evaluation;
		}
		else
		{
			curState = LicenseState.NotActivated;
		}
	}
	// Returns the localized text for the return code
	private static string GetReturnCodeName(int index)
	{
		string name = MessageViewer.Localizer.ErrUnknown;

		// Check list first
		if (ShieldNames == null)
		{
			// The table is built lazily on the first refusal; if building throws, the field stays
			// null and the next call tries again.
			ShieldNames = CreateLocalizedList();
		}

		// A code past the end of the table, such as 43, falls back to ErrUnknown.
		if (index < ShieldNames.Length)
		{
			name = ShieldNames[index];
		}
		return name;
	}

	static string[] CreateLocalizedList()
	{
		// Matches field names ending in L_ and digits, such as Err_L_7, and captures the digits as
		// the index.
		Regex ConstantChecker = new Regex(@"L_(\d+)$");
		// Create the list filled with empty strings to the count of constants we have
		List<string> MyList = new List<string>(42);
		// Indices 0 through 42 make 43 slots, so index 0 must also be supplied by a field.
		for (int i = 0; i <= 42; i++)
		{
			MyList.Add(String.Empty);
		}

		// Iterate file scope constants of Localizer class, which contain specific messages from protection shield
		foreach (FieldInfo MyField in MessageViewer.Localizer.Fields)
		{
			string FieldName = MyField.Name;
			if (!String.IsNullOrEmpty(FieldName))
			{
				Match MyMatch = ConstantChecker.Match(FieldName);
				if (MyMatch.Success && 2 == MyMatch.Groups.Count)
				{
					string ShieldName = MyField.GetValue(null) as string;
					int ShieldIndex = Int32.Parse(MyMatch.Groups[1].Value);
					// An index above 42, an index already filled, or an empty message throws
					// through FillError, so the whole table is checked on first use.
					if (42 < ShieldIndex ||
						!String.IsNullOrEmpty(MyList[ShieldIndex]) ||
						String.IsNullOrEmpty(ShieldName))
					{
						FillError(StringResolver.GetString(1408757779));
					}
					MyList[ShieldIndex] = ShieldName;
				}
			}
		}
		// Check if we have empty constants
		foreach (string name in MyList)
		{
			// Any slot still empty also throws, so every index from 0 to 42 needs exactly one
			// matching field.
			if (String.IsNullOrEmpty(name))
				FillError(StringResolver.GetString(1408757872));
		}

		return MyList.ToArray();
	}

	// Formats and throws an exception
	static void FillError(string detail)
	{
		throw new ApplicationException(StringResolver.GetString(1408757828) + detail);
	}
}
