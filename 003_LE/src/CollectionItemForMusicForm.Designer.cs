using Keyoti.RapidSpell;

namespace LE
{
    partial class CollectionItemForMusicForm
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // On the finalizer path managed objects and controls are left alone.
            if (!disposing)
            {
                base.Dispose(disposing);
                return;
            }
            if (rapidSpell.TextComponents != null)
            {
                rapidSpell.TextComponents = null;
                ((System.ComponentModel.Component)(this.rapidSpell)).Dispose();
            }
            if (editorFieldList != null) editorFieldList.Dispose();

            if (editorFieldDetailForm != null) editorFieldDetailForm.Dispose();

            if (editorFieldDetailForm != null)
            {
                editorFieldList.SelectedEditorField.OnSelectEvent -= editorFieldDetailForm.ControlSelected;
                editorFieldList.SelectedEditorField.OnDeSelectEvent -= editorFieldDetailForm.ControlDeSelected;


                editorFieldList.SelectedEditorField.OnSelectEvent -= editorFieldListForm.ControlSelected;
                editorFieldList.SelectedEditorField.OnDeSelectEvent -= editorFieldListForm.ControlDeSelected;
                editorFieldList.OnEditFieldsEvent -= editorFieldListForm.RefreshListOfFields;
                editorFieldList.SelectedEditorField.OnMoveEvent -= editorFieldDetailForm.ControlMoved;
                editorFieldList.SelectedEditorField.OnSizeEvent -= editorFieldDetailForm.ControlSized;
                editorFieldList.SelectedEditorField.OnSelectEvent -= editorFieldListForm.ControlVisible;
            }

            this.Contents1.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Contents1_Click);

            this.New.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.New_Click);
            this.Back.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Back_Click);
            this.Forward.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Forward_Click);
            this.Print.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Print_Click);
            this.UpdateFromWeb.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.UpdateFromWeb_Click);
            this.Remove.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Remove_Click);
            this.SaveAndClose.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.SaveAndClose_Click);
            this.CheckIn.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CheckIn_Click);
            this.CheckOut.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CheckOut_Click);
            this.Design.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Design_Click);
            this.Title.OnTextChangedEvent -= new TextBoxControl.OnTextChangedDelegate(Title_OnTextChangedEvent);
            this.Activated -= new System.EventHandler(this.CollectionItemForMusicForm_Activated);
            this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.CollectionItemForMusicForm_FormClosing);
            this.tabControl.Click -= new System.EventHandler(this.EditorFieldClear);
            this.tabControl.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
            this.tabControl.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
            this.tabControl.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
            this.tabControl.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
            this.Classification.Click -= new System.EventHandler(this.EditorFieldClear);
            this.Classification.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
            this.Classification.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
            this.Classification.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
            this.Classification.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
            this.Description.Click -= new System.EventHandler(this.EditorFieldClear);
            this.Description.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
            this.Description.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
            this.Description.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
            this.Description.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
            this.Publication.Click -= new System.EventHandler(this.EditorFieldClear);
            this.Publication.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
            this.Publication.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
            this.Publication.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
            this.Publication.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
            this.Valuation.Click -= new System.EventHandler(this.EditorFieldClear);
            this.Valuation.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
            this.Valuation.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
            this.Valuation.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
            this.Valuation.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
            this.Content.Click -= new System.EventHandler(this.EditorFieldClear);
            this.Content.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
            this.Content.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
            this.Content.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
            this.Content.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
            this.Rating.Click -= new System.EventHandler(this.EditorFieldClear);
            this.Rating.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
            this.Rating.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
            this.Rating.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
            this.Rating.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
            this.Library.Click -= new System.EventHandler(this.EditorFieldClear);
            this.Library.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
            this.Library.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
            this.Library.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
            this.Library.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
            this.Document.Click -= new System.EventHandler(this.EditorFieldClear);
            this.Document.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
            this.Document.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
            this.Document.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
            this.Document.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
            this.Extra.Click -= new System.EventHandler(this.EditorFieldClear);
            this.Extra.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
            this.Extra.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
            this.Extra.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
            this.Extra.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
            this.Note.Click -= new System.EventHandler(this.EditorFieldClear);
            this.Note.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
            this.Note.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
            this.Note.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
            this.Note.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
            this.User.Click -= new System.EventHandler(this.EditorFieldClear);
            this.User.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
            this.User.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
            this.User.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
            this.User.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
            this.Status.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveStatus);
            this.Status.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditStatus);

            this.NameOfSeries.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveSeries);
            this.NameOfSeries.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditSeries);
            this.NameOfSeries.OnDropDownClosedEvent -= new ComboBoxControl.OnDropDownClosedDelegate(this.GetDiscCountForSeries);
            this.Keywords.OnButtonClickedEvent -= new EditBoxControl.OnButtonClickedDelegate(EditKeywords);

            this.Format.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveFormat);
            this.Format.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditFormat);

            this.Studio.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveStudio);
            this.Studio.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditStudio);
            this.Venue.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveVenue);
            this.Venue.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditVenue);
            this.Tour.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveTour);
            this.Tour.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditTour);
            this.FileFormat.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveFileFormat);
            this.FileFormat.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditFileFormat);
            this.CaseType.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCaseType);
            this.CaseType.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditCaseType);

            this.Publisher.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePublisher);
            this.Publisher.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditPublisher);
            this.CountryOfPublication.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCountryOfPublication);
            this.CountryOfPublication.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditCountryOfPublication);
            this.Language.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLanguage);
            this.Language.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditLanguage);
            this.AgeRating.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveAgeRating);
            this.AgeRating.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditAgeRating);

            this.OriginalPublisher.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalPublisher);
            this.OriginalPublisher.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalPublisher);
            this.OriginalCountryOfPublication.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalCountryOfPublication);
            this.OriginalCountryOfPublication.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalCountryOfPublication);
            this.OriginalLanguage.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalLanguage);
            this.OriginalLanguage.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalLanguage);
            this.OriginalNameOfSeries.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalSeries);
            this.OriginalNameOfSeries.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalSeries);

            this.PurchaseCurrency.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePurchaseCurrency);
            this.PurchaseCurrency.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditPurchaseCurrency);
            this.PurchaseVendor.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePurchaseVendor);
            this.PurchaseVendor.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditPurchaseVendor);
            this.Appraiser.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveAppraiser);
            this.Appraiser.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditAppraiser);
            this.Insurer.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveInsurer);
            this.Insurer.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditInsurer);
            this.CoverCurrency.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCoverPriceCurrency);
            this.CoverCurrency.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditCoverPriceCurrency);
            this.Condition.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCondition);
            this.Condition.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditCondition);
            this.CoverCondition.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCoverCondition);
            this.CoverCondition.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditCoverCondition);
            this.Storage.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveStorage);
            this.Storage.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditStorage);

            this.Collection.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCollection);
            this.Collection.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditCollection);
            this.ItemLocation.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLocation);
            this.ItemLocation.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditLocation);
            this.LoanScheme.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLoanScheme);
            this.LoanScheme.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditLoanScheme);
            this.UserPick1.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick1);
            this.UserPick1.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick1);
            this.UserPick2.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick2);
            this.UserPick2.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick2);
            this.UserPick3.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick3);
            this.UserPick3.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick3);
            this.UserPick4.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick4);
            this.UserPick4.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick4);
            this.UserPick5.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick5);
            this.UserPick5.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick5);

            UI.ClearDataBindings(this);

            this.collectionItem.Dispose();

            base.Dispose(disposing);
        }
    }
}
