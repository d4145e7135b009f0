public sealed partial class InfoForm : DevExpress.XtraEditors.XtraForm
{
	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.LabelControl labelControl1;
	private DevExpress.XtraEditors.LabelControl labelControl2;

	/// <summary>
	/// Shows the product name and version set in InitializeComponent. The About button disposes it
	/// through a using block after ShowDialog.
	/// </summary>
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
