/*
 * Decides whether the two file extensions are configured in the registry and, if either is not,
 * asks the user before writing them. All static methods share one lazily created RegistryStore.
 * The dialog's check box stores the inverse of its state in the NeedToCheckFileAssoc setting, and
 * the MainForm status item reads AreAssociationsSet.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

// This is the dialog used to warn user about operations that change the registry
// 
public sealed class FileAssociationDialog : DevExpress.XtraEditors.XtraForm
{
	private System.ComponentModel.IContainer components;
	private LabelControl lbWarningImage;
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

	public static void ShowIfNeeded()
	{
		if (!AreAssociationsSet())
		{
			using (FileAssociationDialog form = new FileAssociationDialog())
			{
				form.ShowDialog();
				// Only the Yes handler sets Yes. Closing the dialog any other way leaves a
				// different result, and nothing is registered.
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

	public static void RegisterExtension(string FileType, string FileIcon)
	{
		// The extension is appended directly to the key name with no separator added, so any
		// separator must already end KeyName.
		string KeyPath = KeyName + FileType;
		GetConfig().SetFileConfig(KeyPath, FileType);
	}

	public static bool AreAssociationsSet()
	{
		// Returns false at the first extension whose configuration is wrong. Returns true only
		// when every extension in FileExts passes.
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
		// Created on the first call and reused by every later call; no lock guards this.
		if (Config == null)
			Config = new RegistryStore();
		return Config;
	}
	// This event is called when user changes the checkbox state
	private void chSkipThis_CheckedChanged(object sender, EventArgs e)
	{
		// Checked means "don't ask again", so the setting stores the opposite state.
		SetCheckNeeded(!chSkipThis.Checked);
	}
	// This event is called when user clicked Yes
	private void btYes_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Yes;
	}
	// This is the handler of Load event of our form
	private void FileAssociationDialog_Load(object sender, EventArgs e)
	{
		Text = MessageViewer.Localizer.Form_FileAssoc_Caption;
		lbMessage.Text = MessageViewer.Localizer.Form_FileAssoc_Question;
		chSkipThis.Text = MessageViewer.Localizer.Form_FileAssoc_Show;
		// Setting Checked here can raise CheckedChanged, which writes the same value back to the
		// setting.
		chSkipThis.Checked = !IsCheckNeeded();
	}

	void InitializeComponent()
	{
		this.lbWarningImage = new global::DevExpress.XtraEditors.LabelControl();
		this.btYes = new global::DevExpress.XtraEditors.SimpleButton();
		this.btNo = new global::DevExpress.XtraEditors.SimpleButton();
		this.lbMessage = new global::DevExpress.XtraEditors.LabelControl();
		this.chSkipThis = new global::DevExpress.XtraEditors.CheckEdit();
		((System.ComponentModel.ISupportInitialize)(this.chSkipThis.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// lbWarningImage
		// 
		this.lbWarningImage.Appearance.Image = ResourceProvider.GetRegistryWarningImage();
		this.lbWarningImage.Appearance.Options.UseImage = true;
		this.lbWarningImage.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.lbWarningImage.Location = new global::System.Drawing.Point(12, 12);
		this.lbWarningImage.Name = "lbWarningImage";
		this.lbWarningImage.Size = new global::System.Drawing.Size(45, 42);
		this.lbWarningImage.TabIndex = 12;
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
		this.Controls.Add(this.lbWarningImage);
		this.Controls.Add(this.btYes);
		this.Controls.Add(this.btNo);
		this.Controls.Add(this.lbMessage);
		this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FileAssociationDialog";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Warning";
		this.Load += new System.EventHandler(this.FileAssociationDialog_Load);
		((System.ComponentModel.ISupportInitialize)(this.chSkipThis.Properties)).EndInit();
		this.ResumeLayout(false);
	}
}
