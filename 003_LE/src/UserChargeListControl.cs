/*
 * A Windows Forms control that binds a grid to a ChargeList's DataSet and shows its item count and
 * running balance. It opens charge and payment detail dialogs to add or edit entries. Initialize
 * must run first: it stores the list, binds the grid and sets read-only mode, and until then
 * ToggleControls does nothing. Every change (add, edit, remove, filter toggle, F5) goes through
 * Refresh. Refresh reloads the list with the settled filter, reselects the remembered row and
 * recomputes the enabled states. In read-only mode a double-click records the row's ID and raises
 * OnDoubleClicked so the host can read ID.
 */
namespace LE {
	using System;
	using System.Data;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using System.Xml.Serialization;

	public class UserChargeListControl : System.Windows.Forms.UserControl {
		private System.ComponentModel.IContainer components = null;

		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private Janus.Windows.EditControls.UIButton addChargeButton;
		private Janus.Windows.EditControls.UIButton addPaymentButton;
		private Janus.Windows.EditControls.UIButton removeButton;
		private Janus.Windows.GridEX.GridEX chargeListGrid;
		private Janus.Windows.ExplorerBar.ExplorerBar balanceExplorerBar;
		private System.Windows.Forms.Label emptyListLabel;
		private System.Windows.Forms.Label countOfItemsLabel;
		private System.Windows.Forms.Panel div1Panel;
		private System.Windows.Forms.Label chargesLabel;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Label balanceLabel;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem addList;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem editList;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem removeList;
		private System.Windows.Forms.MenuItem chargeList;
		private System.Windows.Forms.MenuItem paymentList;
		private System.Windows.Forms.CheckBox onlyShowUnsettledCheckBox;

		private const string TEXT_BALANCE = "Balance: ";

		/// <summary>
		/// ID of the entry last added, edited, removed or picked; -1 after Initialize. Refresh
		/// reselects it only when it is positive.
		/// </summary>
		private int IDOfSeletedRow;
		private ChargeList listOfCharges;
		/// <summary>
		/// Stored through the Disabled property; when true, ToggleControls disables every input and
		/// the add, edit and remove paths return early.
		/// </summary>
		private bool disabled;
		/// <summary>
		/// Initialize sets this to false and every Refresh sets it to true, so the host can tell
		/// the list was reloaded.
		/// </summary>
		private bool isDirty;
		
		private bool viewChargesOnly = false;
		/// <summary>
		/// Copied onto listOfCharges.ShowSettledTransactions on each Refresh; false, the default
		/// after Initialize, hides settled entries.
		/// </summary>
		private bool showSettledCharges;

		public delegate void OnDoubelClickedDelegate();
		/// <summary>
		/// Raised only from Close, in read-only mode, after IDOfSeletedRow has been updated.
		/// </summary>
		public event OnDoubelClickedDelegate OnDoubleClicked;

		#region Class Specific Code

