// Stand-in for the DevExpress WinForms suite (not served by any registry).
// DevExpress.XtraEditors: forms, containers and editors built on System.Windows.Forms controls.
// Each editor keeps one EditValue; Text, SelectedIndex and Checked follow it, and EditValueChanged fires on every change,
// whether made by the user or by code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Each editor hosts an ordinary WinForms control and keeps its value in BaseEdit. Input typed
	/// or picked in the hosted control reaches SetEditValue without a redraw. A value set from code
	/// goes through ShowValue, which raises Syncing so that the hosted control's own change events
	/// are ignored while it is refreshed. Each subclass chooses its RepositoryItem, converts
	/// incoming values in NormalizeValue and redraws in UpdateDisplay, and a PropertiesChanged on
	/// that item rebuilds what is shown. A value counts as unchanged only when ValuesEqual matches
	/// it and its type is the same, so in a TextEdit setting 1 after 1m still raises
	/// EditValueChanged. The error provider keeps one WinForms ErrorProvider per error kind, each
	/// with a drawn icon, and clears a control's mark from every one of them before showing its new
	/// error.
	/// </summary>
	public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
	public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

	public class XtraUserControl : UserControl { }

	/// <summary>
	/// Adds nothing to Form here, so the form is painted as a plain WinForms window, whereas the
	/// real XtraForm draws its frame and background with the active look-and-feel skin.
	/// </summary>
	public class XtraForm : Form { }

	/// <summary>Shows tooltips of controls that are not editors.</summary>
	internal static class ToolTips
	{
		public static void Apply(Control control, ToolTipController controller, SuperToolTip superTip, string title, string text, bool show)
		{
			string tip = superTip != null && superTip.Items.Count > 0 ? superTip.ToString()
				: string.IsNullOrEmpty(title) ? text : title + Environment.NewLine + text;
			(controller ?? ToolTipController.DefaultController).SetToolTip(control, show ? tip : null);
			if (superTip != null) (controller ?? ToolTipController.DefaultController).SetSuperTip(control, show ? superTip : null);
		}
	}

	/// <summary>Common base of the editors: tooltips and a hosted WinForms control.</summary>
	public class BaseControl : Control
	{
		SuperToolTip superTip;
		string toolTip, toolTipTitle;
		ToolTipController toolTipController;
		bool showToolTips = true;

		public SuperToolTip SuperTip { get => superTip ?? (superTip = new SuperToolTip()); set { superTip = value; UpdateToolTip(); } }
		public string ToolTip { get => toolTip; set { toolTip = value; UpdateToolTip(); } }
		public string ToolTipTitle { get => toolTipTitle; set { toolTipTitle = value; UpdateToolTip(); } }
		/// <summary>
		/// ToolTipIconType and AllowHtmlTextInToolTip (two lines down) are only stored, because
		/// ToolTips.Apply never reads them. The tip therefore shows no icon and no HTML formatting,
		/// whereas the real editors can show both.
		/// </summary>
		public ToolTipIconType ToolTipIconType { get; set; }
		public bool ShowToolTips { get => showToolTips; set { showToolTips = value; UpdateToolTip(); } }
		public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
		public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; UpdateToolTip(); } }
		/// <summary>The bar manager that supplies context menus (kept).</summary>
		public object MenuManager { get; set; }

		protected override void OnMouseEnter(EventArgs e) { UpdateToolTip(); base.OnMouseEnter(e); }

		/// <summary>Puts the current tooltip on this control and its hosted controls.</summary>
		protected void UpdateToolTip()
		{
			ToolTips.Apply(this, toolTipController, superTip, toolTipTitle, toolTip, showToolTips);
			foreach (Control child in Controls) ToolTips.Apply(child, toolTipController, superTip, toolTipTitle, toolTip, showToolTips);
		}
	}

	/// <summary>Base of all editors: the edit value and its change event.</summary>
	public class BaseEdit : BaseControl, ISupportInitialize
	{
		object editValue;
		/// <summary>True while the shown control is being set from the value (its events are then ignored).</summary>
		protected bool Syncing;
		readonly RepositoryItem properties;

		public BaseEdit()
		{
			properties = CreateRepositoryItem();
			properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
			SetStyle(ControlStyles.Selectable, false);
			Size = new Size(100, 20);
		}

		protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
		public RepositoryItem Properties => properties;

		public event EventHandler EditValueChanged;

		/// <summary>The value being edited.</summary>
		[Bindable(true)]
		public virtual object EditValue
		{
			get => editValue;
			set => SetEditValue(value, true);
		}

		/// <summary>Stores a value: normalized, shown (when asked) and announced.</summary>
		protected void SetEditValue(object value, bool updateDisplay)
		{
			value = NormalizeValue(value);
			bool same = ValuesEqual(value, editValue) && (value == null) == (editValue == null) && value?.GetType() == editValue?.GetType();
			editValue = value;
			if (updateDisplay) ShowValue();
			if (same) return;
			OnEditValueChanged();
		}

		/// <summary>Puts a value into the editor without announcing it.</summary>
		protected void StoreValue(object value) => editValue = NormalizeValue(value);

		/// <summary>Turns a value into the editor's own kind of value.</summary>
		protected virtual object NormalizeValue(object value) => value;

		/// <summary>Shows the edit value in the hosted control.</summary>
		protected void ShowValue()
		{
			bool old = Syncing;
			Syncing = true;
			try { UpdateDisplay(); } finally { Syncing = old; }
		}

		protected virtual void UpdateDisplay() { }

		/// <summary>Sets the control's own Text (so TextChanged fires) without touching the value.</summary>
		protected void SetControlText(string text) { if (base.Text != text) base.Text = text; }

		protected virtual void OnEditValueChanged()
		{
			SetControlText(DisplayText);
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}

		protected virtual void OnPropertiesChanged() => ShowValue();

		/// <summary>The edit value as text.</summary>
		protected virtual string DisplayText => editValue is IFormattable f ? f.ToString(null, CultureInfo.CurrentCulture) : editValue?.ToString() ?? "";

		public override string Text
		{
			get => DisplayText;
			set => EditValue = value;
		}

		public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }

		public virtual void BeginInit() { }
		public virtual void EndInit() => ShowValue();

		/// <summary>Compares two values, numbers by their amount whatever their type.</summary>
		internal static bool ValuesEqual(object a, object b)
		{
			if (a == null || b == null) return a == null && b == null;
			if (a.Equals(b)) return true;
			if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a, CultureInfo.InvariantCulture) == Convert.ToDecimal(b, CultureInfo.InvariantCulture);
			return false;
		}

		static bool IsNumber(object value) => value is int || value is short || value is long || value is byte || value is decimal || value is double || value is float
			|| value is uint || value is ushort || value is sbyte || value is ulong || value is Enum;

		/// <summary>Sizes a hosted control to the editor.</summary>
		protected void Host(Control inner)
		{
			inner.Dock = DockStyle.Fill;
			Controls.Add(inner);
			inner.GotFocus += (s, e) => OnGotFocus(e);
			inner.KeyDown += (s, e) => OnKeyDown(e);
			inner.MouseClick += (s, e) => OnMouseClick(e);
			inner.MouseDown += (s, e) => OnMouseDown(e);
			inner.MouseUp += (s, e) => OnMouseUp(e);
			inner.MouseEnter += (s, e) => UpdateToolTip();
		}

		protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); ShowValue(); }
	}

	/// <summary>A single-line text editor.</summary>
	public class TextEdit : BaseEdit
	{
		/// <summary>The hosted text box (null in editors that host another control).</summary>
		protected TextBox textBox;

		public TextEdit()
		{
			Control inner = CreateInnerControl();
			Host(inner);
			UpdateDisplay();
		}

		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
		public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

		/// <summary>Makes the control that shows the value.</summary>
		protected virtual Control CreateInnerControl()
		{
			textBox = new TextBox { BorderStyle = BorderStyle.FixedSingle };
			textBox.TextChanged += (s, e) => { if (!Syncing) SetEditValue(textBox.Text, false); };
			return textBox;
		}

		protected override object NormalizeValue(object value) => value is DBNull ? null : value;

		protected override void UpdateDisplay()
		{
			if (textBox == null) return;
			if (textBox.Text != DisplayText) textBox.Text = DisplayText;
			textBox.ReadOnly = base.Properties.ReadOnly;
			var options = base.Properties.Appearance;
			HorzAlignment align = options.TextOptions.HAlignment;
			textBox.TextAlign = align == HorzAlignment.Far ? HorizontalAlignment.Right : align == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
			if (options.Options.UseBackColor) textBox.BackColor = options.BackColor;
			if (options.Options.UseForeColor) textBox.ForeColor = options.ForeColor;
			SetControlText(DisplayText);
		}
	}

	/// <summary>A text editor with buttons at its right; ButtonClick fires when one is pressed.</summary>
	public class ButtonEdit : TextEdit
	{
		FlowLayoutPanel buttonPanel;

		public ButtonEdit()
		{
			buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlowDirection = FlowDirection.LeftToRight, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
			Controls.Add(buttonPanel);
			buttonPanel.SendToBack();
			BuildButtons();
		}

		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
		public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

		public event ButtonPressedEventHandler ButtonClick;

		/// <summary>Whether the editor draws the Buttons itself (a combo box shows its own arrow).</summary>
		protected virtual bool ShowsButtons => true;

		/// <summary>Presses a button as the user would.</summary>
		public void PerformClick(EditorButton button)
		{
			var args = new ButtonPressedEventArgs(button);
			OnButtonClick(args);
		}

		protected virtual void OnButtonClick(ButtonPressedEventArgs e)
		{
			Properties.RaiseButtonClick(this, e);
			ButtonClick?.Invoke(this, e);
		}

		protected override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			BuildButtons();
		}

		void BuildButtons()
		{
			if (buttonPanel == null) return;
			var wanted = ShowsButtons ? Properties.Buttons.Where(b => b.Visible).ToList() : new List<EditorButton>();
			if (buttonPanel.Controls.Count == wanted.Count && buttonPanel.Controls.Cast<Control>().Select(c => c.Tag).SequenceEqual(wanted)) return;
			buttonPanel.Controls.Clear();
			foreach (EditorButton button in wanted)
			{
				EditorButton b = button;
				var face = new Button { Text = b.Face, Tag = b, Width = 20, Dock = DockStyle.Right, Margin = Padding.Empty, Padding = Padding.Empty, FlatStyle = FlatStyle.Flat, TabStop = false, Font = new Font(FontFamily.GenericSansSerif, 7f) };
				face.Height = Math.Max(16, Height);
				face.FlatAppearance.BorderSize = 1;
				// The buttons are part of the editor: a click on one is a click on the editor too.
				face.Click += (s, e) => { if (!ReadOnly) PerformClick(b); OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, face.Left + buttonPanel.Left, face.Top, 0)); };
				buttonPanel.Controls.Add(face);
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (buttonPanel != null) foreach (Control c in buttonPanel.Controls) c.Height = Height;
		}
	}

	/// <summary>A drop-down list of items; EditValue is the chosen item (or the typed text).</summary>
	public class ComboBoxEdit : ButtonEdit
	{
		/// <summary>The hosted combo box.</summary>
		protected ComboBox comboBox;
		int lastIndex = -1;

		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
		public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
		/// <summary>
		/// A button added to Properties.Buttons of a ComboBoxEdit is never drawn in this stub, and
		/// SpinEdit and DateEdit behave the same way. The real editors draw every visible button
		/// beside their own arrow or spin buttons.
		/// </summary>
		protected override bool ShowsButtons => false;

		public event EventHandler SelectedIndexChanged;

		/// <summary>The items shown in the list.</summary>
		protected virtual IList ItemList => Properties.Items;
		/// <summary>The value an item stands for.</summary>
		protected virtual object ItemValue(object item) => item;

		protected override Control CreateInnerControl()
		{
			comboBox = new ComboBox { FlatStyle = FlatStyle.Flat, IntegralHeight = false };
			comboBox.SelectedIndexChanged += (s, e) =>
			{
				if (Syncing || comboBox.SelectedIndex < 0) return;
				if (comboBox.SelectedIndex < ItemList.Count) SetEditValue(ItemValue(ItemList[comboBox.SelectedIndex]), false);
				// the extra entry of a value that is no item goes once an item is chosen (choosing it keeps the value)
				if (comboBox.Items.Count > ItemList.Count && comboBox.IsHandleCreated) comboBox.BeginInvoke((Action)ShowValue);
			};
			comboBox.TextChanged += (s, e) =>
			{
				if (Syncing || comboBox.DropDownStyle == ComboBoxStyle.DropDownList || comboBox.SelectedIndex >= 0) return;
				SetEditValue(comboBox.Text, false);
			};
			return comboBox;
		}

		/// <summary>The index of the item that holds the edit value, or -1.</summary>
		protected virtual int FindIndex(object value)
		{
			if (value == null) return -1;
			IList items = ItemList;
			for (int i = 0; i < items.Count; i++)
				if (ValuesEqual(ItemValue(items[i]), value)) return i;
			string text = value.ToString();
			for (int i = 0; i < items.Count; i++)
				if (ItemValue(items[i])?.ToString() == text) return i;
			return -1;
		}

		/// <summary>The index of the chosen item; setting it chooses that item.</summary>
		public int SelectedIndex
		{
			get => FindIndex(EditValue);
			set
			{
				IList items = ItemList;
				if (value >= 0 && value < items.Count) EditValue = ItemValue(items[value]);
				else if (SelectedIndex >= 0) EditValue = null;
			}
		}

		protected override string DisplayText
		{
			get { int i = SelectedIndex; return i >= 0 ? ItemList[i]?.ToString() ?? "" : base.DisplayText; }
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			CheckIndexChanged();
		}

		void CheckIndexChanged()
		{
			int index = SelectedIndex;
			if (index == lastIndex) return;
			lastIndex = index;
			SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnPropertiesChanged()
		{
			if (comboBox != null)
			{
				bool old = Syncing;
				Syncing = true;
				try
				{
					comboBox.BeginUpdate();
					comboBox.Items.Clear();
					foreach (object item in ItemList) comboBox.Items.Add(item ?? "");
					comboBox.EndUpdate();
					comboBox.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard && AllowsText ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
				}
				finally { Syncing = old; }
			}
			base.OnPropertiesChanged();
			// a new item list does not change the value, so no SelectedIndexChanged is raised for it
			lastIndex = SelectedIndex;
		}

		/// <summary>Whether free text may be typed.</summary>
		protected virtual bool AllowsText => true;

		protected override void UpdateDisplay()
		{
			if (comboBox == null) return;
			int index = SelectedIndex, count = ItemList.Count;
			if (comboBox.Items.Count < count) return;
			// a value that is no item still shows its text where no text is typed: as an extra entry after the items
			string shown = index < 0 && AllowsText && comboBox.DropDownStyle == ComboBoxStyle.DropDownList ? base.DisplayText ?? "" : "";
			while (comboBox.Items.Count > count) comboBox.Items.RemoveAt(count);
			if (shown.Length > 0) { comboBox.Items.Add(shown); comboBox.SelectedIndex = count; }
			else if (comboBox.SelectedIndex != index) comboBox.SelectedIndex = index;
			if (index < 0 && comboBox.DropDownStyle != ComboBoxStyle.DropDownList && comboBox.Text != base.DisplayText) comboBox.Text = base.DisplayText;
			comboBox.Enabled = Enabled && !Properties.ReadOnly;
			SetControlText(DisplayText);
		}
	}

	/// <summary>A combo box of items that carry a value and an image; EditValue is the chosen item's Value.</summary>
	public class ImageComboBoxEdit : ComboBoxEdit
	{
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();
		public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
		protected override IList ItemList => Properties.Items;
		protected override object ItemValue(object item) => ((ImageComboBoxItem)item).Value;
		protected override bool AllowsText => false;

		protected override Control CreateInnerControl()
		{
			Control inner = base.CreateInnerControl();
			comboBox.DrawMode = DrawMode.OwnerDrawFixed;
			comboBox.DrawItem += DrawItem;
			return inner;
		}

		void DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0 || e.Index >= Properties.Items.Count) return;
			ImageComboBoxItem item = Properties.Items[e.Index];
			int x = e.Bounds.X + 2;
			ImageList images = AsImageList(Properties.SmallImages) ?? AsImageList(Properties.LargeImages);
			if (images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count)
			{
				int size = Math.Min(e.Bounds.Height - 2, images.ImageSize.Height);
				e.Graphics.DrawImage(images.Images[item.ImageIndex], new Rectangle(x, e.Bounds.Y + 1, size, size));
				x += size + 4;
			}
			TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			e.DrawFocusRectangle();
		}

		internal static ImageList AsImageList(object images) => images as ImageList ?? (images as ImageCollection)?.List;
	}

	/// <summary>A drop-down of check items; EditValue is the checked values joined by the separator.</summary>
	public class CheckedComboBoxEdit : ButtonEdit
	{
		bool fromItems;

		public CheckedComboBoxEdit()
		{
			Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
			Properties.Items.CollectionChanged += (s, e) => { if (!fromItems) SyncFromItems(); };
			textBox.ReadOnly = true;
			textBox.Click += (s, e) => ShowPopup();
		}

		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
		public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

		string Separator => Properties.SeparatorChar + " ";

		protected override object NormalizeValue(object value) => value is DBNull ? null : value;

		/// <summary>Setting the value checks exactly the items it names.</summary>
		protected override void OnEditValueChanged()
		{
			if (!fromItems)
			{
				var names = new HashSet<string>((EditValue?.ToString() ?? "").Split(Properties.SeparatorChar).Select(s => s.Trim()).Where(s => s.Length > 0));
				fromItems = true;
				try { foreach (CheckedListBoxItem item in Properties.Items) item.CheckState = names.Contains(ItemText(item)) ? CheckState.Checked : CheckState.Unchecked; }
				finally { fromItems = false; }
			}
			base.OnEditValueChanged();
		}

		static string ItemText(CheckedListBoxItem item) => (item.Value ?? item.Description)?.ToString() ?? "";

		/// <summary>Rebuilds the value from the items' check states.</summary>
		void SyncFromItems()
		{
			string value = string.Join(Separator, Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(ItemText));
			fromItems = true;
			try { SetEditValue(value, true); } finally { fromItems = false; }
		}

		protected override string DisplayText
		{
			get
			{
				var names = new HashSet<string>((EditValue?.ToString() ?? "").Split(Properties.SeparatorChar).Select(s => s.Trim()));
				var shown = Properties.Items.Where(i => names.Contains(ItemText(i))).Select(i => i.ToString()).ToList();
				return shown.Count > 0 || Properties.Items.Count > 0 ? string.Join(Separator, shown) : base.DisplayText;
			}
		}

		protected override void OnButtonClick(ButtonPressedEventArgs e)
		{
			base.OnButtonClick(e);
			if (e.Button.Kind == ButtonPredefines.Combo) ShowPopup();
		}

		/// <summary>Shows the check list under the editor.</summary>
		public void ShowPopup()
		{
			if (ReadOnly) return;
			var list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false };
			foreach (CheckedListBoxItem item in Properties.Items) list.Items.Add(item, item.CheckState);
			list.ItemCheck += (s, e) => Properties.Items[e.Index].CheckState = e.NewValue;
			list.Size = new Size(Math.Max(Width, 80), Math.Min(200, Math.Max(1, Properties.Items.Count) * list.ItemHeight + 6));
			var host = new ToolStripControlHost(list) { AutoSize = false, Size = list.Size, Margin = Padding.Empty, Padding = Padding.Empty };
			var popup = new ToolStripDropDown { Padding = Padding.Empty };
			popup.Items.Add(host);
			popup.Show(this, new Point(0, Height));
		}
	}

	/// <summary>A number editor working in decimal, held within MinValue and MaxValue.</summary>
	public class SpinEdit : ButtonEdit
	{
		NumericUpDown spin;

		public SpinEdit() { StoreValue(0m); ShowValue(); }

		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
		public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
		protected override bool ShowsButtons => false;

		protected override Control CreateInnerControl()
		{
			spin = new NumericUpDown { Minimum = -1000000000000m, Maximum = 1000000000000m, BorderStyle = BorderStyle.FixedSingle };
			spin.ValueChanged += (s, e) =>
			{
				if (Syncing) return;
				SetEditValue(spin.Value, false);
				if (spin.Value != Value) ShowValue();
			};
			// typed text becomes the value as soon as it reads as a number
			spin.TextChanged += (s, e) => { if (!Syncing && decimal.TryParse(spin.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal typed)) SetEditValue(typed, false); };
			return spin;
		}

		protected override object NormalizeValue(object value)
		{
			decimal number;
			if (value == null || value is DBNull) number = 0m;
			else if (value is string s)
			{
				if (!decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out number) && !decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out number)) number = 0m;
			}
			else number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
			return Properties == null ? number : Properties.Clamp(number);
		}

		/// <summary>The value as a decimal.</summary>
		public decimal Value { get => (decimal)(EditValue ?? 0m); set => EditValue = value; }

		protected override void UpdateDisplay()
		{
			if (spin == null || Properties == null) return;
			decimal value = Value;
			int places = Math.Max(Scale(Properties.Increment), Scale(value));
			spin.DecimalPlaces = Math.Min(places, 6);
			spin.Increment = Properties.Increment > 0 ? Properties.Increment : 1m;
			spin.ReadOnly = Properties.ReadOnly;
			if (spin.Value != value) spin.Value = value;
			SetControlText(DisplayText);
		}

		static int Scale(decimal d) => (decimal.GetBits(d)[3] >> 16) & 0xFF;

		protected override void OnPropertiesChanged()
		{
			// new limits hold the current value within them
			if (Properties != null && Properties.HasLimits && Properties.Clamp(Value) != Value) SetEditValue(Value, true);
			base.OnPropertiesChanged();
		}
	}

	/// <summary>A date editor.</summary>
	public class DateEdit : ButtonEdit
	{
		DateTimePicker picker;
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
		public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
		protected override bool ShowsButtons => false;

		protected override Control CreateInnerControl()
		{
			picker = new DateTimePicker { Format = DateTimePickerFormat.Short };
			picker.ValueChanged += (s, e) => { if (!Syncing) SetEditValue(picker.Value, false); };
			return picker;
		}

		protected override object NormalizeValue(object value)
		{
			if (value is string s) return DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime d) ? (object)d : null;
			return value is DBNull ? null : value;
		}

		protected override void UpdateDisplay()
		{
			if (picker == null) return;
			// A null value leaves the picker on the last date it showed, although Text is empty.
			// The real DateEdit shows an empty box for null.
			if (EditValue is DateTime d && d >= picker.MinDate && d <= picker.MaxDate) picker.Value = d;
			SetControlText(DisplayText);
		}

		protected override string DisplayText => EditValue is DateTime d ? d.ToShortDateString() : base.DisplayText;
	}

	/// <summary>A check box; EditValue is the bool Checked.</summary>
	public class CheckEdit : BaseEdit
	{
		readonly CheckBox box;
		bool lastChecked;

		public CheckEdit()
		{
			box = new CheckBox { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
			box.CheckedChanged += (s, e) => { if (!Syncing) SetEditValue(box.Checked, false); };
			Host(box);
			StoreValue(false);
			ShowValue();
		}

		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
		public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

		public event EventHandler CheckedChanged;

		protected override object NormalizeValue(object value) => value == null || value is DBNull ? false : value is bool b ? b : value is string s ? s == bool.TrueString || s == "1" : (object)Convert.ToBoolean(value, CultureInfo.InvariantCulture);

		public bool Checked { get => EditValue is bool b && b; set => EditValue = value; }

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			if (Checked == lastChecked) return;
			lastChecked = Checked;
			CheckedChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>The caption beside the box.</summary>
		public override string Text { get => Properties?.Caption ?? ""; set => Properties.Caption = value; }

		protected override void UpdateDisplay()
		{
			if (box == null || Properties == null) return;
			box.Checked = Checked;
			box.Text = Properties.Caption;
			box.Enabled = Enabled && !Properties.ReadOnly;
			if (Properties.Appearance.Options.UseBackColor) box.BackColor = Properties.Appearance.BackColor;
			if (Properties.Appearance.Options.UseForeColor) box.ForeColor = Properties.Appearance.ForeColor;
		}
	}

	/// <summary>A group of radio buttons; EditValue is the chosen item's Value (the index is kept too, as items may share a value).</summary>
	public class RadioGroup : BaseEdit
	{
		readonly TableLayoutPanel panel;
		int selectedIndex = -1, lastIndex = -1;
		bool byIndex;

		public RadioGroup()
		{
			panel = new TableLayoutPanel { Margin = Padding.Empty };
			Host(panel);
			Size = new Size(100, 96);
		}

		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
		public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

		public event EventHandler SelectedIndexChanged;

		public int SelectedIndex
		{
			get => selectedIndex;
			set => Choose(value >= 0 && value < Properties.Items.Count ? value : -1, true);
		}

		/// <summary>Chooses an item by index and stores its value.</summary>
		void Choose(int index, bool updateDisplay)
		{
			selectedIndex = index;
			byIndex = true;
			try { SetEditValue(index >= 0 ? Properties.Items[index].Value : null, updateDisplay); }
			finally { byIndex = false; }
			CheckIndexChanged();
		}

		protected override void OnEditValueChanged()
		{
			if (!byIndex)
			{
				selectedIndex = -1;
				for (int i = 0; i < Properties.Items.Count; i++) if (ValuesEqual(Properties.Items[i].Value, EditValue)) { selectedIndex = i; break; }
			}
			base.OnEditValueChanged();
			CheckIndexChanged();
		}

		void CheckIndexChanged()
		{
			if (selectedIndex == lastIndex) return;
			lastIndex = selectedIndex;
			ShowValue();
			SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override string DisplayText => selectedIndex >= 0 && selectedIndex < Properties.Items.Count ? Properties.Items[selectedIndex].ToString() : "";

		protected override void OnPropertiesChanged()
		{
			if (panel == null || Properties == null) return;
			panel.SuspendLayout();
			panel.Controls.Clear();
			int count = Properties.Items.Count;
			int columns = Properties.Columns > 0 ? Properties.Columns : 1;
			int rows = Math.Max(1, (count + columns - 1) / columns);
			panel.ColumnStyles.Clear();
			panel.RowStyles.Clear();
			panel.ColumnCount = columns;
			panel.RowCount = rows;
			for (int c = 0; c < columns; c++) panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
			for (int r = 0; r < rows; r++) panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
			for (int i = 0; i < count; i++)
			{
				int index = i;
				var button = new RadioButton { Text = Properties.Items[i].Description, Dock = DockStyle.Fill, AutoSize = false, Margin = Padding.Empty };
				button.CheckedChanged += (s, e) => { if (!Syncing && button.Checked) Choose(index, false); };
				panel.Controls.Add(button, i % columns, i / columns);
			}
			if (selectedIndex >= count) selectedIndex = lastIndex = -1;
			if (Properties.Appearance.Options.UseBackColor) panel.BackColor = Properties.Appearance.BackColor;
			panel.ResumeLayout();
			base.OnPropertiesChanged();
		}

		protected override void UpdateDisplay()
		{
			if (panel == null) return;
			for (int i = 0; i < panel.Controls.Count; i++) ((RadioButton)panel.Controls[i]).Checked = i == selectedIndex;
			panel.Enabled = Enabled && !Properties.ReadOnly;
		}
	}

	/// <summary>A progress bar; EditValue is the position.</summary>
	public class ProgressBarControl : BaseEdit
	{
		readonly ProgressBar bar = new ProgressBar();
		public ProgressBarControl() { Host(bar); StoreValue(0); }
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
		public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
		protected override object NormalizeValue(object value) => value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
		protected override void UpdateDisplay()
		{
			if (bar == null || Properties == null) return;
			bar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
			bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
			bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, (int)EditValue));
			bar.Refresh();
		}
	}

	/// <summary>A text label.</summary>
	public class LabelControl : Label
	{
		public LabelControl() { AutoSize = true; }
		public bool ShowToolTips { get; set; } = true;
		/// <summary>
		/// ImageAlignToText is only stored here and does not move the image, unlike the real
		/// LabelControl, which places its image beside the text by this setting.
		/// </summary>
		public ImageAlignToText ImageAlignToText { get; set; }
	}

	/// <summary>Image settings of a button.</summary>
	public class ButtonImageOptions
	{
		readonly Button owner;
		internal ButtonImageOptions(Button owner) { this.owner = owner; }
		public int ImageIndex { get => owner.ImageIndex; set { owner.ImageIndex = value; } }
		public object ImageList { get => owner.ImageList; set => owner.ImageList = ImageComboBoxEdit.AsImageList(value); }
		ImageLocation location;
		public ImageLocation Location
		{
			get => location;
			set
			{
				location = value;
				owner.ImageAlign = value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight
					: value == ImageLocation.TopCenter ? ContentAlignment.TopCenter : value == ImageLocation.BottomCenter ? ContentAlignment.BottomCenter : ContentAlignment.MiddleCenter;
				owner.TextImageRelation = value == ImageLocation.MiddleLeft ? TextImageRelation.ImageBeforeText : value == ImageLocation.MiddleRight ? TextImageRelation.TextBeforeImage
					: value == ImageLocation.TopCenter ? TextImageRelation.ImageAboveText : value == ImageLocation.BottomCenter ? TextImageRelation.TextAboveImage : TextImageRelation.Overlay;
			}
		}
	}

	/// <summary>A push button (an IButtonControl, so it can be a form's Accept or Cancel button).</summary>
	public class SimpleButton : Button
	{
		SuperToolTip superTip;
		public SimpleButton() { ImageOptions = new ButtonImageOptions(this); UseVisualStyleBackColor = true; }
		public ButtonImageOptions ImageOptions { get; }
		public SuperToolTip SuperTip { get => superTip; set { superTip = value; ToolTips.Apply(this, null, superTip, null, null, true); } }
	}

	/// <summary>A panel with a border style.</summary>
	public class PanelControl : Panel, ISupportInitialize
	{
		BorderStyles borderStyle;
		public new BorderStyles BorderStyle
		{
			get => borderStyle;
			set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle; }
		}
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A panel with a caption; ShowCaption hides the caption.</summary>
	public class GroupControl : GroupBox, ISupportInitialize
	{
		bool showCaption = true;
		string caption = "";
		public GroupControl() { Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor; if (Appearance.Options.UseForeColor) ForeColor = Appearance.ForeColor; }; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public BorderStyles BorderStyle { get; set; }
		public bool ShowCaption { get => showCaption; set { showCaption = value; base.Text = value ? caption : ""; } }
		public override string Text { get => caption; set { caption = value ?? ""; base.Text = showCaption ? caption : ""; } }
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>Two panels with a splitter.</summary>
	public class SplitContainerControl : SplitContainer { }

	public class ListBoxDrawItemEventArgs : EventArgs
	{
		public ListBoxDrawItemEventArgs(int index, Graphics graphics, Rectangle bounds, AppearanceObject appearance) { Index = index; Graphics = graphics; Bounds = bounds; Appearance = appearance; }
		public int Index { get; }
		public Graphics Graphics { get; }
		public Rectangle Bounds { get; }
		public AppearanceObject Appearance { get; }
		public bool Handled { get; set; }
	}

	public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

	/// <summary>A list box; DrawItem lets the owner colour each item.</summary>
	public class ListBoxControl : ListBox, ISupportInitialize
	{
		ListBoxDrawItemEventHandler drawItem;
		public new event ListBoxDrawItemEventHandler DrawItem
		{
			add { drawItem += value; DrawMode = DrawMode.OwnerDrawFixed; }
			remove { drawItem -= value; }
		}
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			if (e.Index < 0) return;
			var appearance = new AppearanceObject { ForeColor = e.ForeColor, BackColor = e.BackColor };
			var args = new ListBoxDrawItemEventArgs(e.Index, e.Graphics, e.Bounds, appearance);
			drawItem?.Invoke(this, args);
			if (args.Handled) return;
			using (var back = new SolidBrush(appearance.BackColor)) e.Graphics.FillRectangle(back, e.Bounds);
			TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, appearance.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			e.DrawFocusRectangle();
		}
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>Message boxes; Show returns the button the user chose.</summary>
	public static class XtraMessageBox
	{
		/// <summary>
		/// Opens the standard Windows message box with the same buttons and icon, not the real
		/// library's skinned dialog, and returns that box's DialogResult.
		/// </summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
	}
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
	public enum ErrorType { None, Default, Information, Warning, Critical }

	/// <summary>Keeps an error text and kind per control and shows it beside the control.</summary>
	public class DXErrorProvider : Component
	{
		readonly Dictionary<Control, KeyValuePair<string, ErrorType>> errors = new Dictionary<Control, KeyValuePair<string, ErrorType>>();
		readonly Dictionary<ErrorType, ErrorProvider> shown = new Dictionary<ErrorType, ErrorProvider>();

		public DXErrorProvider() { }
		public DXErrorProvider(IContainer container) { container?.Add(this); }
		public DXErrorProvider(ContainerControl parentControl) { ContainerControl = parentControl; }

		public ContainerControl ContainerControl { get; set; }

		/// <summary>Sets (or, with an empty text, clears) the error of a control.</summary>
		public void SetError(Control control, string errorText) => SetError(control, errorText, ErrorType.Default);

		public void SetError(Control control, string errorText, ErrorType errorType)
		{
			if (control == null) return;
			foreach (ErrorProvider provider in shown.Values) provider.SetError(control, "");
			if (string.IsNullOrEmpty(errorText) || errorType == ErrorType.None)
			{
				errors.Remove(control);
				return;
			}
			errors[control] = new KeyValuePair<string, ErrorType>(errorText, errorType);
			ProviderFor(errorType).SetError(control, errorText);
		}

		public bool HasErrorsOfType(ErrorType errorType) => errors.Values.Any(e => e.Value == errorType);

		/// <summary>Removes every error.</summary>
		public void ClearErrors()
		{
			errors.Clear();
			foreach (ErrorProvider provider in shown.Values) provider.Clear();
		}

		ErrorProvider ProviderFor(ErrorType errorType)
		{
			if (!shown.TryGetValue(errorType, out ErrorProvider provider))
			{
				provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink, Icon = MakeIcon(errorType) };
				if (ContainerControl != null) provider.ContainerControl = ContainerControl;
				shown[errorType] = provider;
			}
			return provider;
		}

		/// <summary>A 16-pixel mark: red for errors, amber for warnings, blue for information.</summary>
		static Icon MakeIcon(ErrorType errorType)
		{
			Color color = errorType == ErrorType.Warning ? Color.Orange : errorType == ErrorType.Information ? Color.RoyalBlue : Color.Red;
			using (var bitmap = new Bitmap(16, 16))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				using (var brush = new SolidBrush(color))
				using (var font = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold, GraphicsUnit.Pixel))
				using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
				{
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
					g.FillEllipse(brush, 1, 1, 14, 14);
					g.DrawString(errorType == ErrorType.Information ? "i" : "!", font, Brushes.White, new RectangleF(0, 0, 16, 16), format);
				}
				return Icon.FromHandle(bitmap.GetHicon());
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) foreach (ErrorProvider provider in shown.Values) provider.Dispose();
			base.Dispose(disposing);
		}
	}
}
