using System;
using System.Windows.Forms;

public delegate void UriNavigatedHandler(Uri uri);

public sealed partial class HtmlPanel
{
	// Hands each address the browser goes to on to the listener, when one is set
	private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
	{
		if (uriNavigated != null)
		{
			uriNavigated(e.Url);
		}
	}
}
