using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

// This is the main window of the application.
// 
public sealed partial class MainForm : DevExpress.XtraEditors.XtraForm
{
	private System.ComponentModel.IContainer components;
	private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
	private DevExpress.XtraBars.Docking.DockManager dockManager1;
	private DevExpress.XtraBars.BarDockControl barDockControlTop;
	private DevExpress.XtraBars.BarDockControl barDockControlBottom;
	private DevExpress.XtraBars.BarDockControl barDockControlLeft;
	private DevExpress.XtraBars.BarDockControl barDockControlRight;
	private DevExpress.XtraBars.BarManager barManager1;
	private DevExpress.XtraBars.Bar bar1;
	private DevExpress.XtraBars.Bar bar2;
	private DevExpress.XtraBars.Bar bar3;
	private DevExpress.XtraBars.BarSubItem barSubItem1;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
	private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
	private ItemProvider itemProvider1;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
	private DevExpress.XtraBars.BarStaticItem barStaticItem1;
	private DevExpress.XtraBars.BarButtonItem barButtonItem1;
	private DevExpress.XtraBars.BarButtonItem barButtonItem2;
	private DevExpress.XtraBars.BarButtonItem barButtonItem3;
	private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
	private DevExpress.XtraBars.BarButtonItem barButtonItem4;
	private DevExpress.XtraBars.BarEditItem barEditItem1;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
	private DevExpress.XtraBars.BarButtonItem barButtonItem5;
	private DevExpress.XtraBars.BarSubItem barSubItem2;
	private DevExpress.XtraBars.BarButtonItem barButtonItem6;
	private DevExpress.XtraBars.BarButtonItem barButtonItem7;
	private DevExpress.XtraBars.BarCheckItem barCheckItem1;
	private DevExpress.XtraBars.BarButtonItem barButtonItem8;
	private DevExpress.Utils.ToolTipController toolTipController1;
	private DevExpress.XtraBars.BarButtonItem barButtonItem9;
	private DevExpress.XtraBars.BarButtonItem barButtonItem10;
	private string currentPath = string.Empty;

	// Called by the framework when the form is about to be closed
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	public MainForm()
	{
		InitializeComponent();
		ChangeTitle(String.Empty);
		SetStatus(MessageViewer.Localizer.TextAppReady);

		// Some of the code below will be executed only if we're NOT in the code
		// designer. Without this check, the designer won't open form after form,
		// because it executes the code that accesses file system without rights
		if (!DesignMode)
		{
			UpdateFilterStatus();
			UpdateFileAssocStatus();

			repositoryItemComboBox1.KeyDown += new KeyEventHandler(repositoryItemComboBox1_KeyDown);

			// Add common system folders to the folders group drop-down list
			ListHelper.FillWithCommonFolders(repositoryItemComboBox1.Items);
		}
	}

	/// <summary>
	/// This is resolved once, when the type is first used. A failure here surfaces as a
	/// TypeInitializationException rather than at the call that failed.
	/// </summary>
	private static string SettingsFolder = Path.Combine(PathProvider.GetApplicationDataFolder(), ResourceProvider.GetSettingsFolderName());
}

public sealed partial class InfoForm : DevExpress.XtraEditors.XtraForm
{
	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.LabelControl labelControl1;
	private DevExpress.XtraEditors.LabelControl labelControl2;

	public InfoForm()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}

// This static (or module, in VB .NET terminology) class contains different
// service variables and methods.
// 
public static class ResourceCache
{
	private static string cachedName;
	private static string[] cachedNames;
	static ResourceCache() {
	}
}

public sealed partial class HtmlPanel : System.Windows.Forms.UserControl
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.WebBrowser webBrowser;
	private UriNavigatedHandler uriNavigated;
	private bool hasImage = true;
	public System.Drawing.Size ViewSize = new System.Drawing.Size(0, 0);
	private System.EventHandler<System.Windows.Forms.HtmlElementEventArgs> ImageMouseClickedHandler;
	private System.EventHandler<System.Windows.Forms.HtmlElementEventArgs> ImageDoubleClickHandler;
	private bool htmlEventsInitialized;
	private bool wasInFocus;
	private System.EventHandler onResize;
	// Called by the framework when the control is about to be disposed
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	public HtmlPanel()
		: base()
	{
		InitializeComponent();
		// Set up different browser settings for the control
		webBrowser.WebBrowserShortcutsEnabled = false;
		webBrowser.ScrollBarsEnabled = false;
		webBrowser.AllowWebBrowserDrop = false;
		// The handler is attached before DocumentText is assigned, so the initial load also passes
		// through it.
		webBrowser.Navigating += new WebBrowserNavigatingEventHandler(webBrowser_Navigating);
		webBrowser.DocumentText = StringResolver.GetString(1408760547);
	}
}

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

