/*
 * Shows a collection item's subscriptions in one grid and, beside it, the issues of whichever
 * subscription is selected in the first grid. Initialize binds the subscription grid to the list
 * it is given and creates an empty issue list. After that, each click or selection change in the
 * subscription grid reloads and rebinds the issue list for the selected row. Buttons, context menu
 * items, the Insert and Delete keys and double-click all lead to the New, Edit and Remove methods.
 * Each of these returns early while designing or disabled, opens a dialog and refreshes the
 * affected list; all but EditSubscription first check membership permissions. ToggleControls runs
 * after every refresh so the count labels, empty-list labels and Remove buttons match the lists.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// The SubscriptionListForCollectionItem is a control that plugs into the CollectionItemForm 
	/// The user can view a list of subscriptions at the bottom of the form.
	/// The user can double-click or right click to edit or remove items.
	/// </summary>
	public class SubscriptionListForCollectionItem : System.Windows.Forms.UserControl
	{
		#region Objects, variables, properties
		/// <summary>
		/// When true, every New, Edit and Remove method and RefreshListOfIssues returns at once.
		/// The grids and buttons stay enabled and only the actions are ignored.
		/// </summary>
		private bool disabled;

		public bool IsDesigning 
		{
			get { return isDesigning; }
			// The setter changes the UI straight away, so it needs InitializeComponent to have
			// run. It works before Initialize as well, because toggleDesigningState allows a null
			// subscription list.
			set	{ isDesigning = value; toggleDesigningState(); }		
		}

		public bool Disabled 
		{
			get { return disabled; }
			set { disabled = value; }
		}
		
		public int ParentID
		{
			get { return IDOfParent; }
			// Initialize overwrites this from the subscription list. NewSubscription and NewIssue
			// read the parent ID from the list itself, not from this field.
			set { IDOfParent = value; }
		}

		// Local objects:
		private SubscriptionList listOfSubscriptions;
		/// <summary>
		/// Holds the issues of the currently selected subscription. It is reused for every
		/// selection by changing ParentSubscriptionID and refreshing, rather than being replaced.
		/// </summary>
		private SerialIssuelist listOfSerialIssues;

		// Local variables:
		private int IDOfParent;
		/// <summary>
		/// Written only by RemoveSubscription. RemoveIssue declares its own local of the same name.
		/// </summary>
		private int IDOfSeletedRow;
		/// <summary>
		/// -1 means no subscription is remembered. New and Edit set it so that RefreshSubscriptions
		/// can reselect that row and give the grid focus.
		/// </summary>
		private int IDOfSelectedSubscription = -1;
		/// <summary>
		/// Set by EditIssue and NewIssue and passed to SelectGridRowIndexByID on each issue reload;
		/// -1 means none.
		/// </summary>
		private int IDOfSelectedIssue = -1;
		
		private bool isDesigning = false;
		
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar1;
		private System.Windows.Forms.Label countOfISubscriptionItemsLabel;
		private System.Windows.Forms.Label subscriptionLabel;
		private System.Windows.Forms.Panel div1Panel;
		private Janus.Windows.EditControls.UIButton removeSubscriptionButton;
		private Janus.Windows.EditControls.UIButton addSubscriptionButton;
		private Janus.Windows.GridEX.GridEX subscriptionListGrid;
		private System.Windows.Forms.Label subscriptionsEmptyLabel;
		private System.Windows.Forms.ContextMenu subscriptionContextMenu;
		private System.Windows.Forms.MenuItem addSubscriptionList;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem editSubscriptionList;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem removeSubscriptionList;
		private Janus.Windows.GridEX.GridEX issueListGrid;
		private System.Windows.Forms.Label issuesEmptyLabel;
		private System.Windows.Forms.ContextMenu issueContextMenu;
		private System.Windows.Forms.MenuItem addIssueList;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem editIssueList;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem removeIssueList;
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar2;
		private System.Windows.Forms.Label issuesLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label countOfIIssuesItemsLabel;
		private Janus.Windows.EditControls.UIButton removeIssueButton;
		private Janus.Windows.EditControls.UIButton addIssueButton;

		#endregion

		#region Constructor, destructor

		public SubscriptionListForCollectionItem()
		{
			InitializeComponent();
		}

		#endregion

		#region Event trapping and handling
		//---------------------------------------------------------------------
		//
		// --- SUBSCRIPTION EVENTS
		//
		//---------------------------------------------------------------------
		private void subscriptionListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The two checks are independent, so a single key release can only ever match one of
			// them.
			if (e.KeyCode == Keys.Insert) NewSubscription();
			if (e.KeyCode == Keys.Delete) RemoveSubscription();
		}
		private void addButton_Click(object sender, System.EventArgs e)
		{
			NewSubscription();
		}
		private void subscriptionListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			EditSubscription();
		}
		private void subscriptionListGrid_Click(object sender, System.EventArgs e)
		{
			// This handler is also wired to the grid's SelectionChanged event. Keyboard moves
			// therefore reload the issues too, not only mouse clicks.
			RefreshListOfIssues();
		}
		private void editSubscriptionList_Click(object sender, System.EventArgs e)
		{
			EditSubscription();
		}
		private void removeSubscriptionList_Click(object sender, System.EventArgs e)
		{
			RemoveSubscription();
		}
		//---------------------------------------------------------------------
		//
		// --- SERIAL ISSUE EVENTS
		//
		//---------------------------------------------------------------------
		private void issueListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Insert) NewIssue();
			if (e.KeyCode == Keys.Delete) RemoveIssue();
		}
		private void issueListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			EditIssue();
		}
		private void addIssueList_Click(object sender, System.EventArgs e)
		{
			NewIssue();
		}
		private void editIssueList_Click(object sender, System.EventArgs e)
		{
			EditIssue();
		}
		private void removeIssueList_Click(object sender, System.EventArgs e)
		{
			RemoveIssue();
		}
		
		#endregion

		#region List initialization

		/// <summary>
		/// Must be called before RefreshSubscriptions or any edit action, since those use
		/// listOfSubscriptions without a null check.
		/// </summary>
		public void Initialize(SubscriptionList subscriptionList)
		{
			try
			{
				UI.ShowBusy(true);

				//---------------------------------------------------------
				//
				// SUBSCRIPTIONS
				//
				//---------------------------------------------------------
				// Point to the Subscription list and init/refresh:
				listOfSubscriptions = subscriptionList;
				// The parent ID comes from the list, so the ParentID property cannot give the list
				// a different parent.
				IDOfParent = listOfSubscriptions.ParentCollectionItemID;
			
				// Attach a context menu...
				subscriptionListGrid.ContextMenu = this.subscriptionContextMenu;
				// While listOfSerialIssues is still null, RefreshListOfIssues returns early. Any
				// selection event raised by this binding therefore loads no issues.
				subscriptionListGrid.SetDataBinding(listOfSubscriptions.DataSet, "");
				
				//---------------------------------------------------------
				//
				// SERIAL ISSUES
				//
				//---------------------------------------------------------
				// Point to the Issue list and init/refresh:
				listOfSerialIssues = new SerialIssuelist(0); // We can't setup the issue list until we have a subscription selected

				// Attach a context menu...
				issueListGrid.ContextMenu = this.issueContextMenu;
				
				//
				// Aux init for both grids
				//
				ToggleControls();
			}
			finally
			{
				// In a finally block so the busy indicator is cleared even if binding throws.
				UI.ShowBusy(false);
			}
		}
		
		/// <summary>
		/// Either list may be null and is then skipped. For an empty list it shows
		/// Constants.ITEMS_EMPTY, shows the empty label and disables Remove. Otherwise it shows the
		/// count followed by Constants.ITEMS_COUNT.
		/// </summary>
		private void ToggleControls()
		{
			//---------------------------------------------------------
			//
			// SUBSCRIPTIONS
			//
			//---------------------------------------------------------
			if (listOfSubscriptions != null)
			{
				if (listOfSubscriptions.Count < 1)
				{
					countOfISubscriptionItemsLabel.Text = Constants.ITEMS_EMPTY;
					removeSubscriptionButton.Enabled = false;
					subscriptionsEmptyLabel.Visible = true;
				}
				else
				{
					countOfISubscriptionItemsLabel.Text = listOfSubscriptions.Count.ToString() + Constants.ITEMS_COUNT;
					subscriptionsEmptyLabel.Visible = false;
					removeSubscriptionButton.Enabled = true;
				}
			}
			//---------------------------------------------------------
			//
			// SERIAL ISSUES
			//
			//---------------------------------------------------------
			if (listOfSerialIssues != null)
			{
				if (listOfSerialIssues.Count < 1)
				{
					countOfIIssuesItemsLabel.Text = Constants.ITEMS_EMPTY;
					removeIssueButton.Enabled = false;
					issuesEmptyLabel.Visible = true;
				}
				else
				{
					// The emptiness test uses Count, but the label shows GetCountOfReceivedIssues.
					// The number shown can therefore differ from the number of rows in the grid.
					countOfIIssuesItemsLabel.Text = listOfSerialIssues.GetCountOfReceivedIssues().ToString() + Constants.ITEMS_COUNT;
					issuesEmptyLabel.Visible = false;
					removeIssueButton.Enabled = true;
				}
			}
		}
		
		#endregion

		#region List editing state
		private void toggleDesigningState()
		{
			// The designing branch unbinds the grid, so leaving design mode needs the rebind done
			// in the other branch.
			if (isDesigning) // Disable stuff that should not be used by the service designer
			{
				addSubscriptionButton.Enabled = false;
				removeSubscriptionButton.Enabled = false;
				countOfISubscriptionItemsLabel.Text = string.Empty;
				subscriptionsEmptyLabel.Enabled = false;
				subscriptionListGrid.Enabled = false;
				subscriptionListGrid.SetDataBinding(null, "");
			}
			else // Enable stuff for the normal service operations
			{
				addSubscriptionButton.Enabled = true;
				// ToggleControls runs after this and disables Remove again when the list is empty.
				removeSubscriptionButton.Enabled = true;
				countOfISubscriptionItemsLabel.Enabled = true;
				ToggleControls();
				subscriptionListGrid.Enabled = true;
				// Rebinds only if the designing branch cleared the binding, and only once
				// Initialize has supplied a list.
				if (listOfSubscriptions != null && subscriptionListGrid.DataSource == null) subscriptionListGrid.SetDataBinding(listOfSubscriptions.DataSet, "");
			}
		}
		
		#endregion

		#region List Edit methods

		/// <summary>
		/// Refresh the currently active list from the server;
		/// </summary>
		public void RefreshSubscriptions()
		{
			try 
			{
				UI.ShowBusy(true);
				listOfSubscriptions.Refresh();
				// Reselects the remembered row after the reload. Focus is moved only when an ID
				// was remembered, so an initial refresh does not take focus.
				UI.SelectGridRowIndexByID(subscriptionListGrid, IDOfSelectedSubscription);	
				if (IDOfSelectedSubscription != -1) subscriptionListGrid.Focus();
				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Permission is checked before the dialog opens. Passing -1 with the parent ID tells the
		/// form to create a new subscription, while EditSubscription passes only an existing ID.
		/// </summary>
		private void NewSubscription()
		{
			// Make sure this is the active control
			if (isDesigning || Disabled) return;
			// Check security settings
			bool AllowEdit = Security.MembershipRole.GetFieldAsBool("AllowEdit"); 
			if (!AllowEdit) 
			{ 
				UI.ShowErrorDialog("Your membership does not have permission to perform this action."); 
				return; 
			}

			// Open Subscription form for a new subscription
			// We need to pass the ID of the (parent) collection item 
			// so the edit dialog knows where to declare the NEW SUBSCRIPTION
			using (SubscriptionDetailForm frm = new SubscriptionDetailForm(-1, this.listOfSubscriptions.ParentCollectionItemID))
			{
				if (frm.ShowDialog() == DialogResult.OK)
				{
					// Remembering the new ID lets RefreshSubscriptions select and focus the row
					// that was just added.
					IDOfSelectedSubscription = frm.ID;
					RefreshSubscriptions();
				}
			}
		}
		
		private void EditSubscription()
		{
			// Make sure this is the active control
			if (isDesigning || Disabled) return;
			// Ignore double-click and return if the list control is empty
			if (listOfSubscriptions.Count < 1) return;
			// Get the value for the ID column for selected list row: 
			IDOfSelectedSubscription = UI.GetIDColumnForBoundList(subscriptionListGrid);
			// Call function to edit the list if ID column not -1
			if (IDOfSelectedSubscription != -1)
			{
				using (SubscriptionDetailForm frm = new SubscriptionDetailForm(IDOfSelectedSubscription))
				{
					// The list is reloaded only when the dialog returns OK; a cancelled edit
					// leaves the grid untouched.
					if (frm.ShowDialog() == DialogResult.OK) RefreshSubscriptions();
				}
			}
		}
		
		private void RemoveSubscription()
		{
			// Make sure this is the active control
			if (isDesigning || Disabled) return;
			// Ignore double-click and return if the list control is empty
			if (listOfSubscriptions.Count < 1) return;
			// Check security settings
			bool AllowEdit = Security.MembershipRole.GetFieldAsBool("AllowEdit"); 
			if (!AllowEdit) 
			{ 
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return; 
			}
			// Get the value for the ID column for selected list row: 
			IDOfSeletedRow = UI.GetIDColumnForBoundList(subscriptionListGrid);
			if (IDOfSeletedRow != -1)
			{
				DialogResult DlgResult = UI.ShowQueryDialog("Would you like to remove this subscription?");
				if (DlgResult == DialogResult.Yes)
				{
					// Remove returns false when the subscription cannot be deleted, and the user
					// then sees the error instead of a refresh.
					if (listOfSubscriptions.Remove(IDOfSeletedRow))
					{
						RefreshSubscriptions();
					}
					else // display msg that item is associated with other data and cannot be removed
					{
						UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
					}
				}
			}
		}

		/// <summary>
		/// When a new subscription is selected, the issue list must be refreshed
		/// </summary>
		private void RefreshListOfIssues()
		{
			// Called on every click and selection change of the subscription grid, and after issue
			// edits, adds and removals.
			if (isDesigning || Disabled) return;
			if (listOfSerialIssues == null) return;
			
			// Get the value for the ID column for selected list row: 
			int parentSubscriptionID = UI.GetIDColumnForBoundList(subscriptionListGrid);
			if (parentSubscriptionID == -1) return;
			
			// If there were a subscription selected, we can load the associated serial issues
			listOfSerialIssues.ParentSubscriptionID = parentSubscriptionID;  
			listOfSerialIssues.Refresh(); // Loads all control issues associated with this subscription
			// Existing bindings are cleared before the refreshed DataSet is bound again.
			UI.ClearDataBindings(issueListGrid);
			issueListGrid.SetDataBinding(listOfSerialIssues.DataSet, "");	
			UI.SelectGridRowIndexByID(issueListGrid, IDOfSelectedIssue);
			ToggleControls();
		}

		//---------------------------------------------------------------------
		//
		// Issue Edit methods
		//
		//---------------------------------------------------------------------
		private void EditIssue()
		{
			// Make sure this is the active control
			if (isDesigning || Disabled) return;
			// Ignore double-click and return if the list control is empty
			if (listOfSerialIssues.Count < 1) return;
			// Check security settings
			bool AllowEdit = Security.MembershipRole.GetFieldAsBool("AllowEdit");
			if (!AllowEdit) 
			{ 
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return; 
			}
			// Get the value for the ID column for selected list row: 
			IDOfSelectedIssue = UI.GetIDColumnForBoundList(issueListGrid);
			if (IDOfSelectedIssue != -1)
			{
				CollectionItemForm.CloseAction ResultState = CollectionItemForm.CloseAction.None;
				CollectionItemFactory Factory = new CollectionItemFactory();

				using (CollectionItemForm frm = Factory.GetFormForItem(IDOfSelectedIssue))
				{
					if (frm != null)
					{
						// Pending window messages are processed and the busy indicator is cleared
						// before the modal item form opens.
						Application.DoEvents();
						UI.ShowBusy(false);
						if (frm.ShowDialog() == DialogResult.OK) 
						{
							// The close action is recorded only on OK, so a Remove request is
							// acted on only when the form closed with OK.
							ResultState = frm.FormCloseAction;
							RefreshListOfIssues();
						}
					}
				}
				// Runs after the item form has been disposed. RemoveIssue reads the selected row
				// again and asks for confirmation, so the removal is not silent.
				if (ResultState == CollectionItemForm.CloseAction.Remove) RemoveIssue();
			}
		}

		private void NewIssue()
		{
			// Make sure this is the active control
			if (isDesigning || Disabled) return;
			// Check security settings
			bool AllowAddNew = Security.MembershipRole.GetFieldAsBool("AllowAddNew"); 
			// Adding an issue needs AllowAddNew, while editing and removing issues need AllowEdit.
			if (!AllowAddNew) 
			{ 
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return; 
			}
			CollectionItemForm.CloseAction ResultState = CollectionItemForm.CloseAction.None;
			int ParentCollectionItemID = listOfSubscriptions.ParentCollectionItemID;
			Media MediaType = new Media("PRINT");
			int subscriptionID = UI.GetIDColumnForBoundList(subscriptionListGrid);
			// With no subscription selected there is nothing to attach the issue to, so nothing
			// happens.
			if (subscriptionID == -1) return;
			if (Subscription.IsSubscriptionComplete(subscriptionID))
			{
				// Only an explicit No cancels; any other answer goes on to open the new-item form.
				if (UI.ShowQueryDialog("This subscription is complete, are you sure you want to add a new issue?") == DialogResult.No) return;
			}
			CollectionItemFactory Factory = new CollectionItemFactory();

			using (CollectionItemForm frm = Factory.GetFormForNewItem(MediaType, ParentCollectionItemID, true, subscriptionID))
			{
				if (frm != null)
				{
					if (frm.ShowDialog() == DialogResult.OK) 
					{
						// The new issue's ID is stored before the reload so RefreshListOfIssues
						// can select it.
						IDOfSelectedIssue = frm.ID;
						ResultState = frm.FormCloseAction;
						RefreshListOfIssues();
					}
				}
			}
			// As in EditIssue, a Remove close action leads to the confirmed RemoveIssue path.
			if (ResultState == CollectionItemForm.CloseAction.Remove) RemoveIssue();
		}
		
		private void RemoveIssue()
		{
			// Make sure this is the active control
			if (isDesigning || Disabled) return;
			// Ignore double-click and return if the list control is empty
			if (listOfSerialIssues.Count < 1) return;
			// Check security settings
			bool AllowEdit = Security.MembershipRole.GetFieldAsBool("AllowEdit"); 
			if (!AllowEdit) 
			{ 
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return; 
			}
			// Display the "Yes"/"No" MessageBox and catch result:
			DialogResult DlgResult = UI.ShowQueryDialog("Would you like to remove this serial issue?");
			// Remove the highlighted issue if the result is "Yes"
			if (DlgResult == DialogResult.Yes)
			{
				// The ID is read only after the user confirms, from whatever row is selected in
				// the issue grid at that moment.
				int IDOfSeletedRow = UI.GetIDColumnForBoundList(issueListGrid);
				CollectionItemFactory Factory = new CollectionItemFactory();
				CollectionItem Item = Factory.GetObjectForItem(IDOfSeletedRow);
				using (Item)
				{
					StringList dependencies = new StringList(); //this should be empty since this is an issue and there should be no dependencies since this is a serial
					// A null item from the factory makes the whole removal do nothing, with no
					// message.
					if (Item != null) 
					{
						// Remove fills dependencies by reference and returns false when the item
						// is still referenced elsewhere; nothing here reads the list afterwards.
						if (Item.Remove(ref dependencies)) RefreshListOfIssues(); 
						else UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
					}
				}
			}
		}

		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Both lists are disposed here, including the one passed to Initialize. The caller
			// must not use that list after this control is disposed.
			if (listOfSubscriptions != null) listOfSubscriptions.Dispose();
			if (listOfSerialIssues != null) listOfSerialIssues.Dispose();
			// Bindings are cleared before base disposal so the grids let go of the disposed
			// DataSets.
			UI.ClearDataBindings(this);
			base.Dispose( disposing );
		}
		#endregion

        #region Designer
		#region Designer
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubscriptionListForCollectionItem));
            Janus.Windows.GridEX.GridEXLayout subscriptionListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout issueListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.explorerBar1 = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.subscriptionLabel = new System.Windows.Forms.Label();
            this.div1Panel = new System.Windows.Forms.Panel();
            this.countOfISubscriptionItemsLabel = new System.Windows.Forms.Label();
            this.removeSubscriptionButton = new Janus.Windows.EditControls.UIButton();
            this.addSubscriptionButton = new Janus.Windows.EditControls.UIButton();
            this.subscriptionListGrid = new Janus.Windows.GridEX.GridEX();
            this.subscriptionsEmptyLabel = new System.Windows.Forms.Label();
            this.subscriptionContextMenu = new System.Windows.Forms.ContextMenu();
            this.addSubscriptionList = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.editSubscriptionList = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.removeSubscriptionList = new System.Windows.Forms.MenuItem();
            this.issueListGrid = new Janus.Windows.GridEX.GridEX();
            this.issuesEmptyLabel = new System.Windows.Forms.Label();
            this.issueContextMenu = new System.Windows.Forms.ContextMenu();
            this.addIssueList = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.editIssueList = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.removeIssueList = new System.Windows.Forms.MenuItem();
            this.explorerBar2 = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.issuesLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.countOfIIssuesItemsLabel = new System.Windows.Forms.Label();
            this.removeIssueButton = new Janus.Windows.EditControls.UIButton();
            this.addIssueButton = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            this.explorerBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subscriptionListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.issueListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar2)).BeginInit();
            this.explorerBar2.SuspendLayout();
            this.SuspendLayout();
            // 
            // explorerBar1
            // 
            this.explorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar1.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar1.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(237)))), ((int)(((byte)(224)))));
            this.explorerBar1.Controls.Add(this.subscriptionLabel);
            this.explorerBar1.Controls.Add(this.div1Panel);
            this.explorerBar1.Controls.Add(this.countOfISubscriptionItemsLabel);
            this.explorerBar1.Controls.Add(this.removeSubscriptionButton);
            this.explorerBar1.Controls.Add(this.addSubscriptionButton);
            this.explorerBar1.Location = new System.Drawing.Point(3, 3);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.SettingsKey = "explorerBar";
            this.explorerBar1.Size = new System.Drawing.Size(297, 31);
            this.explorerBar1.TabIndex = 0;
            this.explorerBar1.TabStop = false;
            this.explorerBar1.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.Entire;
            this.explorerBar1.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2007;
            // 
            // subscriptionLabel
            // 
            this.subscriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.subscriptionLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.subscriptionLabel.Location = new System.Drawing.Point(89, 9);
            this.subscriptionLabel.Name = "subscriptionLabel";
            this.subscriptionLabel.Size = new System.Drawing.Size(84, 13);
            this.subscriptionLabel.TabIndex = 47;
            this.subscriptionLabel.Text = "Subscriptions";
            // 
            // div1Panel
            // 
            this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.div1Panel.Location = new System.Drawing.Point(85, 9);
            this.div1Panel.Name = "div1Panel";
            this.div1Panel.Size = new System.Drawing.Size(1, 14);
            this.div1Panel.TabIndex = 46;
            // 
            // countOfISubscriptionItemsLabel
            // 
            this.countOfISubscriptionItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.countOfISubscriptionItemsLabel.BackColor = System.Drawing.Color.Transparent;
            this.countOfISubscriptionItemsLabel.Location = new System.Drawing.Point(209, 9);
            this.countOfISubscriptionItemsLabel.Name = "countOfISubscriptionItemsLabel";
            this.countOfISubscriptionItemsLabel.Size = new System.Drawing.Size(73, 13);
            this.countOfISubscriptionItemsLabel.TabIndex = 0;
            this.countOfISubscriptionItemsLabel.Text = "x items.";
            this.countOfISubscriptionItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // removeSubscriptionButton
            // 
            this.removeSubscriptionButton.Image = ((System.Drawing.Image)(resources.GetObject("removeSubscriptionButton.Image")));
            this.removeSubscriptionButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.removeSubscriptionButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.removeSubscriptionButton.Location = new System.Drawing.Point(45, 4);
            this.removeSubscriptionButton.Name = "removeSubscriptionButton";
            this.removeSubscriptionButton.ShowFocusRectangle = false;
            this.removeSubscriptionButton.Size = new System.Drawing.Size(30, 24);
            this.removeSubscriptionButton.TabIndex = 1;
            this.removeSubscriptionButton.ToolTipText = "Remove";
            this.removeSubscriptionButton.Click += new System.EventHandler(this.removeSubscriptionList_Click);
            // 
            // addSubscriptionButton
            // 
            this.addSubscriptionButton.Image = ((System.Drawing.Image)(resources.GetObject("addSubscriptionButton.Image")));
            this.addSubscriptionButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.addSubscriptionButton.ImageSize = new System.Drawing.Size(24, 24);
            this.addSubscriptionButton.Location = new System.Drawing.Point(8, 4);
            this.addSubscriptionButton.Name = "addSubscriptionButton";
            this.addSubscriptionButton.ShowFocusRectangle = false;
            this.addSubscriptionButton.Size = new System.Drawing.Size(30, 24);
            this.addSubscriptionButton.TabIndex = 0;
            this.addSubscriptionButton.ToolTipText = "Add";
            this.addSubscriptionButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // subscriptionListGrid
            // 
            this.subscriptionListGrid.AllowColumnDrag = false;
            this.subscriptionListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.subscriptionListGrid.ColumnAutoResize = true;
            subscriptionListGrid_DesignTimeLayout.LayoutString = resources.GetString("subscriptionListGrid_DesignTimeLayout.LayoutString");
            this.subscriptionListGrid.DesignTimeLayout = subscriptionListGrid_DesignTimeLayout;
            this.subscriptionListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.subscriptionListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.subscriptionListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.subscriptionListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.subscriptionListGrid.GroupByBoxVisible = false;
            this.subscriptionListGrid.HideSelection = Janus.Windows.GridEX.HideSelection.EmptyRows;
            this.subscriptionListGrid.Location = new System.Drawing.Point(3, 35);
            this.subscriptionListGrid.Name = "subscriptionListGrid";
            this.subscriptionListGrid.Size = new System.Drawing.Size(297, 150);
            this.subscriptionListGrid.TabIndex = 2;
            this.subscriptionListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.subscriptionListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.subscriptionListGrid_RowDoubleClick);
            this.subscriptionListGrid.SelectionChanged += new System.EventHandler(this.subscriptionListGrid_Click);
            this.subscriptionListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.subscriptionListGrid_KeyUp);
            this.subscriptionListGrid.Click += new System.EventHandler(this.subscriptionListGrid_Click);
            // 
            // subscriptionsEmptyLabel
            // 
            this.subscriptionsEmptyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.subscriptionsEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
            this.subscriptionsEmptyLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.subscriptionsEmptyLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.subscriptionsEmptyLabel.Location = new System.Drawing.Point(9, 67);
            this.subscriptionsEmptyLabel.Name = "subscriptionsEmptyLabel";
            this.subscriptionsEmptyLabel.Size = new System.Drawing.Size(286, 17);
            this.subscriptionsEmptyLabel.TabIndex = 107;
            this.subscriptionsEmptyLabel.Text = "No items to display in this list.";
            this.subscriptionsEmptyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.subscriptionsEmptyLabel.UseMnemonic = false;
            this.subscriptionsEmptyLabel.Visible = false;
            // 
            // subscriptionContextMenu
            // 
            this.subscriptionContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.addSubscriptionList,
            this.menuItem1,
            this.editSubscriptionList,
            this.menuItem2,
            this.removeSubscriptionList});
            // 
            // addSubscriptionList
            // 
            this.addSubscriptionList.Index = 0;
            this.addSubscriptionList.Text = "Add";
            this.addSubscriptionList.Click += new System.EventHandler(this.addButton_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            // 
            // editSubscriptionList
            // 
            this.editSubscriptionList.Index = 2;
            this.editSubscriptionList.Text = "Edit";
            this.editSubscriptionList.Click += new System.EventHandler(this.editSubscriptionList_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.Text = "-";
            // 
            // removeSubscriptionList
            // 
            this.removeSubscriptionList.Index = 4;
            this.removeSubscriptionList.Text = "Remove";
            this.removeSubscriptionList.Click += new System.EventHandler(this.removeSubscriptionList_Click);
            // 
            // issueListGrid
            // 
            this.issueListGrid.AllowColumnDrag = false;
            this.issueListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.issueListGrid.ColumnAutoResize = true;
            issueListGrid_DesignTimeLayout.LayoutString = resources.GetString("issueListGrid_DesignTimeLayout.LayoutString");
            this.issueListGrid.DesignTimeLayout = issueListGrid_DesignTimeLayout;
            this.issueListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            this.issueListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.issueListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.issueListGrid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.issueListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.issueListGrid.GroupByBoxVisible = false;
            this.issueListGrid.Location = new System.Drawing.Point(306, 35);
            this.issueListGrid.Name = "issueListGrid";
            this.issueListGrid.Size = new System.Drawing.Size(266, 150);
            this.issueListGrid.TabIndex = 5;
            this.issueListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.issueListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.issueListGrid_RowDoubleClick);
            this.issueListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.issueListGrid_KeyUp);
            // 
            // issuesEmptyLabel
            // 
            this.issuesEmptyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.issuesEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
            this.issuesEmptyLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.issuesEmptyLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.issuesEmptyLabel.Location = new System.Drawing.Point(308, 65);
            this.issuesEmptyLabel.Name = "issuesEmptyLabel";
            this.issuesEmptyLabel.Size = new System.Drawing.Size(262, 17);
            this.issuesEmptyLabel.TabIndex = 109;
            this.issuesEmptyLabel.Text = "No items to display in this list.";
            this.issuesEmptyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.issuesEmptyLabel.UseMnemonic = false;
            this.issuesEmptyLabel.Visible = false;
            // 
            // issueContextMenu
            // 
            this.issueContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.addIssueList,
            this.menuItem4,
            this.editIssueList,
            this.menuItem6,
            this.removeIssueList});
            // 
            // addIssueList
            // 
            this.addIssueList.Index = 0;
            this.addIssueList.Text = "Add";
            this.addIssueList.Click += new System.EventHandler(this.addIssueList_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 1;
            this.menuItem4.Text = "-";
            // 
            // editIssueList
            // 
            this.editIssueList.Index = 2;
            this.editIssueList.Text = "Edit";
            this.editIssueList.Click += new System.EventHandler(this.editIssueList_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 3;
            this.menuItem6.Text = "-";
            // 
            // removeIssueList
            // 
            this.removeIssueList.Index = 4;
            this.removeIssueList.Text = "Remove";
            this.removeIssueList.Click += new System.EventHandler(this.removeIssueList_Click);
            // 
            // explorerBar2
            // 
            this.explorerBar2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar2.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar2.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(237)))), ((int)(((byte)(224)))));
            this.explorerBar2.Controls.Add(this.issuesLabel);
            this.explorerBar2.Controls.Add(this.panel1);
            this.explorerBar2.Controls.Add(this.countOfIIssuesItemsLabel);
            this.explorerBar2.Controls.Add(this.removeIssueButton);
            this.explorerBar2.Controls.Add(this.addIssueButton);
            this.explorerBar2.Location = new System.Drawing.Point(306, 3);
            this.explorerBar2.Name = "explorerBar2";
            this.explorerBar2.SettingsKey = "explorerBar";
            this.explorerBar2.Size = new System.Drawing.Size(266, 31);
            this.explorerBar2.TabIndex = 110;
            this.explorerBar2.TabStop = false;
            this.explorerBar2.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.Entire;
            this.explorerBar2.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2007;
            // 
            // issuesLabel
            // 
            this.issuesLabel.BackColor = System.Drawing.Color.Transparent;
            this.issuesLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.issuesLabel.Location = new System.Drawing.Point(89, 9);
            this.issuesLabel.Name = "issuesLabel";
            this.issuesLabel.Size = new System.Drawing.Size(84, 13);
            this.issuesLabel.TabIndex = 47;
            this.issuesLabel.Text = "Issues";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.panel1.Location = new System.Drawing.Point(85, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 14);
            this.panel1.TabIndex = 46;
            // 
            // countOfIIssuesItemsLabel
            // 
            this.countOfIIssuesItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.countOfIIssuesItemsLabel.BackColor = System.Drawing.Color.Transparent;
            this.countOfIIssuesItemsLabel.Location = new System.Drawing.Point(178, 9);
            this.countOfIIssuesItemsLabel.Name = "countOfIIssuesItemsLabel";
            this.countOfIIssuesItemsLabel.Size = new System.Drawing.Size(73, 13);
            this.countOfIIssuesItemsLabel.TabIndex = 0;
            this.countOfIIssuesItemsLabel.Text = "x items.";
            this.countOfIIssuesItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // removeIssueButton
            // 
            this.removeIssueButton.Image = ((System.Drawing.Image)(resources.GetObject("removeIssueButton.Image")));
            this.removeIssueButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.removeIssueButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.removeIssueButton.Location = new System.Drawing.Point(45, 4);
            this.removeIssueButton.Name = "removeIssueButton";
            this.removeIssueButton.ShowFocusRectangle = false;
            this.removeIssueButton.Size = new System.Drawing.Size(30, 24);
            this.removeIssueButton.TabIndex = 4;
            this.removeIssueButton.ToolTipText = "Remove";
            this.removeIssueButton.Click += new System.EventHandler(this.removeIssueList_Click);
            // 
            // addIssueButton
            // 
            this.addIssueButton.Image = ((System.Drawing.Image)(resources.GetObject("addIssueButton.Image")));
            this.addIssueButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.addIssueButton.ImageSize = new System.Drawing.Size(24, 24);
            this.addIssueButton.Location = new System.Drawing.Point(8, 4);
            this.addIssueButton.Name = "addIssueButton";
            this.addIssueButton.ShowFocusRectangle = false;
            this.addIssueButton.Size = new System.Drawing.Size(30, 24);
            this.addIssueButton.TabIndex = 3;
            this.addIssueButton.ToolTipText = "Add";
            this.addIssueButton.Click += new System.EventHandler(this.addIssueList_Click);
            // 
            // SubscriptionListForCollectionItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.explorerBar2);
            this.Controls.Add(this.issuesEmptyLabel);
            this.Controls.Add(this.issueListGrid);
            this.Controls.Add(this.subscriptionsEmptyLabel);
            this.Controls.Add(this.subscriptionListGrid);
            this.Controls.Add(this.explorerBar1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SubscriptionListForCollectionItem";
            this.Size = new System.Drawing.Size(575, 188);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            this.explorerBar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.subscriptionListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.issueListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar2)).EndInit();
            this.explorerBar2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#endregion
    
	}// EOF
}
