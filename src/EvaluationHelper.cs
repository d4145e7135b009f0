using System;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Microsoft.VisualBasic;

public enum LicenseState
{
	NotActivated,
	Evaluation,
	Activated
}

public enum EvaluationResult
{
	Continue,
	EnterKey,
	Buy
}

// This static class runs the licence check through the one product activation
// 
public static class EvaluationHelper
{
	private static ActivationBase activation = new ProductActivation();

	// Shows the evaluation reminder unless the product is activated. False stops the program.
	public static bool CheckLicense()
	{
		try
		{
			activation.Initialize();
			if (LicenseState.Activated != activation.State)
			{
				EvaluationForm.ShowEvaluation();
			}
			return LicenseState.NotActivated != activation.State;
		}
		catch (ActivationException ex)
		{
			ex.ShowError();
			return false;
		}
	}

	public static LicenseState GetLicenseState()
	{
		return activation.State;
	}

	public static int GetDaysLeft()
	{
		return activation.DaysLeft;
	}

	// Asks for the key and activates the product with it
	public static void ShowActivation()
	{
		string key = Interaction.InputBox(MessageViewer.Localizer.TextEnterKey, Application.ProductName, String.Empty);
		if (String.IsNullOrEmpty(key))
		{
			return;
		}
		if (!activation.IsKeyValid(key))
		{
			MessageBox.Show(MessageViewer.Localizer.ErrInvalidKey, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return;
		}
		try
		{
			activation.Activate(key);
		}
		catch (ActivationException ex)
		{
			ex.ShowError();
		}
	}

	public static void OpenPurchasePage()
	{
		Process.Start(ResourceProvider.GetPurchaseUrl());
	}
}

public class ActivationException : Exception
{
	public ActivationException(string message, string detail)
		: base(message)
	{
		Detail = detail;
	}

	public ActivationException(Exception inner)
		: base(inner.Message, inner)
	{
	}

	public string Detail { get; private set; }

	public void ShowError()
	{
		MessageBox.Show(Message + Environment.NewLine + Detail, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
	}
}

// The signer of a signed file
// 
public sealed class ActivationInfo
{
	private X509Certificate signer;

	// Throws when the file is missing or not signed
	public static ActivationInfo FromFile(string path)
	{
		ActivationInfo info = new ActivationInfo();
		info.signer = X509Certificate.CreateFromSignedFile(path);
		return info;
	}

	public string GetSignature()
	{
		return signer.GetCertHashString();
	}
}
