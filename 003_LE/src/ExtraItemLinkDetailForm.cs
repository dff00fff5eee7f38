/*
 * A dialog that edits one link between an extra-item type and a collection item. Each constructor
 * builds the ExtraItemLink and then calls Initialize, which sets up spell checking and calls Open.
 * Open binds the code list to the combo box and the description to the text box. OK pushes the
 * combo value into the link, then either saves it or keeps the dialog open on errors. Cancel
 * removes a link that is newly created.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Keyoti.RapidSpell;

namespace LE
{
	public partial class ExtraItemLinkDetailForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads from extraItemLink, which only the parameterised constructors set, so it must not
		/// be used after the parameterless one.
		/// </summary>
		public int ID
		{
			get { return extraItemLink.ID; }
		}


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructors

		public ExtraItemLinkDetailForm()
		{
			InitializeComponent();
		}
		#endregion

		public ExtraItemLinkDetailForm(int extraItemID, int collectionItemID, Media mediaType)
			: this()
		{
			if (mediaType == null)
			{
				ArgumentNullException ex = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "mediaType");
				throw (ex);
			}

			// A new link for the given collection item starts with the passed extra item; mediaType
			// is kept because Save and EditExtraItem pass it on.
			extraItemLink = new ExtraItemLink(extraItemID, collectionItemID, mediaType);
			mediaTypeOfCollectionuItem = mediaType;
			Initialize();
		}

		public ExtraItemLinkDetailForm(int ID, Media mediaType) : this()
		{
			extraItemLink = new ExtraItemLink(ID, mediaType);
			mediaTypeOfCollectionuItem = mediaType;
			Initialize();
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			Save();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Cancel();
		}

		/// <summary>
		/// Any close that is not an OK, such as the title-bar close box, runs the same cleanup as
		/// the Cancel button.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (DialogResult != DialogResult.OK) Cancel();
			base.OnFormClosed(e);
		}

		private void Initialize()
		{
			try
			{
				this.Text = "Extra Item";
				// Spell checking is attached to descriptionTextBox only when the user setting is
				// on, and the user dictionary only if its file exists.
				if (Setting.User.UseSpellChecking)
				{
					if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
						rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
					rapidSpell.TextComponents = new IAYTTextBox[] { descriptionTextBox };
				}
				else
				{
					rapidSpell.TextComponents = null;
				}		
				UI.ShowBusy(true);
				Open();
			}
			finally
			{
				// Runs even if Open throws, so the busy indicator is always cleared.
				UI.ShowBusy(false);
			}
		}

		private void Open()
		{
			BindListOfExtraItems();
			// Dispose detaches these same two handlers, so the pairs must stay matched.
			extraItemComboBoxControl.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveExtraItem);
			extraItemComboBoxControl.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(EditExtraItem);
			UI.BindToControl(extraItemLink, "Description", descriptionTextBox);
		}

		private void Save()
		{
			// Pushes the combo box selection into the bound ExtraItemID before the link is updated
			// and validated.
			UpdateExtraItem();

			//Save extra item link
			extraItemLink.UpdateExtraItem(extraItemComboBoxControl.Text, mediaTypeOfCollectionuItem);
			StringList errors = new StringList();
			if (!extraItemLink.Validate(ref errors))
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
				// None keeps the dialog open so the user
				// can correct the errors.
				DialogResult = DialogResult.None;
			}
			else
			{
				extraItemLink.Save(ref errors);
				if (!string.IsNullOrEmpty(errors.Text))
				{
					UI.ShowErrorDialog("Changes could not be saved.\r\r" + errors.Text);
					DialogResult = DialogResult.None;
				}
				else
					DialogResult = DialogResult.OK;	
			}
		}

		/// <summary>
		/// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool cancelled;

		private void Cancel()
		{
			if (cancelled) return;
			cancelled = true;
			// Only a newly created link is removed; for an existing link, Save is never called, so
			// its edits are not saved.
			if (extraItemLink.NewlyCreated)
				extraItemLink.Remove(true);
		}

		#region ExtraItem Methods

		private void BindListOfExtraItems()
		{
			UI.BindToControl(extraItemLink.ListOfExtraItems, "Description", "ID", extraItemLink, "ExtraItemID", extraItemComboBoxControl);
		}

		private void RefreshListOfExtraItems()
		{
			extraItemLink.ListOfExtraItems.Refresh();
			BindListOfExtraItems();
		}

		private void UpdateExtraItem()
		{
			UI.UpdateBoundControl(extraItemComboBoxControl);
		}

		private void RemoveExtraItem()
		{
			// Clears the link's type; UpdateExtraItem then brings the combo box in line with it.
			extraItemLink.SetFieldValueToNull("ExtraItemID");
			extraItemLink.SetFieldValueToNull("ExtraItemID");
			UpdateExtraItem();
		}

		private void EditExtraItem()
		{
			extraItemComboBoxControl.ReadOnly = true;
			int extraItemID = extraItemLink.GetFieldAsInt("ExtraItemID");
			using (CodeListForm dialog = new CodeListForm(Code.CodeTypes.ExtraItem, extraItemID, mediaTypeOfCollectionuItem))
			{
				DialogResult result = dialog.ShowDialog();
				// Refreshes and rebinds whatever the result, so changes made in the code list show
				// even after Cancel.
				RefreshListOfExtraItems();
				// SelectedRowID of -1 means no row was picked, so the current type is kept.
				if (result == DialogResult.OK && dialog.SelectedRowID != -1)
					extraItemLink.SetFieldValue("ExtraItemID", dialog.SelectedRowID);
				UpdateExtraItem();
			}
		}
		#endregion

	}
}
