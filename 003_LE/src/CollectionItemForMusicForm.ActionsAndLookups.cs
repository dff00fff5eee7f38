/*
 * Backs the music-item editor with private helpers that read and write the record held in
 * collectionItem, filtered by mediaTypeOfItem. Most lookup fields share one cycle: Edit… makes the
 * control read-only and opens a pick dialog seeded with the current ID. Refresh… then reloads the
 * shared list and rebinds the control, the chosen ID is written on OK, and Update… pushes the
 * control's value into the record. Remove… nulls the ID and then runs the same Update…. Layout
 * editing goes through editorFieldList and its two companion windows, so StartEditingLayout must
 * come before EndEditingLayout.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using LE;


namespace LE
{
	public partial class CollectionItemForMusicForm : CollectionItemForm
	{
		#region Private instance methods - common

		/// <summary>
		/// Checks the licence limit before asking the user, so no question is shown when a copy
		/// could not be made anyway. It then asks the factory for a new-item editor built from a
		/// copy request that names this item as the template and copies artists, categories,
		/// documents and extras. If the factory returns null, nothing opens.
		/// </summary>
		private void CopyItem()
		{
			if(License.IsMaximumNoOfCollectionItemsExceeded())
			{
				UI.ShowErrorDialog("The maximum number of items has been reached for this edition of the software.");
				return;
			}

			if(UI.ShowQueryDialog("Do you want to create a new item by copying this item?")==DialogResult.No)
				return;

			// The busy window is hidden only in the finally block, so it stays up while the copy
			// editor is open, and it is disposed even if the factory or the dialog throws.
			BusyForm busy = new BusyForm();
			
			try
			{
				busy.Show();

				busy.Message = "Creating copy...";

				CollectionItemCopyObject oObject = new CollectionItemCopyObject();
				oObject.TemplateItemID				= this.ID;
				oObject.ShouldCopyArtists			= true;
				oObject.ShouldCopyCategories		= true;
				oObject.ShouldCopyDocuments			= true;
				oObject.ShouldCopyExtras			= true;
				
				CollectionItemFactory factory			= new CollectionItemFactory();
				// The using block disposes the copy editor once its modal dialog returns.
				using(CollectionItemForm childForm		= factory.GetFormForNewItem(mediaTypeOfItem, -1, false, -1, oObject, false))
				{
					if(childForm!=null)
					{	
						childForm.StartPosition = FormStartPosition.Manual;
						// Places the copy editor at this form's centred position, offset by 25
						// pixels. Example: a 1920x1040 working area and an 800x600 form give iLeft
						// 960-400=560 and iTop 520-300=220, so the copy opens at 585,245.
						Rectangle rectScreen = System.Windows.Forms.Screen.GetWorkingArea(this);
						int iLeft = rectScreen.Left + (rectScreen.Width/2) - (this.Width/2);
						int iTop = rectScreen.Top + (rectScreen.Height/2) - (this.Height/2);
					
						childForm.Left = iLeft + 25;
						childForm.Top = iTop + 25;

						int newIID = childForm.ID;
					
						// IsModified is set after the dialog closes, however the copy editor was
						// closed.
						childForm.ShowDialog();

						// signify change for parent refresh
						this.collectionItem.IsModified	= true;
					}
				}
			}
			finally
			{
				busy.Hide();
				busy.Dispose();
			}
		}


		/// <summary>
		/// Two gates run in order: the role must have AllowPrint, then a printer must be installed.
		/// Only then does the report open, restricted to MUSIC media and this item's ID.
		/// </summary>
		private void PrintReport()
		{
			if(!Security.MembershipRole.GetFieldAsBool("AllowPrint"))
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}

			if(!Helper.IsPrinterInstalled())
			{
				UI.ShowErrorDialog("The report cannot be diplayed because no printer is installed on this machine.\r\nIf necessary, add a dummy printer and then retry.");
				return;
			}

			Media mediaTypeFilter		= new Media("MUSIC");

			using(CollectionItemReportForm reportForm = new CollectionItemReportForm(mediaTypeFilter, this.ID))
			{
				reportForm.ShowDialog();
			}
		}

		#endregion Private instance methods - common



		#region Protected overridden methods

		/// <summary>
		/// Gives the base editor the ID of the record this form edits.
		/// </summary>
		protected override int GetIDOfItem()
		{
			return this.collectionItem.ID;
		}
		
		#endregion Protected overriden methods

		
		#region Private instance methods - layout

		/// <summary>
		/// Field captions are read first so the labels are right even when no detail window exists.
		/// Events are wired only when editorFieldDetailForm is present. Each += adds another
		/// handler, so this must run once per form or every select, move and size would be handled
		/// several times. Select fans out to the detail window, the list window and the list
		/// window's visibility handler, in the order they are added.
		/// </summary>
		private void LoadLayout()
		{
			GetStandardFieldLabels();

			if(editorFieldDetailForm!=null)
			{
				editorFieldList.Initialize(this.tabControl);

				editorFieldList.SelectedEditorField.OnSelectEvent += new SelectedEditorField.OnSelectDelegate(editorFieldDetailForm.ControlSelected);
				editorFieldList.SelectedEditorField.OnDeSelectEvent += new SelectedEditorField.OnDeSelectDelegate(editorFieldDetailForm.ControlDeSelected);
				editorFieldList.SelectedEditorField.OnSelectEvent += new SelectedEditorField.OnSelectDelegate(editorFieldListForm.ControlSelected);
				editorFieldList.SelectedEditorField.OnDeSelectEvent += new SelectedEditorField.OnDeSelectDelegate(editorFieldListForm.ControlDeSelected);

				editorFieldList.OnEditFieldsEvent += new EditorFieldList.OnEditFieldsDelegate(editorFieldListForm.RefreshListOfFields);

				editorFieldList.SelectedEditorField.OnMoveEvent += new SelectedEditorField.OnMoveDelegate(editorFieldDetailForm.ControlMoved);
				editorFieldList.SelectedEditorField.OnSizeEvent += new SelectedEditorField.OnSizeDelegate(editorFieldDetailForm.ControlSized);

				editorFieldList.SelectedEditorField.OnSelectEvent += new SelectedEditorField.OnSelectDelegate(editorFieldListForm.ControlVisible);
			}
		}

		/// <summary>
		/// Reads the four fixed captions (Title, SubTitle, Code, Status) from the layout list
		/// through each field's CustomName. It runs at load and again after layout editing, so
		/// renamed captions show up.
		/// </summary>
		private void GetStandardFieldLabels()
		{
			DatabaseField DBField_Title					= new DatabaseField("Title");
			this.Title_Label.Text						= this.editorFieldList.GetControlCaption(DBField_Title.CustomName);

			DatabaseField DBField_SubTitle				= new DatabaseField("SubTitle");
			this.SubTitle_Label.Text					= this.editorFieldList.GetControlCaption(DBField_SubTitle.CustomName);
			
			DatabaseField DBField_Code					= new DatabaseField("Code");
			this.Code_Label.Text						= this.editorFieldList.GetControlCaption(DBField_Code.CustomName);

			DatabaseField DBField_Status				= new DatabaseField("Status");
			this.Status_Label.Text						= this.editorFieldList.GetControlCaption(DBField_Status.CustomName);
		}
		
		/// <summary>
		/// The fixed-fields bar is disabled for the whole editing session and is re-enabled only by
		/// EndEditingLayout. The field list enters edit mode before the two companion windows are
		/// shown. The finally block clears the busy cursor even if BeginEditing throws.
		/// </summary>
		private void StartEditingLayout()
		{
			try
			{
				UI.ShowBusy(true);

				this.fixedFieldsExplorerBar.Enabled = false;

				editorFieldList.BeginEditing(this.tabControl);

				this.editorFieldListForm.Show();

				this.editorFieldDetailForm.BeginEditing();

				this.editorFieldDetailForm.Show();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// The order matters: leave edit mode, save the layout for the tab control, hide the
		/// companion windows, then re-read the captions, since they may have been renamed while
		/// editing. ToggleControls runs before the fixed-fields bar is enabled again.
		/// </summary>
		private void EndEditingLayout()
		{
			try
			{
				UI.ShowBusy(true);

				editorFieldList.EndEditing(this.tabControl);

				StringList newList			= new StringList();
				// Save receives a freshly created StringList by reference.
				editorFieldList.Save(ref newList, this.tabControl);

				this.editorFieldDetailForm.Hide();

				this.editorFieldListForm.Hide();

				GetStandardFieldLabels();

				ToggleControls();

				this.fixedFieldsExplorerBar.Enabled = true;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		#endregion Private methods - layout



		#region Private methods - model


		/// <summary>
		/// Pushes every bound control's value into collectionItem. For each field backed by a
		/// shared list, a matching collectionItem.Update… call follows the bound update and
		/// receives the control's current text together with the media type.
		/// </summary>
		private void UpdateControls()
		{
			UI.UpdateBoundControl(this.Title);
			UI.UpdateBoundControl(this.SubTitle);
			UI.UpdateBoundControl(this.Code);
			UI.UpdateBoundControl(this.Status);
				collectionItem.UpdateStatus(Status.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.Barcode);
			// FreeDbID is a composite control, and both of its inner controls, the FreeDb ID and
			// the MusicBrainz ID, are pushed.
			UI.UpdateBoundControl(this.FreeDbID.FreeDbIDControl);
				UI.UpdateBoundControl(this.FreeDbID.MusicBrainzControl);

			UI.UpdateBoundControl(this.LCCN);
			UI.UpdateBoundControl(this.DiscNo);
			UI.UpdateBoundControl(this.NameOfSeries);
				collectionItem.UpdateSeries(NameOfSeries.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.Summary);
			UI.UpdateBoundControl(this.Keywords);
			UI.UpdateBoundControl(this.Dewey);
			UI.UpdateBoundControl(this.LCC);
			UI.UpdateBoundControl(this.Format);
				collectionItem.UpdateFormat(Format.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.Studio);
				collectionItem.UpdateStudio(Studio.Control.Text, mediaTypeOfItem);
			
			UI.UpdateBoundControl(this.Venue);
				collectionItem.UpdateVenue(Venue.Control.Text, mediaTypeOfItem);
			
			UI.UpdateBoundControl(this.Tour);
				collectionItem.UpdateTour(Tour.Control.Text, mediaTypeOfItem);
			
			UI.UpdateBoundControl(this.HeightOfItem);
			UI.UpdateBoundControl(this.WidthOfItem);
			UI.UpdateBoundControl(this.DepthOfItem);

			UI.UpdateBoundControl(this.IsCollectable);
			UI.UpdateBoundControl(this.IsAutographed);

			UI.UpdateBoundControl(this.IsElectronicFile);
			UI.UpdateBoundControl(this.ElectronicFilename);
			UI.UpdateBoundControl(this.FileFormat);
				collectionItem.UpdateFileFormat(FileFormat.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.CaseType);
				collectionItem.UpdateCaseType(CaseType.Control.Text, mediaTypeOfItem);
			
			UI.UpdateBoundControl(this.NoOfFiles);

			UI.UpdateBoundControl(this.Publisher);
				collectionItem.UpdatePublisher(this.Publisher.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.PublishedDate);
			UI.UpdateBoundControl(this.CountryOfPublication);
				collectionItem.UpdatePublicationCountry(CountryOfPublication.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.CopyrightDate);
			UI.UpdateBoundControl(this.Language);
				collectionItem.UpdateLanguage(Language.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.AgeRating);
				collectionItem.UpdateAgeRating(AgeRating.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.OriginalTitle);
			UI.UpdateBoundControl(this.OriginalSubtitle);
			
			UI.UpdateBoundControl(this.OriginalPublisher);
				collectionItem.UpdateOriginalPublisher(OriginalPublisher.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.OriginalPublishedDate);
			UI.UpdateBoundControl(this.OriginalCopyrightDate);
			UI.UpdateBoundControl(this.OriginalCountryOfPublication);
				collectionItem.UpdateOriginalPublicationCountry(OriginalCountryOfPublication.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.OriginalLanguage);
				collectionItem.UpdateOriginalLanguage(OriginalLanguage.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.OriginalNameOfSeries);
				collectionItem.UpdateOriginalSeries(OriginalNameOfSeries.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.PurchaseDate);
			UI.UpdateBoundControl(this.PurchaseCurrency);
				collectionItem.UpdatePurchaseCurrency(PurchaseCurrency.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.PurchaseCost);
			UI.UpdateBoundControl(this.CoverCurrency);
				collectionItem.UpdateCoverPriceCurrency(CoverCurrency.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.CoverPrice);
			UI.UpdateBoundControl(this.CurrentValue);
			UI.UpdateBoundControl(this.PurchaseVendor);
				collectionItem.UpdatePurchaseVendor(PurchaseVendor.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.Appraiser);
				collectionItem.UpdateAppraiser(Appraiser.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.Insurer);
				collectionItem.UpdateInsurer(Insurer.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.IsForSale);
			UI.UpdateBoundControl(this.SaleDate);
			UI.UpdateBoundControl(this.SellingPrice);
			UI.UpdateBoundControl(this.Condition);
				collectionItem.UpdateCondition(Condition.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.CoverCondition);
				collectionItem.UpdateCoverCondition(CoverCondition.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.Storage);
				collectionItem.UpdateStorage(Storage.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.Ratings);
			UI.UpdateBoundControl(this.IsRead);
			UI.UpdateBoundControl(this.ListenedTo);
			UI.UpdateBoundControl(this.LastReadDate);
			UI.UpdateBoundControl(this.PersonalReview);
			UI.UpdateBoundControl(this.Collection);
			
			UI.UpdateBoundControl(this.ItemLocation);
				collectionItem.UpdateLocation(ItemLocation.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.LoanScheme);

			// The five user-defined fields of each kind (number, text, date, pick, check, notes)
			// are pushed in turn. Only the pick fields also get a collectionItem update with their
			// text.
			UI.UpdateBoundControl(this.UserNumber1);
			UI.UpdateBoundControl(this.UserNumber2);
			UI.UpdateBoundControl(this.UserNumber3);
			UI.UpdateBoundControl(this.UserNumber4);
			UI.UpdateBoundControl(this.UserNumber5);

			UI.UpdateBoundControl(this.UserText1);
			UI.UpdateBoundControl(this.UserText2);
			UI.UpdateBoundControl(this.UserText3);
			UI.UpdateBoundControl(this.UserText4);
			UI.UpdateBoundControl(this.UserText5);

			UI.UpdateBoundControl(this.UserDate1);
			UI.UpdateBoundControl(this.UserDate2);
			UI.UpdateBoundControl(this.UserDate3);
			UI.UpdateBoundControl(this.UserDate4);
			UI.UpdateBoundControl(this.UserDate5);

			UI.UpdateBoundControl(this.UserPick1);
				collectionItem.UpdateUserPick1(UserPick1.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.UserPick2);
				collectionItem.UpdateUserPick2(UserPick2.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.UserPick3);
				collectionItem.UpdateUserPick3(UserPick3.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.UserPick4);
				collectionItem.UpdateUserPick4(UserPick4.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.UserPick5);
				collectionItem.UpdateUserPick5(UserPick5.Control.Text, mediaTypeOfItem);

			UI.UpdateBoundControl(this.UserCheck1);
			UI.UpdateBoundControl(this.UserCheck2);
			UI.UpdateBoundControl(this.UserCheck3);
			UI.UpdateBoundControl(this.UserCheck4);
			UI.UpdateBoundControl(this.UserCheck5);

			UI.UpdateBoundControl(this.UserNotes1);
			UI.UpdateBoundControl(this.UserNotes2);
			UI.UpdateBoundControl(this.UserNotes3);
			UI.UpdateBoundControl(this.UserNotes4);
			UI.UpdateBoundControl(this.UserNotes5);
		}
	
		
		/// <summary>
		/// Only a record created in this session is removed. An existing record is left untouched
		/// here.
		/// </summary>
		private void Cancel()
		{
			if(collectionItem.NewlyCreated)
				collectionItem.Remove();
		}

		
		/// <summary>
		/// Requires AllowEdit and a barcode. Because the barcode is trimmed first, one made only of
		/// spaces counts as empty and shows ERROR_CANTUPDATEFROMWEB.
		/// </summary>
		private void UpdateFromWebSearch()
		{
			if(!Security.MembershipRole.GetFieldAsBool("AllowEdit"))
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}

			if(this.Barcode.Text.Trim()==string.Empty)
			{
				UI.ShowErrorDialog(ERROR_CANTUPDATEFROMWEB);
				return;
			}

			// save any existing changes
			this.Save(false);

			bool updated = false;
			// The lookup is keyed by the item's media type and the raw barcode text. IsDirty is
			// read inside the using block, before the search form is disposed.
			using(WebSearchForm form = new WebSearchForm(this.mediaTypeOfItem, this.Barcode.Text))
			{
				form.ShowDialog();
				updated = form.IsDirty;
			}

			if(updated)
			{
				// the editor is going to be cancelled, but we want to refresh 
				//  the parent list view so set a flag
				this.collectionItem.IsModified	= false;

				// When the search changed data, marking the close action ReOpen and setting
				// DialogResult to OK closes this modal editor. When nothing changed, the editor
				// stays open with the data just saved. The item was saved before the search, so
				// the editor closes without its save: what it still shows is neither asked about
				// nor written over the update.
				this.FormClosing -= new FormClosingEventHandler(this.CollectionItemForMusicForm_FormClosing);
				this.closeAction= CollectionItemForm.CloseAction.ReOpen;
				this.DialogResult	= DialogResult.OK;
			}
		}

		
		/// <summary>
		/// Either loan permission is enough: AllowManageAllLoans or AllowManageLoans. The loan
		/// dialog gets the record's own ListOfLoans and the item's media type.
		/// </summary>
		private void EditLoans()
		{
			if(!Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") && !Security.MembershipRole.GetFieldAsBool("AllowManageLoans"))
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}

			using(CollectionItemLoanListForm form = new CollectionItemLoanListForm(this.collectionItem.ListOfLoans, mediaTypeOfItem))
			{
				form.ShowDialog();
			}
		}

		
		/// <summary>
		/// Opens the contents dialog on the record's ListOfContentItems, with no permission check,
		/// unlike loans.
		/// </summary>
		private void EditContents()
		{
			using(CollectionItemContentListForm form = new CollectionItemContentListForm(this.collectionItem.ListOfContentItems))
			{
				form.ShowDialog();
			}
		}


		/// <summary>
		/// Builds the caption from the title text, e.g. "Live Set" gives "Music Item - Live Set",
		/// or "Music Item - Live Set (ON LOAN)" when the record is loaned. The title is also passed
		/// to the FreeDbID control. Only the loan suffix waits for collectionItem to be non-null.
		/// </summary>
		private void UpdateFormCaption()
		{
			this.Text	= "Music Item" + " - " + this.Title.Text;
			this.FreeDbID.ItemTitle = this.Title.Text;
			
			if(collectionItem!=null)
				if(collectionItem.IsLoaned)
					this.Text	+=	" (ON LOAN)";
		}
		
		#endregion Private methods - model



		#region Event handlers for controls belonging to this instance

		#region Private instance methods - Status

		/// <summary>
		/// The list is reloaded before the control is rebound, so the control shows the list's
		/// current entries: Description is shown, ID is the value, and the binding targets
		/// StatusID.
		/// </summary>
		private void RefreshStatus()
		{
			this.collectionItem.ListOfStatus.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfStatus,
				"Description",
				"ID",
				this.collectionItem,
				"StatusID",
				this.Status
				);
		}

		private void UpdateStatus()
		{
			UI.UpdateBoundControl(this.Status);
		}

		/// <summary>
		/// Clears the record's StatusID, then pushes the control so the cleared value is applied.
		/// </summary>
		private void RemoveStatus()
		{
			this.collectionItem.SetFieldValueToNull("StatusID");
			this.collectionItem.SetFieldValueToNull("StatusID");
			
			UpdateStatus();
		}

		/// <summary>
		/// Status codes are listed across ALL media rather than only the item's media type. The
		/// list is refreshed whatever the dialog result, so the control reflects the list as the
		/// dialog left it. A new ID is written only on OK with a real selection, since
		/// SelectedRowID -1 keeps the current one. The dialog is disposed in finally.
		/// </summary>
		private void EditStatus()
		{
			this.Status.ReadOnly		= true;
			
			Media mediaTypeFilter		= new Media("ALL");
			
			int iSelectedID				= this.collectionItem.GetFieldAsInt("StatusID");
			CodeListForm form			= new CodeListForm(LE.Code.CodeTypes.Status, iSelectedID, mediaTypeFilter);

			try
			{
				DialogResult result		= form.ShowDialog();

				RefreshStatus();

				if(result==DialogResult.OK && form.SelectedRowID!=-1)
					this.collectionItem.SetFieldValue("StatusID", form.SelectedRowID);

				UpdateStatus();
			}
			finally
			{
				if(form!=null) form.Dispose();
			}
		}
		
		#endregion Private instance methods - Status

		
		#region Private instance methods - Series

		/// <summary>
		/// Pushes the series control first so that SeriesID matches the current selection. A
		/// SeriesID of -1 means no series and skips the volume query. Example: a series with 3
		/// volumes shows "of 3", while no series or 0 volumes clears the label.
		/// </summary>
		private void GetDiscCountForSeries()
		{
			UI.UpdateBoundControl(this.NameOfSeries);

			int iSeriesID				= this.collectionItem.GetFieldAsInt("SeriesID");
			int iVolumeCount			= 0;

			if(iSeriesID!=-1)
				iVolumeCount			= Series.GetCountVolumes(iSeriesID);

			if(iVolumeCount>0)	
				this.discInSeries_Label.Text	= "of " + iVolumeCount.ToString();
			else
				this.discInSeries_Label.Text	= string.Empty;
		}

		private void ClearVolumeCountForSeries()
		{
		}
		
		
		/// <summary>
		/// Series binds its Name column for display, where the code lists bind Description.
		/// </summary>
		private void RefreshSeries()
		{
			this.collectionItem.ListOfSeries.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfSeries,
				"Name",
				"ID",
				this.collectionItem,
				"SeriesID",
				this.NameOfSeries
				);
		}

		private void UpdateSeries()
		{
			UI.UpdateBoundControl(this.NameOfSeries);
		}
	
		private void RemoveSeries()
		{
			this.collectionItem.SetFieldValueToNull("SeriesID");
			this.collectionItem.SetFieldValueToNull("SeriesID");
			
			UpdateSeries();
		}

		/// <summary>
		/// The series dialog is filtered to the item's media type. The original-series control is
		/// refreshed and updated alongside this one, so both pick up whatever the dialog left in
		/// the list. A new SeriesID is written only on OK with SelectedRowID other than -1.
		/// </summary>
		private void EditSeries()
		{
			this.NameOfSeries.ReadOnly		= true;

			int iSelectedID					= this.collectionItem.GetFieldAsInt("SeriesID");
			SeriesListForm form				= new SeriesListForm(iSelectedID, mediaTypeOfItem);
			
			try
			{
				DialogResult result			= form.ShowDialog();
	
				RefreshSeries();
				RefreshOriginalSeries();

				if(result==DialogResult.OK && form.SelectedRowID!=-1)
					this.collectionItem.SetFieldValue("SeriesID", form.SelectedRowID);

				UpdateSeries();
				UpdateOriginalSeries();

			}
			finally
			{
				if(form!=null) form.Dispose();
			}
		}
		
		#endregion Private instance methods - Series

		
		#region Private instance methods - Keywords

		/// <summary>
		/// The keyword dialog is keyed by this item's ID and the CollectionItem link type. The
		/// dialog result is not checked, so the Keywords field takes the dialog's keyword strings
		/// even when the dialog is cancelled.
		/// </summary>
		private void EditKeywords()
		{
			using(KeywordListForm form = new KeywordListForm(this.ID, KeywordLink.Types.CollectionItem))
			{
				DialogResult result	= form.ShowDialog();

				// set this for change comparison
				this.collectionItem.SetFieldValue("Keywords", form.ListOfKeywordStrings);
			}
		}
		
		#endregion Private instance methods - Keywords

		
		#region Private instance methods - Format

		/// <summary>
		/// Binds the format list: Description is shown, ID is the value, and the binding targets
		/// FormatID.
		/// </summary>
		private void RefreshFormat()
		{
			this.collectionItem.ListOfFormats.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfFormats,
				"Description",
				"ID",
				this.collectionItem,
				"FormatID",
				this.Format
				);
		}

		private void UpdateFormat()
		{
			UI.UpdateBoundControl(this.Format);
		}

		private void RemoveFormat()
		{
			this.collectionItem.SetFieldValueToNull("FormatID");
			this.collectionItem.SetFieldValueToNull("FormatID");
			
			UpdateFormat();
		}

		/// <summary>
		/// Format codes are filtered to the item's media type, unlike Status, Country and Language.
		/// The rest follows the Edit cycle: refresh always, write on OK with a selection, then
		/// push.
		/// </summary>
		private void EditFormat()
		{
			this.Format.ReadOnly		= true;
			
			int iSelectedID				= this.collectionItem.GetFieldAsInt("FormatID");
			CodeListForm form			= new CodeListForm(LE.Code.CodeTypes.Format, iSelectedID, mediaTypeOfItem);

			try
			{
				DialogResult result		= form.ShowDialog();

				RefreshFormat();

				if(result==DialogResult.OK && form.SelectedRowID!=-1)
					this.collectionItem.SetFieldValue("FormatID", form.SelectedRowID);

				UpdateFormat();
			}
			finally
			{
				if(form!=null) form.Dispose();
			}
		}
		
		#endregion Private instance methods - Format

		
		#region Private instance methods - Studio

		/// <summary>
		/// Binds the studio list by Description and ID to StudioID.
		/// </summary>
		private void RefreshStudio()
		{
			this.collectionItem.ListOfStudios.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfStudios,
				"Description",
				"ID",
				this.collectionItem,
				"StudioID",
				this.Studio
				);
		}

		private void UpdateStudio()
		{
			UI.UpdateBoundControl(this.Studio);
		}

		private void RemoveStudio()
		{
			this.collectionItem.SetFieldValueToNull("StudioID");
			this.collectionItem.SetFieldValueToNull("StudioID");
			
			UpdateStudio();
		}

		/// <summary>
		/// Studio codes are filtered to the item's media type, and StudioID changes only on OK with
		/// SelectedRowID other than -1.
		/// </summary>
		private void EditStudio()
		{
			this.Studio.ReadOnly		= true;
			
			int iSelectedID				= this.collectionItem.GetFieldAsInt("StudioID");
			CodeListForm form			= new CodeListForm(LE.Code.CodeTypes.Studio, iSelectedID, mediaTypeOfItem);

			try
			{
				DialogResult result		= form.ShowDialog();

				RefreshStudio();

				if(result==DialogResult.OK && form.SelectedRowID!=-1)
					this.collectionItem.SetFieldValue("StudioID", form.SelectedRowID);

				UpdateStudio();
			}
			finally
			{
				if(form!=null) form.Dispose();
			}
		}
		
		#endregion						

		#region Private instance methods - Venue

		/// <summary>
		/// Binds the venue list by Description and ID to VenueID.
		/// </summary>
		private void RefreshVenue()
		{
			this.collectionItem.ListOfVenues.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfVenues,
				"Description",
				"ID",
				this.collectionItem,
				"VenueID",
				this.Venue
				);
		}

		private void UpdateVenue()
		{
			UI.UpdateBoundControl(this.Venue);
		}

		private void RemoveVenue()
		{
			this.collectionItem.SetFieldValueToNull("VenueID");
			this.collectionItem.SetFieldValueToNull("VenueID");
			
			UpdateVenue();
		}

		/// <summary>
		/// Venue codes are filtered to the item's media type, and the list is rebound before any
		/// new VenueID is written and pushed.
		/// </summary>
		private void EditVenue()
		{
			this.Venue.ReadOnly		= true;
			
			int iSelectedID			= this.collectionItem.GetFieldAsInt("VenueID");
			CodeListForm form		= new CodeListForm(LE.Code.CodeTypes.Venue, iSelectedID, mediaTypeOfItem);

			try
			{
				DialogResult result		= form.ShowDialog();

				RefreshVenue();

				if(result==DialogResult.OK && form.SelectedRowID!=-1)
					this.collectionItem.SetFieldValue("VenueID", form.SelectedRowID);

				UpdateVenue();
			}
			finally
			{
				if(form!=null) form.Dispose();
			}
		}
		
		#endregion

		#region Private instance methods - Tour

		/// <summary>
		/// Binds the tour list by Description and ID to TourID.
		/// </summary>
		private void RefreshTour()
		{
			this.collectionItem.ListOfTours.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfTours,
				"Description",
				"ID",
				this.collectionItem,
				"TourID",
				this.Tour
				);
		}

		private void UpdateTour()
		{
			UI.UpdateBoundControl(this.Tour);
		}

		private void RemoveTour()
		{
			this.collectionItem.SetFieldValueToNull("TourID");
			this.collectionItem.SetFieldValueToNull("TourID");
			
			UpdateTour();
		}

		/// <summary>
		/// Tour codes are filtered to the item's media type, and a cancelled dialog still refreshes
		/// the list but keeps the current TourID.
		/// </summary>
		private void EditTour()
		{
			this.Tour.ReadOnly		= true;
			
			int iSelectedID			= this.collectionItem.GetFieldAsInt("TourID");
			CodeListForm form		= new CodeListForm(LE.Code.CodeTypes.Tour, iSelectedID, mediaTypeOfItem);

			try
			{
				DialogResult result		= form.ShowDialog();

				RefreshTour();

				if(result==DialogResult.OK && form.SelectedRowID!=-1)
					this.collectionItem.SetFieldValue("TourID", form.SelectedRowID);

				UpdateTour();
			}
			finally
			{
				if(form!=null) form.Dispose();
			}
		}
		
		#endregion

		#region Private instance methods - FileFormat

		/// <summary>
		/// Binds the file-format list by Description and ID to FileFormatID.
		/// </summary>
		private void RefreshFileFormat()
		{
			this.collectionItem.ListOfFileFormats.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfFileFormats,
				"Description",
				"ID",
				this.collectionItem,
				"FileFormatID",
				this.FileFormat
				);
		}

		private void UpdateFileFormat()
		{
			UI.UpdateBoundControl(this.FileFormat);
		}

		private void RemoveFileFormat()
		{
			this.collectionItem.SetFieldValueToNull("FileFormatID");
			this.collectionItem.SetFieldValueToNull("FileFormatID");
			
			UpdateFileFormat();
		}

		/// <summary>
		/// File-format codes are filtered to the item's media type, and FileFormatID changes only
		/// on OK with a selected row.
		/// </summary>
		private void EditFileFormat()
		{
			this.FileFormat.ReadOnly		= true;
			
			int iSelectedID					= this.collectionItem.GetFieldAsInt("FileFormatID");
			CodeListForm form				= new CodeListForm(LE.Code.CodeTypes.FileFormat, iSelectedID, mediaTypeOfItem);

			try
			{
				DialogResult result				= form.ShowDialog();

				RefreshFileFormat();

				if(result==DialogResult.OK && form.SelectedRowID!=-1)
					this.collectionItem.SetFieldValue("FileFormatID", form.SelectedRowID);

				UpdateFileFormat();
			}
			finally
			{
				if(form!=null) form.Dispose();
			}
		}
		
		#endregion

		#region Private instance methods - CaseType

		/// <summary>
		/// Binds the case-type list by Description and ID to CaseTypeID.
		/// </summary>
		private void RefreshCaseType()
		{
			this.collectionItem.ListOfCaseTypes.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfCaseTypes,
				"Description",
				"ID",
				this.collectionItem,
				"CaseTypeID",
				this.CaseType
				);
		}

		private void UpdateCaseType()
		{
			UI.UpdateBoundControl(this.CaseType);
		}

		private void RemoveCaseType()
		{
			this.collectionItem.SetFieldValueToNull("CaseTypeID");
			this.collectionItem.SetFieldValueToNull("CaseTypeID");
			
			UpdateCaseType();
		}

		/// <summary>
		/// Case-type codes are filtered to the item's media type, and the dialog is disposed in
		/// finally whether or not a row was chosen.
		/// </summary>
		private void EditCaseType()
		{
			this.CaseType.ReadOnly		= true;
			
			int iSelectedID				= this.collectionItem.GetFieldAsInt("CaseTypeID");
			CodeListForm form			= new CodeListForm(LE.Code.CodeTypes.CaseType, iSelectedID, mediaTypeOfItem);

			try
			{
				DialogResult result			= form.ShowDialog();

				RefreshCaseType();

				if(result==DialogResult.OK && form.SelectedRowID!=-1)
					this.collectionItem.SetFieldValue("CaseTypeID", form.SelectedRowID);

				UpdateCaseType();
			}
			finally
			{
				if(form!=null) form.Dispose();
			}
		}
		
		#endregion						

		#region Private instance methods - Publisher

		/// <summary>
		/// Publisher binds its Name column, like Series, and targets PublisherID.
		/// </summary>
		private void RefreshPublisher()
		{
			this.collectionItem.ListOfPublishers.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfPublishers,
				"Name",
				"ID",
				this.collectionItem,
				"PublisherID",
				this.Publisher
				);
		}

		private void UpdatePublisher()
		{
			UI.UpdateBoundControl(this.Publisher);
		}
	
		private void RemovePublisher()
		{
			this.collectionItem.SetFieldValueToNull("PublisherID");
			this.collectionItem.SetFieldValueToNull("PublisherID");
			
			UpdatePublisher();
		}

		/// <summary>
		/// The publisher dialog is filtered to the item's media type. Both the publisher and
		/// original-publisher controls are refreshed and then updated, so both see changes made in
		/// the dialog, while only PublisherID is set from the selection.
		/// </summary>
		private void EditPublisher()
		{
			this.Publisher.ReadOnly			= true;

			int iSelectedID					= this.collectionItem.GetFieldAsInt("PublisherID");
			PublisherListForm form			= new PublisherListForm(iSelectedID, mediaTypeOfItem);
			
			try
			{
				DialogResult result				= form.ShowDialog();
	
				RefreshPublisher();
				RefreshOriginalPublisher();

				if(result==DialogResult.OK && form.SelectedRowID!=-1)
					this.collectionItem.SetFieldValue("PublisherID", form.SelectedRowID);

				UpdatePublisher();
				UpdateOriginalPublisher();
			}
			finally
			{
				if(form!=null) form.Dispose();
			}
		}
		
		#endregion Private instance methods - Publisher
	
		
		#region Private instance methods - CountryOfPublication

		/// <summary>
		/// Binds the publication-country list by Description and ID to CountryOfPublicationID.
		/// </summary>
		private void RefreshCountryOfPublication()
		{
			this.collectionItem.ListOfPublicationCountries.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfPublicationCountries,
				"Description",
				"ID",
				this.collectionItem,
				"CountryOfPublicationID",
				this.CountryOfPublication
				);
		}

		private void UpdateCountryOfPublication()
		{
			UI.UpdateBoundControl(this.CountryOfPublication);
		}
	
		private void RemoveCountryOfPublication()
		{
			this.collectionItem.SetFieldValueToNull("CountryOfPublicationID");
			this.collectionItem.SetFieldValueToNull("CountryOfPublicationID");
			
			UpdateCountryOfPublication();
		}

		/// <summary>
		/// Countries are listed across ALL media. The original-country control is refreshed and
		/// updated together with this one, but only CountryOfPublicationID takes the selection.
		/// </summary>
		private void EditCountryOfPublication()
		{
			this.CountryOfPublication.ReadOnly	= true;
			
			Media mediaTypeFilter				= new Media("ALL");

			int iSelectedID					= this.collectionItem.GetFieldAsInt("CountryOfPublicationID");
			CodeListForm form				= new CodeListForm(LE.Code.CodeTypes.Country, iSelectedID, mediaTypeFilter);

			try
			{
				DialogResult result				= form.ShowDialog();

				RefreshCountryOfPublication();
				RefreshOriginalCountryOfPublication();

				if(result==DialogResult.OK && form.SelectedRowID!=-1)
					this.collectionItem.SetFieldValue("CountryOfPublicationID", form.SelectedRowID);

				UpdateCountryOfPublication();
				UpdateOriginalCountryOfPublication();
			}
			finally
			{
				if(form!=null) form.Dispose();
			}
		}
		
		#endregion Private instance methods - CountryOfPublication
	
		
		#region Private instance methods - Language

		/// <summary>
		/// Binds the language list by Description and ID for the Language control.
		/// </summary>
		private void RefreshLanguage()
		{
			this.collectionItem.ListOfLanguages.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfLanguages,
				"Description",
				"ID",
				this.collectionItem,
				"languageID",
				this.Language
				);
		}

		private void UpdateLanguage()
		{
			UI.UpdateBoundControl(this.Language);
		}
	
		private void RemoveLanguage()
		{
			this.collectionItem.SetFieldValueToNull("LanguageID");
			this.collectionItem.SetFieldValueToNull("LanguageID");
			
			UpdateLanguage();
		}

		/// <summary>
		/// Languages are listed across ALL media. The original-language control is refreshed and
		/// updated with this one, while only LanguageID is written from an OK selection.
		/// </summary>
		private void EditLanguage()
		{
			this.Language.ReadOnly		= true;
			
			Media mediaTypeFilter		= new Media("ALL");

			int iSelectedID				= this.collectionItem.GetFieldAsInt("LanguageID");
			CodeListForm form			= new CodeListForm(LE.Code.CodeTypes.Language, iSelectedID, mediaTypeFilter);

			try
			{
				DialogResult result			= form.ShowDialog();

				RefreshLanguage();
				RefreshOriginalLanguage();

				if(result==DialogResult.OK && form.SelectedRowID!=-1)
					this.collectionItem.SetFieldValue("LanguageID", form.SelectedRowID);

				UpdateLanguage();
				UpdateOriginalLanguage();
			}
			finally
			{
				if(form!=null) form.Dispose();
			}
		}
		
		#endregion Private instance methods - Language
	
		
		#region Private instance methods - AgeRating

		/// <summary>
		/// Binds the age-rating list by Description and ID to AgeRatingID.
		/// </summary>
		private void RefreshAgeRating()
		{
			this.collectionItem.ListOfAgeRatings.Refresh();

			UI.BindToControl(
				this.collectionItem.ListOfAgeRatings,
				"Description",
				"ID",
				this.collectionItem,
				"AgeRatingID",
				this.AgeRating
				);
		}

		private void UpdateAgeRating()
		{
			UI.UpdateBoundControl(this.AgeRating);
		}
	
		private void RemoveAgeRating()
		{
			this.collectionItem.SetFieldValueToNull("AgeRatingID");
			this.collectionItem.SetFieldValueToNull("AgeRatingID");
			
			UpdateAgeRating();
		}

		/// <summary>
		/// Age-rating codes are filtered to the item's media type, and AgeRatingID changes only on
		/// OK with SelectedRowID other than -1.
		/// </summary>
		private void EditAgeRating()
		{
			this.AgeRating.ReadOnly		= true;
			
			int iSelectedID				= this.collectionItem.GetFieldAsInt("AgeRatingID");
			CodeListForm form			= new CodeListForm(LE.Code.CodeTypes.AgeRating, iSelectedID, mediaTypeOfItem);
			
			try
			{
				DialogResult result			= form.ShowDialog();

				RefreshAgeRating();

				if(result==DialogResult.OK && form.SelectedRowID!=-1)
					this.collectionItem.SetFieldValue("AgeRatingID", form.SelectedRowID);

				UpdateAgeRating();
			}
			finally
			{
				if(form!=null) form.Dispose();
			}
		}
		
		#endregion Private instance methods - AgeRating
		
		#endregion Event handlers for controls belonging to this instance
	}
}
