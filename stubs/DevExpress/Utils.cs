// Stand-in for the DevExpress WinForms suite (not served by any registry).
// DevExpress.Utils, DevExpress.LookAndFeel and DevExpress.Skins: tooltips, appearance objects, image collections and skin names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { Default, True, False }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum FormatType { None, Numeric, DateTime, Custom }
	public enum ToolTipType { Default, Standard, SuperTip }
	public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning }

	/// <summary>Text alignment options of an appearance.</summary>
	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
	}

	/// <summary>Which appearance values are in force.</summary>
	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseTextOptions { get; set; }
	}

	/// <summary>Colours and text options of a control part; Changed tells the owner to repaint.</summary>
	public class AppearanceObject
	{
		Color backColor, backColor2, borderColor, foreColor;
		public event EventHandler Changed;
		public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
		public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
		public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = true; OnChanged(); } }
		public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
		public LinearGradientMode GradientMode { get; set; }
		public TextOptions TextOptions { get; } = new TextOptions();
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>One line of a super tooltip.</summary>
	public class ToolTipItem
	{
		public string Text { get; set; }
		public int LeftIndent { get; set; }
	}

	/// <summary>The title line of a super tooltip.</summary>
	public class ToolTipTitleItem : ToolTipItem { }

	/// <summary>The lines of a super tooltip.</summary>
	public class ToolTipItemCollection : List<ToolTipItem>
	{
		public ToolTipItem Add(string text) { var item = new ToolTipItem { Text = text }; Add(item); return item; }
		/// <summary>Adds an item and gives its place in the list.</summary>
		public new int Add(ToolTipItem item) { base.Add(item); return Count - 1; }
		public ToolTipTitleItem AddTitle(string text) { var item = new ToolTipTitleItem { Text = text }; Add(item); return item; }
	}

	/// <summary>A tooltip of several lines: a title and contents.</summary>
	public class SuperToolTip
	{
		public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
		public int MaxWidth { get; set; }

		/// <summary>Fills the tooltip from a title and contents.</summary>
		public void Setup(SuperToolTipSetupArgs args)
		{
			Items.Clear();
			if (!string.IsNullOrEmpty(args.Title.Text)) Items.AddTitle(args.Title.Text);
			if (!string.IsNullOrEmpty(args.Contents.Text)) Items.Add(args.Contents.Text);
		}

		/// <summary>The tooltip as plain text, one item a line.</summary>
		public override string ToString() => string.Join(Environment.NewLine, Items.Where(i => !string.IsNullOrEmpty(i.Text)).Select(i => i.Text));
	}

	public class SuperToolTipSetupArgs
	{
		public ToolTipItem Title { get; } = new ToolTipTitleItem();
		public ToolTipItem Contents { get; } = new ToolTipItem();
	}

	public class ToolTipControllerShowEventArgs : EventArgs
	{
		public Control SelectedControl { get; internal set; }
		public SuperToolTip SuperTip { get; set; }
		public string ToolTip { get; set; }
		public string Title { get; set; }
		public ToolTipIconType IconType { get; set; }
		public ToolTipType ToolTipType { get; set; }
	}

	public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

	/// <summary>Shows tooltips for controls through a WinForms ToolTip; BeforeShow lets the owner change the tip first.</summary>
	public class ToolTipController : Component
	{
		readonly ToolTip tip = new ToolTip();
		readonly Dictionary<Control, SuperToolTip> superTips = new Dictionary<Control, SuperToolTip>();
		bool inPopup;

		/// <summary>The controller used where an editor names none.</summary>
		public static ToolTipController DefaultController { get; } = new ToolTipController();

		public ToolTipController() { tip.Popup += OnPopup; }
		public ToolTipController(IContainer container) : this() { container?.Add(this); }

		public event ToolTipControllerBeforeShowEventHandler BeforeShow;
		public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
		public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
		public int ReshowDelay { get => tip.ReshowDelay; set => tip.ReshowDelay = value; }
		public bool Rounded { get => tip.IsBalloon; set => tip.IsBalloon = value; }
		public ToolTipType ToolTipType { get; set; } = ToolTipType.Standard;

		/// <summary>Gives a control a super tooltip.</summary>
		public void SetSuperTip(Control control, SuperToolTip superTip)
		{
			if (control == null) return;
			superTips[control] = superTip;
			SetToolTip(control, superTip?.ToString());
		}

		/// <summary>Gives a control a plain tooltip text.</summary>
		public void SetToolTip(Control control, string text)
		{
			// a control with no text still gets an entry, so that BeforeShow can supply one
			tip.SetToolTip(control, string.IsNullOrEmpty(text) && BeforeShow != null ? " " : text);
		}

		void OnPopup(object sender, PopupEventArgs e)
		{
			if (inPopup || BeforeShow == null || e.AssociatedControl == null) return;
			superTips.TryGetValue(e.AssociatedControl, out SuperToolTip superTip);
			var args = new ToolTipControllerShowEventArgs { SelectedControl = e.AssociatedControl, SuperTip = superTip, ToolTipType = ToolTipType, ToolTip = tip.GetToolTip(e.AssociatedControl) };
			BeforeShow(this, args);
			string text = args.SuperTip != null && args.SuperTip.Items.Count > 0 ? args.SuperTip.ToString() : args.ToolTip;
			tip.ToolTipIcon = args.IconType == ToolTipIconType.Error || args.IconType == ToolTipIconType.Hand ? ToolTipIcon.Error
				: args.IconType == ToolTipIconType.Warning || args.IconType == ToolTipIconType.Exclamation ? ToolTipIcon.Warning
				: args.IconType == ToolTipIconType.None ? ToolTipIcon.None : ToolTipIcon.Info;
			if (text != tip.GetToolTip(e.AssociatedControl))
			{
				inPopup = true;
				try { tip.SetToolTip(e.AssociatedControl, text); } finally { inPopup = false; }
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) tip.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>Serialized image data of an image collection (no resources exist, so it is always null at run time).</summary>
	/// <summary>The saved images of an image collection (a designer resource).</summary>
	[Serializable]
	public class ImageCollectionStreamer
	{
		public ImageCollectionStreamer(ImageListStreamer images) { Images = images; }
		public ImageListStreamer Images { get; }
	}

	/// <summary>A list of images of one size.</summary>
	public class ImageCollection : Component, ISupportInitialize
	{
		public ImageCollection() { }
		public ImageCollection(IContainer container) { container?.Add(this); }
		public Size ImageSize { get => List.ImageSize; set => List.ImageSize = value; }
		public ImageCollectionStreamer ImageStream { get => imageStream; set { imageStream = value; if (value?.Images != null) List.ImageStream = value.Images; } }
		ImageCollectionStreamer imageStream;
		public ImageList.ImageCollection Images => List.Images;
		/// <summary>The images as a WinForms image list.</summary>
		public ImageList List { get; } = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

	/// <summary>The look of one control: a skin name or a style (kept, not drawn).</summary>
	public class UserLookAndFeel
	{
		static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel { SkinName = Skins.SkinManager.DefaultSkinName };

		/// <summary>The look every control follows unless it names its own.</summary>
		public static UserLookAndFeel Default => defaultLookAndFeel;

		public event EventHandler StyleChanged;
		public string SkinName { get; set; }
		public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
		public bool UseDefaultLookAndFeel { get; set; } = true;

		/// <summary>The skin in use.</summary>
		public string ActiveSkinName => UseDefaultLookAndFeel && this != defaultLookAndFeel ? defaultLookAndFeel.ActiveSkinName : SkinName;

		/// <summary>Chooses a skin by name.</summary>
		public void SetSkinStyle(string skinName)
		{
			SkinName = skinName;
			Style = LookAndFeelStyle.Skin;
			StyleChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Goes back to the default skin.</summary>
		public void SetDefaultStyle() => SetSkinStyle(Skins.SkinManager.DefaultSkinName);

		internal void RaiseStyleChanged() => StyleChanged?.Invoke(this, EventArgs.Empty);
	}

	public static class LookAndFeelHelper
	{
		/// <summary>Tells every listener that the default look has changed.</summary>
		public static void ForceDefaultLookAndFeelChanged() => UserLookAndFeel.Default.RaiseStyleChanged();
	}
}

namespace DevExpress.Skins
{
	/// <summary>One skin known to the skin manager.</summary>
	public class SkinContainer
	{
		public SkinContainer(string skinName) { SkinName = skinName; }
		public string SkinName { get; }
		public override string ToString() => SkinName;
	}

	/// <summary>The list of skins; form skinning is a flag only (no themes are drawn).</summary>
	public class SkinManager
	{
		internal const string DefaultSkinName = "Blue";
		static readonly SkinManager defaultManager = new SkinManager();
		readonly List<SkinContainer> skins = new List<SkinContainer>();

		SkinManager()
		{
			foreach (string name in new[] { "Blue", "Black", "Caramel", "Lilian", "Money Twins", "Sand", "Pumpkin", "Dark" })
				skins.Add(new SkinContainer(name));
		}

		public static SkinManager Default => defaultManager;
		public IList<SkinContainer> Skins => skins.AsReadOnly();
		public static bool AllowFormSkins { get; private set; }
		public static void EnableFormSkins() => AllowFormSkins = true;
		public static void DisableFormSkins() => AllowFormSkins = false;
	}
}
