// Stand-in for the DevExpress WinForms suite (not served by any registry).
// DevExpress.XtraTreeList: a tree list built on a WinForms TreeView; each node carries its column values and a Tag.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public class FocusedNodeChangedEventArgs : EventArgs
	{
		public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
		public TreeListNode OldNode { get; }
		public TreeListNode Node { get; }
	}

	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) { Column = column; Node = node; Value = value; }
		public TreeListColumn Column { get; }
		public TreeListNode Node { get; }
		public object Value { get; }
	}

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	/// <summary>A tree of nodes with column values; the first column is the text shown.</summary>
	public class TreeList : Control, ISupportInitialize
	{
		readonly TreeView view;
		readonly TreeListNodes nodes;
		TreeListNode lastFocused;
		int nextId;
		object selectImageList, stateImageList;

		public TreeList()
		{
			view = new TreeView { Dock = DockStyle.Fill, HideSelection = false, BorderStyle = BorderStyle.None, FullRowSelect = true };
			nodes = new TreeListNodes(this, null);
			Columns = new TreeListColumnCollection(this);
			view.AfterSelect += (s, e) => RaiseFocusChanged();
			view.AfterLabelEdit += OnAfterLabelEdit;
			view.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right) view.SelectedNode = e.Node; };
			view.NodeMouseDoubleClick += (s, e) => OnDoubleClick(EventArgs.Empty);
			view.MouseDown += (s, e) => { view.Focus(); OnMouseDown(e); };
			view.MouseUp += (s, e) => OnMouseUp(e);
			view.KeyDown += (s, e) => OnKeyDown(e);
			Controls.Add(view);
			Size = new Size(200, 300);
		}

		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public event CellValueChangedEventHandler CellValueChanged;

		/// <summary>The top-level nodes.</summary>
		public TreeListNodes Nodes => nodes;
		public TreeListColumnCollection Columns { get; }
		internal TreeView View => view;

		/// <summary>Images of the nodes (ImageIndex and SelectImageIndex).</summary>
		public object SelectImageList { get => selectImageList; set { selectImageList = value; view.ImageList = value as ImageList ?? (value as Utils.ImageCollection)?.List; } }
		/// <summary>Images of the node states (StateImageIndex).</summary>
		public object StateImageList { get => stateImageList; set { stateImageList = value; view.StateImageList = value as ImageList ?? (value as Utils.ImageCollection)?.List; } }

		/// <summary>The node that has the focus.</summary>
		public TreeListNode FocusedNode
		{
			get => NodeFor(view.SelectedNode);
			set => view.SelectedNode = value?.TreeNode;
		}

		/// <summary>Focuses a node and returns its Id (-1 for none).</summary>
		public int SetFocusedNode(TreeListNode node)
		{
			FocusedNode = node;
			RaiseFocusChanged();
			return node?.Id ?? -1;
		}

		/// <summary>Adds a node with its column values under a parent (null: at the top).</summary>
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
		{
			object[] values = nodeData as object[] ?? new[] { nodeData };
			var node = new TreeListNode(this, nextId++, values);
			(parentNode?.Nodes ?? nodes).Append(node);
			return node;
		}

		/// <summary>Removes all nodes.</summary>
		public void ClearNodes()
		{
			nodes.Clear();
			nextId = 0;
			RaiseFocusChanged();
		}

		public void ExpandAll() => view.ExpandAll();

		/// <summary>The place of a node among its siblings.</summary>
		public int GetNodeIndex(TreeListNode node) => node.TreeNode.Index;

		/// <summary>Moves a node to a place among its siblings.</summary>
		public void SetNodeIndex(TreeListNode node, int index)
		{
			TreeNodeCollection siblings = node.TreeNode.Parent?.Nodes ?? view.Nodes;
			bool focused = view.SelectedNode == node.TreeNode;
			siblings.Remove(node.TreeNode);
			siblings.Insert(index, node.TreeNode);
			if (focused) view.SelectedNode = node.TreeNode;
		}

		/// <summary>Removes a node with its children. A focused node hands the focus to the next node,
		/// else the previous one, else its parent, as the suite's tree list does.</summary>
		public void DeleteNode(TreeListNode node)
		{
			TreeNode deleted = node.TreeNode;
			bool focused = view.SelectedNode == deleted;
			TreeNode next = deleted.NextNode ?? deleted.PrevNode ?? deleted.Parent;
			deleted.Remove();
			if (focused) view.SelectedNode = next;
			RaiseFocusChanged();
		}

		internal void ColumnsChanged()
		{
			TreeListColumn first = Columns.Count > 0 ? Columns[0] : null;
			// In this stub only the first column can be edited, through the TreeView's label
			// editing. The suite's tree list edits the cells of any editable column in place.
			view.LabelEdit = first != null && first.OptionsColumn.AllowEdit && !first.OptionsColumn.ReadOnly;
		}

		void OnAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			TreeListNode node = NodeFor(e.Node);
			if (node == null || e.Label == null) return;
			node.SetValue(0, e.Label);
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(Columns[0], node, e.Label));
		}

		void RaiseFocusChanged()
		{
			TreeListNode node = FocusedNode;
			if (node == lastFocused) return;
			TreeListNode old = lastFocused;
			lastFocused = node;
			FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
		}

		internal static TreeListNode NodeFor(TreeNode treeNode) => treeNode?.Tag as TreeListNode;

		/// <summary>
		/// BeginInit and EndInit do nothing in this stub. The suite's tree list uses them to hold
		/// back layout and updates until initialization ends.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }
	}

}

