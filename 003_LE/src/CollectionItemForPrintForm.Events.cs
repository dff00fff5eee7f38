/*
 * Wires the toolbar commands and form events of the printed-item editor to the shared form methods
 * such as Save, NewItem, PrintReport, QueryRemove and EditLoans, so most handlers here only
 * forward a click. Saving on close runs through FormClosing, so Save and Close both rely on it,
 * and Back and Forward set closeAction before saving. Loan and design commands first check flags
 * on Security.MembershipRole. In design mode, the drag, drop and mouse handlers pass positions and
 * control names to editorFieldList, which places the controls on tabControl.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using Janus.Windows.CalendarCombo;

#endregion

namespace LE
{
    public partial class CollectionItemForPrintForm : CollectionItemForm
    {
        private void CollectionItemForPrintForm_Activated(object sender, System.EventArgs e)
        {
            // Activated fires every time the form regains focus, so the isFormInitialized flag
            // makes the initial focus on Title happen only on the first activation.
            if (isFormInitialized)
                return;
            
            Title.Focus();
            Title.FocusWithoutSelection();
            isFormInitialized = true;
        }

        #region UI Actions

        private void SaveAndClose_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            Close();
        }

        private void Save1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // The finally block clears the busy indicator even when Save throws.
            try
            {
                UI.ShowBusy(true);
                Save(false);
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        private void New_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            NewItem();
        }
        
        private void Print_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            PrintReport();
        }

        private void Back_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // closeAction is assigned first, so it already holds LastItem when Save runs.
            closeAction = CloseAction.LastItem;
            Save();
        }

        private void Forward_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            closeAction = CloseAction.NextItem;
            Save();
        }

        private void Remove_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            QueryRemove();
        }

        private void UpdateFromWeb_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            UpdateFromWebSearch();
        }

        private void CheckOut_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Either loan permission is enough to open the check-out dialog.
            if (Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") || Security.MembershipRole.GetFieldAsBool("AllowManageLoans"))
            {
                // A dialog shown with ShowDialog is hidden rather than disposed when it closes, so
                // the using block releases it once the dialog returns.
                using (LoanDetailForm loanForm = new LoanDetailForm(Loan.LoanTypes.CheckOut, collectionItem.ID, mediaTypeOfItem, false))
                {
                    loanForm.ShowDialog();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        private void CheckIn_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") || Security.MembershipRole.GetFieldAsBool("AllowManageLoans"))
            {
                using (LoanDetailForm loanForm = new LoanDetailForm(Loan.LoanTypes.CheckIn, collectionItem.ID, mediaTypeOfItem, false))
                {
                    loanForm.ShowDialog();
                }
            }
            else
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
        }

        private void Loans_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            EditLoans();

        }

        private void Contents1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            EditContents();
        }

        private void ItemHelp_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {

            // The catch takes every exception, whether from finding the help path or from
            // ShowHelp, and shows one generic message for all of them.
            try
            {
                Helper.OpenHelpTopic(this, "Overview10.html");
            }
            catch
            {
                UI.ShowErrorDialog("Unable to locate the application help file.");
            }
        }
        #endregion

        #region Methods

        private void Title_OnTextChangedEvent()
        {
            // Keeps the form caption in step with each edit of the title.
            UpdateFormCaption();
        }

        private void CollectionItemForPrintForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Runs on every close, including the Close call from SaveAndClose, which is how that
            // command saves.
            Save();
            // Save leaves DialogResult None when the item fails validation; Mono closes the form
            // whatever the DialogResult, so the close is cancelled to keep it open.
            e.Cancel = DialogResult == DialogResult.None;
        }

        private void CollectionItemForPrintForm_Closing(object sender, CancelEventArgs e)
        {
            if (editorFieldList.IsEditing)
                EndEditingLayout();
        }

        private void EditorFieldBeginDrag(object sender, DragEventArgs e)
        {
            // Only text payloads, which carry a control name, get the Move effect, and any other
            // payload leaves the effect unchanged.
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Move;
        }

        private void EditorFieldEndDrag(object sender, DragEventArgs e)
        {
            // Extract the data from the DataObject-Container.
            string data = Convert.ToString(e.Data.GetData(typeof(string).FullName, true));
            // Convert.ToString turns a missing payload into an empty string. A name that matches
            // no control on tabControl yields null, and the drop is then ignored.
            Control control =  editorFieldList.GetControlByName(data, tabControl);
            if (control != null)
                editorFieldList.PositionControl(control, sender as Control, e.X, e.Y);
            
        }

        private void EditorFieldDropped(object sender, MouseEventArgs e)
        {
            // While a drop is pending, the click position e.X, e.Y becomes the location of a new
            // label or divider, each created with an empty name. No other control type is added
            // here.
            if (editorFieldList.IsDropping)
            {
                try
                {
                    UI.ShowBusy(true);

                    // Drop Label
                    if (editorFieldList.DropControl == Constants.ControlTypes.Label)
                        editorFieldList.AddNewControl(Constants.ControlTypes.Label, string.Empty, tabControl, e.X, e.Y);

                    // Drop Divider
                    if (editorFieldList.DropControl == Constants.ControlTypes.Divider)
                        editorFieldList.AddNewControl(Constants.ControlTypes.Divider, string.Empty, tabControl, e.X, e.Y);
                }
                finally
                {
                    UI.ShowBusy(false);
                }
            }
        }

        /// <summary>
        /// Runs on mouse movement to signal drop mode with a cross cursor.
        /// </summary>
        private void EditorFieldUpdate(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Dropping?
            if (editorFieldList.IsDropping)
                 Cursor = Cursors.Cross;
            else
            {
                // Resets the cursor only when it differs from the default, which avoids assigning
                // it again on every mouse move.
                if (Cursor != Cursors.Default)
                    Cursor = Cursors.Default;
            }
        }

        private void EditorFieldClear(object sender, System.EventArgs e)
        {
            editorFieldList.SelectedEditorField.DeSelectControl();
        }

        private void Design_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            bool hasPermission = Security.MembershipRole.GetFieldAsBool("AllowEditSettings");
            if (hasPermission) 
            {
                try
                {
                    UI.ShowBusy(true);
                    // The checked state of the Design command chooses the direction, so a checked
                    // command starts layout editing and an unchecked one ends it.
                    if (Design.Checked == Janus.Windows.UI.InheritableBoolean.True)
                        StartEditingLayout();
                    else
                        EndEditingLayout();
                }
                finally
                {
                    UI.ShowBusy(false);
                }
            } 
            else 
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
            }
            
        }
        #endregion

        private void Copy1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            CopyItem();
        }

        private void Expander_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Toggles the task panel between 0 and 260 pixels and changes the form width by the
            // same 260, so the tab area keeps its size. Left moves by half that amount to keep the
            // form centred. For example, an 800-wide form at Left 100 has its centre at 500, and
            // after collapsing it is 540 wide at Left 230, with its centre still at 500. Under Mono
            // the collapsed panel reads 1 pixel wide once shown, so only a wider one counts as open.
            if (tasksPanel.Width > 1)
            {
                tasksPanel.Width = 0;
                this.Width = this.Width - 260;
                this.Left = this.Left + 130;
                tabControl.Invalidate();
            }
            else
            {
                tasksPanel.Width = 260;
                this.Width = this.Width + 260;
                // The task control is redrawn here because it had zero width while the panel was
                // collapsed.
                collectionItemTaskControl.Refresh();
                this.Left = this.Left - 130;
                tabControl.Invalidate();
            }
        }
    }

}