		public UserChargeListControl() {
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			UI.ClearDataBindings(this);
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserChargeListControl));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.div1Panel = new System.Windows.Forms.Panel();
            this.chargesLabel = new System.Windows.Forms.Label();
            this.addPaymentButton = new Janus.Windows.EditControls.UIButton();
            this.countOfItemsLabel = new System.Windows.Forms.Label();
            this.removeButton = new Janus.Windows.EditControls.UIButton();
            this.addChargeButton = new Janus.Windows.EditControls.UIButton();
            this.chargeListGrid = new Janus.Windows.GridEX.GridEX();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.emptyListLabel = new System.Windows.Forms.Label();
            this.balanceExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.onlyShowUnsettledCheckBox = new System.Windows.Forms.CheckBox();
            this.balanceLabel = new System.Windows.Forms.Label();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.addList = new System.Windows.Forms.MenuItem();
            this.chargeList = new System.Windows.Forms.MenuItem();
            this.paymentList = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.editList = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.removeList = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chargeListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.balanceExplorerBar)).BeginInit();
            this.balanceExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // explorerBar
            // 
            this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(237)), ((System.Byte)(224)));
            this.explorerBar.Controls.Add(this.div1Panel);
            this.explorerBar.Controls.Add(this.chargesLabel);
            this.explorerBar.Controls.Add(this.addPaymentButton);
            this.explorerBar.Controls.Add(this.countOfItemsLabel);
            this.explorerBar.Controls.Add(this.removeButton);
            this.explorerBar.Controls.Add(this.addChargeButton);
            this.explorerBar.Location = new System.Drawing.Point(3, 3);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.Size = new System.Drawing.Size(281, 34);
            this.explorerBar.TabIndex = 2;
            this.explorerBar.TabStop = false;
            this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2007;
            // 
            // div1Panel
            // 
            this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.div1Panel.Location = new System.Drawing.Point(117, 8);
            this.div1Panel.Name = "div1Panel";
            this.div1Panel.Size = new System.Drawing.Size(1, 17);
            this.div1Panel.TabIndex = 21;
            // 
            // chargesLabel
            // 
            this.chargesLabel.AutoSize = true;
            this.chargesLabel.BackColor = System.Drawing.Color.Transparent;
            this.chargesLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.chargesLabel.Location = new System.Drawing.Point(122, 10);
            this.chargesLabel.Name = "chargesLabel";
            this.chargesLabel.Size = new System.Drawing.Size(55, 13);
            this.chargesLabel.TabIndex = 22;
            this.chargesLabel.Text = "Charges";
            // 
            // addPaymentButton
            // 
            this.addPaymentButton.Image = ((System.Drawing.Image)(resources.GetObject("addPaymentButton.Image")));
            this.addPaymentButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.addPaymentButton.ImageSize = new System.Drawing.Size(24, 24);
            this.addPaymentButton.Location = new System.Drawing.Point(42, 3);
            this.addPaymentButton.Name = "addPaymentButton";
            this.addPaymentButton.ShowFocusRectangle = false;
            this.addPaymentButton.Size = new System.Drawing.Size(30, 28);
            this.addPaymentButton.TabIndex = 1;
            this.addPaymentButton.ToolTipText = "Add new payment";
            this.addPaymentButton.Click += new System.EventHandler(this.addPaymentButton_Click);
            // 
            // countOfItemsLabel
            // 
            this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
            this.countOfItemsLabel.Location = new System.Drawing.Point(203, 10);
            this.countOfItemsLabel.Name = "countOfItemsLabel";
            this.countOfItemsLabel.Size = new System.Drawing.Size(65, 13);
            this.countOfItemsLabel.TabIndex = 23;
            this.countOfItemsLabel.Text = "x items.";
            this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // removeButton
            // 
            this.removeButton.Image = ((System.Drawing.Image)(resources.GetObject("removeButton.Image")));
            this.removeButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.removeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.removeButton.Location = new System.Drawing.Point(77, 3);
            this.removeButton.Name = "removeButton";
            this.removeButton.ShowFocusRectangle = false;
            this.removeButton.Size = new System.Drawing.Size(30, 28);
            this.removeButton.TabIndex = 2;
            this.removeButton.ToolTipText = "Remove";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // addChargeButton
            // 
            this.addChargeButton.Image = ((System.Drawing.Image)(resources.GetObject("addChargeButton.Image")));
            this.addChargeButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.addChargeButton.ImageSize = new System.Drawing.Size(24, 24);
            this.addChargeButton.Location = new System.Drawing.Point(8, 3);
            this.addChargeButton.Name = "addChargeButton";
            this.addChargeButton.ShowFocusRectangle = false;
            this.addChargeButton.Size = new System.Drawing.Size(30, 28);
            this.addChargeButton.TabIndex = 0;
            this.addChargeButton.ToolTipText = "Add new charge";
            this.addChargeButton.Click += new System.EventHandler(this.addChargeButton_Click);
            // 
            // chargeListGrid
            // 
            this.chargeListGrid.AllowColumnDrag = false;
            this.chargeListGrid.AlternatingColors = true;
            this.chargeListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(248)), ((System.Byte)(253)));
            this.chargeListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chargeListGrid.ColumnAutoResize = true;
            this.chargeListGrid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.chargeListGrid.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.chargeListGrid.DesignTimeLayout = gridEXLayout1;
            this.chargeListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.chargeListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chargeListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.chargeListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.chargeListGrid.GroupByBoxVisible = false;
            this.chargeListGrid.ImageList = this.imageList;
            this.chargeListGrid.Location = new System.Drawing.Point(3, 39);
            this.chargeListGrid.Name = "chargeListGrid";
            this.chargeListGrid.SaveSettings = false;
            this.chargeListGrid.Size = new System.Drawing.Size(281, 107);
            this.chargeListGrid.TabIndex = 3;
            this.chargeListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.chargeListGrid.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.chargeListGrid_LoadingRow);
            this.chargeListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chargeListGrid_KeyUp);
            this.chargeListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.chargeListGrid_RowDoubleClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "AccountSuspendClose.png");
            this.imageList.Images.SetKeyName(1, "AccountOpen.png");
            this.imageList.Images.SetKeyName(2, "Customize.png");
            // 
            // emptyListLabel
            // 
            this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
            this.emptyListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.emptyListLabel.Location = new System.Drawing.Point(10, 46);
            this.emptyListLabel.Name = "emptyListLabel";
            this.emptyListLabel.Size = new System.Drawing.Size(271, 17);
            this.emptyListLabel.TabIndex = 109;
            this.emptyListLabel.Text = "No items to display in this list.";
            this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.emptyListLabel.UseMnemonic = false;
            this.emptyListLabel.Visible = false;
            // 
            // balanceExplorerBar
            // 
            this.balanceExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balanceExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.balanceExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(237)), ((System.Byte)(224)));
            this.balanceExplorerBar.Controls.Add(this.onlyShowUnsettledCheckBox);
            this.balanceExplorerBar.Controls.Add(this.balanceLabel);
            this.balanceExplorerBar.Location = new System.Drawing.Point(3, 148);
            this.balanceExplorerBar.Name = "balanceExplorerBar";
            this.balanceExplorerBar.Size = new System.Drawing.Size(281, 26);
            this.balanceExplorerBar.TabIndex = 110;
            this.balanceExplorerBar.TabStop = false;
            this.balanceExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.balanceExplorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2007;
            // 
            // onlyShowUnsettledCheckBox
            // 
            this.onlyShowUnsettledCheckBox.AutoSize = true;
            this.onlyShowUnsettledCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.onlyShowUnsettledCheckBox.Checked = true;
            this.onlyShowUnsettledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.onlyShowUnsettledCheckBox.Location = new System.Drawing.Point(9, 6);
            this.onlyShowUnsettledCheckBox.Name = "onlyShowUnsettledCheckBox";
            this.onlyShowUnsettledCheckBox.Size = new System.Drawing.Size(190, 17);
            this.onlyShowUnsettledCheckBox.TabIndex = 4;
            this.onlyShowUnsettledCheckBox.Text = "Only show unsettled charges";
            this.onlyShowUnsettledCheckBox.UseVisualStyleBackColor = false;
            this.onlyShowUnsettledCheckBox.CheckedChanged += new System.EventHandler(this.onlyShowUnsettledCheckBox_CheckedChanged);
            // 
            // balanceLabel
            // 
            this.balanceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balanceLabel.BackColor = System.Drawing.Color.Transparent;
            this.balanceLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.balanceLabel.Location = new System.Drawing.Point(142, 7);
            this.balanceLabel.Name = "balanceLabel";
            this.balanceLabel.Size = new System.Drawing.Size(126, 13);
            this.balanceLabel.TabIndex = 23;
            this.balanceLabel.Text = "Balance: $0.00";
            this.balanceLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.addList,
                                                                                         this.menuItem1,
                                                                                         this.editList,
                                                                                         this.menuItem2,
                                                                                         this.removeList});
            // 
            // addList
            // 
            this.addList.Index = 0;
            this.addList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.chargeList,
                                                                                     this.paymentList});
            this.addList.Text = "Add";
            // 
            // chargeList
            // 
            this.chargeList.Index = 0;
            this.chargeList.Text = "Charge";
            this.chargeList.Click += new System.EventHandler(this.addChargeButton_Click);
            // 
            // paymentList
            // 
            this.paymentList.Index = 1;
            this.paymentList.Text = "Payment";
            this.paymentList.Click += new System.EventHandler(this.addPaymentButton_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            // 
            // editList
            // 
            this.editList.Index = 2;
            this.editList.Text = "Edit";
            this.editList.Click += new System.EventHandler(this.editList_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.Text = "-";
            // 
            // removeList
            // 
            this.removeList.Index = 4;
            this.removeList.Text = "Remove";
            this.removeList.Click += new System.EventHandler(this.removeList_Click);
            // 
            // UserChargeListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.balanceExplorerBar);
            this.Controls.Add(this.emptyListLabel);
            this.Controls.Add(this.chargeListGrid);
            this.Controls.Add(this.explorerBar);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "UserChargeListControl";
            this.Size = new System.Drawing.Size(287, 177);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.explorerBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chargeListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.balanceExplorerBar)).EndInit();
            this.balanceExplorerBar.ResumeLayout(false);
            this.balanceExplorerBar.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		#region Class Public Proeprties

		public int ID {
			get { return IDOfSeletedRow; }
		}

		/// <summary>
		/// Setting this reapplies control states at once; before Initialize the flag is only stored
		/// and takes effect on the next ToggleControls.
		/// </summary>
		public bool Disabled {
			get { return disabled; }
			set { 
				disabled = value;
				ToggleControls();
			}
		}

		public bool IsDirty {
			get { return isDirty; }
			set { isDirty = value; }
		}

		#endregion

		#region Event Handlers

		private void addChargeButton_Click(object sender, System.EventArgs e) {
			NewCharge();
		}

		private void addPaymentButton_Click(object sender, System.EventArgs e) {
			NewPayment();
		}

		private void removeButton_Click(object sender, System.EventArgs e) {
			Remove();
		}

		/// <summary>
		/// Delete and F5 call this control's own Remove and Refresh, so the disabled and read-only
		/// guards still apply.
		/// </summary>
		private void chargeListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete)
				Remove();

			if (e.KeyCode == Keys.F5)
				Refresh();
		}

		/// <summary>
		/// In read-only mode a double-click picks the entry for the host screen instead of opening
		/// an editor.
		/// </summary>
		private void chargeListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e) {
			if (viewChargesOnly)
				Close();
			else
				Edit();
		}

		private void editList_Click(object sender, System.EventArgs e) {
			Edit();
		}

		private void removeList_Click(object sender, System.EventArgs e) {
			Remove();
		}

		private void FilterAll_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e) {
			if (disabled)
				return;

			showSettledCharges = true;
			Refresh();
		}

		private void FilterSettled_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e) {
			if (disabled)
				return;

			showSettledCharges = false;
			Refresh();
		}

		/// <summary>
		/// The designer sets Checked before attaching this handler, so it does not run during
		/// construction; afterwards every toggle reloads the list.
		/// </summary>
		private void onlyShowUnsettledCheckBox_CheckedChanged(object sender, System.EventArgs e) {
			if (onlyShowUnsettledCheckBox.Checked)
				showSettledCharges = false;
			else
				showSettledCharges = true;
			Refresh();
		}
		#endregion

		#region Class Public Methods
		/// <summary>
		/// Read-only mode turns off adding and the filter and hides the balance; the context menu
		/// is attached only in editable mode. The filter is reset to unsettled-only, which matches
		/// the checkbox's designer default of checked.
		/// </summary>
		public void Initialize(ChargeList chargeList, bool viewChargesOnly) {

			// Check if we are on Vista and fix the gradient background
			if (Helper.IsVista()) {
				explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
				balanceExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
			}

			// initialize values
			isDirty = false;
			this.viewChargesOnly = viewChargesOnly;
			showSettledCharges = false;
			if (viewChargesOnly) {
				addChargeButton.Enabled = false;
				addPaymentButton.Enabled = false;
				balanceLabel.Visible = false;
				onlyShowUnsettledCheckBox.Enabled = false;
			} else
				chargeListGrid.ContextMenu = contextMenu;

			IDOfSeletedRow = -1;

			listOfCharges = chargeList;

			// set the data bindings for the grid
			chargeListGrid.SetDataBinding(listOfCharges.DataSet, string.Empty);

			// set the control states
			ToggleControls();

			return;
		}
		/// <summary>
		/// ShowBusy(false) sits in finally, so the busy state is cleared even if the reload throws.
		/// Reselecting by ID keeps a freshly saved entry highlighted.
		/// </summary>
		public override void Refresh() {

			try {
				UI.ShowBusy(true);

				listOfCharges.ShowSettledTransactions = showSettledCharges;
				listOfCharges.Refresh();

				if (IDOfSeletedRow > 0) {
					UI.SelectGridRowIndexByID(chargeListGrid, IDOfSeletedRow );
					chargeListGrid.Focus();
				}

				isDirty = true;
				ToggleControls();

			} finally { 
				UI.ShowBusy(false);
			}
			return;
		}
		#endregion

		#region Class Private Methods
		/// <summary>
		/// Later blocks override earlier ones: everything is enabled, then adjusted for an empty
		/// list, then for disabled, then for read-only. For example, in read-only mode with 3
		/// items, removeButton is enabled by the non-empty branch and then disabled again by the
		/// read-only block.
		/// </summary>
		private void ToggleControls() {

			// can do some of the buttons actions
			if (listOfCharges == null)
				return;

			addChargeButton.Enabled = true;
			addPaymentButton.Enabled = true;
			removeButton.Enabled = true;
			chargeListGrid.Enabled = true;
			onlyShowUnsettledCheckBox.Enabled = true;

			// update the count of items
			if (listOfCharges.Count < 1) {
				countOfItemsLabel.Text = Constants.ITEMS_EMPTY;
				removeButton.Enabled = false;
				emptyListLabel.Visible = true;
				// Currency formatting follows the current culture; an empty list always shows a
				// zero balance.
				balanceLabel.Text = TEXT_BALANCE + string.Format("{0:c}", 0m);
			} else {
				countOfItemsLabel.Text = listOfCharges.Count.ToString() + Constants.ITEMS_COUNT;
				if (disabled)
					balanceLabel.Visible = false;

				decimal tmpBalance = listOfCharges.CalculateBalance();
				balanceLabel.Text = TEXT_BALANCE + string.Format("{0:c}", tmpBalance );
				// A negative total, such as -25.50, is shown in maroon; zero or positive uses the
				// normal text colour.
				if (tmpBalance < 0.0m)
					balanceLabel.ForeColor = Color.Maroon;
				else
					balanceLabel.ForeColor = SystemColors.WindowText;

				if (!viewChargesOnly)
					balanceLabel.Visible = true;

				emptyListLabel.Visible = false;
				removeButton.Enabled = true;
			}

			if (disabled) {
				addChargeButton.Enabled = false;
				addPaymentButton.Enabled = false;
				removeButton.Enabled = false;
				chargeListGrid.Enabled = false;
				onlyShowUnsettledCheckBox.Enabled = false;
			}

			if (viewChargesOnly) {
				addChargeButton.Enabled = false;
				addPaymentButton.Enabled = false;
				removeButton.Enabled = false;
				onlyShowUnsettledCheckBox.Enabled = false;
			}
			return;
		}

		/// <summary>
		/// On OK the new entry's ID from the form is remembered so Refresh can reselect it. The
		/// dialog is disposed in finally whether it was accepted or cancelled.
		/// </summary>
		private void NewCharge() {

			if (disabled || viewChargesOnly)
				return;

			ChargeDetailForm tmpForm = new ChargeDetailForm(listOfCharges.UserID, -1);
			try {
				if (tmpForm.ShowDialog() == DialogResult.OK) {
					IDOfSeletedRow = tmpForm.ID;
					Refresh();
				}
			} finally {
				if (tmpForm != null)
					tmpForm.Dispose();
			}
			return;
		}

		private void NewPayment() {

			if (disabled || viewChargesOnly)
				return;

			PaymentDetailForm tmpForm = new PaymentDetailForm(listOfCharges.UserID, -1);
			try {
				if (tmpForm.ShowDialog() == DialogResult.OK) {
					IDOfSeletedRow = tmpForm.ID;
					Refresh();
				}
			} finally {
				if (tmpForm != null)
					tmpForm.Dispose();
			}

			return;
		}

		/// <summary>
		/// Type and ID are read from the grid's current row. Type is matched against the CHRG and
		/// PYMT enum names to choose the dialog; any other type opens nothing, but IDOfSeletedRow
		/// is still updated.
		/// </summary>
		private void Edit() {

			if (disabled || viewChargesOnly)
				return;

			if (listOfCharges.Count < 1)
				return;

			DataRowView tmpRow = null;

			tmpRow = (DataRowView)chargeListGrid.GetRow().DataRow;
			string chargeType = Convert.ToString(tmpRow["Type"]);
			IDOfSeletedRow = Convert.ToInt32(tmpRow["ID"]);

			if (UserTransaction.UserTransactionTypes.CHRG.ToString() == chargeType) {
				ChargeDetailForm tmpForm = new ChargeDetailForm(ID);
				try {
					if (tmpForm.ShowDialog() == DialogResult.OK)
						Refresh();
				} finally {
					if (tmpForm != null)
						tmpForm.Dispose();
				}
			}

			if (UserTransaction.UserTransactionTypes.PYMT.ToString() == chargeType) {
				PaymentDetailForm tmpForm = new PaymentDetailForm(ID);
				try {
					if (tmpForm.ShowDialog() == DialogResult.OK)
						Refresh();
				} finally {
					if (tmpForm != null)
					tmpForm.Dispose();
				}
			}
			return;
		}

		private void Remove() {

			if (disabled || viewChargesOnly)
				return;

			if (listOfCharges.Count < 1)
				return;

			// A result of -1 skips the confirmation and removal. If Remove returns false, the
			// reasons gathered in stringList are shown and the list is not reloaded.
			IDOfSeletedRow = UI.GetIDColumnForBoundList(chargeListGrid);
			if (IDOfSeletedRow != -1) {
				if (UI.ShowQueryDialog("Are you sure you want to remove this item?") == DialogResult.Yes) {

					StringList stringList = new StringList();
					if (listOfCharges.Remove(IDOfSeletedRow, ref stringList))
						Refresh();
					else
						UI.ShowErrorDialog("This item could not removed for the folllowing reason(s):\r\n\r\n" + stringList.ToString());
	
				}
			}

			return;
		}
		/// <summary>
		/// On an empty list no ID is recorded and no event is raised; otherwise the host reads the
		/// picked entry through ID.
		/// </summary>
		private void Close() {

				if (listOfCharges.Count < 1)
					return;

				IDOfSeletedRow = UI.GetIDColumnForBoundList(chargeListGrid);

				if (this.OnDoubleClicked != null)
					OnDoubleClicked();

				return;
		}

		#endregion

        /// <summary>
        /// Only record rows carry cell values, so other row types are skipped. A settled entry gets
        /// image 2 in SettledPicture. Type CHRG gets image 0 in TypePicture and every other type
        /// gets image 1, matching the imageList key order.
        /// </summary>
        private void chargeListGrid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {

			if (e.Row.RowType != Janus.Windows.GridEX.RowType.Record)
				return;

			if (Convert.ToBoolean(e.Row.Cells["IsSettled"].Value)) 
				e.Row.Cells["SettledPicture"].ImageIndex = 2;

			if (e.Row.Cells["Type"].Value.ToString() == UserTransaction.UserTransactionTypes.CHRG.ToString()) {
				e.Row.Cells["TypePicture"].ImageIndex = 0;
			}
			else
				e.Row.Cells["TypePicture"].ImageIndex = 1;
		}
    }
}
