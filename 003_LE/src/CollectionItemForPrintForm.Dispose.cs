/*
 * Runs the form's share of the Windows Forms dispose pattern. All cleanup happens only on the
 * explicit dispose path, in a fixed order. First the designer container, the spelling checker and
 * the three field editor objects are disposed. Then the field editors' selection, move and size
 * events and every control event this form subscribed to are removed, the form's bindings are
 * cleared and the item it edits is disposed. The base class Dispose is called last and on every
 * path, so CollectionItemForm and Form still run their own cleanup.
 */
using System;
using System.ComponentModel;
using Janus.Windows.GridEX;
using System.Windows.Forms;

namespace LE
{
	public partial class CollectionItemForPrintForm : CollectionItemForm
	{
		#region Methods

        /// <summary>
        /// Called with disposing true from Dispose(), and by Close for a form shown without
        /// ShowDialog. It is called with false from the finalizer, where only the base call at the
        /// end runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Other managed objects are touched only on the explicit path, because during
            // finalization they may already have been finalized and must not be used.
            if (disposing)
            {
                // components is the designer-generated container, and disposing it disposes every
                // component registered in it. It stays null when the designer added no such
                // components.
                if (components != null)
                {
                    components.Dispose();
                }

                // release spelling components
                if (rapidSpell.TextComponents != null)
                {
                    // Detaches the checker from the text controls it was given before it is
                    // disposed. Because the check above tests TextComponents, a checker whose list
                    // is already null is not disposed at this point.
                    rapidSpell.TextComponents = null;
                    // Disposed only after its control list is cleared, so the checker is released
                    // with no text controls still attached.
                    rapidSpell.Dispose();
                }

                // Each of the three field editor objects is disposed only if it was created, so a
                // form that never built one of them passes through with no exception.
                if (editorFieldList != null)
                    editorFieldList.Dispose();

                if (editorFieldDetailForm != null)
                    editorFieldDetailForm.Dispose();

                if (editorFieldListForm != null)
                    editorFieldListForm.Dispose();

                // This block runs only when editorFieldDetailForm is non-null, and it unhooks
                // handlers that connect the selected field to the two field forms. A -= with a
                // freshly built delegate removes the entry that has the same target and method,
                // and it does nothing if no such entry exists.
                if (editorFieldDetailForm != null)
                {
                    // The detail form follows selection and deselection of the current field, and
                    // the two lines below also connect it to moves and resizes.
                    editorFieldList.SelectedEditorField.OnSelectEvent -= new SelectedEditorField.OnSelectDelegate(editorFieldDetailForm.ControlSelected);
                    editorFieldList.SelectedEditorField.OnDeSelectEvent -= new SelectedEditorField.OnDeSelectDelegate(editorFieldDetailForm.ControlDeSelected);

                    // The list form follows the same selection and deselection events, so that
                    // each select event reaches both forms.
                    editorFieldList.SelectedEditorField.OnSelectEvent -= new SelectedEditorField.OnSelectDelegate(editorFieldListForm.ControlSelected);
                    editorFieldList.SelectedEditorField.OnDeSelectEvent -= new SelectedEditorField.OnDeSelectDelegate(editorFieldListForm.ControlDeSelected);
                    // Unlike the lines around it, this event belongs to editorFieldList itself and
                    // not to its SelectedEditorField. It is how the list form is told to rebuild
                    // its list of fields.
                    editorFieldList.OnEditFieldsEvent -= new EditorFieldList.OnEditFieldsDelegate(editorFieldListForm.RefreshListOfFields);

                    // Position and size changes of the selected field go only to the detail form.
                    editorFieldList.SelectedEditorField.OnMoveEvent -= new SelectedEditorField.OnMoveDelegate(editorFieldDetailForm.ControlMoved);
                    editorFieldList.SelectedEditorField.OnSizeEvent -= new SelectedEditorField.OnSizeDelegate(editorFieldDetailForm.ControlSized);
                    // ControlVisible is a third handler on the same select event, so one select
                    // raises calls to ControlSelected on both forms and ControlVisible on the list
                    // form. All three are removed here.
                    editorFieldList.SelectedEditorField.OnSelectEvent -= new SelectedEditorField.OnSelectDelegate(editorFieldListForm.ControlVisible);
                }
           
                // An event publisher keeps its subscribers reachable, so handlers left on these
                // controls would keep the form referenced through its own child controls. Every
                // subscription below is removed for the same reason.
                Title.OnTextChangedEvent -= new TextBoxControl.OnTextChangedDelegate(Title_OnTextChangedEvent);

                // The tab control and each section control share one set of five drag handlers.
                // Click calls EditorFieldClear, MouseDown and MouseMove call the drop and update
                // handlers, and DragEnter and DragDrop begin and end a field drag.
                tabControl.Click -= new System.EventHandler(EditorFieldClear);
                tabControl.MouseDown -= new System.Windows.Forms.MouseEventHandler(EditorFieldDropped);
                tabControl.MouseMove -= new System.Windows.Forms.MouseEventHandler(EditorFieldUpdate);
                tabControl.DragDrop -= new System.Windows.Forms.DragEventHandler(EditorFieldEndDrag);
                tabControl.DragEnter -= new System.Windows.Forms.DragEventHandler(EditorFieldBeginDrag);

                // The same five-handler block is repeated for each section control from
                // Classification through Serial. Adding a new section that takes field drags needs
                // a matching block here.
                Classification.Click -= new System.EventHandler(EditorFieldClear);
                Classification.MouseDown -= new System.Windows.Forms.MouseEventHandler(EditorFieldDropped);
                Classification.MouseMove -= new System.Windows.Forms.MouseEventHandler(EditorFieldUpdate);
                Classification.DragDrop -= new System.Windows.Forms.DragEventHandler(EditorFieldEndDrag);
                Classification.DragEnter -= new System.Windows.Forms.DragEventHandler(EditorFieldBeginDrag);

                // Each block only removes handlers. Removing a handler that was never attached is
                // silent, so a mismatch between these lines and the attach code raises no error.
                Description.Click -= new System.EventHandler(EditorFieldClear);
                Description.MouseDown -= new System.Windows.Forms.MouseEventHandler(EditorFieldDropped);
                Description.MouseMove -= new System.Windows.Forms.MouseEventHandler(EditorFieldUpdate);
                Description.DragDrop -= new System.Windows.Forms.DragEventHandler(EditorFieldEndDrag);
                Description.DragEnter -= new System.Windows.Forms.DragEventHandler(EditorFieldBeginDrag);

                Publication.Click -= new System.EventHandler(EditorFieldClear);
                Publication.MouseDown -= new System.Windows.Forms.MouseEventHandler(EditorFieldDropped);
                Publication.MouseMove -= new System.Windows.Forms.MouseEventHandler(EditorFieldUpdate);
                Publication.DragDrop -= new System.Windows.Forms.DragEventHandler(EditorFieldEndDrag);
                Publication.DragEnter -= new System.Windows.Forms.DragEventHandler(EditorFieldBeginDrag);

                Valuation.Click -= new System.EventHandler(EditorFieldClear);
                Valuation.MouseDown -= new System.Windows.Forms.MouseEventHandler(EditorFieldDropped);
                Valuation.MouseMove -= new System.Windows.Forms.MouseEventHandler(EditorFieldUpdate);
                Valuation.DragDrop -= new System.Windows.Forms.DragEventHandler(EditorFieldEndDrag);
                Valuation.DragEnter -= new System.Windows.Forms.DragEventHandler(EditorFieldBeginDrag);

                Content.Click -= new System.EventHandler(EditorFieldClear);
                Content.MouseDown -= new System.Windows.Forms.MouseEventHandler(EditorFieldDropped);
                Content.MouseMove -= new System.Windows.Forms.MouseEventHandler(EditorFieldUpdate);
                Content.DragDrop -= new System.Windows.Forms.DragEventHandler(EditorFieldEndDrag);
                Content.DragEnter -= new System.Windows.Forms.DragEventHandler(EditorFieldBeginDrag);

                Rating.Click -= new System.EventHandler(EditorFieldClear);
                Rating.MouseDown -= new System.Windows.Forms.MouseEventHandler(EditorFieldDropped);
                Rating.MouseMove -= new System.Windows.Forms.MouseEventHandler(EditorFieldUpdate);
                Rating.DragDrop -= new System.Windows.Forms.DragEventHandler(EditorFieldEndDrag);
                Rating.DragEnter -= new System.Windows.Forms.DragEventHandler(EditorFieldBeginDrag);

                Library.Click -= new System.EventHandler(EditorFieldClear);
                Library.MouseDown -= new System.Windows.Forms.MouseEventHandler(EditorFieldDropped);
                Library.MouseMove -= new System.Windows.Forms.MouseEventHandler(EditorFieldUpdate);
                Library.DragDrop -= new System.Windows.Forms.DragEventHandler(EditorFieldEndDrag);
                Library.DragEnter -= new System.Windows.Forms.DragEventHandler(EditorFieldBeginDrag);

                Document.Click -= new System.EventHandler(EditorFieldClear);
                Document.MouseDown -= new System.Windows.Forms.MouseEventHandler(EditorFieldDropped);
                Document.MouseMove -= new System.Windows.Forms.MouseEventHandler(EditorFieldUpdate);
                Document.DragDrop -= new System.Windows.Forms.DragEventHandler(EditorFieldEndDrag);
                Document.DragEnter -= new System.Windows.Forms.DragEventHandler(EditorFieldBeginDrag);

                Extra.Click -= new System.EventHandler(EditorFieldClear);
                Extra.MouseDown -= new System.Windows.Forms.MouseEventHandler(EditorFieldDropped);
                Extra.MouseMove -= new System.Windows.Forms.MouseEventHandler(EditorFieldUpdate);
                Extra.DragDrop -= new System.Windows.Forms.DragEventHandler(EditorFieldEndDrag);
                Extra.DragEnter -= new System.Windows.Forms.DragEventHandler(EditorFieldBeginDrag);

                Note.Click -= new System.EventHandler(EditorFieldClear);
                Note.MouseDown -= new System.Windows.Forms.MouseEventHandler(EditorFieldDropped);
                Note.MouseMove -= new System.Windows.Forms.MouseEventHandler(EditorFieldUpdate);
                Note.DragDrop -= new System.Windows.Forms.DragEventHandler(EditorFieldEndDrag);
                Note.DragEnter -= new System.Windows.Forms.DragEventHandler(EditorFieldBeginDrag);

                User.Click -= new System.EventHandler(EditorFieldClear);
                User.MouseDown -= new System.Windows.Forms.MouseEventHandler(EditorFieldDropped);
                User.MouseMove -= new System.Windows.Forms.MouseEventHandler(EditorFieldUpdate);
                User.DragDrop -= new System.Windows.Forms.DragEventHandler(EditorFieldEndDrag);
                User.DragEnter -= new System.Windows.Forms.DragEventHandler(EditorFieldBeginDrag);

                Serial.Click -= new System.EventHandler(EditorFieldClear);
                Serial.MouseDown -= new System.Windows.Forms.MouseEventHandler(EditorFieldDropped);
                Serial.MouseMove -= new System.Windows.Forms.MouseEventHandler(EditorFieldUpdate);
                Serial.DragDrop -= new System.Windows.Forms.DragEventHandler(EditorFieldEndDrag);
                Serial.DragEnter -= new System.Windows.Forms.DragEventHandler(EditorFieldBeginDrag);

                // Both the older Closing event and FormClosing are unhooked, along with Activated.
                // These are the form's own events, with the handlers defined on this class.
                this.Activated -= new System.EventHandler(this.CollectionItemForPrintForm_Activated);
                this.Closing -= new System.ComponentModel.CancelEventHandler(this.CollectionItemForPrintForm_Closing);
                this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.CollectionItemForPrintForm_FormClosing);

