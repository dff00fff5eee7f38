/*
 * Shows one member's reservations in a grid bound to a ReservationList and lets the user add or
 * remove them through the buttons, the context menu, or the Insert, Delete and F5 keys. Initialize
 * must run first, because it binds the grid and stores the list that the other methods read. New
 * and Remove both record a row ID in a shared field and then call Refresh. Refresh reloads the
 * list, reselects that row and reruns ToggleControls. Button state comes from whether the list is
 * empty, the membership role's loan permissions and the designing flag.
 */
using System;
using System.Windows.Forms;

using System.Data;
using System.ComponentModel;

namespace LE
{
	/// <summary>
	/// Summary description for LoanReservationListControl.
	/// </summary>
	public class LoanReservationListControl : System.Windows.Forms.UserControl
	{
		//+ ATTRIBUTES
		public bool IsDesigning 
		{ 
			get{return isDesigning;}
			set
			{
				isDesigning = value;
				// Setting false falls back to ToggleControls, which rebuilds the button state from
				// the list count and permissions instead of simply enabling both buttons.
				ToggleDesigningState();	
			}
		}
		private bool isDesigning = false;
		
		/// <summary>
		/// When true, New and Remove return at once, but the buttons themselves stay enabled.
		/// </summary>
		private bool disabled;
		public bool Disabled
		{
			get { return disabled; }
			set 
			{ 
				disabled = value;
			}
		}

		//+ Private
		private LE.ReservationList listOfLoanReservations;
		/// <summary>
		/// Row ID that Refresh reselects: New sets it to the created reservation and Remove sets it
		/// to the row being removed, while -1 means no row.
		/// </summary>
		private int IDOfSeletedRow;

		//+ CONTROLS ================
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private System.Windows.Forms.Label reservationsLabel;
		private System.Windows.Forms.Label countOfItemsLabel;
		private System.Windows.Forms.Panel div1Panel;
		private Janus.Windows.GridEX.GridEX reservationListGrid;
		private System.Windows.Forms.Label emptyListLabel;
		private Janus.Windows.EditControls.UIButton removeButton;
		private Janus.Windows.EditControls.UIButton addButton;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem addItemList;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem removeItemList;
		private System.ComponentModel.IContainer components = null;

		public LoanReservationListControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void reservationListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Insert) 	New();
			if (e.KeyCode == Keys.Delete)	Remove();
			if (e.KeyCode == Keys.F5)		Refresh();
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			New();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		public void Initialize(ReservationList loanReservationList)
		{
			((Control)this.reservationListGrid).ContextMenu = this.contextMenu;

			//	Update Vista Appearance
			if (Helper.IsVista())
				explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();

			// The field is null until this line runs, so Initialize must come before Refresh, New
			// or Remove.
			listOfLoanReservations = loanReservationList;
			reservationListGrid.SetDataBinding(listOfLoanReservations.DataSet, "");

			//	Process Permissions	(2006.09.12)
			if (!Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") && 
				!Security.MembershipRole.GetFieldAsBool("AllowManageLoans"))
			{
				this.addButton.Enabled = false;
				this.removeButton.Enabled = false;
			}

			// ToggleControls repeats the permission check, so the disabled buttons set above
			// survive its count-based enabling.
			ToggleControls();
		}

		public override void Refresh()
		{
			try	
			{
				UI.ShowBusy(true);

				this.listOfLoanReservations.Refresh();
				// Reselects the remembered row after the reload, and focus moves to the grid only
				// when a row ID is remembered.
				UI.SelectGridRowIndexByID(this.reservationListGrid, this.IDOfSeletedRow);
				
				if (this.IDOfSeletedRow != -1)
					this.reservationListGrid.Focus();

				ToggleControls();		
			}
			finally		{UI.ShowBusy(false);}
		}

