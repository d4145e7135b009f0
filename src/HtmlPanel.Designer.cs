public sealed partial class HtmlPanel
{
	private void InitializeComponent()
	{
		this.webBrowser = new System.Windows.Forms.WebBrowser();
		this.SuspendLayout();
		// 
		// webBrowser
		// 
		this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
		this.webBrowser.Location = new System.Drawing.Point(0, 0);
		this.webBrowser.Name = "webBrowser";
		this.webBrowser.Size = new System.Drawing.Size(150, 150);
		this.webBrowser.TabIndex = 0;
		// 
		// HtmlPanel
		// 
		this.Controls.Add(this.webBrowser);
		this.Name = "HtmlPanel";
		this.ResumeLayout(false);
	}
}
