/*
 * Modal dialog that reminds the user about the trial. ShowEvaluation hides the singleton form,
 * shows this dialog, and then acts on the recorded answer: EnterKey opens the activation prompt,
 * Buy opens the purchase page, and Continue does nothing more. On load, the designer texts are
 * replaced by Localizer texts, and the message is chosen by license state.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

// This dialog is used to remind user about the evaluation period
// 
public sealed class EvaluationForm : DevExpress.XtraEditors.XtraForm
{
	private System.ComponentModel.IContainer components;
	private LabelControl lbWarningImage;
	private SimpleButton btBuy;
	private SimpleButton btEnterKey;
	private SimpleButton btContinue;
	private LabelControl lbMessage;
	/// <summary>
	/// Defaults to Continue, so closing with the title bar close button gives the same result as
	/// the Continue button.
	/// </summary>
	private EvaluationResult answer = EvaluationResult.Continue;
	// Called by the framework when the form is about to be closed
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	public EvaluationForm()
	{
		InitializeComponent();
	}

	void InitializeComponent()
	{
		this.lbWarningImage = new global::DevExpress.XtraEditors.LabelControl();
		this.btBuy = new global::DevExpress.XtraEditors.SimpleButton();
		this.btEnterKey = new global::DevExpress.XtraEditors.SimpleButton();
		this.btContinue = new global::DevExpress.XtraEditors.SimpleButton();
		this.lbMessage = new global::DevExpress.XtraEditors.LabelControl();
		this.SuspendLayout();
		// 
		// lbWarningImage
		// 
		this.lbWarningImage.Appearance.Image = ResourceProvider.GetWarningImage();
		this.lbWarningImage.Appearance.Options.UseImage = true;
		this.lbWarningImage.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lbWarningImage.Location = new global::System.Drawing.Point(12, 12);
		this.lbWarningImage.Name = "lbWarningImage";
		this.lbWarningImage.Size = new global::System.Drawing.Size(45, 42);
		this.lbWarningImage.TabIndex = 8;
		// 
		// btBuy
		// 
		this.btBuy.Location = new global::System.Drawing.Point(12, 79);
		this.btBuy.Name = "btBuy";
		this.btBuy.Size = new global::System.Drawing.Size(107, 23);
		this.btBuy.TabIndex = 7;
		this.btBuy.Text = "Buy";
		this.btBuy.Click += new global::System.EventHandler(this.btBuy_Click);
		// 
		// btEnterKey
		// 
		this.btEnterKey.Location = new global::System.Drawing.Point(125, 79);
		this.btEnterKey.Name = "btEnterKey";
		this.btEnterKey.Size = new global::System.Drawing.Size(107, 23);
		this.btEnterKey.TabIndex = 6;
		this.btEnterKey.Text = "Enter Key";
		this.btEnterKey.Click += new global::System.EventHandler(this.btEnterKey_Click);
		// 
		// btContinue
		// 
		this.btContinue.Location = new global::System.Drawing.Point(238, 79);
		this.btContinue.Name = "btContinue";
		this.btContinue.Size = new global::System.Drawing.Size(107, 23);
		this.btContinue.TabIndex = 5;
		this.btContinue.Text = "Continue";
		this.btContinue.Click += new global::System.EventHandler(this.btContinue_Click);
		// 
		// lbMessage
		// 
		this.lbMessage.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lbMessage.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.lbMessage.Location = new global::System.Drawing.Point(60, 12);
		this.lbMessage.Name = "lbMessage";
		this.lbMessage.Size = new global::System.Drawing.Size(285, 13);
		this.lbMessage.TabIndex = 4;
		this.lbMessage.Text = "Your trial period has been expired. Please purchase the software.";
		// 
		// EvaluationForm
		// 
		this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new global::System.Drawing.Size(360, 119);
		this.Controls.Add(this.lbWarningImage);
		this.Controls.Add(this.btBuy);
		this.Controls.Add(this.btEnterKey);
		this.Controls.Add(this.btContinue);
		this.Controls.Add(this.lbMessage);
		this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Evaluationform";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Evaluationform";
		this.Load += new System.EventHandler(this.EvaluationForm_Load);
		this.ResumeLayout(false);
	}

	public EvaluationResult GetResult()
	{
		return answer;
	}

	public static void ShowEvaluation()
	{
		SingletonForm.HideForm();
		EvaluationForm form = new EvaluationForm();
		form.ShowDialog();
		// The answer is read after ShowDialog returns, that is after a button handler has stored
		// it and closed the form.
		if (EvaluationResult.EnterKey == form.GetResult())
		{
			EvaluationHelper.ShowActivation();
		}
		else if (EvaluationResult.Buy == form.GetResult())
		{
			EvaluationHelper.OpenPurchasePage();
		}
	}

	// This event is called when user clicked Continue
	private void btContinue_Click(object sender, EventArgs e)
	{
		// Leaves the answer at its default, Continue.
		Close();
	}

	// This event is called when user clicked Enter Key
	private void btEnterKey_Click(object sender, EventArgs e)
	{
		answer = EvaluationResult.EnterKey;
		Close();
	}

	// This event is called when user clicked Buy
	private void btBuy_Click(object sender, EventArgs e)
	{
		answer = EvaluationResult.Buy;
		Close();
	}

	// This is the handler of Load event of our form
	private void EvaluationForm_Load(object sender, EventArgs e)
	{
		Text = MessageViewer.Localizer.Form_Evaluation_Caption;
		btBuy.Text = MessageViewer.Localizer.Form_Evaluation_BtnBuy;
		btEnterKey.Text = MessageViewer.Localizer.Form_Evaluation_BtnKey;
		btContinue.Text = MessageViewer.Localizer.CtlTextContinue;
		// NotActivated gets the expired text, which has no day count. Otherwise, with product P
		// and 12 days left, Message1 gives "P: 12 days of the trial are left."
		if (LicenseState.NotActivated == EvaluationHelper.GetLicenseState())
		{
			lbMessage.Text = String.Format(MessageViewer.Localizer.Form_Evaluation_Message2, Application.ProductName);
			return;
		}
		lbMessage.Text = String.Format(MessageViewer.Localizer.Form_Evaluation_Message1, Application.ProductName, EvaluationHelper.GetDaysLeft());
	}
}