		private void ToggleControls()
		{
			if (this.listOfLoanReservations == null) return;

			// With 3 reservations the label reads "3" followed by Constants.ITEMS_COUNT and Remove
			// is enabled; with 0 it shows ITEMS_EMPTY and the overlay label.
			if (this.listOfLoanReservations.Count < 1)
			{
				this.countOfItemsLabel.Text = Constants.ITEMS_EMPTY;		
				this.emptyListLabel.Visible = true;			
				this.removeButton.Enabled = false;
			}
			else
			{
				this.countOfItemsLabel.Text = this.listOfLoanReservations.Count.ToString() + Constants.ITEMS_COUNT;
				this.emptyListLabel.Visible = false;			
				this.removeButton.Enabled = true;
			}

			// Applied last so it overrides the count-based enabling above: a role lacking both
			// AllowManageAllLoans and AllowManageLoans, or the designing state, always ends with both buttons off.
			if (this.isDesigning || (!Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") && 
				!Security.MembershipRole.GetFieldAsBool("AllowManageLoans")))
			{
				this.addButton.Enabled = false;
				this.removeButton.Enabled = false;
			}
		}

		public void ToggleDesigningState()
		{
			if (this.isDesigning)
			{
				this.addButton.Enabled = false;
				this.removeButton.Enabled = false;
			}
			else
				ToggleControls();	
		}

		private void New()
		{
			if (disabled) return;

			if (!Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") && 
				!Security.MembershipRole.GetFieldAsBool("AllowManageLoans"))
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}

