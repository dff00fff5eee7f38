/*
 * Stand-in for the DevExpress XtraTreeList control, with the members CategoryListForm uses, on a
 * WinForms TreeView. Bound to a DataSet, DataTable or DataView, it builds one node per record and
 * hangs each under the node whose ID equals its ParentID (the TreeList's default key and parent
 * field names); a record without such a parent is a root. A node's text is the values of the
 * visible columns in their order. Nodes are sorted by the column given a sort order, can be found
 * by key, and with DragNodes set can be dragged onto each other: the drop target's DragDrop
 * handler receives the dragged TreeListNode in the drag data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public class TreeList : TreeView, ISupportInitialize
	{
		private const string KEYFIELDNAME = "ID";
		private const string PARENTFIELDNAME = "ParentID";

		private object dataSource;
		private int reloadLocks;
		private Dictionary<int, TreeListNode> nodesByKey = new Dictionary<int, TreeListNode>();
		private TreeListColumnCollection columns = new TreeListColumnCollection();
		private OptionsView optionsView = new OptionsView();
		private OptionsBehavior optionsBehavior = new OptionsBehavior();
		private OptionsSelection optionsSelection = new OptionsSelection();

		public TreeList()
		{
			this.HideSelection = false;
			this.AllowDrop = true;
		}

		public TreeListColumnCollection Columns { get { return columns; } }
		public OptionsView OptionsView { get { return optionsView; } }
		public OptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
		public OptionsSelection OptionsSelection { get { return optionsSelection; } }

		/// <summary>
		/// Setting the source rebuilds the nodes; a DataSet gives its first table.
		/// </summary>
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				ReloadNodes();
			}
		}

		public TreeListNode FocusedNode
		{
			get { return this.SelectedNode as TreeListNode; }
		}

		public void SetFocusedNode(TreeListNode node)
		{
			this.SelectedNode = node;
		}

		public void MoveFirst()
		{
			if (this.Nodes.Count > 0)
				this.SelectedNode = this.Nodes[0];
		}

		public void MakeNodeVisible(TreeListNode node)
		{
			node.EnsureVisible();
		}

		/// <summary>
		/// The node whose record has this ID, or null.
		/// </summary>
		public TreeListNode FindNodeByKeyID(int keyID)
		{
			TreeListNode node;
			nodesByKey.TryGetValue(keyID, out node);
			return node;
		}

		/// <summary>
		/// While locked, the nodes are not rebuilt; the last unlock rebuilds them from the source.
		/// </summary>
		public void LockReloadNodes()
		{
			reloadLocks++;
		}

		public void UnlockReloadNodes()
		{
			if (reloadLocks > 0)
				reloadLocks--;
			ReloadNodes();
		}

		public void ClearSorting()
		{
			foreach (TreeListColumn column in columns)
				column.SortOrder = SortOrder.None;
		}

		/// <summary>
		/// Column sort orders set between BeginSort and EndSort are applied by EndSort.
		/// </summary>
		public void BeginSort()
		{
		}

		public void EndSort()
		{
			ApplySort();
		}

		public TreeListHitInfo CalcHitInfo(Point point)
		{
			return new TreeListHitInfo(this.GetNodeAt(point) as TreeListNode);
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}

		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			base.OnItemDrag(e);
			if (optionsBehavior.DragNodes && e.Item is TreeListNode)
				this.DoDragDrop(new DataObject(typeof(TreeListNode).FullName, e.Item), DragDropEffects.Move);
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			if (optionsBehavior.DragNodes && e.Data.GetDataPresent(typeof(TreeListNode)))
				e.Effect = DragDropEffects.Move;
			else
				e.Effect = DragDropEffects.None;
			base.OnDragOver(e);
		}

		private void ReloadNodes()
		{
			if (reloadLocks > 0)
				return;

			this.BeginUpdate();
			try
			{
				this.Nodes.Clear();
				nodesByKey.Clear();

				DataView view = GetView();
				if (view == null)
					return;

				List<TreeListNode> nodes = new List<TreeListNode>();
				for (int i = 0; i < view.Count; i++)
				{
					DataRow row = view[i].Row;
					TreeListNode node = new TreeListNode(i, row);
					node.Text = GetNodeText(node);
					nodes.Add(node);
					if (row[KEYFIELDNAME] != DBNull.Value)
						nodesByKey[Convert.ToInt32(row[KEYFIELDNAME])] = node;
				}

				foreach (TreeListNode node in nodes)
				{
					object parentKey = node.GetValue(PARENTFIELDNAME);
					TreeListNode parent = null;
					if (parentKey != DBNull.Value)
						nodesByKey.TryGetValue(Convert.ToInt32(parentKey), out parent);

					if (parent != null && parent != node)
						parent.Nodes.Add(node);
					else
						this.Nodes.Add(node);
				}
				ApplySort();
			}
			finally
			{
				this.EndUpdate();
			}
		}

		private DataView GetView()
		{
			if (dataSource is DataView)
				return (DataView)dataSource;
			if (dataSource is DataTable)
				return ((DataTable)dataSource).DefaultView;
			if (dataSource is DataSet && ((DataSet)dataSource).Tables.Count > 0)
				return ((DataSet)dataSource).Tables[0].DefaultView;
			return null;
		}

		private string GetNodeText(TreeListNode node)
		{
			List<TreeListColumn> shown = columns.FindAll(c => c.VisibleIndex >= 0);
			shown.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));

			List<string> values = new List<string>();
			foreach (TreeListColumn column in shown)
			{
				string value = node.GetValue(column.FieldName).ToString();
				if (value.Length > 0)
					values.Add(value);
			}
			return string.Join("  ", values.ToArray());
		}

		private void ApplySort()
		{
			TreeListColumn sortColumn = columns.Find(c => c.SortOrder != SortOrder.None);
			if (sortColumn == null)
				return;

			this.TreeViewNodeSorter = new NodeComparer(sortColumn.FieldName, sortColumn.SortOrder == SortOrder.Descending);
			this.Sort();
		}

		/// <summary>
		/// Orders nodes by one field's value; empty values come first.
		/// </summary>
		private class NodeComparer : IComparer
		{
			private string fieldName;
			private bool descending;

			public NodeComparer(string fieldName, bool descending)
			{
				this.fieldName = fieldName;
				this.descending = descending;
			}

			public int Compare(object x, object y)
			{
				object a = ((TreeListNode)x).GetValue(fieldName);
				object b = ((TreeListNode)y).GetValue(fieldName);
				int result;
				if (a == DBNull.Value || b == DBNull.Value)
					result = (a == DBNull.Value ? 0 : 1) - (b == DBNull.Value ? 0 : 1);
				else if (a is string)
					result = string.Compare((string)a, (string)b, StringComparison.CurrentCultureIgnoreCase);
				else
					result = ((IComparable)a).CompareTo(b);
				return descending ? -result : result;
			}
		}
	}

	/// <summary>
	/// What lies under a point of the tree: the node there, or null.
	/// </summary>
	public class TreeListHitInfo
	{
		private TreeListNode node;

		internal TreeListHitInfo(TreeListNode node)
		{
			this.node = node;
		}

		public TreeListNode Node { get { return node; } }
	}

	public class OptionsView
	{
		private bool showColumns = true;
		private bool showHorzLines = true;
		private bool showIndicator = true;

		public bool ShowColumns { get { return showColumns; } set { showColumns = value; } }
		public bool ShowHorzLines { get { return showHorzLines; } set { showHorzLines = value; } }
		public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; } }
	}

	public class OptionsBehavior
	{
		private bool dragNodes;
		private bool editable = true;

		/// <summary>
		/// Lets the user drag a node and drop it on another.
		/// </summary>
		public bool DragNodes { get { return dragNodes; } set { dragNodes = value; } }
		public bool Editable { get { return editable; } set { editable = value; } }
	}

	public class OptionsSelection
	{
		private bool invertSelection;

		public bool InvertSelection { get { return invertSelection; } set { invertSelection = value; } }
	}
}
