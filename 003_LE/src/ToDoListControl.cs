/*
 * Lists the current user's to-do entries by due date, open ones only unless "Show completed" is
 * ticked. Entries can be added, marked as done by a double-click or through the context menu,
 * and removed. Initialize loads the list the first time the host shows the control, and
 * IsInitialized tells the host whether that has happened.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// The user's to-do list pane.
	/// </summary>
	public class ToDoListControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView toDoListView;
		private System.Windows.Forms.ColumnHeader subjectColumnHeader;
		private System.Windows.Forms.ColumnHeader dueDateColumnHeader;
		private System.Windows.Forms.CheckBox showAllCheckBox;
		private System.Windows.Forms.LinkLabel addLinkLabel;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem completeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeMenuItem;

		/// <summary>
		/// Owned by the control: replaced on each Initialize and disposed with the control.
		/// </summary>
		private ToDoList listOfToDos = null;
		/// <summary>
		/// Until Initialize runs, RefreshList does nothing, so ticking Show completed early only
		/// takes effect at the first load.
		/// </summary>
		private bool isInitialized = false;

		public ToDoListControl()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) components.Dispose();
				if (listOfToDos != null) listOfToDos.Dispose();
				listOfToDos = null;
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer code. A double-click on the list goes to the same handler as Mark as completed,
		/// and MultiSelect is off, so at most one entry is ever selected.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toDoListView = new System.Windows.Forms.ListView();
			this.subjectColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.dueDateColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.showAllCheckBox = new System.Windows.Forms.CheckBox();
			this.addLinkLabel = new System.Windows.Forms.LinkLabel();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.completeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// toDoListView
			// 
			this.toDoListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.toDoListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.subjectColumnHeader,
			this.dueDateColumnHeader});
			this.toDoListView.ContextMenuStrip = this.contextMenu;
			this.toDoListView.FullRowSelect = true;
			this.toDoListView.HideSelection = false;
			this.toDoListView.Location = new System.Drawing.Point(3, 3);
			this.toDoListView.MultiSelect = false;
			this.toDoListView.Name = "toDoListView";
			this.toDoListView.Size = new System.Drawing.Size(246, 428);
			this.toDoListView.TabIndex = 0;
			this.toDoListView.View = System.Windows.Forms.View.Details;
			this.toDoListView.DoubleClick += new System.EventHandler(this.completeMenuItem_Click);
			this.toDoListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toDoListView_KeyDown);
			// 
			// subjectColumnHeader
			// 
			this.subjectColumnHeader.Text = "Subject";
			this.subjectColumnHeader.Width = 150;
			// 
			// dueDateColumnHeader
			// 
			this.dueDateColumnHeader.Text = "Due";
			this.dueDateColumnHeader.Width = 80;
			// 
			// showAllCheckBox
			// 
			this.showAllCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.showAllCheckBox.AutoSize = true;
			this.showAllCheckBox.Location = new System.Drawing.Point(5, 437);
			this.showAllCheckBox.Name = "showAllCheckBox";
			this.showAllCheckBox.TabIndex = 1;
			this.showAllCheckBox.Text = "Show completed";
			this.showAllCheckBox.CheckedChanged += new System.EventHandler(this.showAllCheckBox_CheckedChanged);
			// 
			// addLinkLabel
			// 
			this.addLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.addLinkLabel.AutoSize = true;
			this.addLinkLabel.Location = new System.Drawing.Point(170, 438);
			this.addLinkLabel.Name = "addLinkLabel";
			this.addLinkLabel.TabIndex = 2;
			this.addLinkLabel.TabStop = true;
			this.addLinkLabel.Text = "Add to-do...";
			this.addLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.addLinkLabel_LinkClicked);
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.completeMenuItem,
			this.removeMenuItem});
			this.contextMenu.Name = "contextMenu";
			// 
			// completeMenuItem
			// 
			this.completeMenuItem.Name = "completeMenuItem";
			this.completeMenuItem.Text = "Mark as completed";
			this.completeMenuItem.Click += new System.EventHandler(this.completeMenuItem_Click);
			// 
			// removeMenuItem
			// 
			this.removeMenuItem.Name = "removeMenuItem";
			this.removeMenuItem.Text = "Remove";
			this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
			// 
			// ToDoListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toDoListView);
			this.Controls.Add(this.showAllCheckBox);
			this.Controls.Add(this.addLinkLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ToDoListControl";
			this.Size = new System.Drawing.Size(252, 460);
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public bool IsInitialized
		{
			get { return isInitialized; }
		}

		/// <summary>
		/// Loads the user's to-do entries.
		/// </summary>
		public void Initialize()
		{
			// Calling Initialize again disposes the old list and loads a fresh one.
			if (listOfToDos != null) listOfToDos.Dispose();
			listOfToDos = new ToDoList();
			// Set before Open so the first load already honours the check box.
			listOfToDos.ShowAllItems = showAllCheckBox.Checked;
			listOfToDos.Open();
			isInitialized = true;
			FillList();
		}

		private void RefreshList()
		{
			if (!isInitialized) return;
			listOfToDos.ShowAllItems = showAllCheckBox.Checked;
			// Reuses the open list: the filter is reapplied and the rows reloaded, then the view
			// is rebuilt.
			listOfToDos.Refresh();
			FillList();
		}

		private void FillList()
		{
			toDoListView.BeginUpdate();
			toDoListView.Items.Clear();
			for (int i = 0; i < listOfToDos.Count; i++)
			{
				ListViewItem item = new ListViewItem(listOfToDos.GetFieldAsString(i, "Subject"));
				System.Data.SqlTypes.SqlDateTime dueDate = listOfToDos.GetFieldAsDateTime(i, "DueDate");
				// An entry without a due date gets an empty Due cell.
				item.SubItems.Add(dueDate.IsNull ? string.Empty : dueDate.Value.ToShortDateString());
				// The ID kept in Tag is what GetSelectedID unboxes, so it must stay an int.
				item.Tag = listOfToDos.GetFieldAsInt(i, "ID");
				// Entries at 100 percent or more are greyed, which is how completed rows stand out
				// when Show completed is ticked.
				if (listOfToDos.GetFieldAsInt(i, "PercentComplete") >= 100)
					item.ForeColor = System.Drawing.SystemColors.GrayText;
				toDoListView.Items.Add(item);
			}
			toDoListView.EndUpdate();
		}

		private int GetSelectedID()
		{
			// -1 means no selection; each handler that calls this returns at once on it.
			if (toDoListView.SelectedItems.Count < 1) return -1;
			return (int)toDoListView.SelectedItems[0].Tag;
		}

		private void addLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (!ToDo.CanAdd())
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}
			// The form is disposed along with its to-do. The list is refreshed whatever the
			// result, since a cancelled entry has already been removed by the form.
			using (ToDoDetailForm form = new ToDoDetailForm(string.Empty))
			{
				form.ShowDialog();
			}
			RefreshList();
		}

		/// <summary>
		/// Sets the selected entry to 100 percent complete.
		/// </summary>
		private void completeMenuItem_Click(object sender, EventArgs e)
		{
			int ID = GetSelectedID();
			if (ID == -1) return;
			if (!ToDo.CanEdit())
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}

			StringList errors = new StringList();
			// The entry is opened afresh by ID, and only its percentage changes before it is
			// saved.
			using (ToDo toDo = new ToDo(ID))
			{
				toDo.SetFieldValue("PercentComplete", 100);
				if (!toDo.Save(ref errors))
					UI.ShowErrorDialog(errors.Text);
			}
			// With Show completed off, the completed entry drops out of the list here.
			RefreshList();
		}

		private void removeMenuItem_Click(object sender, EventArgs e)
		{
			int ID = GetSelectedID();
			if (ID == -1) return;
			if (!ToDo.CanRemove())
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}
			if (UI.ShowQueryDialog(ToDo.QUERY_REMOVETODOITEM) != DialogResult.Yes) return;

			// Removal goes through the open list by ID, and the view is refreshed even when it
			// fails.
			if (!listOfToDos.Remove(ID))
				UI.ShowErrorDialog(ToDo.ERROR_CANTDELETETODOITEM);
			RefreshList();
		}

		private void toDoListView_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete takes the same path as the menu, with its permission check and confirmation.
			if (e.KeyCode == Keys.Delete)
				removeMenuItem_Click(sender, e);
		}

		private void showAllCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			RefreshList();
		}
	}
}