			Media media = Setting.GlobalMediaType;
			using (CollectionItemListForm form = new CollectionItemListForm(media))
			{
				// show form
				form.ShowDialog();
				// -1 means the picker closed without a selection, so nothing is created.
				if (form.SelectedRowID != -1)
				{
					StringList errorText = new StringList();
					int collectionItemID = form.SelectedRowID;
					int memberID = this.listOfLoanReservations.ParentUserID;

					// The errors collected in errorText are shown, and creation stops before any
					// Reservation is constructed.
					if (Reservation.ValidateReservation(collectionItemID, memberID, ref errorText) == false)
					{
						UI.ShowErrorDialog(errorText.ToString());
						return;
					}
					
					using (Reservation newReservation = new Reservation(collectionItemID, memberID))
						this.IDOfSeletedRow = newReservation.ID;
					
					Refresh();					
				}
			}
		}

		private void Remove()
		{
			if (disabled) return;
			if (this.listOfLoanReservations.Count < 1) return;
			
			// This check also covers the Delete key and the context-menu item, which still reach
			// Remove when the button is disabled.
			if (!Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") && 
				!Security.MembershipRole.GetFieldAsBool("AllowManageLoans"))
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}

			// Returns -1 when no grid row is current, and then no confirmation is asked.
			this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.reservationListGrid);
			if (this.IDOfSeletedRow != -1)
			{
				StringList errorText = new StringList();

				//	prompt for confirmation
				if (UI.ShowQueryDialog("Are you sure you want to remove this reservation?") == DialogResult.Yes)
					if (this.listOfLoanReservations.Remove(this.IDOfSeletedRow))
						Refresh();
					else
						UI.ShowErrorDialog(errorText.ToString());
			}
		}


		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			//	Clear bindings
			UI.ClearDataBindings(this);
			
			//	Run base
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoanReservationListControl));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.removeButton = new Janus.Windows.EditControls.UIButton();
			this.addButton = new Janus.Windows.EditControls.UIButton();
			this.reservationsLabel = new System.Windows.Forms.Label();
			this.countOfItemsLabel = new System.Windows.Forms.Label();
			this.div1Panel = new System.Windows.Forms.Panel();
			this.reservationListGrid = new Janus.Windows.GridEX.GridEX();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.addItemList = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.removeItemList = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reservationListGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// explorerBar
			// 
			this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
			this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(237)), ((System.Byte)(224)));
			this.explorerBar.Controls.Add(this.removeButton);
			this.explorerBar.Controls.Add(this.addButton);
			this.explorerBar.Controls.Add(this.reservationsLabel);
			this.explorerBar.Controls.Add(this.countOfItemsLabel);
			this.explorerBar.Controls.Add(this.div1Panel);
			this.explorerBar.Location = new System.Drawing.Point(3, 3);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.Size = new System.Drawing.Size(283, 31);
			this.explorerBar.TabIndex = 1;
			this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
			// 
			// removeButton
			// 
			this.removeButton.Image = ((System.Drawing.Image)(resources.GetObject("removeButton.Image")));
			this.removeButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.removeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.removeButton.Location = new System.Drawing.Point(43, 4);
			this.removeButton.Name = "removeButton";
			this.removeButton.ShowFocusRectangle = false;
			this.removeButton.Size = new System.Drawing.Size(30, 24);
			this.removeButton.TabIndex = 1;
			this.removeButton.ToolTipText = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// addButton
			// 
			this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
			this.addButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.addButton.ImageSize = new System.Drawing.Size(24, 24);
			this.addButton.Location = new System.Drawing.Point(8, 4);
			this.addButton.Name = "addButton";
			this.addButton.ShowFocusRectangle = false;
			this.addButton.Size = new System.Drawing.Size(30, 24);
			this.addButton.TabIndex = 0;
			this.addButton.ToolTipText = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// reservationsLabel
			// 
			this.reservationsLabel.BackColor = System.Drawing.Color.Transparent;
			this.reservationsLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.reservationsLabel.Location = new System.Drawing.Point(85, 9);
			this.reservationsLabel.Name = "reservationsLabel";
			this.reservationsLabel.Size = new System.Drawing.Size(97, 13);
			this.reservationsLabel.TabIndex = 41;
			this.reservationsLabel.Text = "Reservations";
			// 
			// countOfItemsLabel
			// 
			this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
			this.countOfItemsLabel.Location = new System.Drawing.Point(205, 9);
			this.countOfItemsLabel.Name = "countOfItemsLabel";
			this.countOfItemsLabel.Size = new System.Drawing.Size(64, 13);
			this.countOfItemsLabel.TabIndex = 42;
			this.countOfItemsLabel.Text = "x items.";
			this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// div1Panel
			// 
			this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.div1Panel.Location = new System.Drawing.Point(81, 9);
			this.div1Panel.Name = "div1Panel";
			this.div1Panel.Size = new System.Drawing.Size(1, 14);
			this.div1Panel.TabIndex = 40;
			// 
			// reservationListGrid
			// 
			this.reservationListGrid.AllowColumnDrag = false;
			this.reservationListGrid.AllowDrop = true;
			this.reservationListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.reservationListGrid.ColumnAutoResize = true;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.reservationListGrid.DesignTimeLayout = gridEXLayout1;
			this.reservationListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.reservationListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.reservationListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.reservationListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.reservationListGrid.GroupByBoxVisible = false;
			this.reservationListGrid.Location = new System.Drawing.Point(3, 35);
			this.reservationListGrid.Name = "reservationListGrid";
			this.reservationListGrid.SaveSettings = false;
			this.reservationListGrid.Size = new System.Drawing.Size(283, 112);
			this.reservationListGrid.TabIndex = 2;
			this.reservationListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.reservationListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.reservationListGrid_KeyUp);
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(22, 67);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(244, 17);
			this.emptyListLabel.TabIndex = 108;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.UseMnemonic = false;
			this.emptyListLabel.Visible = false;
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.addItemList,
																						this.menuItem2,
																						this.removeItemList});
			// 
			// addItemList
			// 
			this.addItemList.Index = 0;
			this.addItemList.Text = "Add";
			this.addItemList.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// removeItemList
			// 
			this.removeItemList.Index = 2;
			this.removeItemList.Text = "Remove";
			this.removeItemList.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// LoanReservationListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.reservationListGrid);
			this.Controls.Add(this.explorerBar);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "LoanReservationListControl";
			this.Size = new System.Drawing.Size(289, 150);
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.reservationListGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
