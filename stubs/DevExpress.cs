// Stand-in for the DevExpress WinForms suite, which no package registry here serves. Each class
// derives from the WinForms class that does its work and holds only the members this program calls;
// the types that only name an unused field are empty.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class XtraForm : Form
	{
	}

	public class SimpleButton : Button
	{
	}

	// The Properties object of an editor: the designer code brackets its settings with
	// BeginInit and EndInit
	public class EditProperties<T> : ISupportInitialize where T : Control
	{
		protected readonly T Owner;

		public EditProperties(T owner)
		{
			Owner = owner;
		}

		public void BeginInit()
		{
			Owner.SuspendLayout();
		}

		public void EndInit()
		{
			Owner.ResumeLayout();
		}
	}

	public class CheckEditProperties : EditProperties<CheckBox>
	{
		public CheckEditProperties(CheckBox owner) : base(owner)
		{
		}

		public string Caption
		{
			get { return Owner.Text; }
			set { Owner.Text = value; }
		}
	}

	public class CheckEdit : CheckBox
	{
		public readonly CheckEditProperties Properties;

		public CheckEdit()
		{
			Properties = new CheckEditProperties(this);
		}
	}

	public class MemoEditProperties : EditProperties<TextBox>
	{
		public MemoEditProperties(TextBox owner) : base(owner)
		{
		}

		public bool ReadOnly
		{
			get { return Owner.ReadOnly; }
			set { Owner.ReadOnly = value; }
		}
	}

	public class MemoEdit : TextBox
	{
		public readonly MemoEditProperties Properties;

		public MemoEdit()
		{
			Multiline = true;
			ScrollBars = ScrollBars.Both;
			Properties = new MemoEditProperties(this);
		}
	}

	public enum LabelAutoSizeMode
	{
		None,
		Horizontal
	}

	public class AppearanceOptions
	{
		private readonly AppearanceObject appearance;
		private bool useImage;

		public AppearanceOptions(AppearanceObject appearance)
		{
			this.appearance = appearance;
		}

		public bool UseImage
		{
			get { return useImage; }
			set { useImage = value; appearance.Apply(); }
		}
	}

	public class AppearanceObject
	{
		private readonly Label owner;
		private Image image;

		public AppearanceObject(Label owner)
		{
			this.owner = owner;
			Options = new AppearanceOptions(this);
		}

		public readonly AppearanceOptions Options;

		public Image Image
		{
			get { return image; }
			set { image = value; Apply(); }
		}

		// The label shows the image only while UseImage is set
		internal void Apply()
		{
			owner.Image = Options.UseImage ? image : null;
		}
	}

	public class LabelControl : Label
	{
		public readonly AppearanceObject Appearance;

		public LabelControl()
		{
			Appearance = new AppearanceObject(this);
		}

		// Horizontal grows the label to its text; None keeps the size it is given
		public LabelAutoSizeMode AutoSizeMode
		{
			get { return AutoSize ? LabelAutoSizeMode.Horizontal : LabelAutoSizeMode.None; }
			set { AutoSize = LabelAutoSizeMode.Horizontal == value; }
		}

		// The size that AutoSize takes holds the image as well as the text
		public override Size GetPreferredSize(Size proposedSize)
		{
			Size size = base.GetPreferredSize(proposedSize);
			return Image == null ? size : new Size(Math.Max(size.Width, Image.Width), Math.Max(size.Height, Image.Height));
		}

		public new Controls.BorderStyles BorderStyle
		{
			set { base.BorderStyle = System.Windows.Forms.BorderStyle.None; }
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles
	{
		NoBorder
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemComboBox : ComboBox
	{
	}

	public class RepositoryItemTextEdit
	{
	}

	public class RepositoryItemButtonEdit
	{
	}

	public class RepositoryItemProgressBar
	{
	}
}

namespace DevExpress.XtraBars
{
	public class Bar : ToolStrip
	{
	}

	public class BarStaticItem : ToolStripLabel
	{
		public string Caption
		{
			get { return Text; }
			set { Text = value; }
		}
	}

	public class BarButtonItem : ToolStripButton
	{
		public string Caption
		{
			get { return Text; }
			set { Text = value; }
		}
	}

	public class BarCheckItem : BarButtonItem
	{
	}

	public class BarManager
	{
	}

	public class BarDockControl
	{
	}

	public class BarSubItem
	{
	}

	public class BarEditItem
	{
	}
}

namespace DevExpress.XtraBars.Docking
{
	public class DockManager
	{
	}
}

namespace DevExpress.LookAndFeel
{
	public class DefaultLookAndFeel
	{
	}
}

namespace DevExpress.Utils
{
	public class ToolTipController
	{
	}
}
