// Stand-in for the DevExpress WinForms suite (not served by any registry).
// DevExpress.XtraBars (+ .Ribbon, .Docking, .Alerter): bars, menus and items built on WinForms ToolStrips.
// A BarManager turns each Bar into a ToolStrip (the main menu into a MenuStrip) placed in its dock control or form;
// each link of an item becomes a ToolStripItem whose click raises the item's ItemClick with e.Item set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
	[Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
	public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
		public BarItem Item { get; }
		public BarItemLink Link { get; }
	}

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ListItemClickEventArgs : EventArgs
	{
		public ListItemClickEventArgs(BarListItem item, int index) { Item = item; Index = index; }
		public BarListItem Item { get; }
		public int Index { get; }
	}

	public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

	/// <summary>A named group of items.</summary>
	public class BarManagerCategory
	{
		public BarManagerCategory(string name) { Name = name; }
		public string Name { get; set; }
		public string Caption { get; set; }
		public override string ToString() => Name;
	}

	public class BarManagerCategoryCollection : Collection<BarManagerCategory>
	{
		/// <summary>The category of that name (made on first use, so it is always the same object).</summary>
		public BarManagerCategory this[string name]
		{
			get
			{
				BarManagerCategory category = this.FirstOrDefault(c => c.Name == name);
				if (category == null) Add(category = new BarManagerCategory(name));
				return category;
			}
		}
		public void AddRange(BarManagerCategory[] categories) { foreach (var c in categories) Add(c); }
	}

	/// <summary>The key that runs a bar item.</summary>
	public class BarShortcut
	{
		public BarShortcut(Keys key) { Key = key; }
		public Keys Key { get; }
	}

	/// <summary>Image settings of a bar item.</summary>
	public class BarItemImageOptions
	{
		readonly BarItem owner;
		int imageIndex = -1, largeImageIndex = -1, disabledImageIndex = -1;
		internal BarItemImageOptions(BarItem owner) { this.owner = owner; }
		public int ImageIndex { get => imageIndex; set { imageIndex = value; owner.Refresh(); } }
		public int LargeImageIndex { get => largeImageIndex; set { largeImageIndex = value; owner.Refresh(); } }
		internal int DisabledImageIndex { get => disabledImageIndex; set { disabledImageIndex = value; owner.Refresh(); } }
	}

	/// <summary>A command shown on bars and menus; ItemClick fires when the user picks it.</summary>
	public class BarItem : Component
	{
		string caption = "", description, hint;
		bool enabled = true;
		BarItemVisibility visibility;
		BarManager manager;
		/// <summary>The ToolStrip items that show this item, one a link.</summary>
		internal readonly List<ToolStripItem> Shown = new List<ToolStripItem>();

		public BarItem() { ImageOptions = new BarItemImageOptions(this); }

		public event ItemClickEventHandler ItemClick;
		public string Caption { get => caption; set { caption = value ?? ""; Refresh(); } }
		public string Description { get => description; set { description = value; Refresh(); } }
		public string Hint { get => hint; set { hint = value; Refresh(); } }
		public bool Enabled { get => enabled; set { enabled = value; Refresh(); } }
		public BarItemVisibility Visibility { get => visibility; set { visibility = value; Refresh(); } }
		public int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
		public int ImageIndexDisabled { get => ImageOptions.DisabledImageIndex; set => ImageOptions.DisabledImageIndex = value; }
		public BarItemImageOptions ImageOptions { get; }
		public BarManagerCategory Category { get; set; }
		public BarShortcut ItemShortcut { get; set; }
		public int Id { get; set; }
		public string Name { get; set; }
		public SuperToolTip SuperTip { get; set; }
		public bool CausesValidation { get; set; }
		public BarItemPaintStyle PaintStyle { get; set; }
		public BarManager Manager
		{
			get => manager;
			set { if (manager == value) return; manager = value; if (value != null && !value.Items.Contains(this)) value.Items.Add(this); }
		}

		/// <summary>Acts as if the user clicked the item.</summary>
		public void PerformClick() => OnClick(null);

		protected internal virtual void OnClick(BarItemLink link)
		{
			if (!enabled) return;
			ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
			manager?.RaiseItemClick(this, link);
		}

		/// <summary>Makes the ToolStrip items that show one link of this item.</summary>
		internal virtual IEnumerable<ToolStripItem> CreateStripItems(BarItemLink link, bool inMenu)
		{
			var strip = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			strip.Click += (s, e) => OnClick(link);
			yield return Track(strip, link);
		}

		internal ToolStripItem Track(ToolStripItem strip, BarItemLink link)
		{
			strip.Tag = link;
			Shown.Add(strip);
			strip.Disposed += (s, e) => Shown.Remove(strip);
			Apply(strip);
			return strip;
		}

		/// <summary>Shows the item's current state on all its ToolStrip items.</summary>
		internal void Refresh() { foreach (ToolStripItem strip in Shown.ToArray()) Apply(strip); }

		protected virtual void Apply(ToolStripItem strip)
		{
			var link = strip.Tag as BarItemLink;
			strip.Text = caption.Replace("&&", "&");
			strip.ToolTipText = !string.IsNullOrEmpty(hint) ? hint : SuperTip != null && SuperTip.Items.Count > 0 ? SuperTip.ToString() : caption;
			strip.Enabled = enabled;
			strip.Visible = visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
			bool large = this is BarLargeButtonItem && link?.Menu == null;
			ImageList images = BarManager.AsImageList(large ? manager?.LargeImages ?? manager?.Images : manager?.Images);
			int index = large && ImageOptions.LargeImageIndex >= 0 ? ImageOptions.LargeImageIndex : ImageOptions.ImageIndex;
			if (!enabled && ImageOptions.DisabledImageIndex >= 0) index = ImageOptions.DisabledImageIndex;
			Image image = images != null && index >= 0 && index < images.Images.Count ? images.Images[index] : null;
			strip.Image = image;
			if (!(strip is ToolStripMenuItem) && !(strip is ToolStripControlHost))
				strip.DisplayStyle = image == null || PaintStyle == BarItemPaintStyle.CaptionGlyph || large ? (image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText) : ToolStripItemDisplayStyle.Image;
			if (large) strip.TextImageRelation = TextImageRelation.ImageAboveText;
		}
	}

	/// <summary>A button item.</summary>
	public class BarButtonItem : BarItem
	{
		public BarButtonItem() { }
		/// <summary>Makes an item at run time and adds it to the manager's items.</summary>
		public BarButtonItem(BarManager manager, string caption) { Caption = caption; Manager = manager; }
	}

	/// <summary>A button with a large image.</summary>
	public class BarLargeButtonItem : BarButtonItem { }

	/// <summary>A button that stays pressed while Checked.</summary>
	public class BarCheckItem : BarItem
	{
		bool isChecked;
		public bool Checked
		{
			get => isChecked;
			set { if (isChecked == value) return; isChecked = value; Refresh(); }
		}
		protected internal override void OnClick(BarItemLink link)
		{
			if (!Enabled) return;
			Checked = !Checked;
			base.OnClick(link);
		}
		protected override void Apply(ToolStripItem strip)
		{
			base.Apply(strip);
			if (strip is ToolStripButton button) button.Checked = isChecked;
			if (strip is ToolStripMenuItem menu) menu.Checked = isChecked;
		}
	}

	/// <summary>A text shown on a bar (status texts).</summary>
	public class BarStaticItem : BarItem
	{
		internal override IEnumerable<ToolStripItem> CreateStripItems(BarItemLink link, bool inMenu)
		{
			var label = new ToolStripStatusLabel { Spring = false, TextAlign = ContentAlignment.MiddleLeft };
			label.Click += (s, e) => OnClick(link);
			yield return Track(label, link);
		}
	}

	/// <summary>The strings of a list item.</summary>
	public class BarListItemStrings : Collection<string>
	{
		internal event EventHandler Changed;
		public void AddRange(string[] strings) { foreach (string s in strings) Add(s); }
		protected override void InsertItem(int index, string item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void SetItem(int index, string item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
	}

	/// <summary>A list of strings shown as menu entries (recent files); ListItemClick gives the chosen index.</summary>
	public class BarListItem : BarItem
	{
		public BarListItem() { Strings.Changed += (s, e) => Manager?.RebuildMenus(); }
		public BarListItemStrings Strings { get; } = new BarListItemStrings();
		public event ListItemClickEventHandler ListItemClick;

		internal override IEnumerable<ToolStripItem> CreateStripItems(BarItemLink link, bool inMenu)
		{
			for (int i = 0; i < Strings.Count; i++)
			{
				int index = i;
				var entry = new ToolStripMenuItem(Strings[i]);
				entry.Click += (s, e) => OnListItemClick(index, link);
				entry.Tag = link;
				entry.Enabled = Enabled;
				yield return entry;
			}
		}

		void OnListItemClick(int index, BarItemLink link)
		{
			ListItemClick?.Invoke(this, new ListItemClickEventArgs(this, index));
			OnClick(link);
		}
	}

	/// <summary>An item that opens a drop-down of other items.</summary>
	public class BarSubItem : BarItem
	{
		public BarSubItem() { LinksPersistInfo.Changed += (s, e) => ItemLinks.Load(LinksPersistInfo); ItemLinks.Changed += (s, e) => RebuildDropDowns(); }
		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

		/// <summary>Adds an item to the drop-down and returns its link.</summary>
		public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

		internal override IEnumerable<ToolStripItem> CreateStripItems(BarItemLink link, bool inMenu)
		{
			ToolStripDropDownItem strip = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			strip.DropDownItems.Add(new ToolStripMenuItem("-"));
			strip.DropDownOpening += (s, e) => Fill(strip);
			Fill(strip);
			yield return Track(strip, link);
		}

		void Fill(ToolStripDropDownItem strip)
		{
			strip.DropDownItems.Clear();
			BarManager.AddLinks(strip.DropDownItems, ItemLinks, true);
		}

		void RebuildDropDowns() { foreach (ToolStripItem strip in Shown.ToArray()) if (strip is ToolStripDropDownItem d) Fill(d); }
	}

	/// <summary>An editor placed on a bar (a combo box or text box).</summary>
	public class BarEditItem : BarItem
	{
		object editValue;
		RepositoryItem edit;
		int width = 100;
		bool syncing;
		public event EventHandler EditValueChanged;
		public RepositoryItem Edit { get => edit; set { edit = value; if (edit != null) edit.PropertiesChanged += (s, e) => Refresh(); Refresh(); } }
		public int Width { get => width; set { width = value; Refresh(); } }
		public object EditValue
		{
			get => editValue;
			set
			{
				if (Equals(editValue, value)) return;
				editValue = value;
				Refresh();
				EditValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		internal override IEnumerable<ToolStripItem> CreateStripItems(BarItemLink link, bool inMenu)
		{
			ToolStripItem strip;
			// Only a combo box repository item gets its own editor in this stub; any other
			// repository item is shown as a plain text box. DevExpress instead shows the editor
			// that the repository item describes, such as a spin, date or check editor.
			if (edit is RepositoryItemComboBox)
			{
				var combo = new ToolStripComboBox { AutoSize = false, Width = width, FlatStyle = FlatStyle.Flat };
				combo.SelectedIndexChanged += (s, e) => { if (!syncing && combo.SelectedIndex >= 0) EditValue = combo.SelectedItem; };
				combo.TextChanged += (s, e) => { if (!syncing && combo.SelectedIndex < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown) EditValue = combo.Text; };
				strip = combo;
			}
			else
			{
				var text = new ToolStripTextBox { AutoSize = false, Width = width };
				text.TextChanged += (s, e) => { if (!syncing) EditValue = text.Text; };
				strip = text;
			}
			yield return Track(strip, link);
		}

		protected override void Apply(ToolStripItem strip)
		{
			syncing = true;
			try
			{
				strip.Enabled = Enabled;
				strip.Visible = Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime;
				strip.ToolTipText = Hint ?? Caption;
				strip.Width = width;
				if (strip is ToolStripComboBox combo && edit is RepositoryItemComboBox items)
				{
					combo.DropDownStyle = items.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
					if (!combo.Items.Cast<object>().SequenceEqual(items.Items))
					{
						combo.Items.Clear();
						foreach (object item in items.Items) combo.Items.Add(item ?? "");
					}
					int index = editValue == null ? -1 : items.Items.IndexOf(editValue);
					if (index < 0 && editValue != null) index = items.Items.Select(i => i?.ToString()).ToList().IndexOf(editValue.ToString());
					combo.SelectedIndex = index;
					if (index < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown) combo.Text = editValue?.ToString() ?? "";
				}
				else if (strip is ToolStripTextBox text) text.Text = editValue?.ToString() ?? "";
			}
			finally { syncing = false; }
		}
	}

	/// <summary>One place where an item is shown.</summary>
	public class BarItemLink
	{
		internal BarItemLink(BarItem item) { Item = item; }
		public BarItem Item { get; }
		public bool BeginGroup { get; set; }
		internal Bar Bar { get; set; }
		internal PopupMenu Menu { get; set; }
	}

	public class BarItemLinkCollection : Collection<BarItemLink>
	{
		internal event EventHandler Changed;
		public BarItemLink Add(BarItem item) { var link = new BarItemLink(item); Add(link); return link; }
		internal void Load(LinksInfo infos)
		{
			Items.Clear();
			foreach (LinkPersistInfo info in infos) Items.Add(new BarItemLink(info.Item) { BeginGroup = info.BeginGroup });
			Changed?.Invoke(this, EventArgs.Empty);
		}
		protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
	}

	/// <summary>An item with its place in a bar or menu, as the designer writes it.</summary>
	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) : this(item, false) { }
		public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
		public BarItem Item { get; }
		public bool BeginGroup { get; }
	}

	public class LinksInfo : Collection<LinkPersistInfo>
	{
		internal event EventHandler Changed;
		public void AddRange(LinkPersistInfo[] infos) { foreach (var info in infos) Items.Add(info); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void InsertItem(int index, LinkPersistInfo item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
	}

	public class BarOptions
	{
		/// <summary>
		/// These options are only stored, and Rebuild reads none of them. So a bar in this stub
		/// never stretches across its whole row and never wraps its items, while DevExpress applies
		/// UseWholeRow and MultiLine when it lays out the bar.
		/// </summary>
		public bool AllowQuickCustomization { get; set; } = true;
		public bool DrawBorder { get; set; } = true;
		public bool DrawDragBorder { get; set; } = true;
		public bool UseWholeRow { get; set; }
		public bool MultiLine { get; set; }
	}

	public class BarAppearances
	{
		public AppearanceObject Normal { get; } = new AppearanceObject();
	}

	/// <summary>A toolbar or menu bar.</summary>
	public class Bar
	{
		StandaloneBarDockControl standalone;
		public Bar() { LinksPersistInfo.Changed += (s, e) => ItemLinks.Load(LinksPersistInfo); ItemLinks.Changed += (s, e) => Manager?.Rebuild(this); }
		public string BarName { get; set; }
		public string Text { get; set; }
		public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
		public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
		/// <summary>
		/// DockCol, DockRow, FloatLocation and CanDockStyle are kept but never read. This stub
		/// places bars only in the order they are inserted, and a bar never floats. DevExpress
		/// orders docked bars by row and column and can float a bar at FloatLocation.
		/// </summary>
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public Point FloatLocation { get; set; }
		public StandaloneBarDockControl StandaloneBarDockControl { get => standalone; set { standalone = value; Manager?.Rebuild(this); } }
		public BarOptions OptionsBar { get; } = new BarOptions();
		public BarAppearances BarAppearance { get; } = new BarAppearances();
		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
		public BarManager Manager { get; internal set; }
		/// <summary>The ToolStrip that shows the bar.</summary>
		internal ToolStrip Strip;
	}

	public class Bars : Collection<Bar>
	{
		readonly BarManager manager;
		internal Bars(BarManager manager) { this.manager = manager; }
		public void AddRange(Bar[] bars) { foreach (Bar bar in bars) Add(bar); }
		protected override void InsertItem(int index, Bar item) { item.Manager = manager; base.InsertItem(index, item); manager.Rebuild(item); }
	}

	public class BarItems : Collection<BarItem>
	{
		readonly BarManager manager;
		internal BarItems(BarManager manager) { this.manager = manager; }
		public void AddRange(BarItem[] items) { foreach (BarItem item in items) Add(item); }
		protected override void InsertItem(int index, BarItem item) { base.InsertItem(index, item); item.Manager = manager; if (item.Id == 0 && manager.MaxItemId > 0) item.Id = manager.MaxItemId++; }
	}

	public class BarDockControls : Collection<BarDockControl>
	{
		readonly BarManager manager;
		internal BarDockControls(BarManager manager) { this.manager = manager; }
		protected override void InsertItem(int index, BarDockControl item) { base.InsertItem(index, item); item.Manager = manager; }
	}

	public class BarManagerProperties
	{
		public bool AllowLinkLighting { get; set; }
	}

	/// <summary>Appearance settings shared by bars (the paint style and skin names are kept, not drawn).</summary>
	public class BarAndDockingController : Component, ISupportInitialize
	{
		public BarAndDockingController() { }
		public BarAndDockingController(IContainer container) { container?.Add(this); }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();
		public string PaintStyleName { get; set; } = "Default";
		public void ResetStyleDefaults() { PaintStyleName = "Default"; LookAndFeel.SkinName = null; LookAndFeel.UseDefaultLookAndFeel = true; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>Holds the bars, items and dock controls of a form or user control and builds their ToolStrips.</summary>
	public class BarManager : Component, ISupportInitialize
	{
		static readonly BarAndDockingController defaultController = new BarAndDockingController();
		int initializing;
		Control form;
		Bar mainMenu, statusBar;
		object images, largeImages;

		public BarManager() { Bars = new Bars(this); Items = new BarItems(this); DockControls = new BarDockControls(this); }
		public BarManager(IContainer container) : this() { container?.Add(this); }

		public event ItemClickEventHandler ItemClick;
		public Bars Bars { get; }
		public BarItems Items { get; }
		public BarDockControls DockControls { get; }
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
		public Control Form { get => form; set { form = value; if (value != null) value.KeyDown += RunShortcut; RebuildAll(); } }
		public object Images { get => images; set { images = value; RefreshItems(); } }
		public object LargeImages { get => largeImages; set { largeImages = value; RefreshItems(); } }
		public Bar MainMenu { get => mainMenu; set { mainMenu = value; RebuildAll(); } }
		public Bar StatusBar { get => statusBar; set { statusBar = value; RebuildAll(); } }
		public int MaxItemId { get; set; }
		public BarAndDockingController Controller { get; set; }

		/// <summary>The controller in use (the shared one when none is set).</summary>
		public BarAndDockingController GetController() => Controller ?? defaultController;

		/// <summary>Builds all bars now.</summary>
		public void ForceInitialize() { initializing = 0; RebuildAll(); }

		public void BeginInit() => initializing++;
		public void EndInit() { if (initializing > 0) initializing--; RebuildAll(); }

		/// <summary>Runs the enabled item whose shortcut is the pressed key.</summary>
		void RunShortcut(object sender, KeyEventArgs e)
		{
			BarItem item = Items.FirstOrDefault(i => i.Enabled && i.ItemShortcut?.Key == e.KeyData);
			if (item == null) return;
			item.PerformClick();
			e.Handled = true;
		}

		internal void RaiseItemClick(BarItem item, BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(item, link));

		void RefreshItems() { foreach (BarItem item in Items) item.Refresh(); }

		/// <summary>Gives a control the right-click menu.</summary>
		public void SetPopupContextMenu(Control control, PopupMenu menu)
		{
			if (control == null) return;
			if (menu == null) { control.ContextMenuStrip = null; return; }
			menu.Manager = this;
			control.ContextMenuStrip = menu.Strip;
		}

		internal void RebuildAll()
		{
			if (initializing > 0) return;
			foreach (Bar bar in Bars) Rebuild(bar);
		}

		internal void RebuildMenus()
		{
			if (initializing > 0) return;
			foreach (Bar bar in Bars) Rebuild(bar);
		}

		/// <summary>Makes the ToolStrip of a bar and puts it in its place.</summary>
		internal void Rebuild(Bar bar)
		{
			if (initializing > 0 || bar.Manager != this) return;
			Control host = bar.DockStyle == BarDockStyle.Standalone || bar.StandaloneBarDockControl != null ? bar.StandaloneBarDockControl
				: DockControls.FirstOrDefault(d => !(d is StandaloneBarDockControl) && d.Dock == DockFor(bar.DockStyle)) ?? form;
			if (host == null) return;
			bool menu = bar == mainMenu;
			ToolStrip strip = bar.Strip;
			if (strip == null || strip.IsDisposed)
			{
				strip = menu ? new MenuStrip() : bar == statusBar ? new StatusStrip() : new ToolStrip();
				strip.GripStyle = ToolStripGripStyle.Hidden;
				strip.Dock = host is BarDockControl ? DockStyle.Top : DockFor(bar.DockStyle) == DockStyle.None ? DockStyle.Top : DockFor(bar.DockStyle);
				strip.Text = bar.Text;
				bar.Strip = strip;
			}
			var appearance = bar.BarAppearance.Normal;
			if (appearance.Options.UseBackColor) strip.BackColor = appearance.BackColor;
			if (appearance.Options.UseForeColor) strip.ForeColor = appearance.ForeColor;
			strip.SuspendLayout();
			foreach (ToolStripItem old in strip.Items.Cast<ToolStripItem>().ToList()) old.Dispose();
			strip.Items.Clear();
			foreach (BarItemLink link in bar.ItemLinks) link.Bar = bar;
			AddLinks(strip.Items, bar.ItemLinks, menu);
			strip.ResumeLayout();
			if (strip.Parent != host)
			{
				host.Controls.Add(strip);
				if (host == form) strip.SendToBack();
				if (host is BarDockControl dock) dock.Fit(strip);
			}
			// the last child docks first: the main menu goes above the other bars
			if (mainMenu?.Strip != null && mainMenu.Strip.Parent == host) host.Controls.SetChildIndex(mainMenu.Strip, host.Controls.Count - 1);
			if (menu && form is Form f && strip is MenuStrip m) f.MainMenuStrip = m;
		}

		static DockStyle DockFor(BarDockStyle style) => style == BarDockStyle.Left ? DockStyle.Left : style == BarDockStyle.Right ? DockStyle.Right
			: style == BarDockStyle.Bottom ? DockStyle.Bottom : style == BarDockStyle.Top ? DockStyle.Top : DockStyle.None;

		/// <summary>Adds the ToolStrip items of some links.</summary>
		internal static void AddLinks(ToolStripItemCollection target, IEnumerable<BarItemLink> links, bool inMenu)
		{
			foreach (BarItemLink link in links)
			{
				if (link.Item == null) continue;
				if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				foreach (ToolStripItem strip in link.Item.CreateStripItems(link, inMenu)) target.Add(strip);
			}
		}

		internal static ImageList AsImageList(object images) => images as ImageList ?? (images as ImageCollection)?.List;
	}

	/// <summary>A strip of the host where bars dock.</summary>
	public class BarDockControl : Panel
	{
		public BarDockControl() { AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; }
		public BarManager Manager { get; set; }
		internal void Fit(ToolStrip strip) { strip.Dock = DockStyle.Top; }
	}

	/// <summary>A dock control placed anywhere in the host, holding one standalone bar.</summary>
	public class StandaloneBarDockControl : BarDockControl
	{
		public StandaloneBarDockControl() { Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor; if (Appearance.Options.UseForeColor) ForeColor = Appearance.ForeColor; }; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	/// <summary>A right-click menu of items.</summary>
	public class PopupMenu : Component, ISupportInitialize
	{
		BarManager manager;
		ContextMenuStrip strip;
		public PopupMenu() { LinksPersistInfo.Changed += (s, e) => ItemLinks.Load(LinksPersistInfo); ItemLinks.Changed += (s, e) => Fill(); }
		public PopupMenu(IContainer container) : this() { container?.Add(this); }
		public string Name { get; set; }
		public int MenuBarWidth { get; set; }
		public BarManager Manager { get => manager; set { manager = value; Fill(); } }
		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

		/// <summary>The menu as a WinForms context menu.</summary>
		internal ContextMenuStrip Strip
		{
			get
			{
				if (strip == null)
				{
					strip = new ContextMenuStrip();
					strip.Opening += (s, e) => Fill();
					Fill();
				}
				return strip;
			}
		}

		void Fill()
		{
			if (strip == null) return;
			foreach (ToolStripItem old in strip.Items.Cast<ToolStripItem>().ToList()) old.Dispose();
			strip.Items.Clear();
			foreach (BarItemLink link in ItemLinks) link.Menu = this;
			BarManager.AddLinks(strip.Items, ItemLinks, true);
		}

		public void BeginInit() { }
		public void EndInit() => Fill();
	}

	/// <summary>A panel shown as a drop-down.</summary>
	public class PopupControlContainer : Panel
	{
		public void HidePopup() => Hide();
	}
}

namespace DevExpress.XtraBars.Ribbon
{
	/// <summary>The main form's base.</summary>
	public class RibbonForm : DevExpress.XtraEditors.XtraForm { }
}

namespace DevExpress.XtraBars.Docking
{
	public enum DockVisibility { Visible, Hidden, AutoHide }

	/// <summary>Holds the dock panels of a form.</summary>
	public class DockManager : Component, ISupportInitialize
	{
		public DockManager() { }
		public DockManager(IContainer container) { container?.Add(this); }
		public ContainerControl Form { get; set; }
		/// <summary>
		/// This stub does nothing here, and it only stores Form. DevExpress's DockManager lays out,
		/// docks and restores its dock panels in that form. In this stub each DockPanel docks to
		/// the right side by its own Dock setting.
		/// </summary>
		public void ForceInitialize() { }
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A panel docked to a side of the form; Visibility shows and hides it.</summary>
	public class DockPanel : Panel
	{
		DockVisibility visibility = DockVisibility.Visible;
		public DockPanel() { Dock = System.Windows.Forms.DockStyle.Right; }
		public DockVisibility Visibility
		{
			get => visibility;
			// AutoHide leaves the panel fully visible in this stub, because only Hidden hides it.
			// In DevExpress, an auto-hidden panel collapses to a tab at the edge of the form and
			// slides out when that tab is pointed at.
			set { visibility = value; Visible = value != DockVisibility.Hidden; }
		}
	}
}

namespace DevExpress.XtraBars.Alerter
{
	public class AlertButtonClickEventArgs : EventArgs
	{
		public AlertButtonClickEventArgs(string buttonName, Form alertForm) { ButtonName = buttonName; AlertForm = alertForm; }
		public string ButtonName { get; }
		public Form AlertForm { get; }
	}

	public delegate void AlertButtonClickEventHandler(object sender, AlertButtonClickEventArgs e);

	/// <summary>Shows a small notice window at the bottom right of the screen, with a button that raises ButtonClick.</summary>
	public class AlertControl : Component
	{
		public AlertControl() { }
		public AlertControl(IContainer container) { container?.Add(this); }
		public event AlertButtonClickEventHandler ButtonClick;
		public int AutoFormDelay { get; set; } = 7000;

		/// <summary>Shows the notice.</summary>
		public void Show(Form owner, string caption, string text, string hotTrackedText, Image image)
		{
			// This stub ignores hotTrackedText and shows a plain tool window that always has one
			// button named OK. DevExpress shows its own skinned alert window, displays the
			// hot-tracked text, and takes its buttons from the control's Buttons collection.
			var form = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Text = caption, Size = new Size(320, 120) };
			var picture = new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Dock = DockStyle.Left, Width = image == null ? 0 : 48 };
			var label = new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(6) };
			var button = new Button { Text = "OK", Dock = DockStyle.Bottom, Name = "OK" };
			button.Click += (s, e) => { ButtonClick?.Invoke(this, new AlertButtonClickEventArgs(button.Name, form)); form.Close(); };
			form.Controls.Add(label);
			form.Controls.Add(picture);
			form.Controls.Add(button);
			Rectangle area = Screen.FromControl((Control)owner ?? form).WorkingArea;
			form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
			var timer = new Timer { Interval = Math.Max(1000, AutoFormDelay) };
			timer.Tick += (s, e) => { timer.Dispose(); if (!form.IsDisposed) form.Close(); };
			form.FormClosed += (s, e) => timer.Dispose();
			if (owner != null && !owner.IsDisposed) form.Show(owner); else form.Show();
			timer.Start();
		}
	}
}