                // Each pick list has a remove button and an edit button, and both handlers come
                // off in pairs. A pick list added to the form needs both lines here.
                Status.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveStatus);
                Status.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditStatus);
                NameOfSeries.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveSeries);
                NameOfSeries.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditSeries);
                // Besides its two buttons, the series list also recounts volumes for the chosen
                // series when its drop-down closes.
                NameOfSeries.OnDropDownClosedEvent -= new ComboBoxControl.OnDropDownClosedDelegate(GetVolumeCountForSeries);
                // Keywords is an edit box, not a pick list, and it has a single button event.
                Keywords.OnButtonClickedEvent -= new EditBoxControl.OnButtonClickedDelegate(EditKeywords);
                Format.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveFormat);
                Format.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditFormat);
                // Changing the serial checkbox shows or hides the serial tab through
                // ToggleSerialTab.
                IsSerial.OnValueChanged -= new CheckboxControl.OnValueChangedDelegate(ToggleSerialTab);
                PaperType.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePaperType);
                PaperType.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditPaperType);
                TypeFace.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveTypeFace);
                TypeFace.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditTypeFace);
                FileFormat.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveFileFormat);
                FileFormat.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditFileFormat);
                CaseType.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCaseType);
                CaseType.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditCaseType);
                Publisher.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePublisher);
                Publisher.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditPublisher);
                CountryOfPublication.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCountryOfPublication);
                CountryOfPublication.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditCountryOfPublication);
                Printer.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePrinter);
                Printer.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditPrinter);
                Language.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLanguage);
                Language.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditLanguage);
                OriginalPublisher.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalPublisher);
                OriginalPublisher.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalPublisher);
                OriginalPrinter.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalPrinter);
                OriginalPrinter.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalPrinter);
                OriginalCountryOfPublication.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalCountryOfPublication);
                OriginalCountryOfPublication.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalCountryOfPublication);
                OriginalLanguage.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalLanguage);
                OriginalLanguage.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalLanguage);
                OriginalNameOfSeries.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveOriginalSeries);
                OriginalNameOfSeries.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditOriginalSeries);
                // The purchase, valuation, condition and storage lists below follow the same
                // remove and edit pairing as the lists above.
                PurchaseCurrency.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePurchaseCurrency);
                PurchaseCurrency.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditPurchaseCurrency);
                PurchaseVendor.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemovePurchaseVendor);
                PurchaseVendor.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditPurchaseVendor);
                Appraiser.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveAppraiser);
                Appraiser.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditAppraiser);
                Insurer.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveInsurer);
                Insurer.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditInsurer);
                CoverCurrency.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCoverPriceCurrency);
                CoverCurrency.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditCoverPriceCurrency);
                Condition.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCondition);
                Condition.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditCondition);
                CoverCondition.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCoverCondition);
                CoverCondition.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditCoverCondition);
                Storage.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveStorage);
                Storage.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditStorage);
                Collection.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveCollection);
                Collection.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditCollection);
                ItemLocation.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLocation);
                ItemLocation.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditLocation);
                LoanScheme.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveLoanScheme);
                LoanScheme.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditLoanScheme);
                // The five user pick lists each have their own numbered remove and edit handlers,
                // not one shared pair.
                UserPick1.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick1);
                UserPick1.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick1);
                UserPick2.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick2);
                UserPick2.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick2);
                UserPick3.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick3);
                UserPick3.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick3);
                UserPick4.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick4);
                UserPick4.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick4);
                UserPick5.OnRemoveButtonClickedEvent -= new ComboBoxControl.OnRemoveButtonClickedDelegate(RemoveUserPick5);
                UserPick5.OnEditButtonClickedEvent -= new ComboBoxControl.OnEditButtonClickedDelegate(EditUserPick5);

                // Bindings are cleared while collectionItem is still alive, so no control remains
                // bound to the item when it is disposed on the next line.
                UI.ClearDataBindings(this);
                // The form disposes the item it edits, so code that passes an item in must not use
                // it after the form is disposed. collectionItem must be set by this point, because
                // it is used here without a check.
                collectionItem.Dispose();
            }
            // Runs on both the explicit and the finalizer path, after this class's own cleanup, so
            // the base forms release their resources last.
            base.Dispose(disposing);
        }
		#endregion

	}
}