// This static (or module, in VB .NET terminology) class contains different
// service variables and methods.
// 
public static class ErrorLog
{
	private static string logFileName;
	private static int errorCount;
	static ErrorLog()
	{
		logFileName = Path.Combine(PathProvider.GetApplicationDataFolder(), "Errors.log");
	}

	// Appends a dated line to the log
	public static void ReportError(string message)
	{
		File.AppendAllText(logFileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
		errorCount++;
	}
}

public sealed partial class SingletonForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;

	// Called by the framework when the form is about to be closed
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private SingletonForm()
	{
		InitializeComponent();
	}

	// This class constructor is needed since we use a singleton here
	static SingletonForm()
	{
	}

	// The singleton instance of this class
	private static SingletonForm instance;
}

// This is the dialog used to warn user about operations that change the registry
// 
public sealed class FileAssociationDialog : DevExpress.XtraEditors.XtraForm
{
	private System.ComponentModel.IContainer components;
	private LabelControl lbUpRightCorner;
	private SimpleButton btNo;
	private SimpleButton btYes;
	private LabelControl lbMessage;
	private CheckEdit chSkipThis;
	// Called by the framework when the form is about to be closed
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	public FileAssociationDialog()
	{
		InitializeComponent();
	}

	// The name of the registry key
	private static string KeyName = ResourceProvider.GetExplorerRegistryKey();
	// The file extensions to check
	private static string[] FileExts = { StringResolver.GetString(1408760689), StringResolver.GetString(1408760650) };
	// The configurator object
	private static RegistryStore Config = null;

	public static bool IsCheckNeeded()
	{
		return AppState.ApplicationSettings.NeedToCheckFileAssoc;
	}

	public static void SetCheckNeeded(bool value)
	{
		AppState.ApplicationSettings.NeedToCheckFileAssoc = value;
	}

	/// <summary>
	/// The check-needed setting is not read here. The dialog appears whenever any listed extension
	/// is not registered.
	/// </summary>
	public static void ShowIfNeeded()
	{
		if (!AreAssociationsSet())
		{
			using (FileAssociationDialog form = new FileAssociationDialog())
			{
				form.ShowDialog();
				// Only a Yes result writes to the registry. Any other way of closing leaves the
				// associations untouched.
				if (DialogResult.Yes == form.DialogResult)
				{
					RegisterAssociations();
				}
			}
		}
	}

	public static void RegisterAssociations()
	{
		RegisterExtension(StringResolver.GetString(1408760689), StringResolver.GetString(1408760698));
		RegisterExtension(StringResolver.GetString(1408760650), StringResolver.GetString(1408760663));
	}

	/// <summary>
	/// The key path is KeyName followed by the extension. AreAssociationsSet builds the same path,
	/// and if the two differ the dialog keeps reappearing.
	/// </summary>
	public static void RegisterExtension(string FileType, string FileIcon)
	{
		string KeyPath = KeyName + FileType;
		GetConfig().SetFileConfig(KeyPath, FileType);
	}

	public static bool AreAssociationsSet()
	{
		// This stops at the first extension whose configuration differs. Only when every extension
		// matches does it return true.
		for (int i = 0; i < FileExts.Length; ++i)
		{
			if (!GetConfig().IsFileConfigCorrect(KeyName + FileExts[i],
			   FileExts[i]))
			{
				return false;
			}
		}
		return true;
	}

