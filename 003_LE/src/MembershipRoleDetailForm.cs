/*
 * Loads one membership role by ID, shows its fields across five tabs, and writes edits back to
 * that same MembershipRole object. Open two-way binds most fields through UI.BindToControl. The
 * choices held in radio-button pairs (interactive, renewal fee payable, all loans, all accounts,
 * all collections) are instead read into the radios in Open and copied back by hand in Save. The
 * constructor runs InitializeComponent, then loads the role, then runs Initialize, which sets each
 * control's enabled state and then calls Open. OK runs Save, which validates and keeps the dialog
 * open on errors; Cancel removes a newly created role; Dispose releases the role and clears
 * bindings.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LE
{
	public class MembershipRoleDetailForm : Form
	{
		/// <summary>
		/// Shown after a successful save only when the collection list control reports IsDirty,
		/// which a Click on either collection-access radio button sets.
		/// </summary>
		private const string WARN_RESTARTCHANGES = "You must re-start the application in order for the changes to be applied to the users' roles.";

		// The object
		MembershipRole membershipRole;

		// Form widgets
		private Button cancelButton;
		private Button OKButton;
		private TabControl membershipRoleTab;
		private TabPage detailsTabPage;
		private Keyoti.RapidSpell.AYTTextBox descriptionTextBox;
		private Keyoti.RapidSpell.AYTTextBox nameTextBox;
		private Label descriptionLabel;
		private Label nameLabel;
		private TextBox codeTextBox;
		private Label codeLabel;
		private Label nonInteractiveRoleLabel;
		private RadioButton nonInteractiveRoleRadioButton;
		private Label interactiveRoleLabel;
		private RadioButton interactiveRoleRadioButton;
		private TabPage permissionsTabPage;
		private TabPage membershipTabPage;
		private CheckBox requiresRenewalCheckBox;
		private CheckBox validityExpiryCheckBox;
		private Janus.Windows.GridEX.EditControls.NumericEditBox renewalFeeEditBox;
		private RadioButton renewalFeePayableRadioButton;
		private RadioButton noRenewalFeePayableRadioButton;
		private Label renewalMonthsLabel;
		private Janus.Windows.GridEX.EditControls.NumericEditBox renewalPeriodEditBox;
		private PictureBox membershipPictureBox;
		private PictureBox detailsPictureBox;
		private PictureBox securityPicture;
		private Label systemLabel;
		private Label borrowingLabel;
		private Label userAccoutLabel;
		private Label collectionLabel;
		private CheckBox printReportCheckBox;
		private CheckBox addNewCheckBox;
		private CheckBox editCheckBox;
		private CheckBox browseCheckBox;
		private CheckBox editSystemCheckBox;
		private Label label1;
		private Label label3;
		private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
		private CheckBox addReviewsCheckBox;
		private Janus.Windows.GridEX.EditControls.NumericEditBox joiningFeeEditBox;
		private LinkLabel viewPermissionsLinkLabel;
		private CheckBox requiresJoiningFeeCheckBox;
		private Janus.Windows.CalendarCombo.CalendarCombo expirationDateTimePicker;
		private Label label4;
		private GroupBox loansGroupBox;
		private RadioButton personalLoansRadioButton;
		private RadioButton allLoansRadioButton;
		private CheckBox manageLoansCheckBox;
		private GroupBox accountsGroupBox;
		private RadioButton personalAccountRadioButton;
		private RadioButton allAccountsRadioButton;
		private CheckBox manageAccountsCheckBox;
		private CheckBox editOwnMembershipCheckBox;
		private CheckBox editOwnDetailsCheckBox;
		private CheckBox editOwnPasswordCheckBox;
		private Label label2;
		private TabPage loansTabPage;
		private ComboBoxControl loanSchemeComboBoxControl;
		private PictureBox loansPictureBox;
		private Label label5;
		private Label loansLabel;
		private TabPage collectionsTabPage;
		private PictureBox collectionsPictureBox;
		private RadioButton allowAccessToNamedCollectionsRadioButton;
		private RadioButton allowAccessToAllCollectionsRadioButton;
		private Label collectionsLabel;
		
		private MembershipRoleCollectionListControl membershipRoleCollectionListControl;

		/// <summary>
		/// Reads through to the loaded role, so it is only valid once the constructor has created
		/// it.
		/// </summary>
		public int ID
		{
			get { return membershipRole.ID; }
		}
		
		private System.ComponentModel.IContainer components = null;
        
		/// <summary>
		/// Order matters: the controls must exist before Initialize binds them, and the role must
		/// be loaded before Open reads its fields.
		/// </summary>
		public MembershipRoleDetailForm(int ID)
		{
			InitializeComponent();
			membershipRole = new MembershipRole(ID);
			Initialize();
		}

		// This supports the detailed tab for selecting the security tab
		private void viewPermissionsLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			membershipRoleTab.SelectedTab = permissionsTabPage;
		}

		/// <summary>
		/// Enables the fee box only while a joining fee is required; Initialize also calls this
		/// directly with null arguments so the box starts in step with the checkbox.
		/// </summary>
		private void requiresJoiningFeeCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (requiresJoiningFeeCheckBox.Checked)
				joiningFeeEditBox.Enabled = true;
			else
				joiningFeeEditBox.Enabled = false;
		}

		private void requiresRenewalCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (requiresRenewalCheckBox.Checked)
			{
				renewalPeriodEditBox.Enabled=true;
			}
			else
			{
				renewalPeriodEditBox.Enabled=false;
			}
		}

		/// <summary>
		/// Wired to both renewal-fee radio buttons, so switching either way rechecks the state; the
		/// fee box is enabled only while the payable option is checked.
		/// </summary>
		private void renewalFeePayableRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (renewalFeePayableRadioButton.Checked)
				renewalFeeEditBox.Enabled=true;
			else
				renewalFeeEditBox.Enabled=false;
		}

		private void validityExpiryCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (validityExpiryCheckBox.Checked)
				expirationDateTimePicker.Enabled=true;
			else
				expirationDateTimePicker.Enabled=false;
		}

		/// <summary>
		/// Both scope radios follow the checkbox; when loans are not managed, Open leaves both
		/// radios unchecked, which Save stores as AllowManageAllLoans false.
		/// </summary>
		private void manageLoansCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (manageLoansCheckBox.Checked)
			{
				allLoansRadioButton.Enabled = true;
				personalLoansRadioButton.Enabled = true;
			}
			else
			{
				allLoansRadioButton.Enabled = false;
				personalLoansRadioButton.Enabled = false;
			}
		}

		/// <summary>
		/// The closing call to personalAccountRadioButton_CheckedChanged overrides the enabling
		/// above for the three edit-own checkboxes: with Manage accounts ticked and All user
		/// accounts selected they end up disabled, and only the personal-account choice leaves them
		/// enabled.
		/// </summary>
		private void manageAccountsCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (manageAccountsCheckBox.Checked)
			{
				allAccountsRadioButton.Enabled = true;
				personalAccountRadioButton.Enabled = true;
				editOwnPasswordCheckBox.Enabled = true;
				editOwnDetailsCheckBox.Enabled = true;
				editOwnMembershipCheckBox.Enabled = true;
			}
			else
			{
				allAccountsRadioButton.Enabled = false;
				personalAccountRadioButton.Enabled = false;
				editOwnPasswordCheckBox.Enabled = false;
				editOwnDetailsCheckBox.Enabled = false;
				editOwnMembershipCheckBox.Enabled = false;
			}
			personalAccountRadioButton_CheckedChanged(this, null);
		}

		/// <summary>
		/// Only the personal radio raises this, but unchecking it when All user accounts is chosen
		/// also raises CheckedChanged, so switching in either direction is covered.
		/// </summary>
		private void personalAccountRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (personalAccountRadioButton.Checked && manageAccountsCheckBox.Checked==true)
			{
				editOwnPasswordCheckBox.Enabled = true;
				editOwnDetailsCheckBox.Enabled = true;
				editOwnMembershipCheckBox.Enabled = true;
			}
			else
			{
				editOwnPasswordCheckBox.Enabled = false;
				editOwnDetailsCheckBox.Enabled = false;
				editOwnMembershipCheckBox.Enabled = false;
			}
		}

		/// <summary>
		/// Wired to CheckedChanged on both collection radios, so the list control is disabled
		/// exactly when all collections are allowed.
		/// </summary>
		private void allowAccessToAllCollectionsRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ToggleCollectionControls();
		}

		/// <summary>
		/// Wired to Click on both collection radios, so even clicking the option already selected
		/// marks the list dirty and leads Save to show the restart warning.
		/// </summary>
		private void allowAccessToNamedCollectionsRadioButton_Click(object sender, System.EventArgs e)
		{
			membershipRoleCollectionListControl.IsDirty = true;
		}
		
		private void loanSchemeComboBoxControl_OnEditButtonClickedEvent()
		{
			EditLoanScheme();
		}
		
		private void loanSchemeComboBoxControl_OnRemoveButtonClickedEvent()
		{
			RemoveLoanScheme();
		}
		
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}
		
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}
		
		/// <summary>
		/// The busy indicator is cleared in finally, so an exception in the spell-check setup or in
		/// Open does not leave it on.
		/// </summary>
		private void Initialize()
		{
			try
			{
				Text = Title.MembershipRole;
				UI.ShowBusy(true);

				// If the user is using spell-checking
				if (Setting.User.UseSpellChecking)
				{
					// Check if a user-dictionary file exists
					if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
						// Set the UD as the UserDictionary for spell-checking
						rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();

					// Add the basic text-boxes as spell check sources
					rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[]
					{
						nameTextBox,
						descriptionTextBox
					};
				}
				else
					// Clear all the use of spell-checking
					rapidSpell.TextComponents = null;

				// These direct calls set each dependent control's Enabled state from the designer
				// defaults before Open runs; radio changes made in Open then raise CheckedChanged
				// and update them again.
				requiresJoiningFeeCheckBox_CheckedChanged(this, null);
				requiresRenewalCheckBox_CheckedChanged(this, null);
				renewalFeePayableRadioButton_CheckedChanged(this, null);
				validityExpiryCheckBox_CheckedChanged(this, null);
				manageLoansCheckBox_CheckedChanged(this, null);
				// Also runs the personal-account check, so the edit-own checkboxes start
				// consistent with both account controls.
				manageAccountsCheckBox_CheckedChanged(this, null);
				renewalFeePayableRadioButton_CheckedChanged(this, null);

				// Open runs last, so its binding and radio changes reach controls whose dependent
				// states are already consistent.
				Open();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Bound fields stay linked to the role for the life of the form; the radio-pair fields are
		/// only read here and are written back by Save.
		/// </summary>
		private void Open()
		{
			// Details Tab
			UI.BindToControl(membershipRole, "Code", codeTextBox);
			UI.BindToControl(membershipRole,"Name", nameTextBox);
			UI.BindToControl(membershipRole,"Description", descriptionTextBox);
			bool isInteractive = membershipRole.GetFieldAsBool("IsInteractive");
			if (isInteractive)
				interactiveRoleRadioButton.Checked = true;
			else
				nonInteractiveRoleRadioButton.Checked = true;
			
			// Membership Tab
			UI.BindToControl(membershipRole, "IsJoiningFeePayable", requiresJoiningFeeCheckBox);
			UI.BindToControl(membershipRole, "JoiningFee", joiningFeeEditBox);
			UI.BindToControl(membershipRole, "IsRenewalRequired", requiresRenewalCheckBox);
			UI.BindToControl(membershipRole, "RenewalPeriod", renewalPeriodEditBox);
			bool isRenewalFeePayable = membershipRole.GetFieldAsBool("IsRenewalFeePayable");
			if (isRenewalFeePayable)
				renewalFeePayableRadioButton.Checked = true;
			else
				noRenewalFeePayableRadioButton.Checked = true;
			UI.BindToControl(membershipRole, "RenewalFee", renewalFeeEditBox);
			UI.BindToControl(membershipRole, "HasExpiryDate", validityExpiryCheckBox);
			UI.BindToControl(membershipRole, "ExpiryDate", expirationDateTimePicker);
			
			// Permissions Tab
			UI.BindToControl(membershipRole, "AllowBrowse", browseCheckBox);
			UI.BindToControl(membershipRole, "AllowEdit", editCheckBox);
			UI.BindToControl(membershipRole, "AllowReview", addReviewsCheckBox);
			UI.BindToControl(membershipRole, "AllowAddNew", addNewCheckBox);
			UI.BindToControl(membershipRole, "AllowPrint", printReportCheckBox);
			
			UI.BindToControl(membershipRole, "AllowManageLoans", manageLoansCheckBox);
			// The scope radios are set only when loans are managed; otherwise both stay unchecked.
			bool manageLoans = membershipRole.GetFieldAsBool("AllowManageLoans");
			if (manageLoans)
			{
				bool allLoans = membershipRole.GetFieldAsBool("AllowManageAllLoans");
				if (allLoans)
					allLoansRadioButton.Checked = true;
				else
					personalLoansRadioButton.Checked = true;
			}
			
			UI.BindToControl(membershipRole, "AllowManageAccounts", manageAccountsCheckBox);
			// Unlike loans, the account scope radio is set whether or not accounts are managed.
			bool allAccounts = membershipRole.GetFieldAsBool("AllowManageAllAccounts");
			if (allAccounts)
				allAccountsRadioButton.Checked = true;
			else
				personalAccountRadioButton.Checked = true;
			
			UI.BindToControl(membershipRole,"AllowEditLogin", editOwnPasswordCheckBox);
			UI.BindToControl(membershipRole,"AllowEditPersonal", editOwnDetailsCheckBox);
			UI.BindToControl(membershipRole, "AllowEditMembership", editOwnMembershipCheckBox);

			UI.BindToControl(membershipRole, "AllowEditSettings", editSystemCheckBox);

			// Collections Tab
			bool allowAccessToAllCollections = membershipRole.GetFieldAsBool("AllowViewAllCollections");
			if (allowAccessToAllCollections)
				allowAccessToAllCollectionsRadioButton.Checked = true;
			else
				allowAccessToNamedCollectionsRadioButton.Checked = true;
			// The list control receives the role's own collection list. ToggleCollectionControls
			// is then called explicitly because setting an already-checked radio raises no
			// CheckedChanged: for example, the designer default All plus a stored true changes
			// nothing.
			membershipRoleCollectionListControl.Initialize(membershipRole.ListOfCollectionsForMembershipRole);
			ToggleCollectionControls();

			// Loans Tab
			UI.BindToControl(membershipRole.ListOfLoanSchemes, "Name", "ID", membershipRole, "LoanSchemeID", loanSchemeComboBoxControl); 
		}

		private void ToggleCollectionControls()
		{
			if (allowAccessToAllCollectionsRadioButton.Checked == true)
				membershipRoleCollectionListControl.Disabled = true;
			else
				membershipRoleCollectionListControl.Disabled = false;
		}

		/// <summary>
		/// Reloads the scheme list and rebinds it so the combo shows the current list while keeping
		/// the role's LoanSchemeID as the selected value.
		/// </summary>
		private void RefreshLoanSchemes()
		{
			membershipRole.ListOfLoanSchemes.Refresh();
			UI.BindToControl(membershipRole.ListOfLoanSchemes, "Name", "ID", membershipRole, "LoanSchemeID", loanSchemeComboBoxControl); 
		}
		
		private void UpdateLoanScheme()
		{
			UI.UpdateBoundControl(loanSchemeComboBoxControl);
		}
		
		/// <summary>
		/// Clears the combo's selection, then calls UpdateLoanScheme on the bound control.
		/// </summary>
		private void RemoveLoanScheme()
		{
			UI.ClearSelectionForBoundComboControl(loanSchemeComboBoxControl);
			UpdateLoanScheme();
		}
		
		/// <summary>
		/// The list dialog opens on the role's current LoanSchemeID. The list is reloaded whatever
		/// the dialog returns, but the role's scheme changes only on OK with a row selected; for
		/// example, OK with SelectedRowID -1 keeps the old scheme.
		/// </summary>
		private void EditLoanScheme()
		{
			loanSchemeComboBoxControl.ReadOnly = true;
			int ID = membershipRole.GetFieldAsInt("LoanSchemeID");
			using (LoanSchemeListForm form = new LoanSchemeListForm(ID))
			{
				DialogResult result = form.ShowDialog();
				RefreshLoanSchemes();
				if (result == DialogResult.OK && form.SelectedRowID != -1)
					membershipRole.SetFieldValue("LoanSchemeID", form.SelectedRowID);
				UpdateLoanScheme();
			}
		}
		
		/// <summary>
		/// Copies the radio-pair choices into the role, then validates and saves. Renewal fee
		/// counts as payable only when renewal is also required: with the fee radio checked but the
		/// renewal box unticked, Save stores IsRenewalFeePayable false.
		/// </summary>
		private void Save()
		{
			StringList sl;
			
			// Details Tab
			if (interactiveRoleRadioButton.Checked)
				membershipRole.SetFieldValue("IsInteractive", true);
			else
				membershipRole.SetFieldValue("IsInteractive", false);
			
			// Membership Tab
			if (renewalFeePayableRadioButton.Checked && requiresRenewalCheckBox.Checked)
				membershipRole.SetFieldValue("IsRenewalFeePayable", true);
			else
				membershipRole.SetFieldValue("IsRenewalFeePayable", false);

			// Permissions Tab
			if (allLoansRadioButton.Checked)
				membershipRole.SetFieldValue("AllowManageAllLoans", true);
			else
				membershipRole.SetFieldValue("AllowManageAllLoans", false);
			// Stored from the radio alone, so a role that does not manage accounts can still save
			// AllowManageAllAccounts true.
			if (allAccountsRadioButton.Checked)
				membershipRole.SetFieldValue("AllowManageAllAccounts", true);
			else
				membershipRole.SetFieldValue("AllowManageAllAccounts", false);

			// Collections Tab
			if (allowAccessToAllCollectionsRadioButton.Checked)
				membershipRole.SetFieldValue("AllowViewAllCollections", true);
			else
				membershipRole.SetFieldValue("AllowViewAllCollections", false);

			// Validate()
			sl = new StringList();
			// All radio-derived fields are written above first, so Validate sees the full state;
			// it adds its messages to sl.
			if (!membershipRole.Validate(ref sl))
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + sl.Text);
				// None cancels the close, so the user stays on the form to correct the fields.
				DialogResult = DialogResult.None;
				return;
			}
			else
			{
				// Save
				try
				{
					UI.ShowBusy(true);
					membershipRole.Save(ref sl);
				}
				finally
				{
					UI.ShowBusy(false);
				}
				if (membershipRoleCollectionListControl.IsDirty == true)
					UI.ShowMessageDialog(WARN_RESTARTCHANGES);
				// The OK button carries no DialogResult of its own, so setting it here is what
				// closes the dialog after a successful save.
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// The Cancel button's DialogResult is Cancel, so the form closes after this; a role
		/// flagged NewlyCreated is removed first.
		/// </summary>
		private void Cancel()
		{
			if (membershipRole.NewlyCreated == true)
				membershipRole.Remove();
		}

		/// <summary>
		/// The role is disposed whether or not disposing is true, and data bindings are cleared
		/// before the base disposal.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) 
			{
				components.Dispose();
			}

			if (membershipRole != null)
				membershipRole.Dispose();
				
			UI.ClearDataBindings(this);
			
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sets the designer defaults that exist before Open runs: the interactive-role and
		/// all-collections radios start checked, the fee boxes show zero, and the expiry picker
		/// starts with a null date. Cancel carries DialogResult.Cancel while OK carries none, and
		/// both renewal-fee radios share one handler. The loan scheme combo's edit and remove
		/// buttons raise the events handled above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MembershipRoleDetailForm));
			Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker2 = new Keyoti.RapidSpell.RapidSpellChecker();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.membershipRoleTab = new System.Windows.Forms.TabControl();
			this.detailsTabPage = new System.Windows.Forms.TabPage();
			this.viewPermissionsLinkLabel = new System.Windows.Forms.LinkLabel();
			this.detailsPictureBox = new System.Windows.Forms.PictureBox();
			this.nonInteractiveRoleLabel = new System.Windows.Forms.Label();
			this.nonInteractiveRoleRadioButton = new System.Windows.Forms.RadioButton();
			this.interactiveRoleLabel = new System.Windows.Forms.Label();
			this.interactiveRoleRadioButton = new System.Windows.Forms.RadioButton();
			this.descriptionTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.nameTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.nameLabel = new System.Windows.Forms.Label();
			this.codeTextBox = new System.Windows.Forms.TextBox();
			this.codeLabel = new System.Windows.Forms.Label();
			this.membershipTabPage = new System.Windows.Forms.TabPage();
			this.expirationDateTimePicker = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.requiresJoiningFeeCheckBox = new System.Windows.Forms.CheckBox();
			this.joiningFeeEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.membershipPictureBox = new System.Windows.Forms.PictureBox();
			this.validityExpiryCheckBox = new System.Windows.Forms.CheckBox();
			this.renewalFeeEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.renewalFeePayableRadioButton = new System.Windows.Forms.RadioButton();
			this.noRenewalFeePayableRadioButton = new System.Windows.Forms.RadioButton();
			this.renewalMonthsLabel = new System.Windows.Forms.Label();
			this.renewalPeriodEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.requiresRenewalCheckBox = new System.Windows.Forms.CheckBox();
			this.permissionsTabPage = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.accountsGroupBox = new System.Windows.Forms.GroupBox();
			this.personalAccountRadioButton = new System.Windows.Forms.RadioButton();
			this.allAccountsRadioButton = new System.Windows.Forms.RadioButton();
			this.manageAccountsCheckBox = new System.Windows.Forms.CheckBox();
			this.editOwnMembershipCheckBox = new System.Windows.Forms.CheckBox();
			this.editOwnDetailsCheckBox = new System.Windows.Forms.CheckBox();
			this.editOwnPasswordCheckBox = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.loansGroupBox = new System.Windows.Forms.GroupBox();
			this.personalLoansRadioButton = new System.Windows.Forms.RadioButton();
			this.allLoansRadioButton = new System.Windows.Forms.RadioButton();
			this.manageLoansCheckBox = new System.Windows.Forms.CheckBox();
			this.addReviewsCheckBox = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.editSystemCheckBox = new System.Windows.Forms.CheckBox();
			this.printReportCheckBox = new System.Windows.Forms.CheckBox();
			this.addNewCheckBox = new System.Windows.Forms.CheckBox();
			this.editCheckBox = new System.Windows.Forms.CheckBox();
			this.browseCheckBox = new System.Windows.Forms.CheckBox();
			this.systemLabel = new System.Windows.Forms.Label();
			this.borrowingLabel = new System.Windows.Forms.Label();
			this.userAccoutLabel = new System.Windows.Forms.Label();
			this.collectionLabel = new System.Windows.Forms.Label();
			this.securityPicture = new System.Windows.Forms.PictureBox();
			this.collectionsTabPage = new System.Windows.Forms.TabPage();
			this.membershipRoleCollectionListControl = new LE.MembershipRoleCollectionListControl();
			this.allowAccessToNamedCollectionsRadioButton = new System.Windows.Forms.RadioButton();
			this.allowAccessToAllCollectionsRadioButton = new System.Windows.Forms.RadioButton();
			this.collectionsLabel = new System.Windows.Forms.Label();
			this.collectionsPictureBox = new System.Windows.Forms.PictureBox();
			this.loansTabPage = new System.Windows.Forms.TabPage();
			this.label5 = new System.Windows.Forms.Label();
			this.loansLabel = new System.Windows.Forms.Label();
			this.loansPictureBox = new System.Windows.Forms.PictureBox();
			this.loanSchemeComboBoxControl = new LE.ComboBoxControl();
			this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
			this.membershipRoleTab.SuspendLayout();
			this.detailsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.detailsPictureBox)).BeginInit();
			this.membershipTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.membershipPictureBox)).BeginInit();
			this.permissionsTabPage.SuspendLayout();
			this.accountsGroupBox.SuspendLayout();
			this.loansGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.securityPicture)).BeginInit();
			this.collectionsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.collectionsPictureBox)).BeginInit();
			this.loansTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.loansPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(289, 348);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(208, 348);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// membershipRoleTab
			// 
			this.membershipRoleTab.Controls.Add(this.detailsTabPage);
			this.membershipRoleTab.Controls.Add(this.membershipTabPage);
			this.membershipRoleTab.Controls.Add(this.permissionsTabPage);
			this.membershipRoleTab.Controls.Add(this.collectionsTabPage);
			this.membershipRoleTab.Controls.Add(this.loansTabPage);
			this.membershipRoleTab.Location = new System.Drawing.Point(16, 16);
			this.membershipRoleTab.Name = "membershipRoleTab";
			this.membershipRoleTab.SelectedIndex = 0;
			this.membershipRoleTab.Size = new System.Drawing.Size(349, 324);
			this.membershipRoleTab.TabIndex = 0;
			// 
			// detailsTabPage
			// 
			this.detailsTabPage.Controls.Add(this.viewPermissionsLinkLabel);
			this.detailsTabPage.Controls.Add(this.detailsPictureBox);
			this.detailsTabPage.Controls.Add(this.nonInteractiveRoleLabel);
			this.detailsTabPage.Controls.Add(this.nonInteractiveRoleRadioButton);
			this.detailsTabPage.Controls.Add(this.interactiveRoleLabel);
			this.detailsTabPage.Controls.Add(this.interactiveRoleRadioButton);
			this.detailsTabPage.Controls.Add(this.descriptionTextBox);
			this.detailsTabPage.Controls.Add(this.nameTextBox);
			this.detailsTabPage.Controls.Add(this.descriptionLabel);
			this.detailsTabPage.Controls.Add(this.nameLabel);
			this.detailsTabPage.Controls.Add(this.codeTextBox);
			this.detailsTabPage.Controls.Add(this.codeLabel);
			this.detailsTabPage.Location = new System.Drawing.Point(4, 22);
			this.detailsTabPage.Name = "detailsTabPage";
			this.detailsTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.detailsTabPage.Size = new System.Drawing.Size(341, 298);
			this.detailsTabPage.TabIndex = 0;
			this.detailsTabPage.Text = "Details";
			this.detailsTabPage.UseVisualStyleBackColor = true;
			// 
			// viewPermissionsLinkLabel
			// 
			this.viewPermissionsLinkLabel.AutoSize = true;
			this.viewPermissionsLinkLabel.Location = new System.Drawing.Point(137, 200);
			this.viewPermissionsLinkLabel.Name = "viewPermissionsLinkLabel";
			this.viewPermissionsLinkLabel.Size = new System.Drawing.Size(138, 13);
			this.viewPermissionsLinkLabel.TabIndex = 150;
			this.viewPermissionsLinkLabel.TabStop = true;
			this.viewPermissionsLinkLabel.Text = "(View permissions tab)";
			this.viewPermissionsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.viewPermissionsLinkLabel_LinkClicked);
			// 
			// detailsPictureBox
			// 
			this.detailsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("detailsPictureBox.Image")));
			this.detailsPictureBox.Location = new System.Drawing.Point(16, 16);
			this.detailsPictureBox.Name = "detailsPictureBox";
			this.detailsPictureBox.Size = new System.Drawing.Size(32, 32);
			this.detailsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.detailsPictureBox.TabIndex = 149;
			this.detailsPictureBox.TabStop = false;
			// 
			// nonInteractiveRoleLabel
			// 
			this.nonInteractiveRoleLabel.Location = new System.Drawing.Point(32, 240);
			this.nonInteractiveRoleLabel.Name = "nonInteractiveRoleLabel";
			this.nonInteractiveRoleLabel.Size = new System.Drawing.Size(292, 44);
			this.nonInteractiveRoleLabel.TabIndex = 148;
			this.nonInteractiveRoleLabel.Text = "Members of this role cannot login, other interactive users will perform administ" +
				"rative tasks on their behalf.";
			// 
			// nonInteractiveRoleRadioButton
			// 
			this.nonInteractiveRoleRadioButton.AutoSize = true;
			this.nonInteractiveRoleRadioButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nonInteractiveRoleRadioButton.Location = new System.Drawing.Point(16, 221);
			this.nonInteractiveRoleRadioButton.Name = "nonInteractiveRoleRadioButton";
			this.nonInteractiveRoleRadioButton.Size = new System.Drawing.Size(206, 17);
			this.nonInteractiveRoleRadioButton.TabIndex = 4;
			this.nonInteractiveRoleRadioButton.Text = "This role is non-interactive.";
			this.nonInteractiveRoleRadioButton.UseVisualStyleBackColor = true;
			// 
			// interactiveRoleLabel
			// 
			this.interactiveRoleLabel.Location = new System.Drawing.Point(32, 188);
			this.interactiveRoleLabel.Name = "interactiveRoleLabel";
			this.interactiveRoleLabel.Size = new System.Drawing.Size(292, 33);
			this.interactiveRoleLabel.TabIndex = 146;
			this.interactiveRoleLabel.Text = "Members of this role can login and perform defined functions. ";
			// 
			// interactiveRoleRadioButton
			// 
			this.interactiveRoleRadioButton.AutoSize = true;
			this.interactiveRoleRadioButton.Checked = true;
			this.interactiveRoleRadioButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.interactiveRoleRadioButton.Location = new System.Drawing.Point(16, 169);
			this.interactiveRoleRadioButton.Name = "interactiveRoleRadioButton";
			this.interactiveRoleRadioButton.Size = new System.Drawing.Size(176, 17);
			this.interactiveRoleRadioButton.TabIndex = 3;
			this.interactiveRoleRadioButton.TabStop = true;
			this.interactiveRoleRadioButton.Text = "This role is interactive.";
			this.interactiveRoleRadioButton.UseVisualStyleBackColor = true;
			// 
			// descriptionTextBox
			// 
			this.descriptionTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.descriptionTextBox.Location = new System.Drawing.Point(17, 134);
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.ShowCutCopyPasteContextMenu = false;
			this.descriptionTextBox.Size = new System.Drawing.Size(307, 21);
			this.descriptionTextBox.TabIndex = 2;
			// 
			// nameTextBox
			// 
			this.nameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nameTextBox.Location = new System.Drawing.Point(69, 81);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.ShowCutCopyPasteContextMenu = false;
			this.nameTextBox.Size = new System.Drawing.Size(255, 21);
			this.nameTextBox.TabIndex = 1;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
			this.descriptionLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.descriptionLabel.Location = new System.Drawing.Point(16, 115);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(76, 13);
			this.descriptionLabel.TabIndex = 133;
			this.descriptionLabel.Text = "Description:";
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.BackColor = System.Drawing.Color.Transparent;
			this.nameLabel.Location = new System.Drawing.Point(65, 62);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(45, 13);
			this.nameLabel.TabIndex = 126;
			this.nameLabel.Text = "Name:";
			this.nameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// codeTextBox
			// 
			this.codeTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.codeTextBox.Location = new System.Drawing.Point(69, 33);
			this.codeTextBox.Name = "codeTextBox";
			this.codeTextBox.Size = new System.Drawing.Size(99, 21);
			this.codeTextBox.TabIndex = 0;
			// 
			// codeLabel
			// 
			this.codeLabel.AutoSize = true;
			this.codeLabel.BackColor = System.Drawing.Color.Transparent;
			this.codeLabel.Location = new System.Drawing.Point(65, 14);
			this.codeLabel.Name = "codeLabel";
			this.codeLabel.Size = new System.Drawing.Size(50, 13);
			this.codeLabel.TabIndex = 125;
			this.codeLabel.Text = "Code:  ";
			// 
			// membershipTabPage
			// 
			this.membershipTabPage.Controls.Add(this.expirationDateTimePicker);
			this.membershipTabPage.Controls.Add(this.requiresJoiningFeeCheckBox);
			this.membershipTabPage.Controls.Add(this.joiningFeeEditBox);
			this.membershipTabPage.Controls.Add(this.membershipPictureBox);
			this.membershipTabPage.Controls.Add(this.validityExpiryCheckBox);
			this.membershipTabPage.Controls.Add(this.renewalFeeEditBox);
			this.membershipTabPage.Controls.Add(this.renewalFeePayableRadioButton);
			this.membershipTabPage.Controls.Add(this.noRenewalFeePayableRadioButton);
			this.membershipTabPage.Controls.Add(this.renewalMonthsLabel);
			this.membershipTabPage.Controls.Add(this.renewalPeriodEditBox);
			this.membershipTabPage.Controls.Add(this.requiresRenewalCheckBox);
			this.membershipTabPage.Location = new System.Drawing.Point(4, 22);
			this.membershipTabPage.Name = "membershipTabPage";
			this.membershipTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.membershipTabPage.Size = new System.Drawing.Size(341, 298);
			this.membershipTabPage.TabIndex = 2;
			this.membershipTabPage.Text = "Membership";
			this.membershipTabPage.UseVisualStyleBackColor = true;
			// 
			// expirationDateTimePicker.DropDownCalendar
			// 
			this.expirationDateTimePicker.DropDownCalendar.FirstMonth = new System.DateTime(2006, 12, 1, 0, 0, 0, 0);
			this.expirationDateTimePicker.DropDownCalendar.Name = "";
			this.expirationDateTimePicker.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			this.expirationDateTimePicker.IsNullDate = true;
			this.expirationDateTimePicker.Location = new System.Drawing.Point(83, 217);
			this.expirationDateTimePicker.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.expirationDateTimePicker.Name = "expirationDateTimePicker";
			this.expirationDateTimePicker.Nullable = true;
			this.expirationDateTimePicker.SecondIncrement = 3;
			this.expirationDateTimePicker.Size = new System.Drawing.Size(112, 21);
			this.expirationDateTimePicker.TabIndex = 8;
			// 
			// requiresJoiningFeeCheckBox
			// 
			this.requiresJoiningFeeCheckBox.AutoSize = true;
			this.requiresJoiningFeeCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.requiresJoiningFeeCheckBox.Location = new System.Drawing.Point(63, 17);
			this.requiresJoiningFeeCheckBox.Name = "requiresJoiningFeeCheckBox";
			this.requiresJoiningFeeCheckBox.Size = new System.Drawing.Size(191, 17);
			this.requiresJoiningFeeCheckBox.TabIndex = 0;
			this.requiresJoiningFeeCheckBox.Text = "Requires deposit/joining fee:";
			this.requiresJoiningFeeCheckBox.UseVisualStyleBackColor = true;
			this.requiresJoiningFeeCheckBox.CheckedChanged += new System.EventHandler(this.requiresJoiningFeeCheckBox_CheckedChanged);
			// 
			// joiningFeeEditBox
			// 
			this.joiningFeeEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.joiningFeeEditBox.Location = new System.Drawing.Point(83, 39);
			this.joiningFeeEditBox.Name = "joiningFeeEditBox";
			this.joiningFeeEditBox.Size = new System.Drawing.Size(77, 21);
			this.joiningFeeEditBox.TabIndex = 1;
			this.joiningFeeEditBox.Text = "$0.00";
			// 
			// membershipPictureBox
			// 
			this.membershipPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("membershipPictureBox.Image")));
			this.membershipPictureBox.Location = new System.Drawing.Point(16, 16);
			this.membershipPictureBox.Name = "membershipPictureBox";
			this.membershipPictureBox.Size = new System.Drawing.Size(32, 32);
			this.membershipPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.membershipPictureBox.TabIndex = 145;
			this.membershipPictureBox.TabStop = false;
			// 
			// validityExpiryCheckBox
			// 
			this.validityExpiryCheckBox.AutoSize = true;
			this.validityExpiryCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.validityExpiryCheckBox.Location = new System.Drawing.Point(63, 195);
			this.validityExpiryCheckBox.Name = "validityExpiryCheckBox";
			this.validityExpiryCheckBox.Size = new System.Drawing.Size(195, 17);
			this.validityExpiryCheckBox.TabIndex = 7;
			this.validityExpiryCheckBox.Text = "Validity of this group expires:";
			this.validityExpiryCheckBox.UseVisualStyleBackColor = true;
			this.validityExpiryCheckBox.CheckedChanged += new System.EventHandler(this.validityExpiryCheckBox_CheckedChanged);
			// 
			// renewalFeeEditBox
			// 
			this.renewalFeeEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.renewalFeeEditBox.Location = new System.Drawing.Point(81, 164);
			this.renewalFeeEditBox.Name = "renewalFeeEditBox";
			this.renewalFeeEditBox.Size = new System.Drawing.Size(77, 21);
			this.renewalFeeEditBox.TabIndex = 6;
			this.renewalFeeEditBox.Text = "$0.00";
			// 
			// renewalFeePayableRadioButton
			// 
			this.renewalFeePayableRadioButton.AutoSize = true;
			this.renewalFeePayableRadioButton.Location = new System.Drawing.Point(63, 143);
			this.renewalFeePayableRadioButton.Name = "renewalFeePayableRadioButton";
			this.renewalFeePayableRadioButton.Size = new System.Drawing.Size(149, 17);
			this.renewalFeePayableRadioButton.TabIndex = 5;
			this.renewalFeePayableRadioButton.TabStop = true;
			this.renewalFeePayableRadioButton.Text = "Renewal fee payable:";
			this.renewalFeePayableRadioButton.UseVisualStyleBackColor = true;
			this.renewalFeePayableRadioButton.CheckedChanged += new System.EventHandler(this.renewalFeePayableRadioButton_CheckedChanged);
			// 
			// noRenewalFeePayableRadioButton
			// 
			this.noRenewalFeePayableRadioButton.AutoSize = true;
			this.noRenewalFeePayableRadioButton.Location = new System.Drawing.Point(63, 122);
			this.noRenewalFeePayableRadioButton.Name = "noRenewalFeePayableRadioButton";
			this.noRenewalFeePayableRadioButton.Size = new System.Drawing.Size(160, 17);
			this.noRenewalFeePayableRadioButton.TabIndex = 4;
			this.noRenewalFeePayableRadioButton.TabStop = true;
			this.noRenewalFeePayableRadioButton.Text = "No renewal fee payable";
			this.noRenewalFeePayableRadioButton.UseVisualStyleBackColor = true;
			this.noRenewalFeePayableRadioButton.CheckedChanged += new System.EventHandler(this.renewalFeePayableRadioButton_CheckedChanged);
			// 
			// renewalMonthsLabel
			// 
			this.renewalMonthsLabel.AutoSize = true;
			this.renewalMonthsLabel.Location = new System.Drawing.Point(127, 95);
			this.renewalMonthsLabel.Name = "renewalMonthsLabel";
			this.renewalMonthsLabel.Size = new System.Drawing.Size(63, 13);
			this.renewalMonthsLabel.TabIndex = 2;
			this.renewalMonthsLabel.Text = "month(s).";
			// 
			// renewalPeriodEditBox
			// 
			this.renewalPeriodEditBox.Location = new System.Drawing.Point(83, 92);
			this.renewalPeriodEditBox.Name = "renewalPeriodEditBox";
			this.renewalPeriodEditBox.Size = new System.Drawing.Size(36, 21);
			this.renewalPeriodEditBox.TabIndex = 3;
			this.renewalPeriodEditBox.Text = "0";
			this.renewalPeriodEditBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Integer;
			// 
			// requiresRenewalCheckBox
			// 
			this.requiresRenewalCheckBox.AutoSize = true;
			this.requiresRenewalCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.requiresRenewalCheckBox.Location = new System.Drawing.Point(63, 70);
			this.requiresRenewalCheckBox.Name = "requiresRenewalCheckBox";
			this.requiresRenewalCheckBox.Size = new System.Drawing.Size(170, 17);
			this.requiresRenewalCheckBox.TabIndex = 2;
			this.requiresRenewalCheckBox.Text = "Membership period lasts:";
			this.requiresRenewalCheckBox.UseVisualStyleBackColor = true;
			this.requiresRenewalCheckBox.CheckedChanged += new System.EventHandler(this.requiresRenewalCheckBox_CheckedChanged);
			// 
			// permissionsTabPage
			// 
			this.permissionsTabPage.AutoScroll = true;
			this.permissionsTabPage.Controls.Add(this.label2);
			this.permissionsTabPage.Controls.Add(this.accountsGroupBox);
			this.permissionsTabPage.Controls.Add(this.label4);
			this.permissionsTabPage.Controls.Add(this.loansGroupBox);
			this.permissionsTabPage.Controls.Add(this.addReviewsCheckBox);
			this.permissionsTabPage.Controls.Add(this.label3);
			this.permissionsTabPage.Controls.Add(this.label1);
			this.permissionsTabPage.Controls.Add(this.editSystemCheckBox);
			this.permissionsTabPage.Controls.Add(this.printReportCheckBox);
			this.permissionsTabPage.Controls.Add(this.addNewCheckBox);
			this.permissionsTabPage.Controls.Add(this.editCheckBox);
			this.permissionsTabPage.Controls.Add(this.browseCheckBox);
			this.permissionsTabPage.Controls.Add(this.systemLabel);
			this.permissionsTabPage.Controls.Add(this.borrowingLabel);
			this.permissionsTabPage.Controls.Add(this.userAccoutLabel);
			this.permissionsTabPage.Controls.Add(this.collectionLabel);
			this.permissionsTabPage.Controls.Add(this.securityPicture);
			this.permissionsTabPage.Location = new System.Drawing.Point(4, 22);
			this.permissionsTabPage.Name = "permissionsTabPage";
			this.permissionsTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.permissionsTabPage.Size = new System.Drawing.Size(341, 298);
			this.permissionsTabPage.TabIndex = 1;
			this.permissionsTabPage.Text = "Permissions";
			this.permissionsTabPage.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Location = new System.Drawing.Point(63, 258);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(186, 1);
			this.label2.TabIndex = 179;
			// 
			// accountsGroupBox
			// 
			this.accountsGroupBox.Controls.Add(this.personalAccountRadioButton);
			this.accountsGroupBox.Controls.Add(this.allAccountsRadioButton);
			this.accountsGroupBox.Controls.Add(this.manageAccountsCheckBox);
			this.accountsGroupBox.Controls.Add(this.editOwnMembershipCheckBox);
			this.accountsGroupBox.Controls.Add(this.editOwnDetailsCheckBox);
			this.accountsGroupBox.Controls.Add(this.editOwnPasswordCheckBox);
			this.accountsGroupBox.Location = new System.Drawing.Point(61, 260);
			this.accountsGroupBox.Name = "accountsGroupBox";
			this.accountsGroupBox.Size = new System.Drawing.Size(240, 140);
			this.accountsGroupBox.TabIndex = 9;
			this.accountsGroupBox.TabStop = false;
			// 
			// personalAccountRadioButton
			// 
			this.personalAccountRadioButton.AutoSize = true;
			this.personalAccountRadioButton.Location = new System.Drawing.Point(33, 54);
			this.personalAccountRadioButton.Name = "personalAccountRadioButton";
			this.personalAccountRadioButton.Size = new System.Drawing.Size(156, 17);
			this.personalAccountRadioButton.TabIndex = 12;
			this.personalAccountRadioButton.TabStop = true;
			this.personalAccountRadioButton.Text = "Only personal account.";
			this.personalAccountRadioButton.UseVisualStyleBackColor = true;
			this.personalAccountRadioButton.CheckedChanged += new System.EventHandler(this.personalAccountRadioButton_CheckedChanged);
			// 
			// allAccountsRadioButton
			// 
			this.allAccountsRadioButton.AutoSize = true;
			this.allAccountsRadioButton.Location = new System.Drawing.Point(33, 33);
			this.allAccountsRadioButton.Name = "allAccountsRadioButton";
			this.allAccountsRadioButton.Size = new System.Drawing.Size(126, 17);
			this.allAccountsRadioButton.TabIndex = 11;
			this.allAccountsRadioButton.TabStop = true;
			this.allAccountsRadioButton.Text = "All user accounts.";
			this.allAccountsRadioButton.UseVisualStyleBackColor = true;
			// 
			// manageAccountsCheckBox
			// 
			this.manageAccountsCheckBox.AutoSize = true;
			this.manageAccountsCheckBox.Location = new System.Drawing.Point(17, 13);
			this.manageAccountsCheckBox.Name = "manageAccountsCheckBox";
			this.manageAccountsCheckBox.Size = new System.Drawing.Size(124, 17);
			this.manageAccountsCheckBox.TabIndex = 10;
			this.manageAccountsCheckBox.Text = "Manage accounts";
			this.manageAccountsCheckBox.UseVisualStyleBackColor = true;
			this.manageAccountsCheckBox.CheckedChanged += new System.EventHandler(this.manageAccountsCheckBox_CheckedChanged);
			// 
			// editOwnMembershipCheckBox
			// 
			this.editOwnMembershipCheckBox.AutoSize = true;
			this.editOwnMembershipCheckBox.Location = new System.Drawing.Point(53, 118);
			this.editOwnMembershipCheckBox.Name = "editOwnMembershipCheckBox";
			this.editOwnMembershipCheckBox.Size = new System.Drawing.Size(167, 17);
			this.editOwnMembershipCheckBox.TabIndex = 15;
			this.editOwnMembershipCheckBox.Text = "Edit membership details.";
			this.editOwnMembershipCheckBox.UseVisualStyleBackColor = true;
			// 
			// editOwnDetailsCheckBox
			// 
			this.editOwnDetailsCheckBox.AutoSize = true;
			this.editOwnDetailsCheckBox.Location = new System.Drawing.Point(53, 97);
			this.editOwnDetailsCheckBox.Name = "editOwnDetailsCheckBox";
			this.editOwnDetailsCheckBox.Size = new System.Drawing.Size(137, 17);
			this.editOwnDetailsCheckBox.TabIndex = 14;
			this.editOwnDetailsCheckBox.Text = "Edit contact details.";
			this.editOwnDetailsCheckBox.UseVisualStyleBackColor = true;
			// 
			// editOwnPasswordCheckBox
			// 
			this.editOwnPasswordCheckBox.AutoSize = true;
			this.editOwnPasswordCheckBox.Location = new System.Drawing.Point(53, 76);
			this.editOwnPasswordCheckBox.Name = "editOwnPasswordCheckBox";
			this.editOwnPasswordCheckBox.Size = new System.Drawing.Size(150, 17);
			this.editOwnPasswordCheckBox.TabIndex = 13;
			this.editOwnPasswordCheckBox.Text = "Edit password details.";
			this.editOwnPasswordCheckBox.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.Location = new System.Drawing.Point(64, 156);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(186, 1);
			this.label4.TabIndex = 177;
			// 
			// loansGroupBox
			// 
			this.loansGroupBox.Controls.Add(this.personalLoansRadioButton);
			this.loansGroupBox.Controls.Add(this.allLoansRadioButton);
			this.loansGroupBox.Controls.Add(this.manageLoansCheckBox);
			this.loansGroupBox.Location = new System.Drawing.Point(60, 158);
			this.loansGroupBox.Name = "loansGroupBox";
			this.loansGroupBox.Size = new System.Drawing.Size(241, 76);
			this.loansGroupBox.TabIndex = 5;
			this.loansGroupBox.TabStop = false;
			// 
			// personalLoansRadioButton
			// 
			this.personalLoansRadioButton.AutoSize = true;
			this.personalLoansRadioButton.Location = new System.Drawing.Point(31, 54);
			this.personalLoansRadioButton.Name = "personalLoansRadioButton";
			this.personalLoansRadioButton.Size = new System.Drawing.Size(143, 17);
			this.personalLoansRadioButton.TabIndex = 8;
			this.personalLoansRadioButton.TabStop = true;
			this.personalLoansRadioButton.Text = "Only personal items.";
			this.personalLoansRadioButton.UseVisualStyleBackColor = true;
			// 
			// allLoansRadioButton
			// 
			this.allLoansRadioButton.AutoSize = true;
			this.allLoansRadioButton.Location = new System.Drawing.Point(31, 33);
			this.allLoansRadioButton.Name = "allLoansRadioButton";
			this.allLoansRadioButton.Size = new System.Drawing.Size(116, 17);
			this.allLoansRadioButton.TabIndex = 7;
			this.allLoansRadioButton.TabStop = true;
			this.allLoansRadioButton.Text = "All users\' items.";
			this.allLoansRadioButton.UseVisualStyleBackColor = true;
			// 
			// manageLoansCheckBox
			// 
			this.manageLoansCheckBox.AutoSize = true;
			this.manageLoansCheckBox.Location = new System.Drawing.Point(15, 13);
			this.manageLoansCheckBox.Name = "manageLoansCheckBox";
			this.manageLoansCheckBox.Size = new System.Drawing.Size(104, 17);
			this.manageLoansCheckBox.TabIndex = 6;
			this.manageLoansCheckBox.Text = "Manage loans";
			this.manageLoansCheckBox.UseVisualStyleBackColor = true;
			this.manageLoansCheckBox.CheckedChanged += new System.EventHandler(this.manageLoansCheckBox_CheckedChanged);
			// 
			// addReviewsCheckBox
			// 
			this.addReviewsCheckBox.AutoSize = true;
			this.addReviewsCheckBox.Location = new System.Drawing.Point(66, 79);
			this.addReviewsCheckBox.Name = "addReviewsCheckBox";
			this.addReviewsCheckBox.Size = new System.Drawing.Size(149, 17);
			this.addReviewsCheckBox.TabIndex = 2;
			this.addReviewsCheckBox.Text = "Add review for items.";
			this.addReviewsCheckBox.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Location = new System.Drawing.Point(64, 425);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(186, 1);
			this.label3.TabIndex = 174;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Location = new System.Drawing.Point(64, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(186, 1);
			this.label1.TabIndex = 172;
			// 
			// editSystemCheckBox
			// 
			this.editSystemCheckBox.AutoSize = true;
			this.editSystemCheckBox.Location = new System.Drawing.Point(68, 433);
			this.editSystemCheckBox.Name = "editSystemCheckBox";
			this.editSystemCheckBox.Size = new System.Drawing.Size(169, 17);
			this.editSystemCheckBox.TabIndex = 16;
			this.editSystemCheckBox.Text = "Edit settings and options.";
			this.editSystemCheckBox.UseVisualStyleBackColor = true;
			// 
			// printReportCheckBox
			// 
			this.printReportCheckBox.AutoSize = true;
			this.printReportCheckBox.Location = new System.Drawing.Point(66, 116);
			this.printReportCheckBox.Name = "printReportCheckBox";
			this.printReportCheckBox.Size = new System.Drawing.Size(101, 17);
			this.printReportCheckBox.TabIndex = 4;
			this.printReportCheckBox.Text = "Print reports.";
			this.printReportCheckBox.UseVisualStyleBackColor = true;
			// 
			// addNewCheckBox
			// 
			this.addNewCheckBox.AutoSize = true;
			this.addNewCheckBox.Location = new System.Drawing.Point(66, 97);
			this.addNewCheckBox.Name = "addNewCheckBox";
			this.addNewCheckBox.Size = new System.Drawing.Size(114, 17);
			this.addNewCheckBox.TabIndex = 3;
			this.addNewCheckBox.Text = "Add new items.";
			this.addNewCheckBox.UseVisualStyleBackColor = true;
			// 
			// editCheckBox
			// 
			this.editCheckBox.AutoSize = true;
			this.editCheckBox.Location = new System.Drawing.Point(66, 60);
			this.editCheckBox.Name = "editCheckBox";
			this.editCheckBox.Size = new System.Drawing.Size(169, 17);
			this.editCheckBox.TabIndex = 1;
			this.editCheckBox.Text = "Edit the details for items.";
			this.editCheckBox.UseVisualStyleBackColor = true;
			// 
			// browseCheckBox
			// 
			this.browseCheckBox.AutoSize = true;
			this.browseCheckBox.Location = new System.Drawing.Point(66, 40);
			this.browseCheckBox.Name = "browseCheckBox";
			this.browseCheckBox.Size = new System.Drawing.Size(162, 17);
			this.browseCheckBox.TabIndex = 0;
			this.browseCheckBox.Text = "Browse and view items.";
			this.browseCheckBox.UseVisualStyleBackColor = true;
			// 
			// systemLabel
			// 
			this.systemLabel.AutoSize = true;
			this.systemLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.systemLabel.Location = new System.Drawing.Point(62, 408);
			this.systemLabel.Name = "systemLabel";
			this.systemLabel.Size = new System.Drawing.Size(55, 13);
			this.systemLabel.TabIndex = 163;
			this.systemLabel.Text = "System";
			// 
			// borrowingLabel
			// 
			this.borrowingLabel.AutoSize = true;
			this.borrowingLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.borrowingLabel.Location = new System.Drawing.Point(62, 140);
			this.borrowingLabel.Name = "borrowingLabel";
			this.borrowingLabel.Size = new System.Drawing.Size(45, 13);
			this.borrowingLabel.TabIndex = 161;
			this.borrowingLabel.Text = "Loans";
			// 
			// userAccoutLabel
			// 
			this.userAccoutLabel.AutoSize = true;
			this.userAccoutLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.userAccoutLabel.Location = new System.Drawing.Point(62, 242);
			this.userAccoutLabel.Name = "userAccoutLabel";
			this.userAccoutLabel.Size = new System.Drawing.Size(93, 13);
			this.userAccoutLabel.TabIndex = 159;
			this.userAccoutLabel.Text = "User Account";
			// 
			// collectionLabel
			// 
			this.collectionLabel.AutoSize = true;
			this.collectionLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.collectionLabel.Location = new System.Drawing.Point(62, 15);
			this.collectionLabel.Name = "collectionLabel";
			this.collectionLabel.Size = new System.Drawing.Size(113, 13);
			this.collectionLabel.TabIndex = 157;
			this.collectionLabel.Text = "Collection Items";
			// 
			// securityPicture
			// 
			this.securityPicture.Image = ((System.Drawing.Image)(resources.GetObject("securityPicture.Image")));
			this.securityPicture.Location = new System.Drawing.Point(16, 16);
			this.securityPicture.Name = "securityPicture";
			this.securityPicture.Size = new System.Drawing.Size(32, 32);
			this.securityPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.securityPicture.TabIndex = 147;
			this.securityPicture.TabStop = false;
			// 
			// collectionsTabPage
			// 
			this.collectionsTabPage.Controls.Add(this.membershipRoleCollectionListControl);
			this.collectionsTabPage.Controls.Add(this.allowAccessToNamedCollectionsRadioButton);
			this.collectionsTabPage.Controls.Add(this.allowAccessToAllCollectionsRadioButton);
			this.collectionsTabPage.Controls.Add(this.collectionsLabel);
			this.collectionsTabPage.Controls.Add(this.collectionsPictureBox);
			this.collectionsTabPage.Location = new System.Drawing.Point(4, 22);
			this.collectionsTabPage.Name = "collectionsTabPage";
			this.collectionsTabPage.Size = new System.Drawing.Size(341, 298);
			this.collectionsTabPage.TabIndex = 4;
			this.collectionsTabPage.Text = "Collections";
			this.collectionsTabPage.UseVisualStyleBackColor = true;
			// 
			// membershipRoleCollectionListControl
			// 
			this.membershipRoleCollectionListControl.BackColor = System.Drawing.Color.Transparent;
			this.membershipRoleCollectionListControl.Disabled = false;
			this.membershipRoleCollectionListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.membershipRoleCollectionListControl.IsDirty = false;
			this.membershipRoleCollectionListControl.Location = new System.Drawing.Point(80, 112);
			this.membershipRoleCollectionListControl.Name = "membershipRoleCollectionListControl";
			this.membershipRoleCollectionListControl.Size = new System.Drawing.Size(247, 173);
			this.membershipRoleCollectionListControl.TabIndex = 2;
			// 
			// allowAccessToNamedCollectionsRadioButton
			// 
			this.allowAccessToNamedCollectionsRadioButton.Location = new System.Drawing.Point(65, 89);
			this.allowAccessToNamedCollectionsRadioButton.Name = "allowAccessToNamedCollectionsRadioButton";
			this.allowAccessToNamedCollectionsRadioButton.Size = new System.Drawing.Size(276, 20);
			this.allowAccessToNamedCollectionsRadioButton.TabIndex = 1;
			this.allowAccessToNamedCollectionsRadioButton.Text = "Allow access to only these collections:";
			this.allowAccessToNamedCollectionsRadioButton.UseVisualStyleBackColor = true;
			this.allowAccessToNamedCollectionsRadioButton.Click += new System.EventHandler(this.allowAccessToNamedCollectionsRadioButton_Click);
			this.allowAccessToNamedCollectionsRadioButton.CheckedChanged += new System.EventHandler(this.allowAccessToAllCollectionsRadioButton_CheckedChanged);
			// 
			// allowAccessToAllCollectionsRadioButton
			// 
			this.allowAccessToAllCollectionsRadioButton.Checked = true;
			this.allowAccessToAllCollectionsRadioButton.Location = new System.Drawing.Point(66, 49);
			this.allowAccessToAllCollectionsRadioButton.Name = "allowAccessToAllCollectionsRadioButton";
			this.allowAccessToAllCollectionsRadioButton.Size = new System.Drawing.Size(276, 37);
			this.allowAccessToAllCollectionsRadioButton.TabIndex = 0;
			this.allowAccessToAllCollectionsRadioButton.TabStop = true;
			this.allowAccessToAllCollectionsRadioButton.Text = "Allow access to all collections in the database.";
			this.allowAccessToAllCollectionsRadioButton.UseVisualStyleBackColor = true;
			this.allowAccessToAllCollectionsRadioButton.Click += new System.EventHandler(this.allowAccessToNamedCollectionsRadioButton_Click);
			this.allowAccessToAllCollectionsRadioButton.CheckedChanged += new System.EventHandler(this.allowAccessToAllCollectionsRadioButton_CheckedChanged);
			// 
			// collectionsLabel
			// 
			this.collectionsLabel.Location = new System.Drawing.Point(62, 15);
			this.collectionsLabel.Name = "collectionsLabel";
			this.collectionsLabel.Size = new System.Drawing.Size(266, 33);
			this.collectionsLabel.TabIndex = 152;
			this.collectionsLabel.Text = "Choose which collections this user group can access.";
			// 
			// collectionsPictureBox
			// 
			this.collectionsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("collectionsPictureBox.Image")));
			this.collectionsPictureBox.Location = new System.Drawing.Point(16, 16);
			this.collectionsPictureBox.Name = "collectionsPictureBox";
			this.collectionsPictureBox.Size = new System.Drawing.Size(32, 32);
			this.collectionsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.collectionsPictureBox.TabIndex = 151;
			this.collectionsPictureBox.TabStop = false;
			// 
			// loansTabPage
			// 
			this.loansTabPage.Controls.Add(this.label5);
			this.loansTabPage.Controls.Add(this.loansLabel);
			this.loansTabPage.Controls.Add(this.loansPictureBox);
			this.loansTabPage.Controls.Add(this.loanSchemeComboBoxControl);
			this.loansTabPage.Location = new System.Drawing.Point(4, 22);
			this.loansTabPage.Name = "loansTabPage";
			this.loansTabPage.Size = new System.Drawing.Size(341, 298);
			this.loansTabPage.TabIndex = 3;
			this.loansTabPage.Text = "Loans";
			this.loansTabPage.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(63, 52);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(89, 13);
			this.label5.TabIndex = 152;
			this.label5.Text = "Loan Scheme:";
			// 
			// loansLabel
			// 
			this.loansLabel.Location = new System.Drawing.Point(62, 15);
			this.loansLabel.Name = "loansLabel";
			this.loansLabel.Size = new System.Drawing.Size(231, 33);
			this.loansLabel.TabIndex = 151;
			this.loansLabel.Text = "Choose a loan scheme to apply to this membership role.";
			// 
			// loansPictureBox
			// 
			this.loansPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("loansPictureBox.Image")));
			this.loansPictureBox.Location = new System.Drawing.Point(16, 16);
			this.loansPictureBox.Name = "loansPictureBox";
			this.loansPictureBox.Size = new System.Drawing.Size(32, 32);
			this.loansPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.loansPictureBox.TabIndex = 150;
			this.loansPictureBox.TabStop = false;
			// 
			// loanSchemeComboBoxControl
			// 
			this.loanSchemeComboBoxControl.AllowBrowsing = true;
			this.loanSchemeComboBoxControl.AllowEditing = false;
			this.loanSchemeComboBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.loanSchemeComboBoxControl.Disabled = false;
			this.loanSchemeComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.loanSchemeComboBoxControl.IsDesigning = false;
			this.loanSchemeComboBoxControl.Location = new System.Drawing.Point(63, 68);
			this.loanSchemeComboBoxControl.Name = "loanSchemeComboBoxControl";
			this.loanSchemeComboBoxControl.ReadOnly = true;
			this.loanSchemeComboBoxControl.Size = new System.Drawing.Size(229, 27);
			this.loanSchemeComboBoxControl.TabIndex = 0;
			this.loanSchemeComboBoxControl.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(this.loanSchemeComboBoxControl_OnEditButtonClickedEvent);
			this.loanSchemeComboBoxControl.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(this.loanSchemeComboBoxControl_OnRemoveButtonClickedEvent);
			// 
			// rapidSpell
			// 
			this.rapidSpell.AddMenuText = "Add";
			this.rapidSpell.AllowMixedCase = false;
			this.rapidSpell.CheckAsYouType = true;
			this.rapidSpell.CheckCompoundWords = false;
			this.rapidSpell.ConsiderationRange = 80;
			this.rapidSpell.DictFilePath = null;
			this.rapidSpell.GUILanguage = Keyoti.RapidSpell.LanguageType.English;
			this.rapidSpell.IgnoreAllMenuText = "Ignore All";
			this.rapidSpell.IgnoreCapitalizedWords = false;
			this.rapidSpell.IgnoreURLsAndEmailAddresses = true;
			this.rapidSpell.IgnoreWordsWithDigits = true;
			this.rapidSpell.IncludeUserDictionaryInSuggestions = false;
			this.rapidSpell.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
			this.rapidSpell.LookIntoHyphenatedText = true;
			rapidSpellChecker2.AllowMixedCase = false;
			rapidSpellChecker2.CheckCompoundWords = false;
			rapidSpellChecker2.DictFilePath = null;
			rapidSpellChecker2.IgnoreList = ((System.Collections.ArrayList)(resources.GetObject("rapidSpellChecker2.IgnoreList")));
			rapidSpellChecker2.IgnoreRtfCodes = false;
			rapidSpellChecker2.IgnoreURLsAndEmailAddresses = true;
			rapidSpellChecker2.IgnoreWordsWithDigits = true;
			rapidSpellChecker2.IgnoreXML = false;
			rapidSpellChecker2.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
			rapidSpellChecker2.LookIntoHyphenatedText = true;
			rapidSpellChecker2.ShareDictionary = false;
			rapidSpellChecker2.SuggestSplitWords = true;
			rapidSpellChecker2.userDictionary = null;
			rapidSpellChecker2.V2Parser = true;
			rapidSpellChecker2.WarnDuplicates = true;
			this.rapidSpell.RapidSpellChecker = rapidSpellChecker2;
			this.rapidSpell.SeparateHyphenWords = false;
			this.rapidSpell.ShowAddMenuOption = true;
			this.rapidSpell.ShowSuggestionsContextMenu = true;
			this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.HashingSuggestions;
			this.rapidSpell.SuggestSplitWords = true;
			this.rapidSpell.TextComponent = null;
			this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
			this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.ThickDotted;
			this.rapidSpell.UserDictionaryFile = null;
			this.rapidSpell.V2Parser = true;
			// 
			// MembershipRoleDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(380, 381);
			this.Controls.Add(this.membershipRoleTab);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MembershipRoleDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MembershipRoleDetailForm";
			this.membershipRoleTab.ResumeLayout(false);
			this.detailsTabPage.ResumeLayout(false);
			this.detailsTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.detailsPictureBox)).EndInit();
			this.membershipTabPage.ResumeLayout(false);
			this.membershipTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.membershipPictureBox)).EndInit();
			this.permissionsTabPage.ResumeLayout(false);
			this.permissionsTabPage.PerformLayout();
			this.accountsGroupBox.ResumeLayout(false);
			this.accountsGroupBox.PerformLayout();
			this.loansGroupBox.ResumeLayout(false);
			this.loansGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.securityPicture)).EndInit();
			this.collectionsTabPage.ResumeLayout(false);
			this.collectionsTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.collectionsPictureBox)).EndInit();
			this.loansTabPage.ResumeLayout(false);
			this.loansTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.loansPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
