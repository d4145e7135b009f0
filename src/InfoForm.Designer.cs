public sealed partial class InfoForm
{
	private void InitializeComponent()
	{
		this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
		this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
		this.SuspendLayout();
		// 
		// labelControl1
		// 
		this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControl1.Location = new System.Drawing.Point(12, 12);
		this.labelControl1.Name = "labelControl1";
		this.labelControl1.TabIndex = 0;
		this.labelControl1.Text = System.Windows.Forms.Application.ProductName;
		// 
		// labelControl2
		// 
		this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.labelControl2.Location = new System.Drawing.Point(12, 38);
		this.labelControl2.Name = "labelControl2";
		this.labelControl2.TabIndex = 1;
		this.labelControl2.Text = System.Windows.Forms.Application.ProductVersion;
		// 
		// InfoForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(300, 70);
		this.Controls.Add(this.labelControl1);
		this.Controls.Add(this.labelControl2);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "InfoForm";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "About";
		this.ResumeLayout(false);
	}
}
