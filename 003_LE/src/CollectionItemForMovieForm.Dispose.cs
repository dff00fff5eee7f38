/*
 * Tears down the movie item editor when it is disposed, in a fixed order. It first releases the
 * designer container and the layout designer objects. Next it detaches every handler the form
 * attached: toolbar commands, the form's own events, the drag-and-drop handlers shared by the tab
 * control and its pages, and the button events of the lookup fields. It then clears data bindings
 * and disposes the edited item. The base form is disposed last, so the controls named here still
 * exist while their handlers are removed.
 */
namespace LE
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Xml.Schema;
  using System.Web.Services;
  using System.Resources;
  using LE;


  public partial class CollectionItemForMovieForm : CollectionItemForm
  {
    /// <summary>
    /// Overrides the standard Windows Forms dispose pattern. The disposing flag is true when called
    /// through Dispose() and false from a finalizer. Only the base form's disposal runs when the
    /// flag is false; every other step needs it true. Each -= below builds a
    /// new delegate, and that still removes the attached one, because C# delegate equality compares
    /// the target object and the method, not the delegate instance.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // components is the designer container for non-visual components and stays null when the
      // designer added none, so the check keeps a form without such components from throwing here.
      if( disposing && components != null )
      {
        components.Dispose();
      }
      // On the finalizer path managed objects and controls are left alone.
      if( !disposing )
      {
        base.Dispose( disposing );
        return;
      }
      // The null checks let the form close when the field list and detail form were never created.
      if (editorFieldList != null) editorFieldList.Dispose();
      if (editorFieldDetailForm != null) editorFieldDetailForm.Dispose();

      // Only the detail form's reference gates this block, yet the block also dereferences
      // editorFieldList.SelectedEditorField and editorFieldListForm without checks. Anything that
      // creates the detail form must therefore also create the field list and the list form.
      if (editorFieldDetailForm != null)
      {
        // SelectedEditorField raises select and deselect events, and both the detail form and the
        // list form subscribe to them, so each subscriber's pair is removed separately.
        editorFieldList.SelectedEditorField.OnSelectEvent -=
          new LE.SelectedEditorField.OnSelectDelegate(editorFieldDetailForm.ControlSelected);
        editorFieldList.SelectedEditorField.OnDeSelectEvent -=
          new LE.SelectedEditorField.OnDeSelectDelegate(editorFieldDetailForm.ControlDeSelected);

        editorFieldList.SelectedEditorField.OnSelectEvent -=
          new LE.SelectedEditorField.OnSelectDelegate(editorFieldListForm.ControlSelected);
        editorFieldList.SelectedEditorField.OnDeSelectEvent -=
          new LE.SelectedEditorField.OnDeSelectDelegate(editorFieldListForm.ControlDeSelected);

        // The list-level edit-fields event drives the list form's RefreshListOfFields and is
        // detached apart from the selection events.
        editorFieldList.OnEditFieldsEvent -= 
          new LE.EditorFieldList.OnEditFieldsDelegate(editorFieldListForm.RefreshListOfFields);

        // Move and size notifications for the selected field go only to the detail form, so only
        // its handlers are removed here.
        editorFieldList.SelectedEditorField.OnMoveEvent -=
          new LE.SelectedEditorField.OnMoveDelegate(editorFieldDetailForm.ControlMoved);
        editorFieldList.SelectedEditorField.OnSizeEvent -=
          new LE.SelectedEditorField.OnSizeDelegate(editorFieldDetailForm.ControlSized);

        // OnSelectEvent carries a second list form handler, ControlVisible, besides
        // ControlSelected. Each -= removes one matching entry, so both lines are needed. If a
        // handler had been attached twice, one -= would leave one copy in place.
        editorFieldList.SelectedEditorField.OnSelectEvent -=
          new LE.SelectedEditorField.OnSelectDelegate(editorFieldListForm.ControlVisible);

      }

      // The toolbar commands are Janus command bar items. Each Click is removed from the same
      // method it was bound to, and SaveAndClose maps to Close_Click, not to a method named after
      // it.
      Contents1.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Contents1_Click);
      New.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.New_Click);
      Back.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Back_Click);
      Forward.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Forward_Click);
      Print.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Print_Click);
      UpdateFromWeb.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.UpdateFromWeb_Click);
      Remove.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Remove_Click);
      SaveAndClose.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Close_Click);
      CheckIn.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CheckIn_Click);
      CheckOut.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CheckOut_Click);
      Design.Click -= new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Design_Click);

      // Title raises its own text-changed event through the LE TextBoxControl delegate, not the
      // standard TextChanged, so it needs this matching delegate type.
      Title.OnTextChangedEvent -= new LE.TextBoxControl.OnTextChangedDelegate(Title_OnTextChangedEvent);

      // The form's own Activated and FormClosing handlers are removed too, so neither can run
      // while the form is being taken apart.
      this.Activated -= new System.EventHandler(this.CollectionItemForMovieForm_Activated);
      this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.CollectionItemForMovieForm_FormClosing);

      // The tab control and each page below share one set of five handlers: Click to
      // EditorFieldClear, MouseDown to EditorFieldDropped, MouseMove to EditorFieldUpdate,
      // DragDrop to EditorFieldEndDrag and DragEnter to EditorFieldBeginDrag. With the tab control
      // plus eleven pages, that is twelve targets times five events, or 60 removals.
      tabControl.Click -= new System.EventHandler(this.EditorFieldClear);
      tabControl.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
      tabControl.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
      tabControl.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
      tabControl.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);

      // The pages from Classification to User repeat the tab control's five removals. A page added
      // to the layout needs the same five lines here, or its handlers stay attached.
      Classification.Click -= new System.EventHandler(this.EditorFieldClear);
      Classification.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
      Classification.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
      Classification.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
      Classification.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
      Description.Click -= new System.EventHandler(this.EditorFieldClear);
      Description.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
      Description.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
      Description.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
      Description.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
      Publication.Click -= new System.EventHandler(this.EditorFieldClear);
      Publication.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
      Publication.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
      Publication.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
      Publication.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
      Valuation.Click -= new System.EventHandler(this.EditorFieldClear);
      Valuation.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
      Valuation.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
      Valuation.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
      Valuation.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
      Content.Click -= new System.EventHandler(this.EditorFieldClear);
      Content.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
      Content.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
      Content.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
      Content.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
      Rating.Click -= new System.EventHandler(this.EditorFieldClear);
      Rating.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
      Rating.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
      Rating.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
      Rating.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
      Library.Click -= new System.EventHandler(this.EditorFieldClear);
      Library.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
      Library.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
      Library.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
      Library.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
      Document.Click -= new System.EventHandler(this.EditorFieldClear);
      Document.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
      Document.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
      Document.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
      Document.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
      Extra.Click -= new System.EventHandler(this.EditorFieldClear);
      Extra.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
      Extra.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
      Extra.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
      Extra.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
      Note.Click -= new System.EventHandler(this.EditorFieldClear);
      Note.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
      Note.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
      Note.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
      Note.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);
      User.Click -= new System.EventHandler(this.EditorFieldClear);
      User.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldDropped);
      User.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.EditorFieldUpdate);
      User.DragDrop -= new System.Windows.Forms.DragEventHandler(this.EditorFieldEndDrag);
      User.DragEnter -= new System.Windows.Forms.DragEventHandler(this.EditorFieldBeginDrag);

      // Each ComboBoxControl lookup field has a remove button and an edit button event, bound to a
      // Remove and an Edit method of this form, so every field below takes exactly two removals.
      Status.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveStatus);
      Status.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditStatus);

      // IMDbID is an EditBoxControl, not a combo box, so it exposes a clear button event and a
      // plain button event instead of remove and edit.
      IMDbID.OnClearButtonClickedEvent -= new EditBoxControl.OnClearButtonClickedDelegate(EditIMDbID);
      IMDbID.OnButtonClickedEvent -= new EditBoxControl.OnButtonClickedDelegate(ViewIMDbID);

      NameOfSeries.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveSeries);
      NameOfSeries.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditSeries);
      // NameOfSeries is the only lookup with a third subscription. Closing its drop-down calls
      // GetDiscCountForSeries, so that handler must be removed along with the remove and edit
      // pair.
      NameOfSeries.OnDropDownClosedEvent -= new ComboBoxControl.OnDropDownClosedDelegate(GetDiscCountForSeries);

      // Keywords takes only a single button event, handled by EditKeywords.
      Keywords.OnButtonClickedEvent -= new EditBoxControl.OnButtonClickedDelegate(this.EditKeywords);

      Format.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveFormat);
      Format.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditFormat);

      VideoStandard.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveVideoStandard);
      VideoStandard.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditVideoStandard);

      Color.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveColor);
      Color.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditColor);

      AspectRatio.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveAspectRatio);
      AspectRatio.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditAspectRatio);

      DiscLayers.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveDiscLayers);
      DiscLayers.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditDiscLayers);

      FileFormat.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveFileFormat);
      FileFormat.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditFileFormat);

      CaseType.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveCaseType);
      CaseType.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditCaseType);

      Publisher.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemovePublisher);
      Publisher.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditPublisher);

      // The method names do not always match the field names. CountryOfPublication matches here,
      // but later OriginalNameOfSeries uses RemoveOriginalSeries, CoverCurrency uses
      // RemoveCoverPriceCurrency, and ItemLocation uses RemoveLocation. Use the handler that the
      // subscription named, or the -= finds no match.
      CountryOfPublication.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveCountryOfPublication);
      CountryOfPublication.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditCountryOfPublication);

      Region.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveRegion);
      Region.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditRegion);

      Language.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveLanguage);
      Language.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditLanguage);

      AgeRating.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveAgeRating);
      AgeRating.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditAgeRating);

      // The Original fields mirror Publisher, CountryOfPublication, Language and NameOfSeries but
      // have handlers of their own. Removing one group does not affect the other.
      OriginalPublisher.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveOriginalPublisher);
      OriginalPublisher.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditOriginalPublisher);

      OriginalCountryOfPublication.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveOriginalCountryOfPublication);
      OriginalCountryOfPublication.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditOriginalCountryOfPublication);

      OriginalLanguage.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveOriginalLanguage);
      OriginalLanguage.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditOriginalLanguage);

      OriginalNameOfSeries.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveOriginalSeries);
      OriginalNameOfSeries.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditOriginalSeries);

      PurchaseCurrency.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemovePurchaseCurrency);
      PurchaseCurrency.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditPurchaseCurrency);

      PurchaseVendor.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemovePurchaseVendor);
      PurchaseVendor.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditPurchaseVendor);

      Appraiser.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveAppraiser);
      Appraiser.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditAppraiser);

      Insurer.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveInsurer);
      Insurer.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditInsurer);

      // CoverCurrency is bound to RemoveCoverPriceCurrency and EditCoverPriceCurrency, so its name
      // differs from the methods it calls.
      CoverCurrency.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveCoverPriceCurrency);
      CoverCurrency.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditCoverPriceCurrency);

      Condition.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveCondition);
      Condition.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditCondition);

      CoverCondition.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveCoverCondition);
      CoverCondition.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditCoverCondition);

      Storage.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveStorage);
      Storage.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditStorage);

      Collection.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveCollection);
      Collection.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditCollection);

      // ItemLocation uses RemoveLocation and EditLocation, not methods named after the field.
      ItemLocation.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveLocation);
      ItemLocation.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditLocation);

      LoanScheme.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveLoanScheme);
      LoanScheme.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditLoanScheme);

      // The five UserPick lookups each have their own numbered Remove and Edit methods, so
      // UserPick3 pairs only with RemoveUserPick3 and EditUserPick3.
      UserPick1.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveUserPick1);
      UserPick1.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditUserPick1);

      UserPick2.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveUserPick2);
      UserPick2.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditUserPick2);

      UserPick3.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveUserPick3);
      UserPick3.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditUserPick3);

      UserPick4.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveUserPick4);
      UserPick4.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditUserPick4);

      UserPick5.OnRemoveButtonClickedEvent -= new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveUserPick5);
      UserPick5.OnEditButtonClickedEvent -= new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditUserPick5);

      // Bindings are cleared after the handlers are detached and before collectionItem is
      // disposed. This order leaves no binding on the form pointing at the item once the item is
      // disposed.
      UI.ClearDataBindings(this);

      // collectionItem is disposed with no null check, so it
      // must be set before this form can be disposed.
      collectionItem.Dispose();

      // Base disposal runs last and receives the same disposing flag. Every control referenced
      // above therefore still exists while its handlers are removed, and CollectionItemForm tears
      // down only what it owns.
      base.Dispose( disposing );
    }
  }
}
