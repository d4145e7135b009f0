public sealed partial class SingletonForm
{
	private void InitializeComponent()
	{
		this.SuspendLayout();
		// 
		// SingletonForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(400, 250);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Name = "SingletonForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.ResumeLayout(false);
	}
}
