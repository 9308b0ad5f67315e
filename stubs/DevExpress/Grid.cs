// Stand-in for the DevExpress WinForms suite (not served by any registry).
// DevExpress.XtraGrid: a grid control and its view, built on a WinForms DataGridView bound to the DataSource list.
// Columns are found by field name or index; combo and button repository items become in-place cell editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	/// <summary>One button of the grid's navigator.</summary>
	public class NavigatorButton
	{
		readonly Action changed;
		bool visible = true, enabled = true;
		internal NavigatorButton(string face, string hint, Action changed) { Face = face; Hint = hint; this.changed = changed; }
		internal string Face { get; }
		public string Hint { get; set; }
		public bool Visible { get => visible; set { visible = value; changed(); } }
		public bool Enabled { get => enabled; set { enabled = value; changed(); } }
	}

	public class NavigatorButtons
	{
		internal NavigatorButtons(Action changed)
		{
			First = new NavigatorButton("|\u25C0", "First", changed);
			PrevPage = new NavigatorButton("\u25C0\u25C0", "Previous page", changed);
			Prev = new NavigatorButton("\u25C0", "Previous", changed);
			Next = new NavigatorButton("\u25B6", "Next", changed);
			NextPage = new NavigatorButton("\u25B6\u25B6", "Next page", changed);
			Last = new NavigatorButton("\u25B6|", "Last", changed);
			Append = new NavigatorButton("+", "Append", changed);
			Remove = new NavigatorButton("\u2212", "Remove", changed);
			Edit = new NavigatorButton("\u270E", "Edit", changed);
			EndEdit = new NavigatorButton("\u2713", "End edit", changed);
			CancelEdit = new NavigatorButton("\u00D7", "Cancel edit", changed);
		}
		public NavigatorButton First { get; }
		public NavigatorButton PrevPage { get; }
		public NavigatorButton Prev { get; }
		public NavigatorButton Next { get; }
		public NavigatorButton NextPage { get; }
		public NavigatorButton Last { get; }
		public NavigatorButton Append { get; }
		public NavigatorButton Remove { get; }
		public NavigatorButton Edit { get; }
		public NavigatorButton EndEdit { get; }
		public NavigatorButton CancelEdit { get; }
		internal IEnumerable<NavigatorButton> All => new[] { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit };
	}

	public class ControlNavigator
	{
		internal ControlNavigator(Action changed) { Buttons = new NavigatorButtons(changed); }
		public NavigatorButtons Buttons { get; }
	}

	/// <summary>The grid's DataGridView: its new-item row adds to the bound list through the view.</summary>
	/// <remarks>Mono's DataGridView adds the list item as soon as its new row gets the current cell, by removing that
	/// row while it is still current, which throws; here the view adds the item once the focus change is over.</remarks>
	internal sealed class ListGrid : DataGridView
	{
		internal Action<int> NewRowEntered;

		protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
		{
			if (DataSource == null || NewRowEntered == null) { base.OnUserAddedRow(e); return; }
			// an item added to the list moves the binding position onto the new row before its own row is shown: no user's row
			if (ListBindingHelper.GetList(DataSource, DataMember) is IList list && NewRowIndex < list.Count) return;
			// the binding position moves the current cell off the new row before the item is added
			int column = CurrentCell?.ColumnIndex ?? 0;
			BeginInvoke(NewRowEntered, column);
		}
	}

	/// <summary>A combo cell that keeps its value when left with no choice, or with a text its value type does not take
	/// (as the editor reverts an invalid value); Mono's grid would hold the focus in the cell instead.</summary>
	internal sealed class ListComboCell : DataGridViewComboBoxCell
	{
		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
		{
			object value = Value;
			if (formattedValue == null || formattedValue as string == "") return value;
			try
			{
				object parsed = base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
				return parsed == null || ValueType == null || ValueType.IsInstanceOfType(parsed) ? parsed : value;
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is NotSupportedException) { return value; }
		}
	}

	public class ViewCollection : List<BaseView>
	{
		public void AddRange(BaseView[] views) => base.AddRange(views);
	}

	/// <summary>A grid of rows from the DataSource list, shown through its MainView.</summary>
	public class GridControl : Control, ISupportInitialize
	{
		/// <summary>The row handle of the new-item row.</summary>
		public const int NewItemRowHandle = int.MinValue + 1;
		public const int InvalidRowHandle = int.MinValue;

		internal readonly DataGridView Grid;
		readonly ToolStrip navigator;
		object dataSource;
		BaseView mainView;
		bool useNavigator;
		int initializing;

		public GridControl()
		{
			Grid = new ListGrid
			{
				Dock = DockStyle.Fill, AutoGenerateColumns = false, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None,
				RowHeadersWidth = 24, SelectionMode = DataGridViewSelectionMode.CellSelect, MultiSelect = false, EditMode = DataGridViewEditMode.EditOnEnter
			};
			Grid.DataError += (s, e) => e.ThrowException = false;
			navigator = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
			EmbeddedNavigator = new ControlNavigator(BuildNavigator);
			Controls.Add(Grid);
			Controls.Add(navigator);
			BuildNavigator();
			Size = new Size(400, 200);
		}

		public ControlNavigator EmbeddedNavigator { get; }
		public ViewCollection ViewCollection { get; } = new ViewCollection();
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public object MenuManager { get; set; }

		/// <summary>Shows the navigator bar under the rows.</summary>
		public bool UseEmbeddedNavigator { get => useNavigator; set { useNavigator = value; navigator.Visible = value; } }

		/// <summary>The list the rows come from (a BindingList or a BindingSource).</summary>
		[AttributeProvider(typeof(IListSource))]
		public object DataSource
		{
			get => dataSource;
			set { dataSource = value; Bind(); }
		}

		/// <summary>The view that shows the rows.</summary>
		public BaseView MainView
		{
			get => mainView;
			set { mainView = value; if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); } Bind(); }
		}

		public void BeginInit() => initializing++;
		public void EndInit() { if (initializing > 0) initializing--; Bind(); }

		/// <summary>Binds the DataGridView to the list and lays out the view's columns.</summary>
		internal void Bind()
		{
			if (initializing > 0) return;
			(mainView as GridView)?.BuildColumns();
			if (!ReferenceEquals(Grid.DataSource, dataSource)) Grid.DataSource = dataSource;
		}

		/// <summary>The list behind the rows.</summary>
		internal IList List => ListBindingHelper.GetList(dataSource) as IList;

		/// <summary>The type of the rows.</summary>
		internal PropertyDescriptorCollection RowProperties => dataSource == null ? null : ListBindingHelper.GetListItemProperties(dataSource);

		void BuildNavigator()
		{
			navigator.Items.Clear();
			NavigatorButtons b = EmbeddedNavigator.Buttons;
			foreach (NavigatorButton button in b.All.Where(x => x.Visible))
			{
				NavigatorButton nb = button;
				var item = new ToolStripButton(nb.Face) { ToolTipText = nb.Hint, Enabled = nb.Enabled };
				item.Click += (s, e) => Navigate(nb);
				navigator.Items.Add(item);
			}
		}

		void Navigate(NavigatorButton button)
		{
			NavigatorButtons b = EmbeddedNavigator.Buttons;
			int rows = Grid.Rows.Count - (Grid.AllowUserToAddRows ? 1 : 0);
			int row = Grid.CurrentCell?.RowIndex ?? -1;
			int col = Math.Max(0, Grid.CurrentCell?.ColumnIndex ?? FirstVisibleColumn());
			int page = Math.Max(1, Grid.DisplayedRowCount(false));
			// Append only moves the current cell to the last grid row, which is the new-item row
			// while adding is allowed, and adds no record. The DevExpress navigator's Append
			// button adds a new row to the data.
			int target = button == b.First ? 0 : button == b.Last ? rows - 1 : button == b.Prev ? row - 1 : button == b.Next ? row + 1
				: button == b.PrevPage ? row - page : button == b.NextPage ? row + page : button == b.Append ? Grid.Rows.Count - 1 : -2;
			if (target != -2 && Grid.Rows.Count > 0 && col >= 0 && col < Grid.Columns.Count)
			{
				target = Math.Max(0, Math.Min(Grid.Rows.Count - 1, target));
				if (Grid.Columns[col].Visible) Grid.CurrentCell = Grid.Rows[target].Cells[col];
				return;
			}
			if (button == b.Remove && row >= 0 && !Grid.Rows[row].IsNewRow && Grid.AllowUserToDeleteRows) { Grid.Rows.RemoveAt(row); return; }
			if (button == b.Edit) Grid.BeginEdit(true);
			if (button == b.EndEdit) Grid.EndEdit();
			if (button == b.CancelEdit) Grid.CancelEdit();
		}

		int FirstVisibleColumn() { foreach (DataGridViewColumn c in Grid.Columns) if (c.Visible) return c.Index; return -1; }
	}
}

