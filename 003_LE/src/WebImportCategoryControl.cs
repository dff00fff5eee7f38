/*
 * Lets a user choose how an imported catalogue item is categorised: by a Dewey code, by an LCC
 * code, or by one subject checked in either of two subject lists. Callers set FieldName, Dewey and
 * LCC and call the two Fill methods. Setting a code looks it up through
 * Category.DoesCategoryCodeExist and enables its radio button only when a match is found, and
 * filling a list enables that list's radio button. The four radio buttons share one parent, so
 * only one style can be chosen at a time, and the ItemCheck handlers keep each list to one checked
 * entry. GetSelectedCategoryImportStyle and GetListOdSelectedCategories then read the choice back.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{

	/// <summary>
	/// The WebImportCategoryControl control is alightweight user control that encapiselates all of the 
	/// category related functionality used when importing an item from the web.  This functionality 
	/// includes:-<br/>
	/// 1.  Display of the field name to indicate what the available categories are for (e.g. Books, Videos,
	///		etc.).<br/>
	/// 2.  Retrieval of the Dewy c lassification from the web as returned by the [.web] object and 
	///		display of same.<br/>
	/// 3.  Retrieval of the LCC classification from the web as returned by the [.web] object and 
	///		display of same.<br/>
	/// 4.  Retrieval of the list of Amazon subjects from the web as returned by the [.web] object and 
	///		display of same.<br/>
	/// 5.  Retrieval of the list of Library of Congress subjects from the web as returned by the [.web] 
	///		object and display of same.<br/>
	/// 6.  The ability to tag the Dewey classification as the catgeory to import for an item.<br/>
	/// 7.  The ability to tag the LCC classification as the catgeory to import for an item.<br/>
	/// 8.  The ability to tag a selected Amazon subject as the catgeory to import for an item. <br/>
	/// 9.  The ability to tag a selected Library of Congress subject as the catgeory to import for 
	///		an item.<br/>
	/// 10.	Edit import categories; to allow for the changing of categories such as "DVD/Video" to "DVD's 
	///		and Videos" to demonstrate to others in the organization that this is whats done, or to ensure 
	///     that only certian categories are expected to be seen considering the domain, Cataloguing, or 
	///		Retro-fitting.
	/// </summary>
	/// <example>
	/// The following examples outline how to use this control dynamically: 
	/// <code>
	/// WebImportCategoryControl control = new WebImportCategoryControl();
	/// control.FieldName = "Books";
	/// control.Dewey = "fsdf-123";
	/// control.LCC = "dfs-1232";
	/// StringList loc = new StringList();
	/// loc.Add("Computer Science");
	/// loc.Add("Release Engineering");
	/// control.FillListOfLoCSubjects(loc);
	/// StringList amazon = new StringList();
	/// amazon.Add("Computer Technology");
	/// amazon.Add("Software Development");
	/// control.FillListOfAmazonSubjects(amazon);
	/// .
	/// .
	/// .
	/// CollectionItemImportObject.CategoryImportStyles importStyle = control.GetSelectedCategoryImportStyle();
	/// List&lt;CategoryImportObject&gt; listOfSelectedCategories = control.GetListOdSelectedCategories();
	/// </code>
	/// The control can also be dragged onto the designer surface, the appropriate properties set, and 
	/// then the control places into the Controls collection of an existing container on the designer surface.<br/>
	/// 
	///	Note: For testing purposes the creation of the Categories is as follows.  However, this is not 
	///	what one would expect to see see.  To create the categories as one would wish to see them would
	///	be to login as the [admin] account and from the Tools->Standard Collections->Categories to 
	///	create categories that are "aggregated" in nature.  E.g. "Books", "Videos", and then to create 
	///	sub-categories such as "Comedy", "Televsion Shows", "Dramas" etc., for Videos, to create a sub 
	///	category "Mongolian", "Mandarin Chines", "Manderin English", "English", "French", "German", "Greek"
	///	"Hebrew" for the Books category.  In that way one does not have to select thousands upon thousands
	///	of subjects to tag the item to, and instead selects a few broad categories, but unbeknowns to the
	///	user of the Product underlying each of those categories are a great many subjects.<br/>
	///	The classification schemes are used to identify sub-categories within the main categories.
	/// </example>
	public class WebImportCategoryControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The error message seen when more than one category item is attempted for selection, where 
		/// the only selection type allowed is a single item.
		/// </summary>
		private const string ERROR_CANNOTSELECTMULTIPLECATEGORIES = 
			"Only a single category item can be selected.";
		/// <summary>
		/// Handed to CategoryListForm.Initialize when the category list is opened for editing;
		/// nothing else in this control reads it.
		/// </summary>
		private Media mediaType;
		private System.Windows.Forms.Label fieldLabel;
		private System.Windows.Forms.TextBox deweyTextBox;
		private System.Windows.Forms.TextBox LCCTextBox;
		private System.Windows.Forms.LinkLabel editCategoriesLinkLabel;
		private System.Windows.Forms.CheckedListBox amazonCheckedListBox;
		private System.Windows.Forms.CheckedListBox LoCcheckedListBox;
		/// <summary>
		/// Holds the list last passed to FillListOfAmazonSubjects, the caller's own instance, and
		/// is used only to load the list box; an empty call leaves the earlier list in place.
		/// </summary>
		private StringList listOfAmazonSubjects = null;
		private StringList listOfLoCSubjects = null;

		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Despite their names these four are radio buttons added directly to this control, so
		/// Windows Forms groups them and checking one unchecks the other three.
		/// </summary>
		private System.Windows.Forms.RadioButton useDeweyCheckBox;
		private System.Windows.Forms.RadioButton useLCCCheckBox;
		private System.Windows.Forms.RadioButton useAmazonSubjectsCheckBox;
		private System.Windows.Forms.RadioButton useLoCSubjectsCheckBox;
		/// <summary>
		/// Owns the tool tip created in InitializeComponent, so disposing it in Dispose also
		/// releases the tool tip.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Gets/Sets the media associated with the control.  The media is passed on to the category 
		/// list when the categories are edited.
		/// </summary>
		public Media MediaType 
		{
			// Stored only; EditCategories passes this value on.
			get { return this.mediaType; }
			set { this.mediaType = value; }
		}

		/// <summary>
		/// Gets/sets the name of the field to be displayed at the left of the control.
		/// <example>
		/// Sets the name of the field to display at the left of the control dependent on the 
		/// color type chosen ('Full color' or 'Black & White'.<br/>
		/// Book: "Books", Movie: "DVD's & Videos", Music: "CD's", CD-ROM: "CD-ROM's", 
		/// CD-Rom/Book: "CD-ROM's", Blu-Ray: "Blu-Ray's"<br/>
		/// <code>
		/// if (comboBox.SelectedIndex == 0)	// "Full Color"
		/// {
		///		webImportCategoryControl.FieldName = "Movie";
		///	}
		///	else	// "Black & White"
		///	{
		///		webImportCategoryControl.FieldName = "Books";
		///	}
		/// </code>
		/// </example>
		/// </summary>
		public string FieldName
		{
			// Reads and writes the label text directly, so the value shown is the value returned.
			get { return this.fieldLabel.Text; }
			set { this.fieldLabel.Text = value; }
		}

		/// <summary>
		/// Gets/sets the value for the Dewey classification to be inserted into the [TextBox] control.
		/// <example>
		/// <code>
		/// webImportCategoryControl.Dewey = "ABCD-123";
		/// </code>
		/// </example>
		/// </summary>
		public string Dewey
		{
			get { return this.deweyTextBox.Text; }
			set 
			{ 
				// The text is written before the check runs, because ToggleDeweyCheckBoxState
				// reads the code back from the text box.
				this.deweyTextBox.Text = value; 
				// At design time the code lookup is skipped, so the radio button keeps its
				// designer state; at run time a code with no match, such as an empty string,
				// disables and unchecks the Dewey radio button.
				if (Helper.IsDesigning() == false)
					this.ToggleDeweyCheckBoxState();
			}
		}

		/// <summary>
		/// Gets/sets the value for the LCC classification to be inserted into the [TextBox] control.
		/// <example>
		/// <code>
		/// webImportCategoryControl.LCC ="ABCD-123";
		/// </code>
		/// </example>
		/// </summary>
		public string LCC
		{
			get { return this.LCCTextBox.Text; }
			set 
			{ 
				// Written first for the same reason as Dewey: ToggleLCCCheckBoxState reads the
				// code from the text box.
				this.LCCTextBox.Text = value; 
				// At run time an LCC code with no match disables and unchecks the LCC radio
				// button; at design time no lookup is made.
				if (Helper.IsDesigning() == false)
					this.ToggleLCCCheckBoxState();
			}
		}

		/// <summary>
		/// Initializes an instance of the WebImportCategoryControl class.  After the call to 
		/// [InitializeComponent] the [Open] method is called to initialize all of the standard 
		/// properties.
		/// </summary>
		public WebImportCategoryControl()
		{
			// Open must follow InitializeComponent, because it sets Enabled on controls that only
			// exist once InitializeComponent has run.
			this.InitializeComponent();
			this.Open();
		}

		/// <summary>
		/// Raised when the [deweyTextBox] text box controls loses focus.
		/// </summary>
		/// <param name="sender">The source object that raised the event.</param>
		/// <param name="e">The [EventArgs] containing standard event data.</param>
		private void deweyTextBox_Leave(object sender, System.EventArgs e)
		{
			// Re-checks the code every time focus leaves the box, so a code the user has typed
			// takes effect only after leaving the field, and this path does not check
			// Helper.IsDesigning.
			this.ToggleDeweyCheckBoxState();
		}

		/// <summary>
		/// Raised when the [LCCTextBox] text box controls loses focus.
		/// </summary>
		/// <param name="sender">The source object that raised the event.</param>
		/// <param name="e">The [EventArgs] containing standard event data.</param>
		private void LCCTextBox_Leave(object sender, System.EventArgs e)
		{
			this.ToggleLCCCheckBoxState();
		}

		/// <summary>
		/// Raised when the selecetd index of the [amazonCheckedListBox] control changes.
		/// </summary>
		/// <param name="sender">The source object that raised the event.</param>
		/// <param name="e">The [EventArgs] containing standard event data.</param>
		private void amazonCheckedListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Puts the full text of the selected subject in the tool tip, so a subject wider than
			// the 345-pixel box can still be read.
			this.toolTip.SetToolTip(
				this.amazonCheckedListBox, this.amazonCheckedListBox.SelectedItem.ToString());
		}

		/// <summary>
		/// Raised when the selecetd index of the [LoCcheckedListBox] control changes.
		/// </summary>
		/// <param name="sender">The source object that raised the event.</param>
		/// <param name="e">The [EventArgs] containing standard event data.</param>
		private void checkedListBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same tool tip handling as the Amazon list, applied to the Library of Congress list.
			this.toolTip.SetToolTip(
				this.LoCcheckedListBox, this.LoCcheckedListBox.SelectedItem.ToString());
		}
		
		/// <summary>
		/// Raised when the link label control is clicked.
		/// </summary>
		/// <param name="sender">The source object that raised the event.</param>
		/// <param name="e">The [EventArgs] containing standard event data.</param>
		private void editCategoriesLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.EditCategories();
		}

		/// <summary>
		/// Raised when the checked state of the [useAmazonSubjectsCheckBox] control changes.
		/// </summary>
		/// <example>
		/// If the checkbox is checked, the amazon list of checkbox control is enabled.<br/>
		/// If the check box is unchecked the amazon list of checkbox control is disabled.
		/// </example>
		/// <param name="sender">The source object that raised the event.</param>
		/// <param name="e">The [EventArgs] containing standard event data.</param>
		private void useAmazonSubjectsCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Because the radio buttons are grouped, choosing any other style fires this with
			// Checked false and disables the list; items checked in it stay checked but are
			// ignored by GetListOdSelectedCategories.
			this.amazonCheckedListBox.Enabled = this.useAmazonSubjectsCheckBox.Checked;
		}
		
		/// <summary>
		/// Raised when the checked state of the [useLoCSubjectsCheckBox] control changes.
		/// </summary>
		/// <example>
		/// If the checkbox is checked, the Library of Congress list of checkbox control is enabled.<br/>
		/// If the check box is unchecked the Library of Congress list of checkbox control is disabled.
		/// </example>
		/// <param name="sender">The source object that raised the event.</param>
		/// <param name="e">The [EventArgs] containing standard event data.</param>
		private void useLoCSubjectsCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Mirrors the Amazon handler. The Library of Congress list can be used only while its
			// radio button is checked.
			this.LoCcheckedListBox.Enabled = this.useLoCSubjectsCheckBox.Checked;
		}

		/// <summary>
		/// Raised when the the checked state of one of the checkbox list box's options changes value.
		/// <example>
		/// This event ensures that only one option of the list, for either the Amzaon subjects or
		/// Library of Congress list is checked.
		/// </example>
		/// </summary>
		/// <param name="sender">The source object that raised the event.</param>
		/// <param name="e">The [EventArgs] containing standard event data.</param>
		private void amazonCheckedListBox_ItemCheck(
			object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// Both lists share one handler, which tells them apart by sender.
			this.ToggleCategorySelection(sender, e);
		}

		/// <summary>
		/// Raised when the the checked state of one of the checkbox list box's options changes value.
		/// <example>
		/// This event ensures that only one option of the list, for either the Amzaon subjects or
		/// Library of Congress list is checked.
		/// </example>
		/// </summary>
		/// <param name="sender">The source object that raised the event.</param>
		/// <param name="e">The [EventArgs] containing standard event data.</param>
		private void LoCcheckedListBox_ItemCheck(
			object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			this.ToggleCategorySelection(sender, e);
		}

		/// <summary>
		/// Performs the open methods for the class; initializes the variables to there properties to
		/// their initial state in the constructor.
		/// </summary>
		private void Open()
		{
			// Fresh empty lists, so the fields are never null even if neither Fill method is
			// called.
			this.listOfAmazonSubjects = new StringList();
			this.listOfLoCSubjects = new StringList();
			// The subject radio buttons and lists start disabled until a non-empty list arrives
			// through a Fill method. The Dewey and LCC radio buttons keep their designer state
			// until a code is set or its text box loses focus.
			this.useAmazonSubjectsCheckBox.Enabled = false;
			this.amazonCheckedListBox.Enabled = false;
			this.useLoCSubjectsCheckBox.Enabled = false;
			this.LoCcheckedListBox.Enabled = false;
		}

		/// <summary>
		/// Fills the checkbox list box of Amazon subjects with the strings in the [listOfSubjects] 
		/// parameter and enables the radio button used to select the Amazon subjects.  An empty list 
		/// leaves the control unchanged.
		/// </summary>
		/// <param name="listOfSubjects">The collection of [string](s) with which to fill the checkbox 
		/// list box of Amazon subjects.</param>
		public void FillListOfAmazonSubjects(StringList listOfSubjects) 
		{
			// Returning early keeps whatever was loaded before, so an empty result cannot clear
			// subjects already on show or disable a radio button already enabled.
			if (listOfSubjects.Count() < 1)
				return;

			this.listOfAmazonSubjects = listOfSubjects;
			this.useAmazonSubjectsCheckBox.Enabled = true;
			// Clearing before adding replaces, not appends, on a repeated call, and also drops any
			// check the user had made.
			this.amazonCheckedListBox.Items.Clear();
			foreach (string subject in this.listOfAmazonSubjects)
			{
				this.amazonCheckedListBox.Items.Add(subject);				
			}
		}

		/// <summary>
		/// Fills the checkbox list box of Library of Congress subjects with the strings in the 
		/// [listOfSubjects] parameter and enables the radio button used to select the Library of 
		/// Congress subjects.  An empty list leaves the control unchanged.
		/// </summary>
		/// <param name="listOfSubjects">The collection of [string](s) with which to fill the checkbox 
		/// list box of Library of Congress subjects.</param>
		public void FillListOfLoCSubjects(StringList listOfSubjects) 
		{
			if (listOfSubjects.Count() < 1)
				return;
			// Same replace-not-append rules as the Amazon list. An empty call changes nothing.
			this.listOfLoCSubjects = listOfSubjects;
			this.useLoCSubjectsCheckBox.Enabled = true;
			this.LoCcheckedListBox.Items.Clear();
			foreach (string subject in this.listOfLoCSubjects)
			{
				this.LoCcheckedListBox.Items.Add(subject);
			}
		}

		/// <summary>
		/// Edits the list of categories.  Opens the [CategoryListForm] in editing mode, provided the 
		/// membership role of the user allows editing.
		/// <seealso cref="LE.CategoryListForm.Initialize"/>
		/// </summary>
		private void EditCategories()
		{
			// Only a role whose AllowEdit field reads as true may open the form; for any other
			// role the user sees an error and nothing opens.
			if (Security.MembershipRole.GetFieldAsBool("AllowEdit") == false)
			{
				UI.ShowErrorDialog(
					"Your membership does not have permission to perform this action.");
			}
			else
			{
				// The form is shown modally and disposed when the using block ends, so control
				// returns here only after the user closes it.
				using (CategoryListForm categoryInfoForm = new CategoryListForm())
				{
					categoryInfoForm.Initialize(this.mediaType);
					categoryInfoForm.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Gets from the [checkbox list box (CheckedListBoxControl, the control to the left))] what type 
		/// of category is to be used to represent the category that the item or subject belongs to.
		/// <example>
		/// Do something dependent on the category import syle retrieved, e.g. 
		/// <code>
		/// CollectionItemImportObject.CategoryImportStyles importStyle = 
		///		this.webImportCategoryControl.GetSelectedCategoryImportStyle();
		///	if (importStyle == CollectionItemImportObject.CategoryImportStyles.DeweyCode)
		///	{
		///		webImportForm.CategoryCodeNumber = item.Category.NumberForDeweyCode.Trim();
		///	}
		///	else if (importStyle == CollectionItemImportObject.CategoryImportStyles.LCCCode)
		///	{
		///		webImportForm.CategoryCodeNumber = item.Category.NumberForLCCCode.Trim();
		///	}
		///	else
		///	{
		///		webImportForm.CategoryCodeNumber = item.Category.NumberForAmazonSubjectsCode.Trim();
		///	}
		/// </code>
		/// </example>
		/// </summary>
		/// <returns>A valid value from the [CollectionItemImportObject.CategoryImportStyles] enum</returns>
		public CollectionItemImportObject.CategoryImportStyles GetSelectedCategoryImportStyle()
		{
			// Dewey is tested first, then LCC. Both Amazon and Library of Congress subjects map to
			// Textual, and so does the case where no radio button is checked, so Textual alone
			// does not mean a subject was chosen.
			if (this.useDeweyCheckBox.Checked)
				return CollectionItemImportObject.CategoryImportStyles.DeweyCode;
			else if (this.useLCCCheckBox.Checked)
				return CollectionItemImportObject.CategoryImportStyles.LCCCode;
			return CollectionItemImportObject.CategoryImportStyles.Textual;
		}

		/// <summary>
		/// Gets from the checkbox list box which ever one is checked as a collection of 
		/// CategoryImportObject objects.
		/// <example>
		/// Do something with the result such as:
		/// <code>
		///	List&lt;CategoryImportObject&gt; categoriesForImport = 
		///		this.webImportCategoryControl.GetListOdSelectedCategories();
		///	foreach (CategoryImportObject categoryForImport in categoriesForImport)
		///	{
		///		webImportForm.CategoryNames = categoryForImport.Text;
		/// }
		/// </code>
		/// </example>
		/// </summary>
		/// <returns>The collection of [CategoryImportObject](s) that represent the categories selected 
		/// for from the checkedbox list box the [CheckedListBoxControl, The control to the right of the 
		/// column checkbox labeled [useAmazonSubjectsCheckBox](s).</returns>
		public List<CategoryImportObject> GetListOdSelectedCategories() 
		{
			// Starts empty, so a caller with nothing checked gets an empty list.
			List<CategoryImportObject> categoriesForImport = new List<CategoryImportObject>();
			CheckedListBox listBoxToUse = null;
			// Any state other than the Amazon radio button being checked reads the Library of
			// Congress list, including when Dewey or LCC is chosen; callers pair this with
			// GetSelectedCategoryImportStyle to know whether the result applies.
			if (this.useAmazonSubjectsCheckBox.Checked == true)
				listBoxToUse = this.amazonCheckedListBox;
			else
				listBoxToUse = this.LoCcheckedListBox;
			if (listBoxToUse == null)
				return null;
			int numChecked = listBoxToUse.CheckedItems.Count;
			// ToggleCategorySelection allows at most one checked entry, so this loop normally runs
			// once or not at all.
			for (int i = 0; i < listBoxToUse.CheckedItems.Count; i++)
			{
				string subject = listBoxToUse.CheckedItems[i].ToString();
				// Blank entries are skipped before splitting, so they add nothing.
				if (subject.Trim() != string.Empty)
				{
					char separator = ','; // DO NOT CHANGE THIS!  Leave it as a comma.
					// One checked entry can become several categories: an entry such as
					// "Computers,Software" yields two CategoryImportObject items, one per
					// non-blank piece from Helper.SplitString.
					string[] subjects = Helper.SplitString(separator, subject);
					foreach (string subj in subjects)
					{
						// Pieces are tested trimmed but passed on as the split returned them, so
						// any spaces around a piece are kept in the category text.
						if (subj.Trim() != string.Empty)
						{
							CategoryImportObject catImportObject = new CategoryImportObject(subj);
							categoriesForImport.Add(catImportObject);
						}
					}
				}
			}
			return categoriesForImport;
		}

		/// <summary>
		/// Enables or Disables the [useDeweyCheckBox] control as determined by whether the category 
		/// code in the [deweyTextBox] control exists.  A disabled control is also unchecked.
		/// </summary>
		private void ToggleDeweyCheckBoxState()
		{
			try
			{
				// The busy indicator is turned off in the finally block, so it is cleared even if
				// the lookup throws.
				UI.ShowBusy(true);
				// Enabled follows the lookup result. For example, a code for which
				// Category.DoesCategoryCodeExist returns -1 disables the button.
				this.useDeweyCheckBox.Enabled = this.DoesCategoryCodeExist(this.deweyTextBox.Text);
				// Unchecking a disabled button stops GetSelectedCategoryImportStyle from reporting
				// DeweyCode for a code that did not match.
				if (this.useDeweyCheckBox.Enabled == false)
					this.useDeweyCheckBox.Checked = false;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Enables or Disables the [useLCCCheckBox] control as determined by whether the category 
		/// code in the [LCCTextBox] control exists.  A disabled control is also unchecked.
		/// </summary>
		private void ToggleLCCCheckBoxState()
		{
			try
			{
				UI.ShowBusy(true);
				// Same rule as for Dewey: the LCC radio button is enabled only when the code is
				// found.
				this.useLCCCheckBox.Enabled = this.DoesCategoryCodeExist(this.LCCTextBox.Text);
				// Clears a stale choice so LCCCode is never returned for a code with no match.
				if (this.useLCCCheckBox.Enabled == false)
					this.useLCCCheckBox.Checked = false;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Determines by querying the database whether a category code number exists.
		/// <seealso cref="LE.Category.DoesCategoryCodeExist"/>
		/// </summary>
		/// <param name="code">The category code number to examine to see if it exist.</param>
		/// <returns>
		///		- [true] if the category code number exists<br/>
		///		- [false] if the category code number does not exist.<br/>
		///		If the string code number [code] being examined is empty the method return [false].
		/// </returns>
		private bool DoesCategoryCodeExist(string code)
		{
			// A blank or all-space code returns false without calling
			// Category.DoesCategoryCodeExist. For example, "   " trims to empty and gives false.
			if (code.Trim() == string.Empty)
				return false;
			// -1 is the only value treated as not found; any other return value, zero included,
			// counts as a match.
			if (Category.DoesCategoryCodeExist(code) != -1)
				return true;
			return false;
		}

		/// <summary>
		/// If an item is already checked and the user tries to check another item, an error is shown 
		/// and the item the user has just tried to check stays unchecked.  Unchecking an item is always 
		/// allowed.<br/>
		/// Only one item in the Amazon or Library of Congress list checkbox list box can be selected at 
		/// anyone time.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">The [ItemCheckEventArgs] specifying the new and the current checkstate</param>
		private void ToggleCategorySelection(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			CheckedListBox listBoxToUse = null;
			// Any sender that is not the Amazon list is treated as the Library of Congress list.
			if ((sender as System.Windows.Forms.CheckedListBox) == this.amazonCheckedListBox)
				listBoxToUse = this.amazonCheckedListBox;
			else
				listBoxToUse = this.LoCcheckedListBox;
			if (listBoxToUse == null)
				return;
			// ItemCheck fires before the check state changes, so CheckedItems still shows the old
			// state. For example, with "A" checked, clicking "B" sees a count of 1 and blocks it,
			// while clicking "A" sees its CurrentValue as Checked and lets it uncheck.
			if (listBoxToUse.CheckedItems.Count > 0)
			{
				// The item being changed is the one already checked, so this is an uncheck and is
				// allowed.
				if (e.CurrentValue == CheckState.Checked)
				{
					return;
				}
				else
				{
					UI.ShowErrorDialog(ERROR_CANNOTSELECTMULTIPLECATEGORIES);
					// Setting NewValue inside ItemCheck cancels the check, so the clicked item
					// stays unchecked after the error is shown.
					e.NewValue = CheckState.Unchecked;
					return;
				}
			}
			// Allow the item that the user is trying to select to go through, e.g. the value 
			// of the controls State is 'CheckState.UnChecked'.
		}
			
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call disposes the child controls added in InitializeComponent.
			base.Dispose( disposing );
		}		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fieldLabel = new System.Windows.Forms.Label();
			this.deweyTextBox = new System.Windows.Forms.TextBox();
			this.LCCTextBox = new System.Windows.Forms.TextBox();
			this.editCategoriesLinkLabel = new System.Windows.Forms.LinkLabel();
			this.amazonCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.LoCcheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.useDeweyCheckBox = new System.Windows.Forms.RadioButton();
			this.useLCCCheckBox = new System.Windows.Forms.RadioButton();
			this.useAmazonSubjectsCheckBox = new System.Windows.Forms.RadioButton();
			this.useLoCSubjectsCheckBox = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// fieldLabel
			// 
			this.fieldLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fieldLabel.Location = new System.Drawing.Point(14, 0);
			this.fieldLabel.Name = "fieldLabel";
			this.fieldLabel.Size = new System.Drawing.Size(78, 30);
			this.fieldLabel.TabIndex = 3;
			this.fieldLabel.Text = "Field Name:";
			this.fieldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// deweyTextBox
			// 
			this.deweyTextBox.Location = new System.Drawing.Point(275, 4);
			this.deweyTextBox.Name = "deweyTextBox";
			this.deweyTextBox.Size = new System.Drawing.Size(108, 21);
			this.deweyTextBox.TabIndex = 1;
			this.deweyTextBox.Leave += new System.EventHandler(this.deweyTextBox_Leave);
			// 
			// LCCTextBox
			// 
			this.LCCTextBox.Location = new System.Drawing.Point(275, 31);
			this.LCCTextBox.Name = "LCCTextBox";
			this.LCCTextBox.Size = new System.Drawing.Size(108, 21);
			this.LCCTextBox.TabIndex = 3;
			this.LCCTextBox.Leave += new System.EventHandler(this.LCCTextBox_Leave);
			// 
			// editCategoriesLinkLabel
			// 
			this.editCategoriesLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
			this.editCategoriesLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
			this.editCategoriesLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
			this.editCategoriesLinkLabel.Location = new System.Drawing.Point(396, 2);
			this.editCategoriesLinkLabel.Name = "editCategoriesLinkLabel";
			this.editCategoriesLinkLabel.Size = new System.Drawing.Size(86, 28);
			this.editCategoriesLinkLabel.TabIndex = 4;
			this.editCategoriesLinkLabel.TabStop = true;
			this.editCategoriesLinkLabel.Text = "Edit List of categories...";
			this.editCategoriesLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
			this.editCategoriesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.editCategoriesLinkLabel_LinkClicked);
			// 
			// amazonCheckedListBox
			// 
			this.amazonCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.amazonCheckedListBox.CheckOnClick = true;
			this.amazonCheckedListBox.Enabled = false;
			this.amazonCheckedListBox.FormattingEnabled = true;
			this.amazonCheckedListBox.Location = new System.Drawing.Point(99, 89);
			this.amazonCheckedListBox.Name = "amazonCheckedListBox";
			this.amazonCheckedListBox.Size = new System.Drawing.Size(345, 68);
			this.amazonCheckedListBox.TabIndex = 5;
			this.amazonCheckedListBox.SelectedIndexChanged += new System.EventHandler(this.amazonCheckedListBox_SelectedIndexChanged);
			this.amazonCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.amazonCheckedListBox_ItemCheck);
			// 
			// LoCcheckedListBox
			// 
			this.LoCcheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.LoCcheckedListBox.CheckOnClick = true;
			this.LoCcheckedListBox.Enabled = false;
			this.LoCcheckedListBox.FormattingEnabled = true;
			this.LoCcheckedListBox.Location = new System.Drawing.Point(98, 190);
			this.LoCcheckedListBox.Name = "LoCcheckedListBox";
			this.LoCcheckedListBox.Size = new System.Drawing.Size(345, 68);
			this.LoCcheckedListBox.TabIndex = 7;
			this.LoCcheckedListBox.SelectedIndexChanged += new System.EventHandler(this.checkedListBox2_SelectedIndexChanged);
			this.LoCcheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LoCcheckedListBox_ItemCheck);
			// 
			// useDeweyCheckBox
			// 
			this.useDeweyCheckBox.AutoSize = true;
			this.useDeweyCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.useDeweyCheckBox.Location = new System.Drawing.Point(99, 6);
			this.useDeweyCheckBox.Name = "useDeweyCheckBox";
			this.useDeweyCheckBox.Size = new System.Drawing.Size(135, 17);
			this.useDeweyCheckBox.TabIndex = 0;
			this.useDeweyCheckBox.TabStop = true;
			this.useDeweyCheckBox.Text = "Use Dewey code:";
			this.useDeweyCheckBox.UseVisualStyleBackColor = true;
			// 
			// useLCCCheckBox
			// 
			this.useLCCCheckBox.AutoSize = true;
			this.useLCCCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.useLCCCheckBox.Location = new System.Drawing.Point(99, 33);
			this.useLCCCheckBox.Name = "useLCCCheckBox";
			this.useLCCCheckBox.Size = new System.Drawing.Size(170, 17);
			this.useLCCCheckBox.TabIndex = 2;
			this.useLCCCheckBox.TabStop = true;
			this.useLCCCheckBox.Text = "Use LoC classification:";
			this.useLCCCheckBox.UseVisualStyleBackColor = true;
			// 
			// useAmazonSubjectsCheckBox
			// 
			this.useAmazonSubjectsCheckBox.AutoSize = true;
			this.useAmazonSubjectsCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.useAmazonSubjectsCheckBox.Location = new System.Drawing.Point(99, 67);
			this.useAmazonSubjectsCheckBox.Name = "useAmazonSubjectsCheckBox";
			this.useAmazonSubjectsCheckBox.Size = new System.Drawing.Size(180, 17);
			this.useAmazonSubjectsCheckBox.TabIndex = 4;
			this.useAmazonSubjectsCheckBox.TabStop = true;
			this.useAmazonSubjectsCheckBox.Text = "Use Amazon subject(s):";
			this.useAmazonSubjectsCheckBox.UseVisualStyleBackColor = true;
			this.useAmazonSubjectsCheckBox.CheckedChanged += new System.EventHandler(this.useAmazonSubjectsCheckBox_CheckedChanged);
			// 
			// useLoCSubjectsCheckBox
			// 
			this.useLoCSubjectsCheckBox.AutoSize = true;
			this.useLoCSubjectsCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.useLoCSubjectsCheckBox.Location = new System.Drawing.Point(99, 168);
			this.useLoCSubjectsCheckBox.Name = "useLoCSubjectsCheckBox";
			this.useLoCSubjectsCheckBox.Size = new System.Drawing.Size(256, 17);
			this.useLoCSubjectsCheckBox.TabIndex = 6;
			this.useLoCSubjectsCheckBox.TabStop = true;
			this.useLoCSubjectsCheckBox.Text = "Use Library of Congress subject(s):";
			this.useLoCSubjectsCheckBox.UseVisualStyleBackColor = true;
			this.useLoCSubjectsCheckBox.CheckedChanged += new System.EventHandler(this.useLoCSubjectsCheckBox_CheckedChanged);
			// 
			// WebImportCategoryControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.useLoCSubjectsCheckBox);
			this.Controls.Add(this.useAmazonSubjectsCheckBox);
			this.Controls.Add(this.useLCCCheckBox);
			this.Controls.Add(this.useDeweyCheckBox);
			this.Controls.Add(this.LoCcheckedListBox);
			this.Controls.Add(this.amazonCheckedListBox);
			this.Controls.Add(this.editCategoriesLinkLabel);
			this.Controls.Add(this.LCCTextBox);
			this.Controls.Add(this.deweyTextBox);
			this.Controls.Add(this.fieldLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "WebImportCategoryControl";
			this.Size = new System.Drawing.Size(460, 268);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