	private static RegistryStore GetConfig()
	{
		// Created on first use and then shared by all static calls.
		if (Config == null)
			Config = new RegistryStore();
		return Config;
	}
	// This event is called when user changes the checkbox state
	private void chSkipThis_CheckedChanged(object sender, EventArgs e)
	{
		// The setting is the inverse of the box. Ticking it stops future checks at once, even if
		// the user then answers No.
		SetCheckNeeded(!chSkipThis.Checked);
	}
	// This event is called when user clicked Yes
	private void btYes_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Yes;
	}
	// This is the handler of Load event of our form
	private void RegistryAccessForm_Load(object sender, EventArgs e)
	{
		Text = MessageViewer.Localizer.Form_FileAssoc_Caption;
		lbMessage.Text = MessageViewer.Localizer.Form_FileAssoc_Question;
		chSkipThis.Text = MessageViewer.Localizer.Form_FileAssoc_Show;
		// Assigning Checked raises CheckedChanged, which writes the same value back to the
		// setting.
		chSkipThis.Checked = !IsCheckNeeded();
	}

	void InitializeComponent()
	{
		this.lbUpRightCorner = new global::DevExpress.XtraEditors.LabelControl();
		this.btYes = new global::DevExpress.XtraEditors.SimpleButton();
		this.btNo = new global::DevExpress.XtraEditors.SimpleButton();
		this.lbMessage = new global::DevExpress.XtraEditors.LabelControl();
		this.chSkipThis = new global::DevExpress.XtraEditors.CheckEdit();
		((System.ComponentModel.ISupportInitialize)(this.chSkipThis.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// lbUpRightCorner
		// 
		this.lbUpRightCorner.Appearance.Image = ResourceProvider.GetRegistryWarningImage();
		this.lbUpRightCorner.Appearance.Options.UseImage = true;
		this.lbUpRightCorner.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lbUpRightCorner.Location = new global::System.Drawing.Point(12, 12);
		this.lbUpRightCorner.Name = "lbUpRightCorner";
		this.lbUpRightCorner.Size = new global::System.Drawing.Size(45, 42);
		this.lbUpRightCorner.TabIndex = 12;
		// 
		// btYes
		// 
		this.btYes.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
		this.btYes.Location = new global::System.Drawing.Point(337, 41);
		this.btYes.Name = "btYes";
		this.btYes.Size = new global::System.Drawing.Size(95, 23);
		this.btYes.TabIndex = 11;
		this.btYes.Text = "Yes";
		this.btYes.Click += new global::System.EventHandler(this.btYes_Click);
		// 
		// btNo
		// 
		this.btNo.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
		this.btNo.Location = new global::System.Drawing.Point(337, 12);
		this.btNo.Name = "btNo";
		this.btNo.Size = new global::System.Drawing.Size(95, 23);
		this.btNo.TabIndex = 10;
		this.btNo.Text = "No";
		// 
		// lbMessage
		// 
		this.lbMessage.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lbMessage.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.lbMessage.Location = new global::System.Drawing.Point(63, 12);
		this.lbMessage.Name = "lbMessage";
		this.lbMessage.Size = new global::System.Drawing.Size(259, 65);
		this.lbMessage.TabIndex = 9;
		this.lbMessage.Text = "This action will change file associations in your System registry and make all .ms" +
			"g and .slg files to de opened in Message Viewer. Do you want to proceed?";
		// 
		// chSkipThis
		// 
		this.chSkipThis.Location = new global::System.Drawing.Point(61, 108);
		this.chSkipThis.Name = "chSkipThis";
		this.chSkipThis.Properties.Caption = "Don\'t ask me this question again and don\'t change my File Associations";
		this.chSkipThis.Size = new global::System.Drawing.Size(270, 18);
		this.chSkipThis.TabIndex = 13;
		this.chSkipThis.CheckedChanged += new global::System.EventHandler(this.chSkipThis_CheckedChanged);
		// 
		// FileAssociationDialog
		// 
		this.AcceptButton = this.btYes;
		this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btNo;
		this.ClientSize = new global::System.Drawing.Size(444, 138);
		this.Controls.Add(this.chSkipThis);
		this.Controls.Add(this.lbUpRightCorner);
		this.Controls.Add(this.btYes);
		this.Controls.Add(this.btNo);
		this.Controls.Add(this.lbMessage);
		this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "RegistryAccessForm";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Warning";
		this.Load += new System.EventHandler(this.RegistryAccessForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.chSkipThis.Properties)).EndInit();
		this.ResumeLayout(false);
	}
}

