using System;
using System.Windows.Forms;

public delegate void UriNavigatedHandler(Uri uri);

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

	// Hands each address the browser goes to on to the listener, when one is set
	private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
	{
		if (uriNavigated != null)
		{
			uriNavigated(e.Url);
		}
	}
}
