/*
 * Shows how many copies a catalogued item has in a read-only edit box, and lets the user open the
 * copy list, add a new copy or remove one. Initialize must be called first: it stores the copy
 * list and looks up the parent item's media type, which Add later passes to the item factory. Add,
 * Remove, Edit and Refresh all end by calling ToggleControls, which rewrites the box text from the
 * list count. Add and Remove check membership permissions before doing anything and report a
 * refusal in an error dialog.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Security.Permissions;

namespace LE
{
	public class CollectionItemCopiesListControl : System.Windows.Forms.UserControl
	{
		private EditBoxControl copiesEditBoxControl;
		private            bool disabled;

		private System.ComponentModel.IContainer components = null;

		private bool isDesigning = false;

		private	      CollectionItemCopyList	listOfItemCopies;
		private		  Media					mediaTypeOfParentItem;

		public CollectionItemCopiesListControl()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			UI.ClearDataBindings( this );

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.copiesEditBoxControl = new EditBoxControl();
			this.SuspendLayout();
			// 
			// copiesEditBoxControl
			// 
			this.copiesEditBoxControl.AllowBrowsing = true;
			this.copiesEditBoxControl.AllowEditing = true;
			this.copiesEditBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.copiesEditBoxControl.Disabled = false;
			this.copiesEditBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.copiesEditBoxControl.IsDesigning = false;
			this.copiesEditBoxControl.Location = new System.Drawing.Point(4, 4);
			this.copiesEditBoxControl.Name = "copiesEditBoxControl";
			this.copiesEditBoxControl.ReadOnly = true;
			this.copiesEditBoxControl.Size = new System.Drawing.Size(98, 25);
			this.copiesEditBoxControl.TabIndex = 3;
			this.copiesEditBoxControl.OnClearButtonClickedEvent += new EditBoxControl.OnClearButtonClickedDelegate(this.copiesEditBoxControl_OnClearButtonClickedEvent);
			this.copiesEditBoxControl.OnButtonClickedEvent += new EditBoxControl.OnButtonClickedDelegate(this.copiesEditBoxControl_OnButtonClickedEvent);
			// 
			// CollectionItemCopiesListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.copiesEditBoxControl);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "CollectionItemCopiesListControl";
			this.Size = new System.Drawing.Size(106, 35);
			this.ResumeLayout(false);
		}

		public bool IsDesigning
		{
			get { return isDesigning; }
			set 
			{ 
				isDesigning = value;
				// Setting the property applies the state at once: design mode blanks the box, and
				// leaving it restores the count.
				this.toggleDesigningState();
			}
		}

		public bool Disabled
		{
			get { return disabled; }
			set { disabled = value; copiesEditBoxControl.Disabled = value; }
		}

		/// <summary>
		/// The edit box's clear button starts adding a new copy; it does not clear any text.
		/// </summary>
		private void copiesEditBoxControl_OnClearButtonClickedEvent()
		{
			this.Add();
		}

		private void copiesEditBoxControl_OnButtonClickedEvent()
		{
			this.Edit();
		}

		public void Initialize(CollectionItemCopyList itemCopyList)
		{
			listOfItemCopies = itemCopyList;

			int id = listOfItemCopies.ParentCollectionItemID;

			// The parent item is opened only to read its media type and is disposed straight away;
			// the type is kept for Add.
			using (CollectionItem parent = new CollectionItem(id))
			{
				mediaTypeOfParentItem = parent.GetMediaType();
			}

			ToggleControls();
		}

		public override void Refresh()
		{
			// ShowBusy(false) sits in finally, so the busy indicator is turned off even if the
			// list refresh throws.
			try
			{
				UI.ShowBusy( true );

				listOfItemCopies.Refresh();
				ToggleControls();
			}
			finally
			{
				UI.ShowBusy( false );
			}
		}

		private void ToggleControls()
		{
			// Returns quietly until Initialize has supplied a list, for example when IsDesigning
			// is set first.
			if ( listOfItemCopies == null )
				return;

			// An empty list shows a blank box rather than "0"; a list of three copies shows "3".
			if( listOfItemCopies.Count > 0 )
				copiesEditBoxControl.Text = listOfItemCopies.Count.ToString();
			else
				copiesEditBoxControl.Text = String.Empty;
		}

		public void toggleDesigningState()
		{
			if(isDesigning)
			{
				copiesEditBoxControl.IsDesigning = isDesigning;
				copiesEditBoxControl.Text = String.Empty;
			}
			else
			{
				copiesEditBoxControl.IsDesigning = isDesigning; 
				this.ToggleControls();
			}
		}

		private void Edit()
		{
			// The dialog works on the same list object, and the count is re-read after it closes,
			// whatever its result.
			using ( CollectionItemCopyListForm form = new CollectionItemCopyListForm( listOfItemCopies ) )
			{
				form.ShowDialog();

				ToggleControls();
			}
		}

		private void Add()
		{
			bool beginAddForm = Security.MembershipRole.GetFieldAsBool( "AllowAddNew" );

			if ( !beginAddForm )
			{
				UI.ShowErrorDialog( "Your membership does not have permission to perform this action." );
				return;
			}

			// These defaults mean nothing is removed unless the dialog closed with OK and asked
			// for removal; otherwise addedItemID stays -1, which Remove ignores.
			CollectionItemForm.CloseAction closeAction = CollectionItemForm.CloseAction.None;
			int addedItemID = -1;
			int idOfParentItem = listOfItemCopies.ParentCollectionItemID;

			CollectionItemFactory factory = new CollectionItemFactory();

			using (CollectionItemForm itemForm = factory.GetFormForNewItem( mediaTypeOfParentItem, idOfParentItem, true ))
			{ 
				// The factory may return null, in which case no form is shown.
				if ( itemForm != null )
				{
					if ( itemForm.ShowDialog() == DialogResult.OK )
					{
						addedItemID = itemForm.ID;
						closeAction = itemForm.FormCloseAction;
						Refresh();
					}
				}
			}

			// Removal runs after the form is disposed, using the ID and close action read while it
			// was open.
			if ( closeAction == CollectionItemForm.CloseAction.Remove )
				this.Remove( addedItemID );

			ToggleControls();
		}

		public void Remove( int IDOfItem )
		{
			if ( IDOfItem == -1 )
				return;

			bool beginEditForm = Security.MembershipRole.GetFieldAsBool( "AllowEdit" );

			if ( !beginEditForm )
			{
				UI.ShowErrorDialog( "Your membership does not have permission to perform this action." );
				return;
			}

			if ( UI.ShowQueryDialog( "Are you sure you want to remove this item?" ) != DialogResult.Yes )
				return;

			CollectionItemFactory factory = new CollectionItemFactory();
			// The factory may return null; then nothing is removed and no message is shown.
			CollectionItem item = factory.GetObjectForItem( IDOfItem );

			try
			{
				if ( item != null )
				{
					StringList error = new StringList();

					// On success the list and count are reloaded; on failure the reasons collected
					// in error are shown.
					if ( item.Remove( ref error ) == true )
						Refresh();
					else
						UI.ShowErrorDialog( "This item cannot be removed because of the following reason(s):\r\n\r\n" + 
							error.ToString() );
				}
			}
			finally
			{
				// The item is disposed in finally, whether removal succeeded, failed or threw.
				if ( item != null )
					item.Dispose();
			}
		}
	}
}