// This dialog is used to remind user about the evaluation period
// 
public sealed class EvaluationForm : DevExpress.XtraEditors.XtraForm
{
	private System.ComponentModel.IContainer components;
	private LabelControl lbUpRightCorner;
	private SimpleButton btNo;
	private SimpleButton btYes;
	private SimpleButton btYes2;
	private LabelControl lbMessage;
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
		this.lbUpRightCorner = new global::DevExpress.XtraEditors.LabelControl();
		this.btNo = new global::DevExpress.XtraEditors.SimpleButton();
		this.btYes = new global::DevExpress.XtraEditors.SimpleButton();
		this.btYes2 = new global::DevExpress.XtraEditors.SimpleButton();
		this.lbMessage = new global::DevExpress.XtraEditors.LabelControl();
		this.SuspendLayout();
		// 
		// lbUpRightCorner
		// 
		this.lbUpRightCorner.Appearance.Image = ResourceProvider.GetWarningImage();
		this.lbUpRightCorner.Appearance.Options.UseImage = true;
		this.lbUpRightCorner.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lbUpRightCorner.Location = new global::System.Drawing.Point(12, 12);
		this.lbUpRightCorner.Name = "lbUpRightCorner";
		this.lbUpRightCorner.Size = new global::System.Drawing.Size(45, 42);
		this.lbUpRightCorner.TabIndex = 8;
		// 
		// btNo
		// 
		this.btNo.Location = new global::System.Drawing.Point(12, 79);
		this.btNo.Name = "btNo";
		this.btNo.Size = new global::System.Drawing.Size(107, 23);
		this.btNo.TabIndex = 7;
		this.btNo.Text = "Buy";
		this.btNo.Click += new global::System.EventHandler(this.btNo_Click);
		// 
		// btYes
		// 
		this.btYes.Location = new global::System.Drawing.Point(125, 79);
		this.btYes.Name = "btYes";
		this.btYes.Size = new global::System.Drawing.Size(107, 23);
		this.btYes.TabIndex = 6;
		this.btYes.Text = "Enter Key";
		this.btYes.Click += new global::System.EventHandler(this.btYes_Click);
		// 
		// btYes2
		// 
		this.btYes2.Location = new global::System.Drawing.Point(238, 79);
		this.btYes2.Name = "btYes2";
		this.btYes2.Size = new global::System.Drawing.Size(107, 23);
		this.btYes2.TabIndex = 5;
		this.btYes2.Text = "Continue";
		this.btYes2.Click += new global::System.EventHandler(this.btYes2_Click);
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
		this.Controls.Add(this.lbUpRightCorner);
		this.Controls.Add(this.btNo);
		this.Controls.Add(this.btYes);
		this.Controls.Add(this.btYes2);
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
		// Continue, or closing the window any other way, leaves the answer at its initial
		// Continue, so nothing further happens.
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
	private void btYes2_Click(object sender, EventArgs e)
	{
		Close();
	}

	// This event is called when user clicked Enter Key
	private void btYes_Click(object sender, EventArgs e)
	{
		answer = EvaluationResult.EnterKey;
		Close();
	}

	// This event is called when user clicked Buy
	private void btNo_Click(object sender, EventArgs e)
	{
		answer = EvaluationResult.Buy;
		Close();
	}

