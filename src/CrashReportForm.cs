/*
 * A modal dialog shows crash report text read-only and can mail it. ShowReport enables and
 * pre-checks the send box only when mail can be sent, then blocks in ShowDialog. The button mails
 * the memo's text, logs a localized error if sending throws, and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

// This form is used to show error log, and ask user whether log should be sent or not
// 
public sealed class CrashReportForm : DevExpress.XtraEditors.XtraForm
{
	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.MemoEdit memoCrashReport;
	private DevExpress.XtraEditors.SimpleButton btYes;
	private DevExpress.XtraEditors.CheckEdit checkSendReport;
	// Called by the framework when the form is about to be closed
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	// The array of divisor string for crash report's body
	private string[] CrashReportBodySplitter = new string[]{ Environment.NewLine };
	// The array of crash report's recipients 
	private string[] CrashReportRecipientsArray = 
		AppState.ApplicationSettings.CrashReportRecipient.Split(',');

	public CrashReportForm()
	{
		InitializeComponent();
	}

	private void InitializeComponent()
	{
		this.memoCrashReport = new DevExpress.XtraEditors.MemoEdit();
		this.btYes = new DevExpress.XtraEditors.SimpleButton();
		this.checkSendReport = new DevExpress.XtraEditors.CheckEdit();
		((System.ComponentModel.ISupportInitialize)(this.memoCrashReport.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.checkSendReport.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// memoCrashReport
		// 
		this.memoCrashReport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
			| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.memoCrashReport.Location = new System.Drawing.Point(3, 3);
		this.memoCrashReport.Name = StringResolver.GetString(1408760520);
		this.memoCrashReport.Properties.ReadOnly = true;
		this.memoCrashReport.Size = new System.Drawing.Size(566, 301);
		this.memoCrashReport.TabIndex = 0;
		// 
		// btYes
		// 
		this.btYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.btYes.Location = new System.Drawing.Point(483, 316);
		this.btYes.Name = StringResolver.GetString(1408760536);
		this.btYes.Size = new System.Drawing.Size(75, 23);
		this.btYes.TabIndex = 1;
		this.btYes.Text = StringResolver.GetString(1408760619);
		this.btYes.Click += new System.EventHandler(this.btYes_Click);
		// 
		// checkSendReport
		// 
		this.checkSendReport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.checkSendReport.Location = new System.Drawing.Point(12, 315);
		this.checkSendReport.Name = StringResolver.GetString(1408760626);
		this.checkSendReport.Properties.Caption = StringResolver.GetString(1408760578);
		this.checkSendReport.Size = new System.Drawing.Size(142, 18);
		this.checkSendReport.TabIndex = 2;
		// 
		// CrashReportForm
		// 
		this.AcceptButton = this.btYes;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(570, 345);
		this.Controls.Add(this.checkSendReport);
		this.Controls.Add(this.btYes);
		this.Controls.Add(this.memoCrashReport);
		this.Name = StringResolver.GetString(1408760673);
		SetReportText(StringResolver.GetString(1408760673));
		this.Load += new System.EventHandler(this.CrashReportForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.memoCrashReport.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.checkSendReport.Properties)).EndInit();
		this.ResumeLayout(false);
	}

	// Sets crash report text
	public void SetReportText(string ReportBody)
	{
		// Splitting on Environment.NewLine with None keeps empty lines, so on Windows "a\r\n\r\nb"
		// gives three lines.
		memoCrashReport.Lines =
		   ReportBody.Split(CrashReportBodySplitter, StringSplitOptions.None);
	}

	// Gets crash report text
	public string GetReportText()
	{
		return memoCrashReport.Text;
	}

	public void ShowReport()
	{
		checkSendReport.Enabled = MyApp.CanSendMail();
		// A disabled box is also left unchecked, so btYes then skips sending.
		checkSendReport.Checked = checkSendReport.Enabled;
		ShowDialog();
	}

	// This event handler is called when user's clicked Yes button
	private void btYes_Click(object sender, EventArgs e)
	{
		if (checkSendReport.Checked)
		{
			try
			{
				// Recipients were split at commas once when the form was built, without trimming
				// spaces.
				MyApp.SendMail(GetReportText(),
				   AppState.ApplicationSettings.CrashReportSubject,
				   CrashReportRecipientsArray);
			}
			catch (Exception)
			{
				ErrorLog.ReportError(MessageViewer.Localizer.ErrCantSendErrorReport);
			}
		}
		// Setting DialogResult closes the modal form, so ShowDialog in ShowReport returns.
		DialogResult = DialogResult.OK;
	}

	// This event handler is called when the form is loading
	private void CrashReportForm_Load(object sender, EventArgs e)
	{
		Text = MessageViewer.Localizer.FormCaptionCrash;
		checkSendReport.Text = MessageViewer.Localizer.CtlTextSendReport;
	}
}
