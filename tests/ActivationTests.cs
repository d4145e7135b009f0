/*
 * Tests activation against LicenseApi, which refuses every key and reports no activation, no trial
 * days and an expired trial. They also test the ActiveX host with no control behind it and the
 * evaluation reminder's text.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

public class ActivationTests
{
	[Fact]
	public void AxControlMemberThrowsWhenNoControlWasCreated()
	{
		// No ActiveX control is created behind the host, so calling a control member throws
		// InvalidActiveXStateException.
		using (AxMVCOM.AxMessageViewerCtl control = new AxMVCOM.AxMessageViewerCtl())
		{
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Clear());
		}
	}

	[Fact]
	public void InitializeThrowsWhenTheLibraryIsMissing()
	{
		// A failure while reading the library is rewrapped by CheckLibrary as an
		// ActivationException.
		Assert.Throws<ActivationException>(() => new ProductActivation().Initialize());
	}

	[Fact]
	public void RefusedKeyIsNamedByItsCodeAndNotSaved()
	{
		ProductActivation activation = new ProductActivation();
		int changed = 0;
		int failed = 0;
		activation.AddChangedListener((sender, e) => changed++);
		activation.AddFailedListener((sender, e) => failed++);

		// The internet check passes, ActivateLP answers 1 and LPIsActivated answers 0, so the
		// detail is the text of the Localizer field ending in L_1; the key is never saved, and
		// each listener runs once.
		ActivationException ex = Assert.Throws<ActivationException>(() => activation.Activate("key"));

		Assert.Equal(MessageViewer.Localizer.ErrUnableToActivate, ex.Message);
		Assert.Equal(MessageViewer.Localizer.Err_L_1, ex.Detail);
		Assert.Equal(String.Empty, activation.ActivationKey);
		Assert.Equal(1, changed);
		Assert.Equal(1, failed);
	}

	[Fact]
	public void StateIsNotActivatedWithNoDaysLeft()
	{
		ProductActivation activation = new ProductActivation();
		// Not activated, expired and 0 days left give NotActivated; with no saved key, no
		// reactivation is attempted.
		Assert.Equal(LicenseState.NotActivated, activation.State);
		Assert.Equal(0, activation.DaysLeft);
	}

	[Fact]
	public void EvaluationReminderShowsTheExpiredTextAndContinues()
	{
		string message = null;
		EventHandler answer = null;
		// This handler runs on idle while the reminder is up; it unsubscribes itself so it acts
		// once, reads the message and presses Continue.
		answer = (sender, e) =>
		{
			EvaluationForm form = Application.OpenForms.OfType<EvaluationForm>().FirstOrDefault();
			if (form != null && form.Visible)
			{
				Application.Idle -= answer;
				message = TestHelper.Field<LabelControl>(form, "lbMessage").Text;
				TestHelper.Field<SimpleButton>(form, "btContinue").PerformClick();
			}
		};
		Application.Idle += answer;
		EvaluationForm.ShowEvaluation();

		string productName = typeof(EvaluationForm).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
		Assert.Equal(String.Format(MessageViewer.Localizer.Form_Evaluation_Message2, productName), message);
	}
}
