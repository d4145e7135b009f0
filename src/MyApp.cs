using System;
using System.Configuration;
using System.Net.Configuration;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;

// The start of the program, and the mail that sends its error reports
// 
public static class MyApp
{
	[STAThread]
	public static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
		SingletonForm.ShowForm();
		if (!EvaluationHelper.CheckLicense())
		{
			return;
		}
		SingletonForm.HideForm();
		if (FileAssociationDialog.IsCheckNeeded())
		{
			FileAssociationDialog.ShowIfNeeded();
		}
		Application.Run(new MainForm());
		AppState.ApplicationSettings.Save();
	}

	// An error of the UI thread is logged, then shown in the crash report
	private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
	{
		string text = e.Exception.ToString();
		ErrorLog.ReportError(text);
		using (CrashReportForm form = new CrashReportForm())
		{
			form.SetReportText(text);
			form.ShowReport();
		}
	}

	private static SmtpSection GetSmtpSection()
	{
		return (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
	}

	// Mail can be sent when the program's config names a sender
	public static bool CanSendMail()
	{
		SmtpSection smtp = GetSmtpSection();
		return smtp != null && !String.IsNullOrEmpty(smtp.From);
	}

	// Sends one message from the config's sender to each recipient
	public static void SendMail(string body, string subject, string[] recipients)
	{
		SmtpSection smtp = GetSmtpSection();
		using (SmtpClient client = new SmtpClient(smtp.Network.Host, smtp.Network.Port))
		{
			client.DeliveryMethod = smtp.DeliveryMethod;
			client.PickupDirectoryLocation = smtp.SpecifiedPickupDirectory.PickupDirectoryLocation;
			foreach (string recipient in recipients)
			{
				client.Send(new MailMessage(smtp.From, recipient, subject, body));
			}
		}
	}
}