namespace DevExpress.XtraGrid.Columns
{
	/// <summary>A column of a grid view, bound to the row property FieldName.</summary>
	public class GridColumn
	{
		string caption, fieldName;
		bool visible;
		int visibleIndex = -1, width = 75, minWidth = 20, maxWidth;
		RepositoryItem columnEdit;
		internal GridView View;
		internal DataGridViewColumn Shown;

		public GridColumn() { AppearanceCell.Changed += (s, e) => Apply(); }

		public string Name { get; set; }
		public string Caption { get => caption; set { caption = value; Apply(); } }
		public string FieldName { get => fieldName; set { fieldName = value; View?.BuildColumns(); } }
		public bool Visible { get => visible; set { visible = value; if (value && visibleIndex < 0) visibleIndex = View?.Columns.Count(c => c.visible && c != this) ?? 0; Apply(); } }
		public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; Apply(); } }
		public int Width { get => width; set { width = value; Apply(); } }
		public int MinWidth { get => minWidth; set { minWidth = value; Apply(); } }
		public int MaxWidth { get => maxWidth; set { maxWidth = value; Apply(); } }
		public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; View?.BuildColumns(); } }
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		/// <summary>The column's index in the view's Columns.</summary>
		public int ColumnHandle => View?.Columns.IndexOf(this) ?? -1;

		/// <summary>Shows the column's settings on its DataGridView column.</summary>
		internal void Apply()
		{
			DataGridViewColumn c = Shown;
			if (c == null || c.DataGridView == null) return;
			c.HeaderText = caption ?? fieldName ?? "";
			c.Visible = visible;
			c.MinimumWidth = Math.Max(2, minWidth);
			c.Width = Math.Max(c.MinimumWidth, maxWidth > 0 ? Math.Min(width, maxWidth) : width);
			HorzAlignment align = AppearanceCell.TextOptions.HAlignment;
			c.DefaultCellStyle.Alignment = align == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : align == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
			if (AppearanceCell.Options.UseBackColor) c.DefaultCellStyle.BackColor = AppearanceCell.BackColor;
			if (AppearanceCell.Options.UseForeColor) c.DefaultCellStyle.ForeColor = AppearanceCell.ForeColor;
			View?.OrderColumns();
		}
	}

	/// <summary>The columns of a view, by index or by field name.</summary>
	public class GridColumnCollection : IEnumerable<GridColumn>
	{
		readonly GridView view;
		readonly List<GridColumn> columns = new List<GridColumn>();
		internal GridColumnCollection(GridView view) { this.view = view; }
		public int Count => columns.Count;
		public GridColumn this[int index] => index >= 0 && index < columns.Count ? columns[index] : null;
		/// <summary>The column bound to a field (or so named).</summary>
		public GridColumn this[string fieldName] => columns.FirstOrDefault(c => c.FieldName == fieldName) ?? columns.FirstOrDefault(c => c.Name == fieldName);
		public void AddRange(GridColumn[] newColumns) { foreach (GridColumn c in newColumns) { c.View = view; columns.Add(c); } view.BuildColumns(); }
		public int IndexOf(GridColumn column) => columns.IndexOf(column);
		public IEnumerator<GridColumn> GetEnumerator() => columns.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	/// <summary>Base of the grid's views.</summary>
	public class BaseView : Component, ISupportInitialize
	{
		GridControl gridControl;
		public string Name { get; set; }
		public GridControl GridControl { get => gridControl; set { if (gridControl == value) return; gridControl = value; OnGridControlChanged(); } }
		protected virtual void OnGridControlChanged() { }
		public virtual void BeginInit() { }
		public virtual void EndInit() { }
	}

	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
		public int PrevFocusedRowHandle { get; }
		public int FocusedRowHandle { get; }
	}

	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object Value { get; }
	}

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum NewItemRowPosition { None, Top, Bottom }

	public class InitNewRowEventArgs : EventArgs
	{
		public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
		public int RowHandle { get; }
	}

	public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

	public class GridOptionsBehavior
	{
		readonly GridView view;
		DefaultBoolean allowAddRows = DefaultBoolean.Default, allowDeleteRows = DefaultBoolean.Default;
		internal GridOptionsBehavior(GridView view) { this.view = view; }
		public DefaultBoolean AllowAddRows { get => allowAddRows; set { allowAddRows = value; view.ApplyOptions(); } }
		public DefaultBoolean AllowDeleteRows { get => allowDeleteRows; set { allowDeleteRows = value; view.ApplyOptions(); } }
	}

	public class GridOptionsCustomization
	{
		readonly GridView view;
		bool allowColumnMoving = true, allowSort = true;
		internal GridOptionsCustomization(GridView view) { this.view = view; }
		public bool AllowColumnMoving { get => allowColumnMoving; set { allowColumnMoving = value; view.ApplyOptions(); } }
		/// <summary>
		/// AllowFilter is only stored and changes nothing in this stub. DevExpress shows filter
		/// dropdown buttons in the column headers while it is true.
		/// </summary>
		public bool AllowFilter { get; set; } = true;
		public bool AllowQuickHideColumns { get; set; } = true;
		public bool AllowSort { get => allowSort; set { allowSort = value; view.ApplyOptions(); } }
	}

	public class GridOptionsView
	{
		readonly GridView view;
		NewItemRowPosition newItemRowPosition;
		internal GridOptionsView(GridView view) { this.view = view; }
		public NewItemRowPosition NewItemRowPosition { get => newItemRowPosition; set { newItemRowPosition = value; view.ApplyOptions(); } }
		/// <summary>
		/// ShowGroupPanel is only stored and no group panel is ever drawn. DevExpress shows the
		/// group panel above the column headers while this is true.
		/// </summary>
		public bool ShowGroupPanel { get; set; } = true;
	}

	/// <summary>A table view of the grid's rows.</summary>
	public class GridView : BaseView
	{
		int lastFocusedRow = GridControl.InvalidRowHandle;
		bool building;

		public GridView()
		{
			Columns = new GridColumnCollection(this);
			OptionsBehavior = new GridOptionsBehavior(this);
			OptionsCustomization = new GridOptionsCustomization(this);
			OptionsView = new GridOptionsView(this);
		}

		public GridColumnCollection Columns { get; }
		public GridOptionsBehavior OptionsBehavior { get; }
		public GridOptionsCustomization OptionsCustomization { get; }
		public GridOptionsView OptionsView { get; }

		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event CellValueChangedEventHandler CellValueChanged;
		public event InitNewRowEventHandler InitNewRow;

		DataGridView Grid => GridControl?.Grid;

		protected override void OnGridControlChanged()
		{
			DataGridView grid = Grid;
			if (grid == null) return;
			grid.CurrentCellChanged += (s, e) => RaiseFocusedRowChanged();
			grid.CellValueChanged += (s, e) =>
			{
				if (building || e.RowIndex < 0 || e.ColumnIndex < 0) return;
				GridColumn column = ColumnOf(grid.Columns[e.ColumnIndex]);
				if (column != null) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, GetRowCellValue(e.RowIndex, column)));
			};
			grid.CurrentCellDirtyStateChanged += (s, e) =>
			{
				// combo cells commit at once, so CellValueChanged follows the choice
				if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewComboBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
			};
			grid.UserAddedRow += (s, e) => InitNewRow?.Invoke(this, new InitNewRowEventArgs(e.Row.Index - 1));
			((ListGrid)grid).NewRowEntered = AddNewItem;
			grid.CellContentClick += (s, e) =>
			{
				if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
				GridColumn column = ColumnOf(grid.Columns[e.ColumnIndex]);
				// In this stub the column is drawn as plain button cells with no text, and any
				// click on a cell raises ButtonClick once for the item's first button, or a new
				// Ellipsis button when it has none. A DevExpress button editor shows its text next
				// to every visible button, and ButtonClick names the button actually pressed.
				if (column?.ColumnEdit is RepositoryItemButtonEdit buttons && !(buttons is RepositoryItemComboBox))
				{
					EditorButton button = buttons.Buttons.FirstOrDefault() ?? new EditorButton();
					buttons.RaiseButtonClick(grid, new ButtonPressedEventArgs(button));
				}
			};
			GridControl.Bind();
			ApplyOptions();
		}

		/// <summary>The new-item row got the focus in a column: appends a new item to the list, focuses its row there and raises InitNewRow.</summary>
		void AddNewItem(int column)
		{
			DataGridView grid = Grid;
			if (grid == null || !(GridControl.List is IBindingList list) || !list.AllowNew) return;
			object item = list.AddNew();
			int row = list.IndexOf(item);
			(list as ICancelAddNew)?.EndNew(row);
			if (row < 0 || row >= grid.Rows.Count) return;
			grid.CurrentCell = grid.Rows[row].Cells[column];
			InitNewRow?.Invoke(this, new InitNewRowEventArgs(row));
		}

		GridColumn ColumnOf(DataGridViewColumn shown) => Columns.FirstOrDefault(c => c.Shown == shown);

		/// <summary>Makes the DataGridView columns from the view's columns.</summary>
		internal void BuildColumns()
		{
			DataGridView grid = Grid;
			if (grid == null || building) return;
			building = true;
			try
			{
				PropertyDescriptorCollection properties = GridControl.RowProperties;
				grid.CurrentCell = null;
				grid.Columns.Clear();
				foreach (GridColumn column in Columns)
				{
					DataGridViewColumn shown;
					if (column.ColumnEdit is RepositoryItemComboBox combo)
					{
						var c = new DataGridViewComboBoxColumn { CellTemplate = new ListComboCell(), DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox, FlatStyle = FlatStyle.Flat };
						foreach (object item in combo.Items) c.Items.Add(item);
						combo.Items.CollectionChanged += (s, e) => { c.Items.Clear(); foreach (object item in combo.Items) c.Items.Add(item); };
						shown = c;
					}
					else if (column.ColumnEdit is RepositoryItemButtonEdit)
						shown = new DataGridViewButtonColumn { FlatStyle = FlatStyle.Flat };
					else if (column.ColumnEdit is RepositoryItemCheckEdit)
						shown = new DataGridViewCheckBoxColumn();
					else
						shown = new DataGridViewTextBoxColumn();
					if (!string.IsNullOrEmpty(column.FieldName) && properties?.Find(column.FieldName, false) != null) shown.DataPropertyName = column.FieldName;
					shown.Name = column.Name ?? column.FieldName;
					shown.SortMode = OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
					column.Shown = shown;
					grid.Columns.Add(shown);
				}
				foreach (GridColumn column in Columns) column.Apply();
				OrderColumns();
			}
			finally { building = false; }
		}

		/// <summary>Orders the shown columns by VisibleIndex.</summary>
		internal void OrderColumns()
		{
			if (Grid == null) return;
			int index = 0;
			foreach (GridColumn column in Columns.Where(c => c.Shown != null && c.Shown.DataGridView != null).OrderBy(c => c.Visible ? c.VisibleIndex : int.MaxValue).ThenBy(c => c.ColumnHandle))
				column.Shown.DisplayIndex = Math.Min(index++, Grid.Columns.Count - 1);
		}

		internal void ApplyOptions()
		{
			DataGridView grid = Grid;
			if (grid == null) return;
			grid.AllowUserToAddRows = OptionsBehavior.AllowAddRows != DefaultBoolean.False && OptionsView.NewItemRowPosition != NewItemRowPosition.None;
			grid.AllowUserToDeleteRows = OptionsBehavior.AllowDeleteRows == DefaultBoolean.True;
			grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
			foreach (DataGridViewColumn c in grid.Columns) c.SortMode = OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
		}

		/// <summary>The handle (list index) of the focused row; the new-item row has NewItemRowHandle.</summary>
		public int FocusedRowHandle
		{
			get
			{
				DataGridViewCell cell = Grid?.CurrentCell;
				if (cell == null) return GridControl.InvalidRowHandle;
				return Grid.Rows[cell.RowIndex].IsNewRow ? GridControl.NewItemRowHandle : cell.RowIndex;
			}
			set
			{
				DataGridView grid = Grid;
				if (grid == null) return;
				int row = value == GridControl.NewItemRowHandle ? grid.Rows.Count - 1 : value;
				if (row < 0 || row >= grid.Rows.Count) return;
				int col = grid.CurrentCell?.ColumnIndex ?? -1;
				if (col < 0 || !grid.Columns[col].Visible) col = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible)?.Index ?? -1;
				if (col >= 0) grid.CurrentCell = grid.Rows[row].Cells[col];
				RaiseFocusedRowChanged();
			}
		}

		/// <summary>The focused column.</summary>
		public GridColumn FocusedColumn
		{
			get { DataGridViewCell cell = Grid?.CurrentCell; return cell == null ? null : ColumnOf(Grid.Columns[cell.ColumnIndex]); }
			set { if (value?.Shown != null && Grid?.CurrentCell != null && value.Shown.Visible) Grid.CurrentCell = Grid.Rows[Grid.CurrentCell.RowIndex].Cells[value.Shown.Index]; }
		}

		/// <summary>The list object of a row.</summary>
		public object GetRow(int rowHandle)
		{
			IList list = GridControl?.List;
			return list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
		}

		/// <summary>The value of a cell: the row object's FieldName property, or what the cell holds.</summary>
		public object GetRowCellValue(int rowHandle, GridColumn column)
		{
			if (column == null) return null;
			object row = GetRow(rowHandle);
			PropertyDescriptor property = row == null || string.IsNullOrEmpty(column.FieldName) ? null : TypeDescriptor.GetProperties(row).Find(column.FieldName, false);
			if (property != null) return property.GetValue(row);
			DataGridView grid = Grid;
			return grid != null && column.Shown != null && rowHandle >= 0 && rowHandle < grid.Rows.Count ? grid.Rows[rowHandle].Cells[column.Shown.Index].Value : null;
		}

		/// <summary>Sets the value of a cell and raises CellValueChanged.</summary>
		public void SetRowCellValue(int rowHandle, GridColumn column, object value)
		{
			if (column == null) return;
			object row = GetRow(rowHandle);
			PropertyDescriptor property = row == null || string.IsNullOrEmpty(column.FieldName) ? null : TypeDescriptor.GetProperties(row).Find(column.FieldName, false);
			building = true;
			try
			{
				if (property != null) { property.SetValue(row, value); Grid?.InvalidateRow(rowHandle); }
				else if (Grid != null && column.Shown != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count) Grid.Rows[rowHandle].Cells[column.Shown.Index].Value = value;
			}
			finally { building = false; }
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
		}

		/// <summary>Ends the cell edit in progress, keeping its value.</summary>
		public void CloseEditor() => Grid?.EndEdit();

		void RaiseFocusedRowChanged()
		{
			int row = FocusedRowHandle;
			if (row == lastFocusedRow) return;
			int prev = lastFocusedRow;
			lastFocusedRow = row;
			FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, row));
		}

		public override void EndInit() { BuildColumns(); ApplyOptions(); }
	}
}
