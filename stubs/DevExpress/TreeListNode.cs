/*
 * Stand-in for DevExpress XtraTreeList nodes: a node of the TreeList stand-in, built on a WinForms
 * TreeNode, for one record of the bound data.
 */
using System.Data;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode : TreeNode
	{
		private int id;
		private DataRow row;

		internal TreeListNode(int id, DataRow row)
		{
			this.id = id;
			this.row = row;
		}

		/// <summary>
		/// Index of the node's record in the bound list.
		/// </summary>
		public int Id
		{
			get { return id; }
		}

		public bool Expanded
		{
			get { return this.IsExpanded; }
			set
			{
				if (value)
					this.Expand();
				else
					this.Collapse();
			}
		}

		public TreeListNode ParentNode
		{
			get { return this.Parent as TreeListNode; }
		}

		public new TreeListNode PrevVisibleNode
		{
			get { return base.PrevVisibleNode as TreeListNode; }
		}

		/// <summary>
		/// The value of the named field in the node's record, whether or not a column shows it.
		/// </summary>
		public object GetValue(string fieldName)
		{
			return row[fieldName];
		}
	}
}
