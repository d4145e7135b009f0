/*
 * Holds application-wide static state. Of its fields, only the settings object is read here:
 * ApplicationSettings creates it on the first access and returns that same object afterwards.
 */
using System;

public static class AppState
{
	private static EventHandler stateChanged;
	private static MainForm mainForm = null;
	private static string currentFile = null;
	private static MVCOM.Library library = null;
	private static bool initialized = false;
	private static MVCOM.Broker broker = null;
	private static MessageViewer.Properties.Settings settings = null;

	// The user's settings, made on first use
	public static MessageViewer.Properties.Settings ApplicationSettings
	{
		get
		{
			if (settings == null)
			{
				settings = new MessageViewer.Properties.Settings();
			}
			return settings;
		}
	}
}
