using System;
using System.Windows.Forms;
using Xunit;

public class ActivationTests
{
	[Fact]
	public void AxControlMemberThrowsWhenNoControlWasCreated()
	{
		using (AxMVCOM.AxMessageViewerCtl control = new AxMVCOM.AxMessageViewerCtl())
		{
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Clear());
		}
	}

	[Fact]
	public void InitializeThrowsWhenTheLibraryIsMissing()
	{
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
		Assert.Equal(LicenseState.NotActivated, activation.State);
		Assert.Equal(0, activation.DaysLeft);
	}
}
