// Stand-in for the type library of the viewer's ActiveX control, a native COM control that can't
// be had here. Types only: no control stands behind them, so AxMessageViewerCtl keeps its ocx null.
namespace MVCOM
{
	public interface IMessageViewerCtl
	{
		MailItem MailItem { get; set; }

		uint AdjustedHeight { get; }

		void PrintOut(bool vWithDialog);

		void Clear();
	}

	public class MailItem
	{
	}

	public class Library
	{
	}

	public class Broker
	{
	}
}
