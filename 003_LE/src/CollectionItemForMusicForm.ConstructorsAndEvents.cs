/*
 * Edits one music item: the constructors build a MusicItem for an existing ID, or for a new,
 * copied or template item, and then call Initialize. After that, toolbar command handlers hand off
 * to inherited operations such as NewItem, PrintReport, QueryRemove, CopyItem and
 * UpdateFromWebSearch. The Back and Forward commands set closeAction to LastItem or NextItem
 * before calling Save. Closing the window always saves, and it ends any layout editing first. The
 * design-mode handlers pass drag, drop and mouse events to editorFieldList, which moves existing
 * fields or places new labels and dividers on tabControl.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.CommandBars;

namespace LE
{
    public partial class CollectionItemForMusicForm : LE.CollectionItemForm
    {
        /// <summary>
        /// Reads through collectionItem, which only the parameterised constructors assign in this
        /// class.
        /// </summary>
        public int ID
        {
            get { return this.collectionItem.ID; }
        }

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Ensures focus goes to Title only on the first activation, not every time the window
        /// regains focus.
        /// </summary>
        private bool isFormInitialized = false;

        public CollectionItemForMusicForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens an existing item by ID; chaining to this() builds the controls before Initialize
        /// runs against them.
        /// </summary>
        public CollectionItemForMusicForm(int ID):this()
        {
            this.collectionItem = new MusicItem(ID);
            UI.ShowBusy(true);
            this.Initialize();
            UI.ShowBusy(false);
        }

        /// <summary>
        /// Used for new, copied or template items; the parent ID, copy object and flags go
        /// unchanged to MusicItem.
        /// </summary>
        public CollectionItemForMusicForm(int ID, int parentID, bool isCopy, CollectionItemCopyObject collectionItemCopyObject, bool isTemplate):this()
        {
            this.collectionItem = new MusicItem(ID, parentID, isCopy, collectionItemCopyObject, isTemplate);
            this.Initialize();
        }

        private void CollectionItemForMusicForm_Activated(object sender, EventArgs e)
        {
            if (this.isFormInitialized == true)
                return;

            this.Title.Focus();
            this.Title.FocusWithoutSelection();
            this.isFormInitialized = true;
        }

        private void SaveAndClose_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Saving is done in FormClosing, so closing the window is enough here.
            this.Close();
        }

        private void New_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.NewItem();
        }

        private void Print_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.PrintReport();
        }

        private void Back_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Records the navigation direction before Save; this handler does not close the form
            // itself.
            this.closeAction = CollectionItemForm.CloseAction.LastItem;
            this.Save();
        }

        private void Forward_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.closeAction = CollectionItemForm.CloseAction.NextItem;
            this.Save();
        }

        private void Remove_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.QueryRemove();
        }

        private void UpdateFromWeb_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.UpdateFromWebSearch();
        }

        private void CheckOut_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Either the all-loans or the own-loans role field grants access; with neither set,
            // the dialog never opens.
            bool allowManageLoans = (Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") || Security.MembershipRole.GetFieldAsBool("AllowManageLoans"));
            
            if (allowManageLoans == false)
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
                return;
            }

            // The modal loan dialog is disposed by the using block once ShowDialog returns.
            using (LoanDetailForm loanDetailForm = new LoanDetailForm(Loan.LoanTypes.CheckOut, this.collectionItem.ID, this.mediaTypeOfItem, false))
            {
                loanDetailForm.ShowDialog();
            }
        }

        private void CheckIn_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            bool allowManageLoans = (Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans") || Security.MembershipRole.GetFieldAsBool("AllowManageLoans"));

            if (allowManageLoans == false)
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
                return;
            }

            // Same permission check and dialog as CheckOut; only the loan type differs.
            using (LoanDetailForm loanDetailForm = new LoanDetailForm(Loan.LoanTypes.CheckIn, this.collectionItem.ID, this.mediaTypeOfItem, false))
            {
                loanDetailForm.ShowDialog();
            }
        }

        private void Loans1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.EditLoans();
        }

        private void Contents1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.EditContents();
        }
  
        private void ItemHelp_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Any exception while finding or opening the help file, such as a missing path, ends
            // in this single error dialog.
            try
            {
                Helper.OpenHelpTopic(this, "Overview10.html");
            }
            catch
            {
                UI.ShowErrorDialog("Unable to locate the application help file.");
            }
        }

        private void Title_OnTextChangedEvent()
        {
            // Keeps the window caption in step with the title as it is edited.
            this.UpdateFormCaption();
        }

        private void CollectionItemForMusicForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaves design mode before saving, so closing during layout editing also ends the
            // editing session.
            if (this.editorFieldList.IsEditing == true)
                this.EndEditingLayout();

            this.Save();
            // Save leaves DialogResult None when the item fails validation; Mono closes the form
            // whatever the DialogResult, so the close is cancelled to keep it open.
            e.Cancel = this.DialogResult == DialogResult.None;
        }

        private void EditorFieldBeginDrag(object sender, DragEventArgs e)
        {
            // Only text payloads get the Move effect; other data leaves the effect unchanged.
            if (e.Data.GetDataPresent(DataFormats.Text) == true)
                e.Effect = DragDropEffects.Move;
        }

        private void EditorFieldEndDrag(object sender, DragEventArgs e)
        {
            // The drag payload carries the dragged control's name, which is looked up inside
            // tabControl; an unknown name gives null and the drop is ignored.
            string sourceControlName = Convert.ToString(e.Data.GetData("System.String", true));
            Control sourceControl = this.editorFieldList.GetControlByName(sourceControlName, this.tabControl);

            if (sourceControl == null)
                return;

            // The control under the drop (sender) and the drop coordinates decide the new
            // position.
            this.editorFieldList.PositionControl(sourceControl, sender as Control, e.X, e.Y);
        }

        private void EditorFieldDropped(object sender, MouseEventArgs e)
        {
            // Acts only while a label or divider is armed for placement; ordinary clicks return
            // here.
            if (this.editorFieldList.IsDropping == false)
                return;

            UI.ShowBusy(true);

            if (this.editorFieldList.DropControl == Constants.ControlTypes.Label)
                this.editorFieldList.AddNewControl(Constants.ControlTypes.Label, string.Empty, this.tabControl, e.X, e.Y);

            if (this.editorFieldList.DropControl == Constants.ControlTypes.Divider)
                this.editorFieldList.AddNewControl(Constants.ControlTypes.Divider, string.Empty, this.tabControl, e.X, e.Y);

            UI.ShowBusy(false);
        }

        private void EditorFieldUpdate(object sender, MouseEventArgs e)
        {
            // Shows a cross cursor while a placement is pending; the default cursor is reassigned
            // only when it has changed.
            if (this.editorFieldList.IsDropping == true)
                this.Cursor = Cursors.Cross;
            else
            {
                if (this.Cursor != Cursors.Default)
                    this.Cursor = Cursors.Default;
            }
        }

        private void EditorFieldClear(object sender, EventArgs e)
        {
            this.editorFieldList.SelectedEditorField.DeSelectControl();
        }

        private void Design_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            bool allowEditSettings = Security.MembershipRole.GetFieldAsBool("AllowEditSettings");

            if (!allowEditSettings)
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
                return;
            }

            try
            {
                UI.ShowBusy(true);

                // The Checked state, already toggled by the click, decides whether editing starts
                // or ends; the finally block clears the busy indicator even if the switch throws.
                if (this.Design.Checked == Janus.Windows.UI.InheritableBoolean.True)
                    this.StartEditingLayout();
                else
                    this.EndEditingLayout();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        private void Copy1_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            this.CopyItem();
        }

        private void Expander_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Hides or shows the 260-pixel task panel and moves Left by half that width, so the
            // window keeps its centre. Example: width 900 at left 100 (centre 550) becomes width
            // 640 at left 230 (centre 550). Under Mono the collapsed panel reads 1 pixel wide once
            // shown, so only a wider one counts as open.
            if (this.tasksPanel.Width > 1)
            {
                this.tasksPanel.Width = 0;
                this.Width -= 260;
                this.Left += 130;
                this.tabControl.Invalidate();
            }
            else
            {
                this.tasksPanel.Width = 260;
                this.Width += 260;
                // Refreshes the task control when the panel is shown again, so it repaints at its
                // restored width.
                this.collectionItemTaskControl.Refresh();
                this.Left -= 130;
                this.tabControl.Invalidate();
            }
        }
    }
}
