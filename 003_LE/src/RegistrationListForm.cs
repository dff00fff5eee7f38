/*
 * Shows the machines registered against the shared database and lets staff remove one registration
 * at a time. The constructor lays out the controls, fills the header from the licence edition and
 * then loads the list, binding it to the grid. The Remove button, the grid's right-click Remove
 * item and the Delete key all lead to Remove. Remove asks for confirmation, deletes the selected
 * registration and reloads the list, and each reload updates the warning, the empty-list label and
 * which controls are enabled.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using LE.Properties;

namespace LE
{
	/// <summary>
	/// Form for displaying a list of machines who are currently using this database.
	/// </summary>
	public class RegistrationListForm : System.Windows.Forms.Form
	{
		#region Constants
		private const string TEXT_HELPTOPIC	=	"Registration.html";
		/// <summary>
		/// Initialize fills {0} with the edition's machine limit; an edition allowing 5 machines
		/// reads "A total of 5 machine(s) are licensed…".
		/// </summary>
		private const string TEXT_HEADER	=	"A total of {0} machine(s) are licensed to connect to this Library Express database.";
		#endregion

		#region Instance Data
		private System.Windows.Forms.Button helpButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.GroupBox divBox;
		private System.Windows.Forms.Label header1Label;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.LinkLabel listEmptyLabel;
		private System.Windows.Forms.Button removeButton;
		private Janus.Windows.GridEX.GridEX machineListGrid;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.Label header3Label;
		private System.Windows.Forms.ContextMenu listContextMenu;
		private System.Windows.Forms.MenuItem listContextMenuRemoveItem;
		private System.Windows.Forms.HelpProvider helpProvider;
		
		/// <summary>
		/// Created by the first Refresh, reloaded in place by later calls, and disposed along with
		/// the form.
		/// </summary>
		private RegistrationList	listOfRegistrations;
		/// <summary>
		/// Remove sets this from the grid before asking for confirmation, so it keeps the last
		/// chosen ID even when the user declines.
		/// </summary>
		private int			IDOfSelectedRow;

		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor & Destructor
		/// <summary>
		/// Initializes a new instance of <c>RegistrationListForm</c>.
		/// </summary>
		public RegistrationListForm()
		{
			// Must come before Initialize, which writes to the labels and grid created here.
			InitializeComponent();
			
			Initialize();
		}

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}

			if ( listOfRegistrations != null ) 
				listOfRegistrations.Dispose();

			UI.ClearDataBindings( this );
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationListForm));
			Janus.Windows.GridEX.GridEXLayout machineListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.helpButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.header1Label = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
			this.removeButton = new System.Windows.Forms.Button();
			this.machineListGrid = new Janus.Windows.GridEX.GridEX();
			this.header2Label = new System.Windows.Forms.Label();
			this.header3Label = new System.Windows.Forms.Label();
			this.listContextMenu = new System.Windows.Forms.ContextMenu();
			this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.machineListGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// helpButton
			// 
			this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpButton.Location = new System.Drawing.Point(16, 346);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(75, 23);
			this.helpButton.TabIndex = 19;
			this.helpButton.TabStop = false;
			this.helpButton.Text = "Help";
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(462, 346);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Done";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// divBox
			// 
			this.divBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.divBox.Location = new System.Drawing.Point(-16, 330);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(578, 8);
			this.divBox.TabIndex = 18;
			this.divBox.TabStop = false;
			// 
			// header1Label
			// 
			this.header1Label.Location = new System.Drawing.Point(57, 17);
			this.header1Label.Name = "header1Label";
			this.header1Label.Size = new System.Drawing.Size(475, 16);
			this.header1Label.TabIndex = 21;
			this.header1Label.Text = "A total of x machines are licensed to connect to this Library Express database.";
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 20;
			this.headerPictureBox.TabStop = false;
			// 
			// listEmptyLabel
			// 
			this.listEmptyLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
			this.listEmptyLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.listEmptyLabel.LinkColor = System.Drawing.SystemColors.ControlDark;
			this.listEmptyLabel.Location = new System.Drawing.Point(62, 115);
			this.listEmptyLabel.Name = "listEmptyLabel";
			this.listEmptyLabel.Size = new System.Drawing.Size(469, 18);
			this.listEmptyLabel.TabIndex = 24;
			this.listEmptyLabel.TabStop = true;
			this.listEmptyLabel.Text = "There are no items to display.";
			this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
			// 
			// removeButton
			// 
			this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(459, 297);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(75, 23);
			this.removeButton.TabIndex = 1;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// machineListGrid
			// 
			this.machineListGrid.AllowDrop = true;
			this.machineListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.machineListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
			this.machineListGrid.AlternatingColors = true;
			this.machineListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(247)), ((System.Byte)(253)));
			this.machineListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.machineListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.machineListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Sunken;
			this.machineListGrid.ColumnAutoResize = true;
			machineListGrid_DesignTimeLayout.LayoutString = resources.GetString("machineListGrid_DesignTimeLayout.LayoutString");
			this.machineListGrid.DesignTimeLayout = machineListGrid_DesignTimeLayout;
			this.machineListGrid.EmptyRows = true;
			this.machineListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.machineListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.machineListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.ItemText;
			this.machineListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.machineListGrid.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
			this.machineListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(240)));
			this.machineListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(237)), ((System.Byte)(222)));
			this.machineListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Diagonal;
			this.machineListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
			this.machineListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(240)));
			this.machineListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(237)), ((System.Byte)(222)));
			this.machineListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Diagonal;
			this.machineListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
			this.machineListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.machineListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.machineListGrid.GroupByBoxVisible = false;
			this.machineListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(240)));
			this.machineListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(237)), ((System.Byte)(222)));
			this.machineListGrid.GroupRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.machineListGrid.GroupRowFormatStyle.BlendGradient = 0F;
			this.machineListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.machineListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.CurrentColumn;
			this.machineListGrid.Location = new System.Drawing.Point(60, 91);
			this.machineListGrid.Name = "machineListGrid";
			this.machineListGrid.Size = new System.Drawing.Size(474, 199);
			this.machineListGrid.TabIndex = 0;
			this.machineListGrid.TableSpacing = 0;
			this.machineListGrid.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)((Janus.Windows.GridEX.ThemedArea.ColumnHeaders | Janus.Windows.GridEX.ThemedArea.GridBackground)));
			this.machineListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.machineListGrid_KeyUp);
			// 
			// header2Label
			// 
			this.header2Label.Location = new System.Drawing.Point(56, 31);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(475, 16);
			this.header2Label.TabIndex = 25;
			this.header2Label.Text = "Listed below are all the machines currently registered.";
			// 
			// header3Label
			// 
			this.header3Label.Location = new System.Drawing.Point(57, 55);
			this.header3Label.Name = "header3Label";
			this.header3Label.Size = new System.Drawing.Size(475, 27);
			this.header3Label.TabIndex = 26;
			this.header3Label.Text = "The maximum number of machines has been reached. You must first remove the registr" +
				"ation of another machine before continuing to connect with this machine.";
			// 
			// listContextMenu
			// 
			this.listContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.listContextMenuRemoveItem});
			// 
			// listContextMenuRemoveItem
			// 
			this.listContextMenuRemoveItem.Index = 0;
			this.listContextMenuRemoveItem.Text = "Remove";
			this.listContextMenuRemoveItem.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// RegistrationListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(550, 377);
			this.Controls.Add(this.header3Label);
			this.Controls.Add(this.header2Label);
			this.Controls.Add(this.listEmptyLabel);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.machineListGrid);
			this.Controls.Add(this.header1Label);
			this.Controls.Add(this.headerPictureBox);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.divBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegistrationListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RegistrationListForm";
			// Set after Text: Mono sizes a form with neither control box nor text without a caption,
			// and keeps that size when the text brings the caption back.
			this.ControlBox = false;
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.machineListGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Instance Properties
		/// <summary>
		/// Gets the ID of the row selected by the user.
		/// </summary>
		public int	SelectedRowID
		{
			get { return IDOfSelectedRow; }
		}
		#endregion

		#region Control Event Handlers
		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void machineListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Delete ) Remove();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void helpButton_Click(object sender, System.EventArgs e)
		{
			OpenHelpTopic();
		}
		#endregion

		#region Helper Methods
		private void Initialize()
		{
			this.Text = "List of Registered Machines - " + License.GetFormattedEditionForCode( Setting.Global.LicenseCode ).ToString();

			DORBENIX.License.Edition		licenseEdition;
			licenseEdition	= License.GetEditionForCode( Helper.GetLicenseCode() );

			int maxMachines;
			maxMachines	= License.GetMaximumNoOfMachinesForEdition( licenseEdition );

			header1Label.Text	= String.Format( TEXT_HEADER, maxMachines );

			// Attaching the menu here enables the right-click Remove item, whose Click handler is
			// removeButton_Click.
			machineListGrid.ContextMenu	= listContextMenu;

			Refresh();
		}

		private void Refresh()
		{
			try
			{
				// The finally block clears the busy indicator even if loading or binding throws.
				UI.ShowBusy( true );

				// Only the first call constructs the list; later calls reload the same instance,
				// so the grid and Dispose always deal with one object.
				if ( listOfRegistrations == null )
					listOfRegistrations	= new RegistrationList();
				else
					listOfRegistrations.Refresh();

				// Rebinding after every load makes the grid show the current rows, including after
				// a removal.
				machineListGrid.SetDataBinding( listOfRegistrations.DataSet, String.Empty );
				ToggleControls();
			}
			finally
			{
				UI.ShowBusy( false );
			}

			ToggleControls();
		}

		private void Remove()
		{
			bool ok;

			// With an empty list Remove returns before reading the grid, leaving IDOfSelectedRow
			// unchanged.
			ok	= listOfRegistrations.Count >= 1;
			if ( ! ok ) return;

			IDOfSelectedRow	= UI.GetIDColumnForBoundList( (Janus.Windows.GridEX.GridEX) machineListGrid );
			// A value of -1 means no row could be resolved, so no confirmation is shown.
			if ( IDOfSelectedRow != -1 )
			{
				ok	= UI.ShowQueryDialog( "You should not remove a machine's registration unless you are certain that it is no longer active." + "This may otherwise result in unexpected behaviour, including data loss." + "\r\n\r\nDo you want to remove this machine's registration?" ) == DialogResult.Yes;
				if ( ok )
				{
					ok	= listOfRegistrations.Remove( IDOfSelectedRow );
					// The list is reloaded only when the removal reports success; otherwise the
					// grid keeps its old rows.
					if ( ok ) Refresh();
				}
			}
		}

		private void ToggleControls()
		{
			int noOfItems = 0;

			if ( listOfRegistrations != null ) noOfItems	=  listOfRegistrations.Count;

			// The over-limit warning depends only on this licence check, not on how many rows were
			// loaded.
			if ( License.IsMaximumNoOfMachinesExceeded() )
				this.header3Label.Visible	= true;
			else
				this.header3Label.Visible	= false;

			if ( noOfItems > 0 )
			{
				this.removeButton.Enabled				= true;
				this.listEmptyLabel.Visible				= false;
				this.machineListGrid.Enabled			= true;

			}
			else
			{
				// An empty list disables the grid and Remove and shows the "no items" label placed
				// over the grid area.
				this.removeButton.Enabled				= false;
				this.machineListGrid.Enabled			= false;
				this.listEmptyLabel.Visible				= true;
			}
		}

		private void Close()
		{

		}
		#endregion

		#region Help Methods
		private void OpenHelpTopic()
		{
			Helper.OpenHelpTopic( this, TEXT_HELPTOPIC );
		}
		#endregion
	}
}