	// This is the handler of Load event of our form
	private void EvaluationForm_Load(object sender, EventArgs e)
	{
		Text = MessageViewer.Localizer.Form_Evaluation_Caption;
		btNo.Text = MessageViewer.Localizer.Form_Evaluation_BtnBuy;
		btYes.Text = MessageViewer.Localizer.Form_Evaluation_BtnKey;
		btYes2.Text = MessageViewer.Localizer.CtlTextContinue;
		// When the state is NotActivated, the message has no day count. Every other state shows
		// the days left.
		if (LicenseState.NotActivated == EvaluationHelper.GetLicenseState())
		{
			lbMessage.Text = String.Format(MessageViewer.Localizer.Form_Evaluation_Message2, Application.ProductName);
			return;
		}
		lbMessage.Text = String.Format(MessageViewer.Localizer.Form_Evaluation_Message1, Application.ProductName, EvaluationHelper.GetDaysLeft());
	}
}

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
	/// A trial-days value that is not an integer throws FormatException while the object is being
	/// constructed.
	/// </summary>
	private int trialDays = Int32.Parse(ResourceProvider.GetTrialDays());
	private int productVersion = Int32.Parse(Application.ProductVersion[0].ToString());
	private LicenseState curState = LicenseState.NotActivated;

	private static string LibrarySignature = StringResolver.GetString(1408757929);
	private static string[] ShieldNames = null;

	public ProductActivation()
	{
	}

	// Public properties

	public override LicenseState State
	{
		get
		{
			// State and DaysLeft are read from the library only on the first access per instance.
			// Later reads return the cached values until Activate refreshes them.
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
			// The connection is checked first, so that the user sees a no-connection message
			// instead of a library return code.
			if (1 != LicenseApi.CheckInternetConnectionLP())
			{
				throw new ActivationException(MessageViewer.Localizer.ErrUnableToActivate, MessageViewer.Localizer.ErrNoInet);
			}
			int retCode = LicenseApi.ActivateLP(productId, key, productKey);
			// Success is decided by LPIsActivated, not by retCode. retCode only names the failure.
			if (1 != LicenseApi.LPIsActivated())
			{
				throw new ActivationException(MessageViewer.Localizer.ErrUnableToActivate, GetReturnCodeName(retCode));
			}
			// The key is saved only after the library reports activation, so a rejected key is not
			// retried on the next start.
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
		string dllPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), StringResolver.GetString(1408759708));
		// The signature is verified before the library path is handed to LicenseApi.
		CheckLibrary(dllPath);
		LicenseApi.SetDllPathLP(dllPath);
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
				// Every failure is rewrapped here, including the signature-mismatch exception
				// thrown just above.
				throw new ActivationException(ex);
			}
		}
		finally
		{
			GC.Collect();
		}
	}

	private void GetActivationInfo()
	{
		if (!Activated)
		{
			ChangeActivationInfo();

			// The saved key is sent again only when the library no longer reports activation.
			// Errors are shown to the user, not thrown.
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

			// This is set even when activation failed, so the saved key is tried at most once per
			// instance.
			Activated = true;
		}
	}

	private void ChangeActivationInfo()
	{
		bool IsActivated = (LicenseApi.LPIsActivated() == 1);
		bool Expired = (LicenseApi.LPIsExpired(trialDays) == 1);
		curDaysLeft = LicenseApi.GetDaysLeftLP(trialDays);

		// Activation takes precedence over expiry. Evaluation requires the trial to be unexpired
		// and at least one day left. Anything else counts as NotActivated.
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
			// Built on the first failure and kept for the life of the process.
			ShieldNames = CreateLocalizedList();
		}

		// Codes beyond the list fall back to the generic unknown-error text.
		if (index < ShieldNames.Length)
		{
			name = ShieldNames[index];
		}
		return name;
	}

	static string[] CreateLocalizedList()
	{
		// Matches field names ending in "L_" plus digits. For example, "Err_L_7" maps to index 7.
		// The whole match plus one group makes Groups.Count equal 2.
		Regex ConstantChecker = new Regex(@"L_(\d+)$");
		// Create the list filled with empty strings to the count of constants we have
		List<string> MyList = new List<string>(42);
		// The loop runs 0 to 42 inclusive, adding 43 slots.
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
					// An index over 42, a second field for the same index, or empty text all throw
					// before the slot is written. A digit run too long for Int32 throws
					// OverflowException in the Parse above.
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
			// Every index from 0 to 42 must end up with text, otherwise building the list fails.
			if (String.IsNullOrEmpty(name))
				FillError(StringResolver.GetString(1408757872));
		}

		return MyList.ToArray();
	}

	// Formats and throws an exception
	static void FillError(string detail)
	{
		// This always throws, so callers never continue past it.
		throw new ApplicationException(StringResolver.GetString(1408757828) + detail);
	}
}

public abstract class ActivationBase
{
	private EventHandler changedHandlers;
	private EventHandler failedHandlers;

	protected ActivationBase()
	{
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddChangedListener(EventHandler handler)
	{
		// Synchronized locks on the instance, so concurrent add and remove calls do not lose a
		// handler.
		changedHandlers += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveChangedListener(EventHandler handler)
	{
		changedHandlers -= handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddFailedListener(EventHandler handler)
	{
		failedHandlers += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveFailedListener(EventHandler handler)
	{
		failedHandlers -= handler;
	}

	public abstract LicenseState State { get; }

	public abstract int DaysLeft { get; }

	public abstract string ActivationKey { get; }

	public virtual void Initialize()
	{
	}

	public virtual void Activate(string key)
	{
	}

	public virtual bool IsKeyValid(string key)
	{
		// The base class accepts any key.
		return true;
	}

	protected void RaiseChanged()
	{
		// With no listeners, raising the event does nothing.
		if (changedHandlers != null)
		{
			changedHandlers(this, new EventArgs());
		}
	}

	protected void RaiseFailed()
	{
		if (failedHandlers != null)
		{
			failedHandlers(this, new EventArgs());
		}
	}
}
