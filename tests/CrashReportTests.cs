/*
 * Tests the crash report form: text round-trips, Yes mails one message per recipient, a failed
 * send is logged and still closes the dialog, and ErrorLog lines are dated.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

public class CrashReportTests
{
	/// <summary>
	/// SendMail writes into the config's pickup folder, so this path is expected to match it.
	/// </summary>
	private const string MailFolder = "/tmp/viewer-tests-mail";

	// Shows the report and answers Yes as soon as it is shown
	private static CrashReportForm ShowAndAnswerYes(string recipients)
	{
		AppState.ApplicationSettings.CrashReportRecipient = recipients;
		CrashReportForm form = new CrashReportForm();
		form.SetReportText("report");
		// Clicking Yes once the form is shown lets ShowReport return without a user.
		form.Shown += (sender, e) => TestHelper.Field<SimpleButton>(form, "btYes").PerformClick();
		form.ShowReport();
		return form;
	}

	private static string[] ReadLog()
	{
		// The private static log path is read by reflection; a missing file counts as an empty
		// log.
		string logFileName = (string)typeof(ErrorLog).GetField("logFileName", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		return File.Exists(logFileName) ? File.ReadAllLines(logFileName) : new string[0];
	}

	[Fact]
	public void ReportKeepsBlankLines()
	{
		using (CrashReportForm form = new CrashReportForm())
		{
			string text = "first" + Environment.NewLine + Environment.NewLine + "third";
			form.SetReportText(text);
			Assert.Equal(text, form.GetReportText());
		}
	}

	[Fact]
	public void YesSendsOneMessageToEachRecipient()
	{
		// The folder is emptied first so the file count equals the messages sent by this test.
		if (Directory.Exists(MailFolder))
		{
			Directory.Delete(MailFolder, true);
		}
		Directory.CreateDirectory(MailFolder);

		using (CrashReportForm form = ShowAndAnswerYes("first@localhost,second@localhost"))
		{
			Assert.Equal(DialogResult.OK, form.DialogResult);
		}

		string[] messages = Directory.GetFiles(MailFolder).Select(File.ReadAllText).ToArray();
		Assert.Equal(2, messages.Length);
		// Two comma-separated recipients give two files, each carrying one address and the
		// configured subject.
		Assert.Single(messages, m => m.Contains("first@localhost") && m.Contains("Subject: " + AppState.ApplicationSettings.CrashReportSubject));
		Assert.Single(messages, m => m.Contains("second@localhost"));
	}

	[Fact]
	public void FailedSendIsLoggedAndTheDialogCloses()
	{
		int before = ReadLog().Length;
		// With no recipient the send fails; one log line ending in ErrCantSendErrorReport is
		// added, and the result is still OK.
		using (CrashReportForm form = ShowAndAnswerYes(String.Empty))
		{
			Assert.Equal(DialogResult.OK, form.DialogResult);
		}
		Assert.Equal(before + 1, ReadLog().Length);
		Assert.EndsWith(MessageViewer.Localizer.ErrCantSendErrorReport, ReadLog().Last());
	}

	[Fact]
	public void ReportErrorAppendsADatedLine()
	{
		ErrorLog.ReportError("test error");
		// Each log line starts with the date in yyyy-MM-dd form followed by a space.
		Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd "), ReadLog().Last());
		Assert.EndsWith("test error", ReadLog().Last());
	}
}
