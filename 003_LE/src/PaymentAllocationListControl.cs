/*
 * Lists the allocations of one parent payment in a bound grid and lets the user add, edit or
 * remove them through buttons, a context menu, a double-click or the Insert and Delete keys.
 * Initialize must be called first: it stores the payment ID, loads the list, reads the payment's
 * user and binds the grid. Every successful change goes through Refresh, which reloads the list,
 * reselects the row whose ID is held in IDOfSeletedRow, and calls ToggleControls to update the
 * count, buttons and footer total. The Disabled flag is checked by each action and also sets
 * whether the add and remove buttons are enabled.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class PaymentAllocationListControl : System.Windows.Forms.UserControl
	{
        #region Constants...
        /// <summary>
        /// The {0:c} item formats the amount as currency in the current culture, so 25.5 shows as
        /// $25.50 under en-US.
        /// </summary>
        private const string TEXT_TOTALALLOCATED = "{0:c} of payment has been allocated.";
        private const string TEXT_NOALLOCATIONS = "No allocations made for this payment.";
        #endregion

        #region Instance variables...
        /// <summary>
        /// Created by Initialize and disposed in Dispose; ToggleControls returns early while it is
        /// still null.
        /// </summary>
        private PaymentAllocationList listOfAllocations;
		/// <summary>
		/// IDOfSeletedRow holds the ID of the row to reselect after a reload; -1 means no row, and
		/// then focus is not moved to the grid.
		/// </summary>
		private int IDOfParentPayment, IDOfSeletedRow, IDOfUser;
		private bool disabled;
        #endregion

        #region Public properties...
        public int UserID
        {
            get  {return this.IDOfUser;}
        }

		public bool Disabled
		{
			get{ return this.disabled;}
			// Setting the flag reapplies the button states straight away, so it can be changed
			// after Initialize.
			set{ this.disabled = value; this.ToggleControls(); }
		}
        #endregion

        #region UI controls and variables...
        private System.ComponentModel.IContainer components = null;
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar1;
        private System.Windows.Forms.Label countOfItemsLabel;
        private System.Windows.Forms.Label allocationsLabel;
        private System.Windows.Forms.Panel div1Panel;
        private Janus.Windows.EditControls.UIButton removeButton;
        private Janus.Windows.EditControls.UIButton addButton;
        private Janus.Windows.GridEX.GridEX paymentAllocationListGrid;
        private System.Windows.Forms.Label emptyLabel;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem addLinkList;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem editLinkList;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem removeLinkList;
        private Janus.Windows.ExplorerBar.ExplorerBar footerExplorerBar;
        private System.Windows.Forms.Label allocatedLabel;
        #endregion

        public PaymentAllocationListControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Event handling code...
		private void addButton_Click(object sender, System.EventArgs e)
		{
			this.New();
		}

		private void editLinkList_Click(object sender, System.EventArgs e)
		{
			this.Edit();
		}
		
		/// <summary>
		/// Both keys are handled on key up from the grid, and both still pass through the disabled
		/// check in New and Remove.
		/// </summary>
		private void paymentAllocationListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Insert)
				this.New();

			if(e.KeyCode == System.Windows.Forms.Keys.Delete)
				this.Remove();
		}

		private void paymentAllocationListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			this.Edit();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			this.Remove();
		}
		#endregion
		
		#region Public methods...
		/// <summary>
		/// Must run before Refresh, New, Edit or Remove, since those use the list it creates.
		/// </summary>
		public void Initialize(int parentPaymentID)
		{
            // On Vista the header and footer gradients are replaced with the colour from Helper
            // instead of the designer colour.
            if(Helper.IsVista())
            {
                explorerBar1.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour(); 
                footerExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour(); 
            }

            this.IDOfParentPayment = parentPaymentID;
			this.paymentAllocationListGrid.ContextMenu = this.contextMenu;

			this.listOfAllocations = new PaymentAllocationList(this.IDOfParentPayment);
			// The payment is opened only to read its user ID, which is later passed to the detail
			// dialog for both new and edited allocations.
			using(Payment payment = new Payment(this.IDOfParentPayment))
			{
				this.IDOfUser = payment.GetFieldAsInt("UserID");
			}
			// Binding to the list's DataSet with an empty data member means that reloading the
			// list in Refresh changes the rows the grid shows.
			this.paymentAllocationListGrid.SetDataBinding(this.listOfAllocations.DataSet, "");
			this.ToggleControls();
		}

		/// <summary>
		/// Overrides Control.Refresh so that it reloads data as well as repainting; the busy
		/// indicator is cleared in the finally block even if the reload throws.
		/// </summary>
		public override void Refresh()
		{
            try
            {
                UI.ShowBusy(true);
                this.listOfAllocations.Refresh();
                UI.SelectGridRowIndexByID(this.paymentAllocationListGrid, this.IDOfSeletedRow);
                if(this.IDOfSeletedRow != -1)
                    this.paymentAllocationListGrid.Focus();
                this.ToggleControls();
            }
            finally { UI.ShowBusy(false); }
        }
		
		/// <summary>
		/// With an empty list the footer is cleared instead of asking the payment for its total.
		/// </summary>
		void ToggleControls()
		{
			if(this.listOfAllocations == null)
				return;

			if(this.listOfAllocations.Count < 1)
			{
				this.countOfItemsLabel.Text = Constants.ITEMS_EMPTY;
				this.removeButton.Enabled = false;
				this.emptyLabel.Visible = true;
				this.allocatedLabel.Text = string.Empty;
			}
			else
			{
				this.countOfItemsLabel.Text = this.listOfAllocations.Count.ToString() + Constants.ITEMS_COUNT;
				this.emptyLabel.Visible = false;
				this.removeButton.Enabled = true;

				// Get allocation totals...
				this.DisplayTotalOfAllocations();
			}
			
			this.addButton.Enabled = !this.disabled;
			this.removeButton.Enabled = !this.disabled;
		}

        /// <summary>
        /// The total is read from the payment, not summed from the grid rows; an amount of zero or
        /// less shows the no-allocations text.
        /// </summary>
        private void DisplayTotalOfAllocations()
        {
            decimal payment = new decimal(0);
            using(Payment payingPayment = new Payment(this.IDOfParentPayment))
            {
                payment = payingPayment.GetAllocatedAmount();
            }

            if (payment > 0)
                this.allocatedLabel.Text = string.Format(TEXT_TOTALALLOCATED, payment);
            else
                this.allocatedLabel.Text = TEXT_NOALLOCATIONS;
        }

        /// <summary>
        /// Opens the detail dialog with ID -1 and the parent payment ID; on OK the dialog's new ID
        /// becomes the selected row, so Refresh reselects it.
        /// </summary>
        private void New()
		{
			// Bail out if this user control has been disabled...
			if(this.disabled)
				return;

			{
				using(PaymentAllocationDetailForm detailsDialog = new PaymentAllocationDetailForm(-1, this.IDOfUser, this.IDOfParentPayment))
				{
					if(detailsDialog.ShowDialog() == DialogResult.OK)
					{
						this.IDOfSeletedRow = detailsDialog.ID;
						this.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// Passes the selected allocation's ID with -1 for the payment, the reverse of New.
		/// </summary>
		private void Edit()
		{	
			// Bail out if this user control has been disabled...
			if(this.disabled)
				return;

			// No items?
			if(this.listOfAllocations.Count < 1)
				return;
						
			// Get selected row.
			this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.paymentAllocationListGrid);
            
            if(this.IDOfSeletedRow != -1)
			{
				using(PaymentAllocationDetailForm detailsDialog = new PaymentAllocationDetailForm(this.IDOfSeletedRow, this.IDOfUser, -1))
				{
					if(detailsDialog.ShowDialog() == DialogResult.OK)
						this.Refresh();
				}
			}
		}

		private void Remove()
		{	
			// Bail out if this user control has been disabled...
			if(this.disabled)
				return;

			// No items?
			if(this.listOfAllocations.Count < 1)
				return;
			
			// Get selected row.
			this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.paymentAllocationListGrid);
			
			if(this.IDOfSeletedRow != -1)
			{
				// Removal needs a Yes answer, and the list is reloaded only when Remove reports
				// that the delete succeeded.
				DialogResult answer = UI.ShowQueryDialog("Would you like to remove the allocation against this charge?");
				if(answer == DialogResult.Yes)
				{
					// Delete...
					if(this.listOfAllocations.Remove(this.IDOfSeletedRow))
						this.Refresh();
				}
			}
		}
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            if(disposing && (components != null))
			{
				components.Dispose();
			}
            if(this.listOfAllocations != null)
                this.listOfAllocations.Dispose();

            UI.ClearDataBindings(this);
            base.Dispose( disposing );
        }
		
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentAllocationListControl));
			Janus.Windows.GridEX.GridEXLayout paymentAllocationListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.explorerBar1 = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.countOfItemsLabel = new System.Windows.Forms.Label();
			this.allocationsLabel = new System.Windows.Forms.Label();
			this.div1Panel = new System.Windows.Forms.Panel();
			this.removeButton = new Janus.Windows.EditControls.UIButton();
			this.addButton = new Janus.Windows.EditControls.UIButton();
			this.paymentAllocationListGrid = new Janus.Windows.GridEX.GridEX();
			this.emptyLabel = new System.Windows.Forms.Label();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.addLinkList = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editLinkList = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.removeLinkList = new System.Windows.Forms.MenuItem();
			this.footerExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.allocatedLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
			this.explorerBar1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.paymentAllocationListGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.footerExplorerBar)).BeginInit();
			this.footerExplorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// explorerBar1
			// 
			this.explorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.explorerBar1.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
			this.explorerBar1.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(237)), ((System.Byte)(224)));
			this.explorerBar1.Controls.Add(this.countOfItemsLabel);
			this.explorerBar1.Controls.Add(this.allocationsLabel);
			this.explorerBar1.Controls.Add(this.div1Panel);
			this.explorerBar1.Controls.Add(this.removeButton);
			this.explorerBar1.Controls.Add(this.addButton);
			this.explorerBar1.Location = new System.Drawing.Point(3, 3);
			this.explorerBar1.Name = "explorerBar1";
			this.explorerBar1.Size = new System.Drawing.Size(244, 31);
			this.explorerBar1.TabIndex = 3;
			this.explorerBar1.TabStop = false;
			this.explorerBar1.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			this.explorerBar1.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.VS2005;
			// 
			// countOfItemsLabel
			// 
			this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
			this.countOfItemsLabel.Location = new System.Drawing.Point(166, 9);
			this.countOfItemsLabel.Name = "countOfItemsLabel";
			this.countOfItemsLabel.Size = new System.Drawing.Size(65, 13);
			this.countOfItemsLabel.TabIndex = 23;
			this.countOfItemsLabel.Text = "x items.";
			this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// allocationsLabel
			// 
			this.allocationsLabel.AutoSize = true;
			this.allocationsLabel.BackColor = System.Drawing.Color.Transparent;
			this.allocationsLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.allocationsLabel.Location = new System.Drawing.Point(89, 9);
			this.allocationsLabel.Name = "allocationsLabel";
			this.allocationsLabel.Size = new System.Drawing.Size(68, 13);
			this.allocationsLabel.TabIndex = 22;
			this.allocationsLabel.Text = "Allocations";
			// 
			// div1Panel
			// 
			this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.div1Panel.Location = new System.Drawing.Point(85, 9);
			this.div1Panel.Name = "div1Panel";
			this.div1Panel.Size = new System.Drawing.Size(1, 14);
			this.div1Panel.TabIndex = 21;
			// 
			// removeButton
			// 
			this.removeButton.Image = ((System.Drawing.Image)(resources.GetObject("removeButton.Image")));
			this.removeButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.removeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.removeButton.Location = new System.Drawing.Point(45, 4);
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
			// paymentAllocationListGrid
			// 
			this.paymentAllocationListGrid.AllowColumnDrag = false;
			this.paymentAllocationListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.paymentAllocationListGrid.ColumnAutoResize = true;
			paymentAllocationListGrid_DesignTimeLayout.LayoutString = resources.GetString("paymentAllocationListGrid_DesignTimeLayout.LayoutString");
			this.paymentAllocationListGrid.DesignTimeLayout = paymentAllocationListGrid_DesignTimeLayout;
			this.paymentAllocationListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.paymentAllocationListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.paymentAllocationListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.paymentAllocationListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.paymentAllocationListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.paymentAllocationListGrid.GroupByBoxVisible = false;
			this.paymentAllocationListGrid.Location = new System.Drawing.Point(3, 35);
			this.paymentAllocationListGrid.Name = "paymentAllocationListGrid";
			this.paymentAllocationListGrid.Size = new System.Drawing.Size(244, 112);
			this.paymentAllocationListGrid.TabIndex = 104;
			this.paymentAllocationListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.paymentAllocationListGrid.TableSpacing = 3;
			this.paymentAllocationListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.paymentAllocationListGrid_KeyUp);
			this.paymentAllocationListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.paymentAllocationListGrid_RowDoubleClick);
			// 
			// emptyLabel
			// 
			this.emptyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyLabel.Location = new System.Drawing.Point(22, 67);
			this.emptyLabel.Name = "emptyLabel";
			this.emptyLabel.Size = new System.Drawing.Size(207, 17);
			this.emptyLabel.TabIndex = 105;
			this.emptyLabel.Text = "No items to display in this list.";
			this.emptyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyLabel.UseMnemonic = false;
			this.emptyLabel.Visible = false;
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.addLinkList,
																						this.menuItem1,
																						this.editLinkList,
																						this.menuItem2,
																						this.removeLinkList});
			// 
			// addLinkList
			// 
			this.addLinkList.Index = 0;
			this.addLinkList.Text = "Add";
			this.addLinkList.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// editLinkList
			// 
			this.editLinkList.Index = 2;
			this.editLinkList.Text = "Edit";
			this.editLinkList.Click += new System.EventHandler(this.editLinkList_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "-";
			// 
			// removeLinkList
			// 
			this.removeLinkList.Index = 4;
			this.removeLinkList.Text = "Remove";
			this.removeLinkList.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// footerExplorerBar
			// 
			this.footerExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.footerExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
			this.footerExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(237)), ((System.Byte)(224)));
			this.footerExplorerBar.Controls.Add(this.allocatedLabel);
			this.footerExplorerBar.Location = new System.Drawing.Point(3, 149);
			this.footerExplorerBar.Name = "footerExplorerBar";
			this.footerExplorerBar.Size = new System.Drawing.Size(244, 19);
			this.footerExplorerBar.TabIndex = 111;
			this.footerExplorerBar.TabStop = false;
			this.footerExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			this.footerExplorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.VS2005;
			// 
			// allocatedLabel
			// 
			this.allocatedLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.allocatedLabel.BackColor = System.Drawing.Color.Transparent;
			this.allocatedLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.allocatedLabel.Location = new System.Drawing.Point(3, 2);
			this.allocatedLabel.Name = "allocatedLabel";
			this.allocatedLabel.Size = new System.Drawing.Size(228, 13);
			this.allocatedLabel.TabIndex = 23;
			this.allocatedLabel.Text = "Balance: $0.00";
			this.allocatedLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// PaymentAllocationListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.footerExplorerBar);
			this.Controls.Add(this.emptyLabel);
			this.Controls.Add(this.paymentAllocationListGrid);
			this.Controls.Add(this.explorerBar1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "PaymentAllocationListControl";
			this.Size = new System.Drawing.Size(250, 171);
			((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
			this.explorerBar1.ResumeLayout(false);
			this.explorerBar1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.paymentAllocationListGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.footerExplorerBar)).EndInit();
			this.footerExplorerBar.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