namespace DevExpress.XtraTreeList.Nodes
{
	/// <summary>A node of a tree list: column values, a Tag and child nodes.</summary>
	public class TreeListNode
	{
		readonly object[] values;
		internal readonly TreeNode TreeNode;
		int stateImageIndex = -1;

		internal TreeListNode(DevExpress.XtraTreeList.TreeList treeList, int id, object[] values)
		{
			TreeList = treeList;
			Id = id;
			this.values = (object[])values.Clone();
			// Only the first value becomes text in the WinForms TreeView. The other column values
			// are kept and returned by GetValue but never drawn, whereas the suite's tree list
			// shows a cell for each visible column.
			TreeNode = new TreeNode(values.Length > 0 ? values[0]?.ToString() ?? "" : "") { Tag = this };
			Nodes = new TreeListNodes(treeList, this);
		}

		public DevExpress.XtraTreeList.TreeList TreeList { get; }
		public int Id { get; }
		public object Tag { get; set; }
		public TreeListNodes Nodes { get; }
		public TreeListNode ParentNode => DevExpress.XtraTreeList.TreeList.NodeFor(TreeNode.Parent);
		public TreeListNode FirstNode => Nodes.FirstNode;
		public TreeListNode NextNode => DevExpress.XtraTreeList.TreeList.NodeFor(TreeNode.NextNode);
		public bool HasChildren => Nodes.Count > 0;
		public int Level => TreeNode.Level;
		public int ImageIndex { get => TreeNode.ImageIndex; set => TreeNode.ImageIndex = value; }
		public int SelectImageIndex { get => TreeNode.SelectedImageIndex; set => TreeNode.SelectedImageIndex = value; }
		public int StateImageIndex { get => stateImageIndex; set { stateImageIndex = value; if (TreeNode.TreeView?.StateImageList != null) TreeNode.StateImageIndex = value; } }

		/// <summary>The value of a column (0: the text shown).</summary>
		public object GetValue(int columnIndex) => columnIndex >= 0 && columnIndex < values.Length ? values[columnIndex] : null;

		public void SetValue(int columnIndex, object value)
		{
			if (columnIndex < 0 || columnIndex >= values.Length) return;
			values[columnIndex] = value;
			if (columnIndex == 0) TreeNode.Text = value?.ToString() ?? "";
		}

		public override string ToString() => TreeNode.Text;
	}

	/// <summary>The child nodes of a node (or the top nodes of a tree list).</summary>
	public class TreeListNodes : IEnumerable<TreeListNode>
	{
		readonly DevExpress.XtraTreeList.TreeList treeList;
		readonly TreeListNode owner;
		internal TreeListNodes(DevExpress.XtraTreeList.TreeList treeList, TreeListNode owner) { this.treeList = treeList; this.owner = owner; }
		TreeNodeCollection Target => owner != null ? owner.TreeNode.Nodes : treeList.View.Nodes;
		public int Count => Target.Count;
		public TreeListNode this[int index] => DevExpress.XtraTreeList.TreeList.NodeFor(Target[index]);
		public TreeListNode FirstNode => Count > 0 ? this[0] : null;
		internal void Append(TreeListNode node) => Target.Add(node.TreeNode);
		internal void Clear() => Target.Clear();
		public IEnumerator<TreeListNode> GetEnumerator() => Target.Cast<TreeNode>().Select(DevExpress.XtraTreeList.TreeList.NodeFor).ToList().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public class OptionsColumn
	{
		readonly TreeListColumn owner;
		bool allowEdit = true, readOnly;
		internal OptionsColumn(TreeListColumn owner) { this.owner = owner; }
		public bool AllowEdit { get => allowEdit; set { allowEdit = value; owner.Changed(); } }
		public bool ReadOnly { get => readOnly; set { readOnly = value; owner.Changed(); } }
	}

	/// <summary>A column of a tree list.</summary>
	public class TreeListColumn
	{
		public TreeListColumn() { OptionsColumn = new OptionsColumn(this); }
		internal DevExpress.XtraTreeList.TreeList TreeList;
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// Visible, VisibleIndex, Width and Caption are only stored in this stub and change nothing
		/// on screen, since no column headers or cells are drawn.
		/// </summary>
		public bool Visible { get; set; } = true;
		public int VisibleIndex { get; set; }
		public int Width { get; set; } = 100;
		public OptionsColumn OptionsColumn { get; }
		internal void Changed() => TreeList?.ColumnsChanged();
	}

	public class TreeListColumnCollection : IEnumerable<TreeListColumn>
	{
		readonly DevExpress.XtraTreeList.TreeList treeList;
		readonly List<TreeListColumn> columns = new List<TreeListColumn>();
		internal TreeListColumnCollection(DevExpress.XtraTreeList.TreeList treeList) { this.treeList = treeList; }
		public int Count => columns.Count;
		/// <summary>A column by index; the first columns exist as soon as they are asked for.</summary>
		public TreeListColumn this[int index]
		{
			get
			{
				while (columns.Count <= index) Add(new TreeListColumn { VisibleIndex = columns.Count });
				return columns[index];
			}
		}
		public void Add(TreeListColumn column) { column.TreeList = treeList; columns.Add(column); treeList.ColumnsChanged(); }
		public void AddRange(TreeListColumn[] newColumns) { foreach (TreeListColumn c in newColumns) Add(c); }
		public IEnumerator<TreeListColumn> GetEnumerator() => columns.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
