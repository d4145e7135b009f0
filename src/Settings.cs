/*
 * Per-user settings kept through ApplicationSettingsBase, each read and written by name through
 * the base indexer; MyApp.Main saves them after the main window closes.
 */
using System.Configuration;

namespace MessageViewer.Properties
{
	// The user's settings, saved when the program ends
	public sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// Empty by default, so crash reports have no recipient until one is set.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")]
		public string CrashReportRecipient
		{
			get { return (string)this["CrashReportRecipient"]; }
			set { this["CrashReportRecipient"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Error report")]
		public string CrashReportSubject
		{
			get { return (string)this["CrashReportSubject"]; }
			set { this["CrashReportSubject"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool NeedToCheckFileAssoc
		{
			// The text "True" is converted to a bool, so the setting starts as true.
			get { return (bool)this["NeedToCheckFileAssoc"]; }
			set { this["NeedToCheckFileAssoc"] = value; }
		}

		/// <summary>
		/// Empty by default, so ProductActivation attempts no reactivation until Activate has saved
		/// a key.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")]
		public string ActivationKey
		{
			get { return (string)this["ActivationKey"]; }
			set { this["ActivationKey"] = value; }
		}
	}
}
