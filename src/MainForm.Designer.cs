public sealed partial class MainForm
{
	private void InitializeComponent()
	{
		this.bar1 = new DevExpress.XtraBars.Bar();
		this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
		this.bar3 = new DevExpress.XtraBars.Bar();
		this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
		this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
		this.bar1.SuspendLayout();
		this.bar3.SuspendLayout();
		this.SuspendLayout();
		// 
		// bar1
		// 
		this.bar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			new System.Windows.Forms.ToolStripControlHost(this.repositoryItemComboBox1),
			this.barButtonItem1});
		this.bar1.Location = new System.Drawing.Point(0, 0);
		this.bar1.Name = "bar1";
		this.bar1.Size = new System.Drawing.Size(640, 25);
		this.bar1.TabIndex = 0;
		// 
		// repositoryItemComboBox1
		// 
		this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
		this.repositoryItemComboBox1.Size = new System.Drawing.Size(400, 21);
		// 
		// barButtonItem1
		// 
		this.barButtonItem1.Caption = "About";
		this.barButtonItem1.Name = "barButtonItem1";
		this.barButtonItem1.Click += new System.EventHandler(this.barButtonItem1_Click);
		// 
		// bar3
		// 
		this.bar3.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.bar3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.barStaticItem1,
			this.barCheckItem1});
		this.bar3.Location = new System.Drawing.Point(0, 455);
		this.bar3.Name = "bar3";
		this.bar3.Size = new System.Drawing.Size(640, 25);
		this.bar3.TabIndex = 1;
		// 
		// barStaticItem1
		// 
		this.barStaticItem1.Name = "barStaticItem1";
		// 
		// barCheckItem1
		// 
		this.barCheckItem1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
		this.barCheckItem1.Caption = "File associations";
		this.barCheckItem1.Name = "barCheckItem1";
		this.barCheckItem1.Click += new System.EventHandler(this.barCheckItem1_Click);
		// 
		// MainForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(640, 480);
		this.Controls.Add(this.bar3);
		this.Controls.Add(this.bar1);
		this.Name = "MainForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.bar1.ResumeLayout(false);
		this.bar1.PerformLayout();
		this.bar3.ResumeLayout(false);
		this.bar3.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
