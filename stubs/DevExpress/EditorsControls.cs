// Stand-in for the DevExpress WinForms suite (not served by any registry).
// DevExpress.XtraEditors.Controls and .Repository: editor buttons, list items and the editors' Properties objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Glyph, Ellipsis, Combo, DropDown, Close, Delete, OK, Plus, Minus, SpinUp, SpinDown, Search, Clear }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
	public enum EditValueChangedFiringMode { Default, Buffered }
	public enum SpinStyles { Vertical, Horizontal }

	/// <summary>A button shown at the right of a button editor.</summary>
	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Ellipsis) { }
		public EditorButton(ButtonPredefines kind) { Kind = kind; }
		public ButtonPredefines Kind { get; set; }
		public bool Visible { get; set; } = true;

		/// <summary>The text drawn on the button.</summary>
		internal string Face => Kind == ButtonPredefines.Combo || Kind == ButtonPredefines.DropDown ? "\u25BC"
			: Kind == ButtonPredefines.Close || Kind == ButtonPredefines.Delete || Kind == ButtonPredefines.Clear ? "\u00D7"
			: Kind == ButtonPredefines.Plus ? "+" : Kind == ButtonPredefines.Minus ? "\u2212"
			: Kind == ButtonPredefines.OK ? "\u2713" : "...";
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; }
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	/// <summary>A collection that tells its owner when it changes.</summary>
	public class NotifyingCollection<T> : Collection<T>
	{
		int updating;
		public event EventHandler CollectionChanged;
		public void AddRange(IEnumerable<T> items)
		{
			updating++;
			try { foreach (T item in items) Add(item); } finally { updating--; }
			OnChanged();
		}
		public void BeginUpdate() => updating++;
		public void EndUpdate() { updating--; OnChanged(); }
		protected void OnChanged() { if (updating == 0) CollectionChanged?.Invoke(this, EventArgs.Empty); }
		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }
	}

	public class EditorButtonCollection : NotifyingCollection<EditorButton>
	{
		public void AddRange(EditorButton[] buttons) => base.AddRange(buttons);
	}

	/// <summary>The items of a combo box: any objects, shown by their text.</summary>
	public class ComboBoxItemCollection : NotifyingCollection<object>
	{
		/// <summary>Adds an item and gives its place in the list.</summary>
		public new int Add(object item) { base.Add(item); return Count - 1; }
		public void AddRange(object[] items) => base.AddRange(items);
	}

	/// <summary>An item of an image combo box: the text shown, the value it stands for and its image.</summary>
	public class ImageComboBoxItem
	{
		public ImageComboBoxItem(object value) : this(value?.ToString(), value, -1) { }
		public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
		internal event EventHandler Changed;
		string description;
		public string Description { get => description; set { description = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public object Value { get; set; }
		public int ImageIndex { get; set; }
		public override string ToString() => Description ?? Value?.ToString() ?? "";
	}

	public class ImageComboBoxItemCollection : NotifyingCollection<ImageComboBoxItem>
	{
		public void AddRange(ImageComboBoxItem[] items) => base.AddRange(items);
		/// <summary>Adds an item; a plain value becomes an item showing its text.</summary>
		public void Add(object item) => base.Add(item as ImageComboBoxItem ?? new ImageComboBoxItem(item));
		protected override void InsertItem(int index, ImageComboBoxItem item) { item.Changed += OnItemChanged; base.InsertItem(index, item); }
		void OnItemChanged(object sender, EventArgs e) => OnChanged();
	}

	/// <summary>An item of a radio group.</summary>
	public class RadioGroupItem
	{
		public RadioGroupItem(object value, string description) { Value = value; Description = description; }
		internal event EventHandler Changed;
		string description;
		public string Description { get => description; set { description = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public object Value { get; set; }
		public override string ToString() => Description ?? Value?.ToString() ?? "";
	}

	public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
	{
		public void AddRange(RadioGroupItem[] items) => base.AddRange(items);
		protected override void InsertItem(int index, RadioGroupItem item) { item.Changed += (s, e) => OnChanged(); base.InsertItem(index, item); }
	}

	/// <summary>An item of a checked combo box: a value, its text and its check state.</summary>
	public class CheckedListBoxItem
	{
		CheckState checkState;
		string description;
		public CheckedListBoxItem(object value) : this(value, null, CheckState.Unchecked) { }
		public CheckedListBoxItem(object value, string description) : this(value, description, CheckState.Unchecked) { }
		public CheckedListBoxItem(object value, string description, CheckState checkState) { Value = value; this.description = description; this.checkState = checkState; }
		internal event EventHandler Changed;
		public object Value { get; set; }
		public string Description { get => description; set { description = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public CheckState CheckState { get => checkState; set { if (checkState == value) return; checkState = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public override string ToString() => Description ?? Value?.ToString() ?? "";
	}

	public class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem>
	{
		public void AddRange(CheckedListBoxItem[] items) => base.AddRange(items);
		public void Add(object value) => base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
		protected override void InsertItem(int index, CheckedListBoxItem item) { item.Changed += (s, e) => OnChanged(); base.InsertItem(index, item); }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Display or edit format of an editor.</summary>
	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
	}

	/// <summary>Input mask of an editor (kept; the program's masks are hidden strings).</summary>
	public class MaskProperties
	{
		public string EditMask { get; set; }
	}

	/// <summary>The settings of an editor; an editor repaints when they change.</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		bool readOnly, autoHeight = true;
		int initializing;
		public RepositoryItem()
		{
			Appearance.Changed += (s, e) => OnPropertiesChanged();
		}
		/// <summary>Raised when a setting that the editor shows changes.</summary>
		public event EventHandler PropertiesChanged;
		public string Name { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
		public bool AutoHeight { get => autoHeight; set { autoHeight = value; } }
		public FormatInfo EditFormat { get; } = new FormatInfo();
		public MaskProperties Mask { get; } = new MaskProperties();
		public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
		public void BeginInit() => initializing++;
		public void EndInit() { if (initializing > 0) initializing--; OnPropertiesChanged(); }
		protected void OnPropertiesChanged() { if (initializing == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty); }
	}

	public class RepositoryItemTextEdit : RepositoryItem { }

	/// <summary>Settings of a text editor with buttons.</summary>
	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		TextEditStyles textEditStyle;
		public RepositoryItemButtonEdit() { Buttons.CollectionChanged += (s, e) => OnPropertiesChanged(); }
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }
		public event ButtonPressedEventHandler ButtonClick;
		/// <summary>Raises ButtonClick for a pressed button of an editor using these settings.</summary>
		public void RaiseButtonClick(object editor, ButtonPressedEventArgs e) => ButtonClick?.Invoke(editor, e);
	}

	/// <summary>Settings of a combo box: its items and whether free text may be typed.</summary>
	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		public RepositoryItemComboBox() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
	}

	/// <summary>Settings of an image combo box: items with values and images.</summary>
	public class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
		object smallImages, largeImages;
		public RepositoryItemImageComboBox() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); TextEditStyle = TextEditStyles.DisableTextEditor; }
		public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
		public object SmallImages { get => smallImages; set { smallImages = value; OnPropertiesChanged(); } }
		public object LargeImages { get => largeImages; set { largeImages = value; OnPropertiesChanged(); } }
	}

	/// <summary>Settings of a checked combo box.</summary>
	public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
	{
		public RepositoryItemCheckedComboBoxEdit() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
		public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
		public char SeparatorChar { get; set; } = ',';
	}

	/// <summary>Settings of a spin editor: limits and step, all decimal.</summary>
	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		decimal minValue, maxValue, increment = 1m;
		public decimal MinValue { get => minValue; set { minValue = value; OnPropertiesChanged(); } }
		public decimal MaxValue { get => maxValue; set { maxValue = value; OnPropertiesChanged(); } }
		public decimal Increment { get => increment; set { increment = value; OnPropertiesChanged(); } }
		public SpinStyles SpinStyle { get; set; }
		/// <summary>True when the limits are in force (DevExpress ignores equal limits).</summary>
		internal bool HasLimits => maxValue > minValue;
		internal decimal Clamp(decimal value) => !HasLimits ? value : value < minValue ? minValue : value > maxValue ? maxValue : value;
	}

	/// <summary>Settings of a date editor.</summary>
	public class RepositoryItemDateEdit : RepositoryItemButtonEdit
	{
		public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
	}

	/// <summary>Settings of a check box.</summary>
	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string caption;
		public string Caption { get => caption; set { caption = value; OnPropertiesChanged(); } }
	}

	/// <summary>Settings of a radio group: its items and layout.</summary>
	public class RepositoryItemRadioGroup : RepositoryItem
	{
		int columns;
		public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
		public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
		public int Columns { get => columns; set { columns = value; OnPropertiesChanged(); } }
		public HorzAlignment GlyphAlignment { get; set; }
		public BorderStyles BorderStyle { get; set; }
	}

	/// <summary>Settings of a progress bar.</summary>
	public class RepositoryItemProgressBar : RepositoryItem
	{
		int minimum, maximum = 100;
		public int Minimum { get => minimum; set { minimum = value; OnPropertiesChanged(); } }
		public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }
	}

	public class RepositoryItemCollection : NotifyingCollection<RepositoryItem>
	{
		public void AddRange(RepositoryItem[] items) => base.AddRange(items);
	}
}
