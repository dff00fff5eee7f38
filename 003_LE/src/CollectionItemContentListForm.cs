/*
 * Shows the contents of one item (its tracks, chapters or articles) in a large resizable window,
 * with the same content list control the item editor holds, so that a long list can be added to,
 * edited, copied, removed and reordered comfortably. The caller passes the item's content list,
 * which the control works on directly; IsModified then tells the caller whether it has to reload
 * its own view of that list.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class CollectionItemContentListForm : System.Windows.Forms.Form
	{
		private CollectionItemContentListControl contentListControl;
		private System.Windows.Forms.Panel footerPanel;
		private System.Windows.Forms.Button doneButton;

		private CollectionItemContentList listOfContentItems;

		private System.ComponentModel.IContainer components = null;

		#region Class Properties
		/// <summary>
		/// True when the list was changed, and so reloaded, while the form was open.
		/// </summary>
		public bool IsModified
		{
			get { return this.listOfContentItems.IsModified; }
		}
		#endregion

		#region Constructors
		public CollectionItemContentListForm(CollectionItemContentList listOfContentItems)
		{
			InitializeComponent();

			this.listOfContentItems = listOfContentItems;
			this.Text = "Contents - " + CollectionItem.GetTitle(listOfContentItems.CollectionItemID);

			// Initialize marks the list as unmodified, so IsModified reports only changes made here.
			this.contentListControl.Initialize(listOfContentItems);
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.contentListControl = new LE.CollectionItemContentListControl();
			this.footerPanel = new System.Windows.Forms.Panel();
			this.doneButton = new System.Windows.Forms.Button();
			this.footerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// contentListControl
			// 
			this.contentListControl.BackColor = System.Drawing.Color.Transparent;
			this.contentListControl.Disabled = false;
			this.contentListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentListControl.IsDesigning = false;
			this.contentListControl.Location = new System.Drawing.Point(0, 0);
			this.contentListControl.Name = "contentListControl";
			this.contentListControl.ShowBrowseButton = false;
			this.contentListControl.Size = new System.Drawing.Size(584, 400);
			this.contentListControl.TabIndex = 0;
			// 
			// footerPanel
			// 
			this.footerPanel.Controls.Add(this.doneButton);
			this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.footerPanel.Location = new System.Drawing.Point(0, 400);
			this.footerPanel.Name = "footerPanel";
			this.footerPanel.Size = new System.Drawing.Size(584, 41);
			this.footerPanel.TabIndex = 1;
			// 
			// doneButton
			// 
			this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(497, 9);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 25);
			this.doneButton.TabIndex = 0;
			this.doneButton.Text = "Done";
			// 
			// CollectionItemContentListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(584, 441);
			this.Controls.Add(this.contentListControl);
			this.Controls.Add(this.footerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "CollectionItemContentListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.footerPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
