/*
 * Edits one movie record held in collectionItem, with shared dialog behaviour inherited from
 * CollectionItemForm. UpdateControls copies every bound control back into the record, and hands
 * each pick-list field's text, with mediaTypeOfItem, to a matching collectionItem update call.
 * Each lookup field follows one Refresh, Update, Remove and Edit cycle: Edit locks the control and
 * opens a picker, then reloads and rebinds the list, stores the chosen ID only on confirmation,
 * and updates the control. Layout editing must run StartEditingLayout before EndEditingLayout,
 * both using editorFieldList, its two helper forms and tabControl. Printing, web updates and loans
 * first check flags on Security.MembershipRole.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Keyoti.RapidSpell;
using System.Windows.Forms.Design;

namespace LE
{
    public partial class CollectionItemForMovieForm : CollectionItemForm
    {
        /// <summary>
        /// Checks the AllowPrint flag first, then that a printer is installed, and opens the report
        /// dialog only if both pass; a failed check shows an error and nothing else happens. The
        /// report is built for media type MOVIE and the ID of this item.
        /// </summary>
        private void PrintReport()
        {
            bool ok = Security.MembershipRole.GetFieldAsBool("AllowPrint");
            if (!ok)
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
            else
            {
                ok = Helper.IsPrinterInstalled();
                if (!ok)
                {
                    UI.ShowErrorDialog("The report cannot be diplayed because no printer is installed on this machine.\r\nIf necessary, add a dummy printer and then retry.");
                }
                else
                {
                    Media media = new Media("MOVIE");
                    using (CollectionItemReportForm form = new CollectionItemReportForm(media, ID))
                    {
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Supplies the item ID to the base class by reading collectionItem, so collectionItem must
        /// be set before this is called.
        /// </summary>
        protected override int GetIDOfItem() { return collectionItem.ID; }

        /// <summary>
        /// Refreshes the fixed labels, then, only when editorFieldDetailForm exists, initializes
        /// the field list on tabControl and wires its selection, move, size and field-edit events
        /// to the two helper forms. The handlers are added with +=, so each call adds another
        /// subscription to the same events.
        /// </summary>
        private void LoadLayout()
        {
            GetStandardFieldLabels();

            if (editorFieldDetailForm != null)
            {
                editorFieldList.Initialize(tabControl);
                editorFieldList.SelectedEditorField.OnSelectEvent
                  += new SelectedEditorField.OnSelectDelegate(editorFieldDetailForm.ControlSelected);
                editorFieldList.SelectedEditorField.OnDeSelectEvent
                  += new SelectedEditorField.OnDeSelectDelegate(editorFieldDetailForm.ControlDeSelected);

                // Selection changes reach both the detail form and the list form, so both track
                // the same chosen control.
                editorFieldList.SelectedEditorField.OnSelectEvent
                  += new SelectedEditorField.OnSelectDelegate(editorFieldListForm.ControlSelected);
                editorFieldList.SelectedEditorField.OnDeSelectEvent
                  += new SelectedEditorField.OnDeSelectDelegate(editorFieldListForm.ControlDeSelected);

                // When the set of fields changes, the list form rebuilds its list of fields.
                editorFieldList.OnEditFieldsEvent
                  += new EditorFieldList.OnEditFieldsDelegate(editorFieldListForm.RefreshListOfFields);

                // Moves and resizes of the selected control are reported only to the detail form.
                editorFieldList.SelectedEditorField.OnMoveEvent
                  += new SelectedEditorField.OnMoveDelegate(editorFieldDetailForm.ControlMoved);
                editorFieldList.SelectedEditorField.OnSizeEvent
                  += new SelectedEditorField.OnSizeDelegate(editorFieldDetailForm.ControlSized);
                // OnSelectEvent gets a third handler here; multicast handlers run in subscription
                // order, so ControlVisible runs after the two ControlSelected calls added above.
                editorFieldList.SelectedEditorField.OnSelectEvent
                  += new SelectedEditorField.OnSelectDelegate(editorFieldListForm.ControlVisible);
            }
        }

        /// <summary>
        /// Sets the captions of the four fixed fields from the editor field list, looking each up
        /// by the CustomName of its DatabaseField, so a renamed field shows its custom caption. It
        /// runs on load and again after a layout edit is saved.
        /// </summary>
        private void GetStandardFieldLabels()
        {
            //update the standard fields inc. the labels
            DatabaseField field = new DatabaseField("Title");
            Title_Label.Text = editorFieldList.GetControlCaption(field.CustomName);

            field = new DatabaseField("SubTitle");
            SubTitle_Label.Text = editorFieldList.GetControlCaption(field.CustomName);

            field = new DatabaseField("Code");
            Code_Label.Text = editorFieldList.GetControlCaption(field.CustomName);

            field = new DatabaseField("Status");
            Status_Label.Text = editorFieldList.GetControlCaption(field.CustomName);
        }

        /// <summary>
        /// Disables the fixed-fields bar while the layout is edited, switches the field list on
        /// tabControl into editing mode, and shows the two helper forms. The busy indicator is
        /// turned off in finally, so it is cleared even if one of these steps throws.
        /// </summary>
        private void StartEditingLayout()
        {
            try
            {
                UI.ShowBusy(true);
                fixedFieldsExplorerBar.Enabled = false;
                editorFieldList.BeginEditing(tabControl);
                editorFieldListForm.Show();
                editorFieldDetailForm.BeginEditing();
                editorFieldDetailForm.Show();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Reverses StartEditingLayout: it leaves editing mode, saves the layout for tabControl,
        /// hides the helper forms, re-reads the fixed captions and re-enables the fixed-fields bar.
        /// The busy indicator is cleared in finally as on entry.
        /// </summary>
        private void EndEditingLayout()
        {
            try
            {
                UI.ShowBusy(true);
                editorFieldList.EndEditing(tabControl);
                StringList message = new StringList();
                editorFieldList.Save(ref message, tabControl);
                editorFieldDetailForm.Hide();
                editorFieldListForm.Hide();
                // Captions are read after the save, so the labels match any caption changed while
                // editing.
                GetStandardFieldLabels();
                ToggleControls();
                fixedFieldsExplorerBar.Enabled = true;
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Pushes the value of every bound control back into collectionItem. For a pick-list field,
        /// the control's text and mediaTypeOfItem then go to the matching collectionItem update
        /// call, right after the bound value is written. Plain text, number, date and check fields
        /// need only the bound update.
        /// </summary>
        private void UpdateControls()
        {
            UI.UpdateBoundControl(Title);
            UI.UpdateBoundControl(SubTitle);
            UI.UpdateBoundControl(Code);
            UI.UpdateBoundControl(Status);
            collectionItem.UpdateStatus(Status.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(Barcode);
            UI.UpdateBoundControl(IMDbID);
            UI.UpdateBoundControl(LCCN);
            UI.UpdateBoundControl(DiscNo);
            UI.UpdateBoundControl(NameOfSeries);
            collectionItem.UpdateSeries(NameOfSeries.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(Summary);
            UI.UpdateBoundControl(Keywords);
            UI.UpdateBoundControl(Dewey);
            UI.UpdateBoundControl(LCC);
            UI.UpdateBoundControl(Format);
            collectionItem.UpdateFormat(Format.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(VideoStandard);
            collectionItem.UpdateVideoStandard(VideoStandard.Control.Text, mediaTypeOfItem);
            // Inside this class Color resolves to the form's own member, not System.Drawing.Color,
            // because member lookup wins over the imported namespace type.
            UI.UpdateBoundControl(Color);
            collectionItem.UpdateVideoColor(Color.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(AspectRatio);
            collectionItem.UpdateAspectRatio(AspectRatio.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(DiscLayers);
            collectionItem.UpdateDiscLayers(DiscLayers.Control.Text, mediaTypeOfItem);
            // The three size fields are plain bound values with no follow-up call.
            UI.UpdateBoundControl(HeightOfItem);
            UI.UpdateBoundControl(WidthOfItem);
            UI.UpdateBoundControl(DepthOfItem);
            UI.UpdateBoundControl(IsDirectorsCut);
            UI.UpdateBoundControl(IsSpecialEdition);
            UI.UpdateBoundControl(IsCollectable);
            UI.UpdateBoundControl(IsAutographed);
            UI.UpdateBoundControl(IsElectronicFile);
            UI.UpdateBoundControl(ElectronicFilename);
            UI.UpdateBoundControl(FileFormat);
            collectionItem.UpdateFileFormat(FileFormat.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(CaseType);
            collectionItem.UpdateCaseType(CaseType.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(NoOfFiles);
            UI.UpdateBoundControl(Publisher);
            collectionItem.UpdatePublisher(Publisher.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(PublishedDate);
            UI.UpdateBoundControl(CountryOfPublication);
            collectionItem.UpdatePublicationCountry(CountryOfPublication.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(Region);
            collectionItem.UpdateRegion(Region.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(CopyrightDate);
            UI.UpdateBoundControl(Language);
            collectionItem.UpdateLanguage(Language.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(AgeRating);
            collectionItem.UpdateAgeRating(AgeRating.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(OriginalTitle);
            UI.UpdateBoundControl(OriginalSubtitle);
            UI.UpdateBoundControl(OriginalPublisher);
            collectionItem.UpdateOriginalPublisher(OriginalPublisher.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(OriginalPublishedDate);
            UI.UpdateBoundControl(OriginalCopyrightDate);
            UI.UpdateBoundControl(OriginalCountryOfPublication);
            collectionItem.UpdateOriginalPublicationCountry(OriginalCountryOfPublication.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(OriginalLanguage);
            collectionItem.UpdateOriginalLanguage(OriginalLanguage.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(OriginalNameOfSeries);
            collectionItem.UpdateOriginalSeries(OriginalNameOfSeries.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(PurchaseDate);
            UI.UpdateBoundControl(PurchaseCurrency);
            collectionItem.UpdatePurchaseCurrency(PurchaseCurrency.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(PurchaseCost);
            UI.UpdateBoundControl(CoverCurrency);
            collectionItem.UpdateCoverPriceCurrency(CoverCurrency.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(CoverPrice);
            UI.UpdateBoundControl(CurrentValue);
            UI.UpdateBoundControl(PurchaseVendor);
            collectionItem.UpdatePurchaseVendor(PurchaseVendor.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(Appraiser);
            collectionItem.UpdateAppraiser(Appraiser.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(Insurer);
            collectionItem.UpdateInsurer(Insurer.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(IsForSale);
            UI.UpdateBoundControl(SaleDate);
            UI.UpdateBoundControl(SellingPrice);
            UI.UpdateBoundControl(Condition);
            collectionItem.UpdateCondition(Condition.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(CoverCondition);
            collectionItem.UpdateCoverCondition(CoverCondition.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(Storage);
            collectionItem.UpdateStorage(Storage.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(Ratings);
            UI.UpdateBoundControl(IsRead);
            UI.UpdateBoundControl(WatchedTo);
            UI.UpdateBoundControl(LastReadDate);
            UI.UpdateBoundControl(IMDbRating);
            UI.UpdateBoundControl(PersonalReview);
            UI.UpdateBoundControl(Collection);
            UI.UpdateBoundControl(ItemLocation);
            collectionItem.UpdateLocation(ItemLocation.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(LoanScheme);
            // Five numbered user fields of each kind follow in order: number, text, date, pick,
            // check and notes. Only the pick fields get a follow-up collectionItem call.
            UI.UpdateBoundControl(UserNumber1);
            UI.UpdateBoundControl(UserNumber2);
            UI.UpdateBoundControl(UserNumber3);
            UI.UpdateBoundControl(UserNumber4);
            UI.UpdateBoundControl(UserNumber5);
            UI.UpdateBoundControl(UserText1);
            UI.UpdateBoundControl(UserText2);
            UI.UpdateBoundControl(UserText3);
            UI.UpdateBoundControl(UserText4);
            UI.UpdateBoundControl(UserText5);
            UI.UpdateBoundControl(UserDate1);
            UI.UpdateBoundControl(UserDate2);
            UI.UpdateBoundControl(UserDate3);
            UI.UpdateBoundControl(UserDate4);
            UI.UpdateBoundControl(UserDate5);
            UI.UpdateBoundControl(UserPick1);
            collectionItem.UpdateUserPick1(UserPick1.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(UserPick2);
            collectionItem.UpdateUserPick2(UserPick2.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(UserPick3);
            collectionItem.UpdateUserPick3(UserPick3.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(UserPick4);
            collectionItem.UpdateUserPick4(UserPick4.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(UserPick5);
            collectionItem.UpdateUserPick5(UserPick5.Control.Text, mediaTypeOfItem);
            UI.UpdateBoundControl(UserCheck1);
            UI.UpdateBoundControl(UserCheck2);
            UI.UpdateBoundControl(UserCheck3);
            UI.UpdateBoundControl(UserCheck4);
            UI.UpdateBoundControl(UserCheck5);
            UI.UpdateBoundControl(UserNotes1);
            UI.UpdateBoundControl(UserNotes2);
            UI.UpdateBoundControl(UserNotes3);
            UI.UpdateBoundControl(UserNotes4);
            UI.UpdateBoundControl(UserNotes5);
        }

        /// <summary>
        /// Removes the record only when it was NewlyCreated for this dialog; an existing item is
        /// not removed here.
        /// </summary>
        private void Cancel()
        {
            if (collectionItem.NewlyCreated)
                collectionItem.Remove();
        }

        /// <summary>
        /// Requires the AllowEdit flag and a non-blank barcode, then calls Save(false) before the
        /// web search dialog opens. If the search reports a change, the item is marked unmodified,
        /// closeAction is set to CloseAction.ReOpen and DialogResult is set to OK, which closes the
        /// form when it is shown modally.
        /// </summary>
        private void UpdateFromWebSearch()
        {
            bool ok = Security.MembershipRole.GetFieldAsBool("AllowEdit");
            if (!ok)
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
            else
            {
                // A barcode of only spaces counts as empty: "  " trims to empty and is rejected
                // with ERROR_CANTUPDATEFROMWEB.
                ok = (Barcode.Text.Trim() != String.Empty);
                if (!ok)
                {
                    UI.ShowErrorDialog(ERROR_CANTUPDATEFROMWEB);
                }
                else
                {
                    Save(false);
                    bool isDirty = false;
                    using (WebSearchForm form = new WebSearchForm(mediaTypeOfItem, Barcode.Text))
                    {
                        form.ShowDialog();
                        isDirty = form.IsDirty;
                    }
                    if (isDirty)
                    {
                        // IsModified is cleared because the edits were already saved before the
                        // search; for the same reason the form closes without its save, so what
                        // it still shows is neither asked about nor written over the update.
                        collectionItem.IsModified = false;
                        FormClosing -= new FormClosingEventHandler(CollectionItemForMovieForm_FormClosing);
                        closeAction = CloseAction.ReOpen;
                        DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        /// <summary>
        /// Either of the two loan flags is enough; with neither set, only the error is shown. The
        /// loan list form is given collectionItem.ListOfLoans itself, along with mediaTypeOfItem.
        /// </summary>
        private void EditLoans()
        {
            bool ok = (Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans")
                       || Security.MembershipRole.GetFieldAsBool("AllowManageLoans"));
            if (!ok)
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
            else
            {
                using (CollectionItemLoanListForm form
                       = new CollectionItemLoanListForm(
                           collectionItem.ListOfLoans,
                           mediaTypeOfItem))
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the content list on collectionItem.ListOfContentItems, with no permission check of
        /// its own.
        /// </summary>
        private void EditContents()
        {
            using (CollectionItemContentListForm form =
                new CollectionItemContentListForm(collectionItem.ListOfContentItems))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the window title from the Title text, e.g. title "Alien" while on loan gives
        /// "Movie Item - Alien (ON LOAN)". The null check lets the caption be set before
        /// collectionItem exists, and the loan suffix is then left off.
        /// </summary>
        private void UpdateFormCaption()
        {
            this.Text = "Movie Item - " + Title.Text;
            if (collectionItem != null)
                if (collectionItem.IsLoaned)
                    this.Text += " (ON LOAN)";
        }

        /// <summary>
        /// Reloads the status list and rebinds the Status control to it, showing Description and
        /// storing ID in the item's StatusID. The rebind lets entries added or changed in the
        /// picker appear in the control.
        /// </summary>
        private void RefreshStatus()
        {
            collectionItem.ListOfStatus.Refresh();
            UI.BindToControl(collectionItem.ListOfStatus,
              "Description", "ID",
              collectionItem, "StatusID", Status);
        }

        private void UpdateStatus()
        {
            UI.UpdateBoundControl(Status);
        }

        /// <summary>
        /// Sets StatusID to null and refreshes the control so it shows no status.
        /// </summary>
        private void RemoveStatus()
        {
            collectionItem.SetFieldValueToNull("StatusID");
            collectionItem.SetFieldValueToNull("StatusID");
            UpdateStatus();
        }

        /// <summary>
        /// Status codes are listed for all media (Media "ALL") rather than mediaTypeOfItem, with
        /// the current StatusID passed as the initial selection. The list is refreshed even when
        /// the picker is cancelled. The ID is stored only on OK with a real row, since
        /// SelectedRowID -1 means none.
        /// </summary>
        private void EditStatus()
        {
            // The control is made read-only before the picker opens, so it can no longer be typed
            // into.
            Status.ReadOnly = true;
            Media media = new Media("ALL");
            int selectedRowID = collectionItem.GetFieldAsInt("StatusID");
            using (CodeListForm form = new CodeListForm(LE.Code.CodeTypes.Status, selectedRowID, media))
            {
                DialogResult result = form.ShowDialog();
                RefreshStatus();
                if (result == DialogResult.OK && form.SelectedRowID != -1)
                    collectionItem.SetFieldValue("StatusID", form.SelectedRowID);
                UpdateStatus();
            }
        }

        /// <summary>
        /// Searches IMDb by the current title through an HTML scrape form. On OK with a non-empty
        /// ID, it stores IMDbID in the record and the text box. It then adds a document link to the
        /// page unless this item already has one with that link, and refreshes Documents so the
        /// link shows.
        /// </summary>
        private void EditIMDbID()
        {
            IMDbWebSource webSource = new IMDbWebSource(Title.Text);
            using (WebSearchHTMLScrapeForm form = new WebSearchHTMLScrapeForm(webSource))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (form.WebsiteID != string.Empty)
                    {
                        collectionItem.SetFieldValue("IMDbID", form.WebsiteID);
                        IMDbID.Text = form.WebsiteID;

                        if (!DocumentLink.DoesLinkForItemExist(ID, form.WebLink.Link))
                        {
                            // The new link is saved inside using, so it is disposed once stored;
                            // its description comes from the web source's DocumentLinkName and its
                            // document name is the page link.
                            using (DocumentLink documentLink = new DocumentLink(ID, DocumentLink.DocumentTypes.CollectionItem))
                            {
                                StringList errors = new StringList();
                                documentLink.SetFieldValue("Description", webSource.DocumentLinkName);
                                documentLink.SetFieldValue("DocumentName", form.WebLink.Link);
                                documentLink.Save(ref errors);
                            }
                            Documents.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A blank or whitespace ID falls through to EditIMDbID so one can be searched for.
        /// Otherwise the page URL is built from the ID and opened with Helper.OpenFile.
        /// </summary>
        private void ViewIMDbID()
        {
            if (IMDbID.Text.Trim() == string.Empty)
            {
                EditIMDbID();
            }
            else
            {
                string url = IMDbWebSource.GetWebPageURLFromID(IMDbID.Text);
                Helper.OpenFile(url);
            }
        }

        /// <summary>
        /// Writes the series control back first, so SeriesID matches what is shown, then counts the
        /// volumes of that series, where -1 means no series. E.g. a series with 6 volumes sets the
        /// label to "of 6"; a count of 0 or no series empties it.
        /// </summary>
        private void GetDiscCountForSeries()
        {
            UI.UpdateBoundControl(NameOfSeries);
            int seriesID = collectionItem.GetFieldAsInt("SeriesID");
            int countDiscs = 0;
            if (seriesID != -1)
                countDiscs = Series.GetCountVolumes(seriesID);
            if (countDiscs > 0)
                discInSeries_Label.Text = "of " + countDiscs.ToString();
            else
                discInSeries_Label.Text = string.Empty;
        }

        /// <summary>
        /// Empties the "of N" label set by GetDiscCountForSeries.
        /// </summary>
        private void ClearVolumeCountForSeries()
        {
            discInSeries_Label.Text = string.Empty;
        }

        /// <summary>
        /// Reloads the series list and rebinds NameOfSeries, showing each series' Name (not
        /// Description) and storing its ID in SeriesID.
        /// </summary>
        private void RefreshSeries()
        {
            collectionItem.ListOfSeries.Refresh();
            UI.BindToControl(collectionItem.ListOfSeries,
              "Name", "ID",
              collectionItem, "SeriesID", NameOfSeries);
        }

        private void UpdateSeries()
        {
            UI.UpdateBoundControl(NameOfSeries);
        }

        /// <summary>
        /// Sets SeriesID to null and refreshes the series control.
        /// </summary>
        private void RemoveSeries()
        {
            collectionItem.SetFieldValueToNull("SeriesID");
            collectionItem.SetFieldValueToNull("SeriesID");
            UpdateSeries();
        }

        /// <summary>
        /// Opens the series picker for mediaTypeOfItem with the current SeriesID selected. Both the
        /// series and original-series lists are reloaded afterwards, since both draw on the series
        /// list the picker edits. SeriesID is set only on OK with a row other than -1, and both
        /// series controls are then updated.
        /// </summary>
        private void EditSeries()
        {
            NameOfSeries.ReadOnly = true;
            int id = collectionItem.GetFieldAsInt("SeriesID");
            using (SeriesListForm form = new SeriesListForm(id, mediaTypeOfItem))
            {
                DialogResult result = form.ShowDialog();
                RefreshSeries();
                RefreshOriginalSeries();
                if (result == DialogResult.OK && form.SelectedRowID != -1)
                    collectionItem.SetFieldValue("SeriesID", form.SelectedRowID);
                UpdateSeries();
                UpdateOriginalSeries();
            }
        }

        /// <summary>
        /// Keywords are linked to this item's ID in the keyword form. Whatever the dialog's result,
        /// the Keywords field is then set to form.ListOfKeywordStrings.
        /// </summary>
        private void EditKeywords()
        {
            using (KeywordListForm form = new KeywordListForm(ID, KeywordLink.Types.CollectionItem))
            {
                DialogResult result = form.ShowDialog();
                collectionItem.SetFieldValue("Keywords", form.ListOfKeywordStrings);
            }
        }

        /// <summary>
        /// Reloads the format list and rebinds Format, showing Description and storing the ID in
        /// FormatID.
        /// </summary>
        private void RefreshFormat()
        {
            collectionItem.ListOfFormats.Refresh();
            UI.BindToControl(collectionItem.ListOfFormats,
              "Description", "ID",
              collectionItem, "FormatID", Format);
        }

        private void UpdateFormat()
        {
            UI.UpdateBoundControl(Format);
        }

        /// <summary>
        /// Sets FormatID to null and refreshes the Format control.
        /// </summary>
        private void RemoveFormat()
        {
            collectionItem.SetFieldValueToNull("FormatID");
            collectionItem.SetFieldValueToNull("FormatID");
            UpdateFormat();
        }

        /// <summary>
        /// Unlike status, formats are listed for mediaTypeOfItem. The list is reloaded whatever the
        /// result, and FormatID is set only on OK with SelectedRowID not -1.
        /// </summary>
        private void EditFormat()
        {
            Format.ReadOnly = true;
            int selectedRowID = collectionItem.GetFieldAsInt("FormatID");
            using (CodeListForm form = new CodeListForm(LE.Code.CodeTypes.Format, selectedRowID, mediaTypeOfItem))
            {
                DialogResult result = form.ShowDialog();
                RefreshFormat();
                if (result == DialogResult.OK && form.SelectedRowID != -1)
                    collectionItem.SetFieldValue("FormatID", form.SelectedRowID);
                UpdateFormat();
            }
        }

        /// <summary>
        /// Reloads the video standard list and binds it to VideoStandardID.
        /// </summary>
        private void RefreshVideoStandard()
        {
            collectionItem.ListOfVideoStandards.Refresh();
            UI.BindToControl(collectionItem.ListOfVideoStandards,
              "Description", "ID",
              collectionItem, "VideoStandardID", VideoStandard);
        }

        private void UpdateVideoStandard()
        {
            UI.UpdateBoundControl(VideoStandard);
        }

        /// <summary>
        /// Sets VideoStandardID to null and refreshes its control.
        /// </summary>
        private void RemoveVideoStandard()
        {
            collectionItem.SetFieldValueToNull("VideoStandardID");
            collectionItem.SetFieldValueToNull("VideoStandardID");
            UpdateVideoStandard();
        }

        /// <summary>
        /// Picks a video standard for mediaTypeOfItem, storing the ID only on OK with a real row.
        /// </summary>
        private void EditVideoStandard()
        {
            VideoStandard.ReadOnly = true;
            int selectedRowID = collectionItem.GetFieldAsInt("VideoStandardID");
            using (CodeListForm form = new CodeListForm(LE.Code.CodeTypes.VideoStandard, selectedRowID, mediaTypeOfItem))
            {
                DialogResult result = form.ShowDialog();
                RefreshVideoStandard();
                if (result == DialogResult.OK && form.SelectedRowID != -1)
                    collectionItem.SetFieldValue("VideoStandardID", form.SelectedRowID);
                UpdateVideoStandard();
            }
        }

        /// <summary>
        /// The Color control binds to the VideoColorFormatID field, not a field named Color.
        /// </summary>
        private void RefreshColor()
        {
            collectionItem.ListOfVideoColors.Refresh();
            UI.BindToControl(collectionItem.ListOfVideoColors,
              "Description", "ID",
              collectionItem, "VideoColorFormatID", Color);
        }

        private void UpdateColor()
        {
            UI.UpdateBoundControl(Color);
        }

        /// <summary>
        /// Sets VideoColorFormatID to null and refreshes the Color control.
        /// </summary>
        private void RemoveColor()
        {
            collectionItem.SetFieldValueToNull("VideoColorFormatID");
            collectionItem.SetFieldValueToNull("VideoColorFormatID");
            UpdateColor();
        }

        /// <summary>
        /// Picks a colour format for mediaTypeOfItem; VideoColorFormatID changes only on OK with a
        /// row other than -1.
        /// </summary>
        private void EditColor()
        {
            Color.ReadOnly = true;
            int selectedRowID = collectionItem.GetFieldAsInt("VideoColorFormatID");
            using (CodeListForm form = new CodeListForm(LE.Code.CodeTypes.Color, selectedRowID, mediaTypeOfItem))
            {
                DialogResult result = form.ShowDialog();
                RefreshColor();
                if (result == DialogResult.OK && form.SelectedRowID != -1)
                    collectionItem.SetFieldValue("VideoColorFormatID", form.SelectedRowID);
                UpdateColor();
            }
        }

        /// <summary>
        /// The AspectRatio control binds to the VideoAspectRatioID field.
        /// </summary>
        private void RefreshAspectRatio()
        {
            collectionItem.ListOfAspectRatios.Refresh();
            UI.BindToControl(collectionItem.ListOfAspectRatios,
              "Description", "ID",
              collectionItem, "VideoAspectRatioID", AspectRatio);
        }

        private void UpdateAspectRatio()
        {
            UI.UpdateBoundControl(AspectRatio);
        }

        /// <summary>
        /// Sets VideoAspectRatioID to null and refreshes the AspectRatio control.
        /// </summary>
        private void RemoveAspectRatio()
        {
            collectionItem.SetFieldValueToNull("VideoAspectRatioID");
            collectionItem.SetFieldValueToNull("VideoAspectRatioID");
            UpdateAspectRatio();
        }

        /// <summary>
        /// Picks an aspect ratio for mediaTypeOfItem, storing VideoAspectRatioID only on OK with a
        /// real row.
        /// </summary>
        private void EditAspectRatio()
        {
            AspectRatio.ReadOnly = true;
            int selectedRowID = collectionItem.GetFieldAsInt("VideoAspectRatioID");
            using (CodeListForm form = new CodeListForm(LE.Code.CodeTypes.AspectRatio, selectedRowID, mediaTypeOfItem))
            {
                DialogResult result = form.ShowDialog();
                RefreshAspectRatio();
                if (result == DialogResult.OK && form.SelectedRowID != -1)
                    collectionItem.SetFieldValue("VideoAspectRatioID", form.SelectedRowID);
                UpdateAspectRatio();
            }
        }

        /// <summary>
        /// The DiscLayers control binds to the DiscLayerFormatID field.
        /// </summary>
        private void RefreshDiscLayers()
        {
            collectionItem.ListOfDiscLayers.Refresh();
            UI.BindToControl(collectionItem.ListOfDiscLayers,
              "Description", "ID",
              collectionItem, "DiscLayerFormatID", DiscLayers);
        }

        private void UpdateDiscLayers()
        {
            UI.UpdateBoundControl(DiscLayers);
        }

        /// <summary>
        /// Sets DiscLayerFormatID to null and refreshes the DiscLayers control.
        /// </summary>
        private void RemoveDiscLayers()
        {
            collectionItem.SetFieldValueToNull("DiscLayerFormatID");
            collectionItem.SetFieldValueToNull("DiscLayerFormatID");
            UpdateDiscLayers();
        }

        /// <summary>
        /// Picks a disc layer code for mediaTypeOfItem, storing DiscLayerFormatID only on OK with a
        /// real row.
        /// </summary>
        private void EditDiscLayers()
        {
            DiscLayers.ReadOnly = true;
            int selectedRowID = collectionItem.GetFieldAsInt("DiscLayerFormatID");
            using (CodeListForm form = new CodeListForm(LE.Code.CodeTypes.DiscLayers, selectedRowID, mediaTypeOfItem))
            {
                DialogResult result = form.ShowDialog();
                RefreshDiscLayers();
                if (result == DialogResult.OK && form.SelectedRowID != -1)
                    collectionItem.SetFieldValue("DiscLayerFormatID", form.SelectedRowID);
                UpdateDiscLayers();
            }
        }

        /// <summary>
        /// Reloads the file format list and binds it to FileFormatID.
        /// </summary>
        private void RefreshFileFormat()
        {
            collectionItem.ListOfFileFormats.Refresh();
            UI.BindToControl(collectionItem.ListOfFileFormats,
              "Description", "ID",
              collectionItem, "FileFormatID", FileFormat);
        }

        private void UpdateFileFormat()
        {
            UI.UpdateBoundControl(FileFormat);
        }

        /// <summary>
        /// Sets FileFormatID to null and refreshes its control.
        /// </summary>
        private void RemoveFileFormat()
        {
            collectionItem.SetFieldValueToNull("FileFormatID");
            collectionItem.SetFieldValueToNull("FileFormatID");
            UpdateFileFormat();
        }

        /// <summary>
        /// Picks a file format for mediaTypeOfItem, storing the ID only on OK with a real row.
        /// </summary>
        private void EditFileFormat()
        {
            FileFormat.ReadOnly = true;
            int selectedRowID = collectionItem.GetFieldAsInt("FileFormatID");
            using (CodeListForm form = new CodeListForm(LE.Code.CodeTypes.FileFormat, selectedRowID, mediaTypeOfItem))
            {
                DialogResult result = form.ShowDialog();
                RefreshFileFormat();
                if (result == DialogResult.OK && form.SelectedRowID != -1)
                    collectionItem.SetFieldValue("FileFormatID", form.SelectedRowID);
                UpdateFileFormat();
            }
        }

        /// <summary>
        /// Reloads the case type list and binds it to CaseTypeID.
        /// </summary>
        private void RefreshCaseType()
        {
            collectionItem.ListOfCaseTypes.Refresh();
            UI.BindToControl(collectionItem.ListOfCaseTypes,
              "Description", "ID",
              collectionItem, "CaseTypeID", CaseType);
        }

        private void UpdateCaseType()
        {
            UI.UpdateBoundControl(CaseType);
        }

        /// <summary>
        /// Sets CaseTypeID to null and refreshes its control.
        /// </summary>
        private void RemoveCaseType()
        {
            collectionItem.SetFieldValueToNull("CaseTypeID");
            collectionItem.SetFieldValueToNull("CaseTypeID");
            UpdateCaseType();
        }

        /// <summary>
        /// Picks a case type for mediaTypeOfItem, storing the ID only on OK with a real row.
        /// </summary>
        private void EditCaseType()
        {
            CaseType.ReadOnly = true;
            int selectedRowID = collectionItem.GetFieldAsInt("CaseTypeID");
            using (CodeListForm form = new CodeListForm(LE.Code.CodeTypes.CaseType, selectedRowID, mediaTypeOfItem))
            {
                DialogResult result = form.ShowDialog();
                RefreshCaseType();
                if (result == DialogResult.OK && form.SelectedRowID != -1)
                    collectionItem.SetFieldValue("CaseTypeID", form.SelectedRowID);
                UpdateCaseType();
            }
        }

        /// <summary>
        /// Publishers are shown by Name rather than Description, with the ID stored in PublisherID.
        /// </summary>
        private void RefreshPublisher()
        {
            collectionItem.ListOfPublishers.Refresh();
            UI.BindToControl(collectionItem.ListOfPublishers,
              "Name", "ID",
              collectionItem, "PublisherID", Publisher);
        }

        private void UpdatePublisher()
        {
            UI.UpdateBoundControl(Publisher);
        }

        /// <summary>
        /// Sets PublisherID to null and refreshes the Publisher control.
        /// </summary>
        private void RemovePublisher()
        {
            collectionItem.SetFieldValueToNull("PublisherID");
            collectionItem.SetFieldValueToNull("PublisherID");
            UpdatePublisher();
        }

        /// <summary>
        /// Uses the publisher list form instead of the code list. Both the publisher and
        /// original-publisher lists are reloaded and both controls updated, since both draw on the
        /// publisher list the picker edits. PublisherID changes only on OK with a real row.
        /// </summary>
        private void EditPublisher()
        {
            Publisher.ReadOnly = true;
            int selectedRowID = collectionItem.GetFieldAsInt("PublisherID");
            using (PublisherListForm form = new PublisherListForm(selectedRowID, mediaTypeOfItem))
            {
                DialogResult result = form.ShowDialog();
                RefreshPublisher();
                RefreshOriginalPublisher();
                if (result == DialogResult.OK && form.SelectedRowID != -1)
                    collectionItem.SetFieldValue("PublisherID", form.SelectedRowID);
                UpdatePublisher();
                UpdateOriginalPublisher();
            }
        }

        /// <summary>
        /// Reloads the country list and binds it to CountryOfPublicationID.
        /// </summary>
        private void RefreshCountryOfPublication()
        {
            collectionItem.ListOfPublicationCountries.Refresh();
            UI.BindToControl(collectionItem.ListOfPublicationCountries,
              "Description", "ID",
              collectionItem, "CountryOfPublicationID", CountryOfPublication);
        }

        private void UpdateCountryOfPublication()
        {
            UI.UpdateBoundControl(CountryOfPublication);
        }

        /// <summary>
        /// Sets CountryOfPublicationID to null and refreshes its control.
        /// </summary>
        private void RemoveCountryOfPublication()
        {
            collectionItem.SetFieldValueToNull("CountryOfPublicationID");
            collectionItem.SetFieldValueToNull("CountryOfPublicationID");
            UpdateCountryOfPublication();
        }

        /// <summary>
        /// Countries come from the code list for all media (Media "ALL"). Both the publication and
        /// original-publication country lists are reloaded and updated, since both draw on the
        /// country codes the picker edits. The ID is stored only on OK with a real row.
        /// </summary>
        private void EditCountryOfPublication()
        {
            CountryOfPublication.ReadOnly = true;
            Media media = new Media("ALL");
            int selectedRowID = collectionItem.GetFieldAsInt("CountryOfPublicationID");
            using (CodeListForm form = new CodeListForm(LE.Code.CodeTypes.Country, selectedRowID, media))
            {
                DialogResult result = form.ShowDialog();
                RefreshCountryOfPublication();
                RefreshOriginalCountryOfPublication();
                if (result == DialogResult.OK && form.SelectedRowID != -1)
                    collectionItem.SetFieldValue("CountryOfPublicationID", form.SelectedRowID);
                UpdateCountryOfPublication();
                UpdateOriginalCountryOfPublication();
            }
        }

        /// <summary>
        /// Reloads the region list and binds it to RegionID, showing Description.
        /// </summary>
        private void RefreshRegion()
        {
            collectionItem.ListOfRegions.Refresh();
            UI.BindToControl(collectionItem.ListOfRegions,
              "Description", "ID",
              collectionItem, "RegionID", Region);
        }

        private void UpdateRegion()
        {
            UI.UpdateBoundControl(Region);
        }

        /// <summary>
        /// Sets RegionID to null and refreshes the Region control.
        /// </summary>
        private void RemoveRegion()
        {
            collectionItem.SetFieldValueToNull("RegionID");
            collectionItem.SetFieldValueToNull("RegionID");
            UpdateRegion();
        }
    }
}
