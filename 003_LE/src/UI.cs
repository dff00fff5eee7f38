/*
 * Gathers static helpers that forms call for message boxes, the wait cursor, Janus context-menu
 * check marks and data binding. Binding follows a fixed cycle: a BindToControl overload strips old
 * bindings and attaches one whose property depends on the exact control type; SuspendBinding and
 * ResumeBinding pause and restart its binding manager; UpdateBoundControl commits the pending edit
 * back to the source. Reader methods turn the selected or checked rows of list boxes, combo boxes
 * and GridEX grids into ID values, using -1 when there is no usable row. ShowBusy raises the
 * static OnAppBusy event so a subscriber can follow the busy state, and the grid readers wrap
 * their work in a ShowBusy(true)/ShowBusy(false) pair. ShowLockForm checks a role setting before
 * offering the lock list.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using System.Data;
using System.Web.Services.Protocols;
using Keyoti.RapidSpell;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;

namespace LE
{
    /// <summary>
    /// Library Express User Interface Class is designed to allow interaction with the 
    /// User to perform menu pulldown tasks and any other types of UI code that does 
    /// not belong in the UI.
    /// </summary>
    public class UI
    {
        #region Event Setup

        /// <summary>
        /// On Application Busy Delegate
        /// </summary>
        public delegate void OnAppBusyDelegate(bool state);

        /// <summary>
        /// On Application Busy Delegate.  This event returns a boolean value that indicates 
        /// to the calling procedure whether to toggle the main cursor between busy and normal, 
        /// depending on if the application is currently performing a synchronous operation 
        /// such as logging in or building hte UI.
        /// </summary>
        public static event OnAppBusyDelegate OnAppBusy;

        #endregion Event Setup

        #region Message Dialog Methods

        /// <summary>
        /// This procedure provides a method to display information messages to the user.
        /// </summary>
        public static DialogResult ShowMessageDialog(string message)
        {
            // All four dialog helpers share the same caption and differ only in buttons and icon.
            // The DialogResult is passed back so callers can test it, which carries real
            // information only for the Yes/No query dialog.
            return MessageBox.Show(message, "Library Express", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// This procedure provides a method to display error messages to the user.
        /// </summary>
        public static DialogResult ShowErrorDialog(string errorMessage)
        {
            return MessageBox.Show(errorMessage, "Library Express", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// This procedure provides a method to display warning messages to the user.
        /// </summary>
        public static DialogResult ShowWarningDialog(string errorMessage)
        {
            return MessageBox.Show(errorMessage, "Library Express", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// This procedure provides a method to display query messages that usually require a Yes or No
        /// response from the user.
        /// </summary>
        public static DialogResult ShowQueryDialog(string queryMessage)
        {
            return MessageBox.Show(queryMessage, "Library Express", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        #endregion Message Dialog Methods

        #region Cursor Methods

        /// <summary>
        /// Toggles the system cursor to the WAIT look.  
        /// This is necessary to indicate to the user when the 
        /// application is non-responsive due to a synchronous operation.
        /// </summary>
        public static void ShowBusy(bool busyState)
        {
            // Subscribers hear of the state change before the cursor is set. The null check skips
            // raising the event when no handler is attached.
            if (OnAppBusy != null)
                OnAppBusy(busyState);

            // Windows Forms resets Cursor.Current once the application goes back to processing
            // messages. The wait cursor therefore lasts for synchronous work done on this thread
            // between a true call and the matching false call, and false restores the default
            // arrow.
            if (busyState == true)
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            else
                System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        #endregion Cursor Methods

        #region Control Method


        /// <summary>
        /// This procedure determines if the items passed in the parameter respresent 
        /// a control that may be bound for a label.
        /// </summary>
        public static bool IsControlLabeled(Control control)
        {
            // The test compares exact types. Only Label and GroupBox themselves answer false;
            // every other control, including classes derived from Label, answers true. A null
            // control throws on GetType.
            if (control.GetType() != typeof(Label) &&
                control.GetType() != typeof(GroupBox))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion Control Method

        #region Context Menu Methods

        /// <summary>
        /// This procedure gets the index of the context menu command whose Text property matches
        /// the given string.  Remember to use the ampersand character
        /// to indicate keyboard shortcuts in the Text.
        /// </summary>
        /// <param name="contextMenu">Janus UI Context Menu object </param>
        /// <param name="value">String text to search for</param>
        /// <returns>Integer index of the 
        /// the context menu item.  -1 is returned if the text
        /// was not found.
        /// </returns>
        public static int GetContextMenuItemByText(UIContextMenu contextMenu, string value)
        {
            // -1 is the not-found marker callers test for. The comparison is an exact,
            // case-sensitive string match, so the text must include any ampersand: "E&dit" does
            // not match "Edit".
            int returnValue = -1;

            for (int i = 0; i < contextMenu.Commands.Count; i++)
            {
                if (contextMenu.Commands[i].Text == value)
                {
                    // The loop stops at the first match, so when several commands share a text,
                    // the lowest index wins.
                    returnValue = i;
                    break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// This method check marks a context menu item where the item's 
        ///     Text property matches the text provided.
        /// </summary>
        /// <param name="contextMenu">Janus UI Context Menu object</param>
        /// <param name="value">String text to search for</param>
        public static void CheckMarkContextMenuItemByText(UIContextMenu contextMenu, string value)
        {
            int index = GetContextMenuItemByText(contextMenu, value);

            // Unmatched text leaves the menu untouched. Other items keep their current check
            // state, so getting a single mark takes a ClearContextMenuItemCheckmarks call first.
            if (index != -1)
                contextMenu.Commands[index].Checked = Janus.Windows.UI.InheritableBoolean.True;
        }

        /// <summary>
        /// This method clears the check marks for all the items of the provided context menu.
        /// </summary>
        /// <param name="contextMenu">Janus UI Context Menu object</param>
        public static void ClearContextMenuItemCheckmarks(UIContextMenu contextMenu)
        {
            for (int i = 0; i < contextMenu.Commands.Count; i++)
            {
                // InheritableBoolean.False is set explicitly rather than Default, so each command
                // is forced unchecked instead of taking an inherited state.
                contextMenu.Commands[i].Checked = Janus.Windows.UI.InheritableBoolean.False;
            }
        }

        #endregion Context Menu Methods

        #region Helper Methods

        /// <summary>
        /// This method gets the maximum number of characters can fit within a given object drawspace start at position 0.
        /// and ending at Position = Width.
        /// </summary>
        /// <param name="graphics">Graphics object which includes a Paint device and parameters</param>
        /// <param name="Font">Font object of the text being measured</param>
        /// <param name="width">Width of the container into which the text will be drawn</param>
        /// <returns>Integer value of the maximum number of characters for the provided font that will fit to the given 
        ///     width</returns>
        public static int GetMaxCountOfChars(Graphics graphics, Font Font, int width)
        {
            // One capital A is measured as the sample character for the given font.
            SizeF size = graphics.MeasureString("A", Font);
            int charWidth = (int)size.Width;
            // Each character is taken as 65 percent of the A's width, and one character is
            // subtracted. Example: width 200 and an A measuring 10 gives 200 / 6.5 = 30.77; minus
            // 1 is 29.77, which Convert.ToInt32 rounds to the nearest integer, 30. A zero width
            // gives -1.
            return Convert.ToInt32(width / (size.Width * .65f) - 1);
        }

        #endregion Helper Methods

        #region Data Binding Methods

        /// <summary>
        /// Binds a collection of objects to a control.
        /// </summary>
        public static bool BindToControl(CollectionBase collectionList, string fieldName, Control control)
        {
            // Both arguments are checked before anything is changed. The exception object is built
            // by Log.ArgumentNullException and then thrown here.
            if (collectionList == null)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "collectionList");
                throw argumentNullException;
            }
            if (control == null)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "control");
                throw argumentNullException;
            }
            // Resets a ListBox's DisplayMember and DataSource before the new ones are assigned;
            // for any other control type this call does nothing.
            ClearDataBindingForControl(control);

            try
            {
                // DisplayMember is set before DataSource, so the list formats its items by the
                // named property as soon as the source arrives. Only an exact ListBox is bound;
                // any other control is left unbound, and the method still returns true.
                if (control.GetType() == typeof(ListBox))
                {
                    ((ListBox)control).DisplayMember = fieldName;
                    ((ListBox)control).DataSource = collectionList;
                }
                // The result is always true; failures surface only as exceptions.
                return true;
            }
            finally
            {

            }            
        }

        /// <summary>
        /// Binds a generic list of strings to a combo box.
        /// </summary>
        public static bool BindToControl(List<string> collectionList, string fieldName, Control control)
        {
            if (collectionList == null)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "collectionList");
                throw argumentNullException;
            }
            if (control == null)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "control");
                throw argumentNullException;
            }
            // ClearDataBindingForControl acts only on ListBox, so for the ComboBox this overload
            // binds, the previous DataSource is simply replaced by the assignment below.
            ClearDataBindingForControl(control);

            try
            {
                // Only an exact ComboBox is bound. The strings are listed as they are, with
                // fieldName applied as the DisplayMember. Any other control is left as it was, and
                // true is still returned.
                if (control.GetType() == typeof(ComboBox))
                {
                    ((ComboBox)control).DisplayMember = fieldName;
                    ((ComboBox)control).DataSource = collectionList;
                }
                return true;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Bind a single field within a data set to a control.
        /// </summary>
        /// <param name="dataObject">DataObject object onto which the binding is added.</param>
        /// <param name="fieldName">String value of the field in the data set in which the control will receive <code>fieldValue</code></param>
        /// <param name="control">Point to the control on the form to be changed</param>
        /// <returns>Boolean data value indicating outcome of the function.</returns>
        public static bool BindToControl(DataObject dataObject, string fieldName, Control control)
        {
            try
            {
                // A blank or whitespace-only fieldName, such as "  ", is rejected with an
                // ArgumentNullException naming fieldName. This check runs before dataObject and
                // control are checked.
                if (fieldName.Trim().Length == 0)
                {
                    ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "fieldName");
                    throw argumentNullException;
                }
                if (dataObject == null)
                {
                    ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "dataObject");
                    throw argumentNullException;
                }
                if (control == null)
                {
                    ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "control");
                    throw argumentNullException;
                }
                // ClearDataBindings removes every binding on the control and all its children. A
                // wrapper control and its inner Control therefore start empty before the single
                // new binding is added.
                ClearDataBindings(control);

                // DATE PICKER CONTROL
                if (control.GetType() == typeof(DatePickerControl)
                    || control.GetType() == typeof(TimePickerControl)
                    || control.GetType() == typeof(CollectionItemUsageListControl))
                    control.DataBindings.Add("Ordinal", dataObject.DataSet, dataObject.GetDataBindingName(fieldName));

                // CALENDAR TEXTBOX  BASED CONTROl
                if (control.GetType() == typeof(CalendarCombo))
                {
                    // Every binding in this method takes its source from dataObject.DataSet and
                    // its data member from dataObject.GetDataBindingName(fieldName). All controls
                    // bound to one DataObject therefore share a source and, within the form's
                    // BindingContext, a current row position. CalendarCombo is bound through
                    // BindableValue.
                    control.DataBindings.Add("BindableValue", dataObject.DataSet, dataObject.GetDataBindingName(fieldName));
                }

                // CHECK BOX CONTROL
                if (control.GetType() == typeof(CheckboxControl))
                    ((CheckboxControl)control).Control.DataBindings.Add("Checked", dataObject.DataSet, dataObject.GetDataBindingName(fieldName));

                // The type tests are independent ifs, but each compares the exact runtime type, so
                // at most one of them matches. A control type not listed here, or a class derived
                // from a listed one, gets no binding, and true is still returned.
                if (control.GetType() == typeof(CheckBox))
                    control.DataBindings.Add("Checked", dataObject.DataSet, dataObject.GetDataBindingName(fieldName));

                // COMBO BOX CONTROLS
		        if (control.GetType() == typeof(ComboBoxControl))
		        {
                    ((ComboBoxControl)control).Control.DataBindings.Add("SelectedValue", dataObject.DataSet, dataObject.GetDataBindingName(fieldName));
		        }

		        //  DOCUMENT BROWSE CONTROL
                if (control.GetType() == typeof(DocumentBrowseControl))
                    ((DocumentBrowseControl)control).Control.DataBindings.Add("Text", dataObject.DataSet, dataObject.GetDataBindingName(fieldName));

		        // LIST BOX CONTROL
		        if (control.GetType() == typeof(ListBox))
		        {
                    ((ListBox)control).DisplayMember = fieldName;
                    ((ListBox)control).DataSource = dataObject.DataSet;
		        }

                // RatingControl exposes its value through a Rating property, which is the property
                // bound here and later looked up by SuspendBinding and UpdateBoundControl.
                if (control.GetType() == typeof(RatingControl))
                    control.DataBindings.Add("Rating", dataObject.DataSet, dataObject.GetDataBindingName(fieldName));

                // TEXTBOX LIKE CONTROL
                if (control.GetType() == typeof(TextBox)
                    || control.GetType() == typeof(AYTTextBox))
                {
                    // TextBox and AYTTextBox carry their Text binding on the control itself.
                    control.DataBindings.Add("Text", dataObject.DataSet, dataObject.GetDataBindingName(fieldName));
                }

                // TEXTBOX CONTAINER CONTROLS
                if (control.GetType() == typeof(TextBoxControl))
                    ((TextBoxControl)control).Control.DataBindings.Add("Text", dataObject.DataSet, dataObject.GetDataBindingName(fieldName));

                // For wrapper types such as TextBoxControl and EditBoxControl, the binding goes
                // onto the inner Control. SuspendBinding and UpdateBoundControl therefore look for
                // it there, not on the wrapper.
                if (control.GetType() == typeof(EditBoxControl))
                    ((EditBoxControl)control).Control.DataBindings.Add("Text", dataObject.DataSet, dataObject.GetDataBindingName(fieldName));

                // NUMERIC EDIT BOX CONTROL
                if (control.GetType() == typeof(NumericEditBox))
                    control.DataBindings.Add("Value", dataObject.DataSet, dataObject.GetDataBindingName(fieldName));

                // NUMERIC TEXT BOX CONTROL
                if (control.GetType() == typeof(NumericTextBoxControl))
                    ((NumericTextBoxControl)control).Control.DataBindings.Add("Value", dataObject.DataSet, dataObject.GetDataBindingName(fieldName));

                // NUMERIC UP DOWN
                if (control.GetType() == typeof(NumericUpDown))
                    control.DataBindings.Add("Value", dataObject.DataSet, dataObject.GetDataBindingName(fieldName));

                // The method reaches this point with true for every control type, whether or not a
                // binding was added.
                return true;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Multi-column method that binds two data sets for one compound control.
        /// </summary>
        /// <param name="dataObject">DataObject that supplies the collection to be consumed by the control.</param>
        /// <param name="fieldName">Field name of the dataset object field that is matched and displayed by the control.</param>
        /// <param name="fieldValueName">Field value in a dataset object corresponding to the field to be displayed by the control.</param>
        /// <param name="targetObject">The target DataObject object to receive the managed column, i.e. the header data object.</param>
        /// <param name="targetFieldName">The field name in the target dataset object of the field that must receive the managed column, i.e. the ID field.</param>
        /// <param name="control">Point to the control on the form to be changed</param>
        public static bool BindToControl(DataObject dataObject, string fieldName, string fieldValueName, DataObject targetObject, string targetFieldName, Control control)
        {
            try
            {
                if (fieldName.Trim().Length == 0)
                {
                    ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "fieldName");
                    throw argumentNullException;
                }
                if (dataObject == null)
                {
                    ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "dataObject");
                    throw argumentNullException;
                }
                if (control == null)
                {
                    ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "control");
                    throw argumentNullException;
                }
                // Existing bindings on the control and its children are stripped before the list
                // and value members are set.
                ClearDataBindings(control);

                // The combo takes its item list from dataObject: DisplayMember names the shown
                // column and ValueMember the value column. With a target, SelectedValue is written
                // into targetFieldName of targetObject. For example, a list showing names with ID
                // as the value, bound to a header's ID field, stores the picked item's ID in the
                // header row.
                if (control.GetType() == typeof(ComboBox))
                {
                    control.DataBindings.Clear();
                    ((ComboBox)control).DisplayMember = fieldName;
                    ((ComboBox)control).ValueMember = fieldValueName;
                    ((ComboBox)control).DataSource = dataObject.DataSet;
                    // Without a targetObject, the combo only lists values and nothing is written
                    // back; targetFieldName is then ignored.
                    if (targetObject != null)
                    {
                        ((ComboBox)control).DataBindings.Add("SelectedValue",
                            targetObject.DataSet,
                            targetObject.GetDataBindingName(targetFieldName));
                    }
                }

                if (control.GetType() == typeof(System.Windows.Forms.ComboBox))
                {
                    control.DataBindings.Clear();
                    ((ComboBox)control).DisplayMember = fieldName;
                    ((ComboBox)control).ValueMember = fieldValueName;
                    ((ComboBox)control).DataSource = dataObject.DataSet;
                    if (targetObject != null)
                    {
                        ((ComboBox)control).DataBindings.Add("SelectedValue",
                            targetObject.DataSet,
                            targetObject.GetDataBindingName(targetFieldName));
                    }
                }

                // For the ComboBoxControl wrapper, every setting and the SelectedValue binding go
                // onto its inner Control, so the wrapper itself carries no binding.
                if (control.GetType() == typeof(ComboBoxControl))
                {
                    ((ComboBoxControl)control).Control.DataBindings.Clear();
                    ((ComboBoxControl)control).Control.DisplayMember = fieldName;
                    ((ComboBoxControl)control).Control.ValueMember = fieldValueName;
                    // A sorted list is shown through a view of its own: FindRow re-sorts the data
                    // object's view, and under Mono a combo whose list is reset is left showing the
                    // list's current entry with no entry selected.
                    DataView view = dataObject.DataSet as DataView;
                    ((ComboBoxControl)control).Control.DataSource = view == null ? dataObject.DataSet : new DataView(view.Table, view.RowFilter, view.Sort, view.RowStateFilter);
                    if (targetObject != null)
                    {
                        ((ComboBoxControl)control).Control.DataBindings.Add("SelectedValue",
                            targetObject.DataSet,
                            targetObject.GetDataBindingName(targetFieldName));
                    }
                }
                // true is returned for every control type, whether or not one of the branches
                // above matched.
                return true;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Binds a collection to a control.
        /// </summary>
        public static bool BindToControl(CollectionBase dataObject, string fieldName, string fieldValueName, DataObject targetObject, string targetFieldName, Control control)
        {
            try
            {
                // The same blank-fieldName, null-list and null-control checks as the DataObject
                // overload run before anything is changed.
                if (fieldName.Trim().Length == 0)
                {
                    ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "fieldName");
                    throw argumentNullException;
                }
                if (dataObject == null)
                {
                    ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "dataObject");
                    throw argumentNullException;
                }
                if (control == null)
                {
                    ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "control");
                    throw argumentNullException;
                }
                ClearDataBindings(control);

                // Here the items come from a CollectionBase list, so DisplayMember and ValueMember
                // name properties of the item objects. SelectedValue still writes into a column of
                // targetObject's DataSet.
                if (control.GetType() == typeof(ComboBox))
                {
                    ((ComboBox)control).DisplayMember = fieldName;
                    ((ComboBox)control).ValueMember = fieldValueName;
                    ((ComboBox)control).DataSource = dataObject;
                    // The DataSource is assigned before the SelectedValue binding is added. The
                    // list is filled first, and when the binding is added, the stored target value
                    // is pushed into the selection.
                    if (targetObject != null)
                    {
                        ((ComboBox)control).DataBindings.Clear();
                        ((ComboBox)control).DataBindings.Add("SelectedValue",
                            targetObject.DataSet,
                            targetObject.GetDataBindingName(targetFieldName));
                    }
                }

                // The wrapper case repeats the same order on the inner Control: members, then list
                // source, then the SelectedValue binding.
                if (control.GetType() == typeof(ComboBoxControl))
                {
                    ((ComboBoxControl)control).Control.DisplayMember = fieldName;
                    ((ComboBoxControl)control).Control.ValueMember = fieldValueName;
                    ((ComboBoxControl)control).Control.DataSource = dataObject;
                    if (targetObject != null)
                    {
                        ((ComboBoxControl)control).Control.DataBindings.Clear();
                        ((ComboBoxControl)control).Control.DataBindings.Add("SelectedValue",
                            targetObject.DataSet,
                            targetObject.GetDataBindingName(targetFieldName));
                    }
                }
                return true;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Binds a single field within a dataobject to a given control.
        /// </summary>
        /// <param name="dataObject">Object containing the data within a field.</param>
        /// <param name="fieldName">String name that identifies the field in the DataSet</param>
        /// <param name="control">Point to the control on the form to be changed</param>
        /// <returns>Boolean value indicating the sucess of the function</returns>
        public static bool BindToControl(object dataObject, string fieldName, Control control)
        {
            try
            {
                // A whitespace-only fieldName is rejected, like in the other overloads.
                if (fieldName.Trim().Length == 0)
                {
                    ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "fieldName");
                    throw argumentNullException;
                }
                if (dataObject == null)
                {
                    ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "dataObject");
                    throw argumentNullException;
                }
                if (control == null)
                {
                    ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "control");
                    throw argumentNullException;
                }
                ClearDataBindings(control);

                // TEXTBOX-LIKE CONTROLS
                if (control.GetType() == typeof(TextBox)
                    || control.GetType() == typeof(AYTTextBox))
                {
                    // The binding points straight at dataObject, with fieldName as its member, so
                    // fieldName is a property path of that object and is not passed through
                    // GetDataBindingName. Only TextBox and AYTTextBox are handled; other controls
                    // return true unbound.
                    control.DataBindings.Add("Text", dataObject, fieldName);
                }

                return true;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Stops the data binding (if any) from propagating any changes to the form's data object
        /// </summary>
        public static void SuspendBinding(Control control)
        {
            // Passing true suspends the binding; ResumeBinding below passes false to the same
            // method.
            SuspendBinding(control, true);
        }

        /// <summary>
        /// Returns at once when the control has no bindings of its own; otherwise it resumes
        /// through SuspendBinding(control, false).
        /// </summary>
        public static void ResumeBinding(Control control)
        {
            if (control.DataBindings.Count < 1) return;
            else
                SuspendBinding(control, false);
        }

        /// <summary>
        /// Stops the data binding (if any) from propagating any changes to the form's data object OR restarts It
        /// </summary>
        public static void SuspendBinding(Control control, bool state)
        {
            if (control == null)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "control");
                throw argumentNullException;
            }
            // Invisible controls return at once, so the control's visibility at the time of each
            // call decides whether anything is suspended or resumed.
            if (!control.Visible) return;
            // The combo branches look up the SelectedValue binding and return quietly when there
            // is no binding or no manager. Most other branches index the binding by property name
            // directly and expect it to exist.
            if (control.GetType() == typeof(ComboBox))
            {
                if (control.DataBindings.Count < 1) return;
                // SuspendBinding and ResumeBinding act on the BindingManagerBase. Windows Forms
                // shares this manager among bindings to the same source and member in one
                // BindingContext, so other controls on that source pause and restart along with
                // this one.
                if (control.DataBindings["SelectedValue"].BindingManagerBase == null) return;
                if (state == true)
                    control.DataBindings["SelectedValue"].BindingManagerBase.SuspendBinding();
                else
                    control.DataBindings["SelectedValue"].BindingManagerBase.ResumeBinding();
            }
            if (control.GetType() == typeof(ComboBoxControl))
            {
                if (((ComboBoxControl)control).Control.DataBindings.Count < 1) return;
                if (((ComboBoxControl)control).Control.DataBindings["SelectedValue"].BindingManagerBase == null) return;
                if (state == true)
                    ((ComboBoxControl)control).Control.DataBindings["SelectedValue"].BindingManagerBase.SuspendBinding();
                else
                    ((ComboBoxControl)control).Control.DataBindings["SelectedValue"].BindingManagerBase.ResumeBinding();
            }
            // CheckBox and CheckboxControl are keyed by the Checked binding that BindToControl
            // adds; for CheckboxControl it sits on the inner Control.
            if (control.GetType() == typeof(System.Windows.Forms.CheckBox))
            {
                if (state == true)
                    control.DataBindings["Checked"].BindingManagerBase.SuspendBinding();
                else
                    control.DataBindings["Checked"].BindingManagerBase.ResumeBinding();
            }
            if (control.GetType() == typeof(CheckboxControl))
            {
                if (state == true)
                    ((CheckboxControl)control).Control.DataBindings["Checked"].BindingManagerBase.SuspendBinding();
                else
                    ((CheckboxControl)control).Control.DataBindings["Checked"].BindingManagerBase.ResumeBinding();
            }
            // CalendarCombo uses BindableValue and DatePickerControl uses Ordinal, matching the
            // properties BindToControl binds for them.
            if (control.GetType() == typeof(CalendarCombo))
            {
                if (state == true)
                    control.DataBindings["BindableValue"].BindingManagerBase.SuspendBinding();
                else
                    control.DataBindings["BindableValue"].BindingManagerBase.ResumeBinding();
            }
            if (control.GetType() == typeof(DatePickerControl))
            {
                if (state == true)
                    control.DataBindings["Ordinal"].BindingManagerBase.SuspendBinding();
                else
                    control.DataBindings["Ordinal"].BindingManagerBase.ResumeBinding();
            }
            if (control.GetType() == typeof(DocumentBrowseControl))
            {
                if (state == true)
                    ((DocumentBrowseControl)control).Control.DataBindings["Text"].BindingManagerBase.SuspendBinding();
                else
                    ((DocumentBrowseControl)control).Control.DataBindings["Text"].BindingManagerBase.ResumeBinding();
            }
            if (control.GetType() == typeof(ListBox))
            {
                if (control.DataBindings["Ordinal"] == null) return;
                if (state == true)
                    control.DataBindings["Ordinal"].BindingManagerBase.SuspendBinding();
                else
                    control.DataBindings["Ordinal"].BindingManagerBase.ResumeBinding();
            }
            // RatingControl is paused or restarted through the Rating binding added in
            // BindToControl.
            if (control.GetType() == typeof(RatingControl))
            {
                if (state == true)
                    control.DataBindings["Rating"].BindingManagerBase.SuspendBinding();
                else
                    control.DataBindings["Rating"].BindingManagerBase.ResumeBinding();
            }
            // TEXTBOX-LIKE CONTROLS
            if (control.GetType() == typeof(TextBox)
                || control.GetType() == typeof(AYTTextBox))
            {
                if (state == true)
                    control.DataBindings["Text"].BindingManagerBase.SuspendBinding();
                else
                    control.DataBindings["Text"].BindingManagerBase.ResumeBinding();
            }
            if (control.GetType() == typeof(TextBoxControl))
            {
                if (state == true)
                    ((TextBoxControl)control).Control.DataBindings["Text"].BindingManagerBase.SuspendBinding();
                else
                    ((TextBoxControl)control).Control.DataBindings["Text"].BindingManagerBase.ResumeBinding();
            }
            // This is the one wrapper branch that checks the inner binding count first, so an
            // unbound EditBoxControl is passed over both when suspending and when resuming.
            if (control.GetType() == typeof(EditBoxControl))
            {
                if (state == true)
                {
                    if (((EditBoxControl)control).Control.DataBindings.Count > 0)
                        ((EditBoxControl)control).Control.DataBindings["Text"].BindingManagerBase.SuspendBinding();
                }
                else
                {
                    if (((EditBoxControl)control).Control.DataBindings.Count > 0)
                        ((EditBoxControl)control).Control.DataBindings["Text"].BindingManagerBase.ResumeBinding();
                }
            }
            // SPECIAL CONTROLS
            if (control.GetType() == typeof(NumericTextBoxControl))
            {
                // NumericTextBoxControl binds Value on its inner Control, while NumericEditBox
                // binds Value on itself.
                if (state == true)
                    ((NumericTextBoxControl)control).Control.DataBindings["Value"].BindingManagerBase.SuspendBinding();
                else
                    ((NumericTextBoxControl)control).Control.DataBindings["Value"].BindingManagerBase.ResumeBinding();
            }
            if (control.GetType() == typeof(NumericEditBox))
            {
                if (state == true)
                    control.DataBindings["Value"].BindingManagerBase.SuspendBinding();
                else
                    control.DataBindings["Value"].BindingManagerBase.ResumeBinding();
            }
        }

        /// <summary>
        /// This procedure updates the DataObject provided from a bound control.
        /// </summary>
        /// <param name="control">System Windows Form control</param>
        public static void UpdateBoundControl(Control control)
        {
            try
            {
                // EndCurrentEdit on the binding's manager pushes pending edits of the current item
                // into the data source. Each branch picks the binding by the property name that
                // BindToControl used for that control type.
                if (control == null)
                {
                    ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "control");
                    throw argumentNullException;
                }
                // A lookup field is committed through its inner combo, whose own focus (not its
                // buttons') marks a pick still in progress.
                if (control.GetType() == typeof(ComboBoxControl))
                    control = ((ComboBoxControl)control).Control;
                // As in SuspendBinding, an invisible control is skipped, so its pending value is
                // not committed.
                if (!control.Visible) return;
                // Mono's EndCurrentEdit does not pull the control's value into the data source as
                // .NET's does: Mono pulls it only when the focus leaves the control, and a toolbar
                // or menu click takes no focus. So the bindings of the control that holds the
                // focus, and of its inner control, are written first.
                if (control.ContainsFocus)
                {
                    WriteBoundValues(control);
                    foreach (Control inner in control.Controls)
                        WriteBoundValues(inner);
                }
                if (control.GetType() == typeof(ComboBox))
                {
                    // Only the combo branches return quietly when there is no binding or no
                    // manager; the other branches expect the named binding to be present.
                    if(control.DataBindings.Count < 1) return;
                    if(control.DataBindings["SelectedValue"].BindingManagerBase == null) return;
                    ComboBox comboBox = (ComboBox)control;
                    // Mono's combo selects no entry as a name is typed into it, so a typed name
                    // of an entry is taken as that entry.
                    int typedEntry = comboBox.FindStringExact(comboBox.Text);
                    if (comboBox.SelectedIndex == -1 && typedEntry != -1)
                    {
                        comboBox.SelectedIndex = typedEntry;
                        WriteBoundValues(comboBox);
                    }
                    control.DataBindings["SelectedValue"].BindingManagerBase.EndCurrentEdit();
                    // Once Mono's manager has ended an edit, it no longer shows the controls a
                    // value set in code (a removed value, a list dialog's pick), so the combo is
                    // shown the item's value again, unless it holds a new name typed into it. It is
                    // read twice, as ClearSelectionForBoundComboControl clears twice: a combo
                    // cleared while its list is on another entry is first moved to the list's top.
                    if (comboBox.SelectedIndex != -1 || comboBox.Text == string.Empty)
                    {
                        control.DataBindings["SelectedValue"].ReadValue();
                        control.DataBindings["SelectedValue"].ReadValue();
                    }
                }
                // TEXTBOX-LIKE CONTROLS
                if (control.GetType() == typeof(TextBox)
                    || control.GetType() == typeof(AYTTextBox))
                    control.DataBindings["Text"].BindingManagerBase.EndCurrentEdit();
                // Wrapper controls commit through the binding on their inner Control.
                if (control.GetType() == typeof(TextBoxControl))
                    ((TextBoxControl)control).Control.DataBindings["Text"].BindingManagerBase.EndCurrentEdit();
                if (control.GetType() == typeof(EditBoxControl))
                    ((EditBoxControl)control).Control.DataBindings["Text"].BindingManagerBase.EndCurrentEdit();
                // SPECIAL CONTROLS
                if (control.GetType() == typeof(NumericEditBox))
                    control.DataBindings["Value"].BindingManagerBase.EndCurrentEdit();
                // Date and rating controls commit through BindableValue, Ordinal and Rating, the
                // same names SuspendBinding uses.
                if (control.GetType() == typeof(CalendarCombo))
                    control.DataBindings["BindableValue"].BindingManagerBase.EndCurrentEdit();
                if (control.GetType() == typeof(DatePickerControl))
                    control.DataBindings["Ordinal"].BindingManagerBase.EndCurrentEdit();
                if (control.GetType() == typeof(RatingControl))
                    control.DataBindings["Rating"].BindingManagerBase.EndCurrentEdit();
                // CHECK BOX CONTROLS
                if (control.GetType() == typeof(CheckBox))
                    control.DataBindings["Checked"].BindingManagerBase.EndCurrentEdit();
                if (control.GetType() == typeof(CheckboxControl))
                    ((CheckboxControl)control).Control.DataBindings["Checked"].BindingManagerBase.EndCurrentEdit();
            }
            finally
            {

            }
        }

        /// <summary>
        /// Writes the values of the control's bindings to their data source. As in .NET's pull, a
        /// value that does not parse leaves the source as it was and the control shows it again.
        /// </summary>
        internal static void WriteBoundValues(Control control)
        {
            foreach (Binding binding in control.DataBindings)
            {
                try { binding.WriteValue(); }
                catch (Exception) { binding.ReadValue(); }
            }
        }

        /// <summary>
        /// This function uses the widget item in the designer that is in the format of LIBARY|SCHOOL which represents
        /// the concatenated text of Library CodeType = School CodeType, for example.
        /// </summary>
        public static int UpdateFieldForBoundComboControl(LE.Code.CodeTypes codeType, string controlText, Media mediaType)
        {
            // Blank text, a code type whose name is empty, and a null media type are each rejected
            // before Code.GetOrAddCode is reached.
            if (controlText.Trim() == String.Empty)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "controlText");
                throw argumentNullException;
            }
            if (codeType.ToString() == String.Empty)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "codeType");
                throw argumentNullException;
            }
            if (mediaType == null)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "mediaType");
                throw argumentNullException;
            }

            // The returned int is whatever Code.GetOrAddCode yields for this code type, text and
            // media type; no control is touched here.
            return Code.GetOrAddCode(codeType, controlText, mediaType);
        }

        /// <summary>
        /// This procedure clears all data bindings, if any, for both the given control and follows the parent-
        /// child hierarchy to clear all bindings for any control that descends from the parent control.
        /// </summary>
        /// <param name="control">Windows Form Control object reference</param>
        public static void ClearDataBindings(Control control)
        {
            // The bindings are copied to an array before the collection is cleared, so their data
            // sources can still be reached afterwards.
            Binding[] bindings = new Binding[control.DataBindings.Count];
            control.DataBindings.CopyTo(bindings, 0);
            // Clear DataBindings 
            control.DataBindings.Clear();
            foreach (Binding binding in bindings)
            {
                // TypeDescriptor.Refresh discards cached property descriptors for each former data
                // source and raises TypeDescriptor.Refreshed, so later bindings read fresh
                // metadata for that source.
                TypeDescriptor.Refresh(binding.DataSource);
            }
            // Execute method recursively for this controls containing controls.
            // This will cascade down the logical tree to remove bindings from all controls
            foreach (Control cntrl in control.Controls)
            {
                // The recursion walks every child depth-first. Clearing a form or panel therefore
                // removes bindings from its whole subtree, including the inner controls of wrapper
                // types.
                ClearDataBindings(cntrl);
            }
        }

        /// <summary>
        /// ID of the selected item of a bound list.  If the object is not valid, returns -1.
        /// </summary>
        /// <param name="listControl">GUI control item type object.</param>
        /// <returns>Integer ID of the selected item.</returns>
        public static int GetIDColumnForBoundList(Control listControl)
        {
            if (listControl == null)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "listControl");
                throw argumentNullException;
            }

            // A LIST BOX CONTROL A DATASET CONTROL OR COMBOBOX CONTROLS BOUND TO A COLLECTIONBASE
            if (listControl is ListBox
                && ((ListBox)listControl).SelectedItem != null
                && ((ListBox)listControl).SelectedItem.GetType() == typeof(DatabaseField))
            {
                // A ListBox holding DatabaseField items answers with the item's ID. This test uses
                // "is", so classes derived from ListBox qualify here, while the branches below
                // need the exact type.
                DatabaseField item = (DatabaseField)((ListBox)listControl).SelectedItem;
                if (item != null)
                    return item.ID;
                return -1;
            }

            // In the remaining cases, the selected item is expected to be a DataRowView, and its
            // ID column is converted with Convert.ToInt32. A variable typed as ComboBox or GridEX
            // resolves at compile time to the more specific overloads below; this path is reached
            // through a Control reference.
            DataRowView dataRowView = null;
            // A LIST BOX CONTROL
            if (listControl.GetType() == typeof(ListBox))
                dataRowView = (DataRowView)((ListBox)listControl).SelectedItem;
            // A GRID CONTROL
            if (listControl.GetType() == typeof(GridEX) && ((GridEX)listControl).GetRow() != null)
                dataRowView = (DataRowView)((GridEX)listControl).GetRow().DataRow;
            // A COMBO BOX CONTROLS
            if (listControl.GetType() == typeof(ComboBox))
                dataRowView = (DataRowView)((ComboBox)listControl).SelectedItem;
            // both control types use the same method to acquire the row's ID
            if (dataRowView != null)
                return Convert.ToInt32(dataRowView["ID"]);

            // -1 covers both an unsupported control type and an empty selection.
            return -1;
        }

        /// <summary>
        /// This procedure provides the ID value for the prior row in the 
        /// given list control.  It does not affecte the current selected ID
        /// in the control.
        /// <example>
        /// To test if the prior row exists: if (GetIDOFPriorRowListControl(listControl) != -1)
        /// </example>
        /// </summary>
        /// <param name="listControl">GUI control item</param>
        /// <returns>integer value of the prior code ID</returns>
        public static int GetIDOfPriorRowForBoundList(ListBox listControl)
        {
            if (listControl == null)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "listControl");
                throw argumentNullException;
            }
            // Because the parameter is typed ListBox, this test turns away only derived classes,
            // and it does so with an ArgumentNullException naming listControl.
            if (listControl.GetType() != typeof(ListBox))
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "listControl");
                throw argumentNullException;
            }
            // SelectedIndex 0 has no prior row, and -1 means nothing is selected; both fall
            // through to -1. Example: with the fourth item selected (index 3), the item at index 2
            // is read and its ID returned. The selection itself is not changed.
            if (listControl.SelectedIndex > 0)
            {
                int index = listControl.SelectedIndex - 1;
                // Items are expected to be DataRowView rows from a data-bound source.
                DataRowView item = (DataRowView)listControl.Items[index];
                if (item != null)
                    return Convert.ToInt32(item["ID"]);
            }

            return -1;
        }

        /// <summary>
        /// ID of the selected combo box item.  If the object is not valid, returns -1.
        /// </summary>
        /// <param name="control">System Windows Forms Control object.</param>
        /// <returns>Integer ID of the selected item.</returns>
        public static int GetIDColumnForBoundList(ComboBox control)
        {
            if (control == null)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "control");
                throw argumentNullException;
            }
            // The exact-type test means that a subclass of ComboBox, though the parameter accepts
            // it, always yields -1.
            DataRowView item = null;
            // A COMBO BOX CONTROLS
            if (control.GetType() == typeof(ComboBox))
                item = (DataRowView)control.SelectedItem;
            // both control types use the same method to acquire the row's ID
            if (item != null)
                return Convert.ToInt32(item["ID"]);

            return -1;
        }

        /// <summary>
        /// This procedure gets the ID column value for the selected row within a grid bound to a dataset.
        /// </summary>
        /// <param name="grid">The Library Express gridEX control</param>
        /// <returns>The ID of the selected grid control.  Returns -1 if no row is selected.</returns>
        public static int GetIDColumnForBoundList(GridEX grid)
        {
            try
            {
                // ShowBusy brackets the read. The finally block restores the normal cursor on
                // every exit, including the early -1 returns and any exception.
                UI.ShowBusy(true);
                GridEXRow gridRow = grid.GetRow();
                // GetRow() with no argument reads the grid's current row; null means the grid has
                // no current row.
                if (gridRow == null) return -1;
                // Only a record row is read; other row types, such as group headers, give -1.
                if (gridRow.RowType != RowType.Record) return -1;

                DataRowView dataRowView = (DataRowView)gridRow.DataRow;
                // Unlike the Control overload, which uses Convert.ToInt32, this unboxes the ID
                // directly as int. The column must therefore hold Int32 values; another numeric
                // type or DBNull throws InvalidCastException.
                return (int)dataRowView.Row["ID"];
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// This procedure gets the ID column value for the row preceding the selected row within a grid bound to a dataset.
        /// </summary>
        /// <param name="grid">The Library Express gridEX control</param>
        /// <returns>The ID of the prior row.  Returns -1 if there is no such row.</returns>
        public static int GetIDOfPriorRowForBoundList(GridEX grid)
        {
            try
            {
                // The busy cursor is shown for the read and reset in the finally block, whichever
                // way the method exits.
                UI.ShowBusy(true);
                GridEXRow gridRow = grid.GetRow();
                if (gridRow == null) return -1;
                // Position is the current row's index in the grid, and a position below 1 has no
                // row above it. Example: a current row at position 5 leads to the row at position
                // 4. The grid's current row is not moved.
                if (gridRow.Position < 1) return -1;

                // Reset the gridRow object to the grid row now below the given selection position
                gridRow = grid.GetRow(gridRow.Position - 1);
                // The row above may be a group header or another non-record row; then -1 is
                // returned even if a record lies further up.
                if (gridRow.RowType != RowType.Record) return -1;

                DataRowView dataRowView = (DataRowView)gridRow.DataRow;
                return (int)dataRowView.Row["ID"];
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Gets the column value for a bound list.
        /// </summary>
        /// <param name="grid">The Library Express gridEX control</param>
        /// <returns>The column value of the selected grid row.  Returns -1 if no row is selected.</returns>
        public static object GetColumnValueForBoundList(GridEX grid, string columnName)
        {
            try
            {
                UI.ShowBusy(true);
                GridEXRow gridRow = grid.GetRow();
                // Both early exits return the boxed int -1, not null, so when no record is current
                // the caller gets an object equal to -1. A record whose column is empty comes back
                // as DBNull.Value.
                if (gridRow == null) return -1;
                if (gridRow.RowType != RowType.Record) return -1;

                DataRowView dataRowView = (DataRowView)gridRow.DataRow;
                // An unknown columnName makes the DataRow indexer throw an ArgumentException.
                return dataRowView.Row[columnName];
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Returns the selected row column value depending on column name.
        /// </summary>
        /// <param name="listControl">Control item to search.</param>
        /// <param name="columnName">The name of the column to search in.</param>
        /// <returns>The value that is requested or null if the name does not exist and or the row is not valid.</returns>
        public static object GetColumnValueForBoundList(Control listControl, string columnName)
        {
            if (listControl == null)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "listControl");
                throw argumentNullException;
            }
            if (columnName == String.Empty)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "columnName");
                throw argumentNullException;
            }
            // Unlike the GridEX overload, this one returns null rather than -1 when nothing is
            // selected or the control is not one of the three exact types below.
            DataRowView dataRowView = null;
            // A LIST BOX CONTROL
            if (listControl.GetType() == typeof(ListBox))
                dataRowView = (DataRowView)((ListBox)listControl).SelectedItem;
            // A GRID CONTROL
            if (listControl.GetType() == typeof(GridEX))
            {
                // A grid with no current row leaves dataRowView null, so null is returned.
                if (((GridEX)listControl).GetRow() != null)
                    dataRowView = (DataRowView)((GridEX)listControl).GetRow().DataRow;
            }
            // A COMBO BOX CONTROLS
            if (listControl.GetType() == typeof(ComboBox))
                dataRowView = (DataRowView)((ComboBox)listControl).SelectedItem;

            // DataRowView's string indexer reads the named column of the row in view; a name that
            // matches no column throws rather than returning null.
            if (dataRowView != null)
                return dataRowView[columnName];

            return null;
        }

        /// <summary>
        /// This procedure selects a row in a DataObject based on its ID.
        /// </summary>
        /// <param name="dataObject">The DataObject that serves as the bound object</param>
        /// <param name="IDColumnName">String name of the ID column to search</param>
        /// <param name="selectedRowID">The integer ID of the row to be selected.</param>
        /// <param name="control">Reference to the bound control</param>
        /// <returns>Boolean value indicating success or failure</returns>
        public static bool SetIDColumnForBoundList(DataObject dataObject, string IDColumnName, int selectedRowID, Control control)
        {
            if (control == null)
            {
                ArgumentNullException argumentNullException = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "control");
                throw argumentNullException;
            }

            // Only an exact ComboBox or ListBox is accepted. The exception is built by
            // Log.InvalidOperationException and then thrown.
            if (control.GetType() != typeof(ComboBox) && control.GetType() != typeof(ListBox))
            {
                InvalidOperationException invalidOperationException = Log.InvalidOperationException(null, MethodBase.GetCurrentMethod(), "'SetIDColumnForBoundList' can only be called on combo or list box controls.");
                throw invalidOperationException;
            }
            // FindRow's result is used directly as the list index, so the control
            // must list the DataObject's rows in the same order. A value outside the list range
            // makes the SelectedIndex setter throw ArgumentOutOfRangeException.
            if (control.GetType() == typeof(ComboBox))
                ((ComboBox)(control)).SelectedIndex = dataObject.FindRow(IDColumnName, selectedRowID);
            if (control.GetType() == typeof(ListBox))
                ((ListBox)(control)).SelectedIndex = dataObject.FindRow(IDColumnName, selectedRowID);

            // UpdateBoundControl then commits the new selection through the combo's SelectedValue
            // binding when one exists; a combo without bindings returns from it quietly.
            UpdateBoundControl(control);
            // true is returned whenever no exception was thrown.
            return true;
        }

        /// <summary>
        /// This procedure selects a row in a DataObject based on its ID.
        /// </summary>
        /// <param name="dataObject">The DataObject that serves as the bound object</param>
        /// <param name="selectedRowID">The integer ID of the row to be selected.</param>
        /// <param name="control">Reference to the bound control</param>
        /// <returns>Boolean value indicating success or failure</returns>
        public static bool SetIDColumnForBoundList(DataObject dataObject, int selectedRowID, Control control)
        {
            // A shorthand for tables whose key column is named exactly ID.
            return UI.SetIDColumnForBoundList(dataObject, "ID", selectedRowID, control);
        }

        /// <summary>
        /// Selects an item in the grid based on row id.
        /// </summary>
        /// <param name="grid">the grid to operate on</param>
        /// <param name="ID">the ID of the row to select</param>
        public static int SelectGridRowIndexByID(GridEX grid, int ID)
        {
            try
            {
                // The busy cursor covers the search and is reset in the finally block on both the
                // found and not-found paths.
                UI.ShowBusy(true);
                bool booResult = false;
                // Searches the root table's column named ID for a value equal to ID, so the grid's
                // root table must have a column with exactly that key.
                booResult = grid.Find(grid.RootTable.Columns["ID"], Janus.Windows.GridEX.ConditionOperator.Equal, ID, -1, 1);
                // When Find reports a match, the grid's current Row position is returned;
                // otherwise -1. No check box is set, despite the method name.
                if (booResult == true)
                    return grid.Row;
                else
                    return -1;
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Clears the selected value for a bound combo control.
        /// This function uses index of -1 to clear the control.
        /// </summary>
        public static void ClearSelectionForBoundComboControl(Control control)
        {
            // Both the plain ComboBox and the ComboBoxControl wrapper are cleared by setting
            // SelectedIndex to -1, the no-selection index.
            if (control.GetType() == typeof(ComboBox))
            {
                ((ComboBox)control).SelectedIndex = -1;
                ((ComboBox)control).SelectedIndex = -1;
            }
            if (control.GetType() == typeof(ComboBoxControl))
            {
                ((ComboBoxControl)control).Control.SelectedIndex = -1;
                ((ComboBoxControl)control).Control.SelectedIndex = -1;
            }
            // The cleared selection is then committed through the SelectedValue binding when the
            // control, or a wrapper's inner Control, has one.
            WriteBoundValues(control.GetType() == typeof(ComboBoxControl) ? ((ComboBoxControl)control).Control : control);
            UpdateBoundControl(control);
        }

        /// <summary>
        /// This procedure removes the Display and Value member, and Data Source reference from the control object.
        /// </summary>
        /// <param name="control">Windows Control the binding information is to be removed from.</param>
        public static void ClearDataBindingForControl(Control control)
        {
            // Only an exact ListBox is reset: DisplayMember is blanked, then DataSource is
            // dropped. Every other control type passes through untouched.
            if (control.GetType() == typeof(ListBox))
            {
                ((ListBox)control).DisplayMember = "";
                ((ListBox)control).DataSource = null;
            }
        }

        /// <summary>
        /// This procedure triggers a rebuild of a controls' data bound list
        /// </summary>
        public static void RebindControl(Control control, object dataSource)
        {
            // The CurrencyManager is the one the control's BindingContext keeps for this data
            // source. dataSource must be a list source, because a non-list source yields a
            // PropertyManager and the cast throws InvalidCastException.
            CurrencyManager currencyManager = (CurrencyManager)control.BindingContext[dataSource];
            // Refresh makes every control bound through this manager reread the list, for example
            // after rows were added or removed outside the binding.
            currencyManager.Refresh();
        }

        /// <summary>
        /// Gets an array list of DataRowView objects in the collection to access the 
        /// underlying DataSource
        /// </summary>
        /// <param name="grid">GridEX control</param>
        /// <returns>ArrayList of DataRowView objects</returns>
        public static ArrayList GetSelectedGridRows(GridEX grid)
        {
            ArrayList returnValue = new ArrayList();
            // GetCheckedRows supplies the rows whose check box is set, so a highlighted but
            // unchecked row does not count. An unchecked grid gives an empty list, never null.
            GridEXRow[] gridRows = grid.GetCheckedRows();
            foreach (GridEXRow gridRow in gridRows)
            {
                // Each DataRow added is the object the grid is bound to; for a grid over a
                // DataView, it is a DataRowView.
                if (gridRow.IsChecked == true)
                    returnValue.Add(gridRow.DataRow);
            }

            return returnValue;
        }

        /// <summary>
        /// Gets an array list of Integer IDs in the selected rows of a grid's collection
        /// of objects.
        /// </summary>
        /// <param name="grid">GridEX object</param>
        /// <returns>ArrayList Collection of IDs</returns>
        public static ArrayList GetSelectedGridRowsIDs(GridEX grid)
        {
            // Follows the same steps as GetSelectedGridRows, but each checked row is reduced to
            // its ID column, stored as a boxed int.
            ArrayList returnValue = new ArrayList();
            GridEXRow[] gridRows = grid.GetCheckedRows();
            foreach (GridEXRow gridRow in gridRows)
            {
                if (gridRow.IsChecked == true)
                {
                    // Convert.ToInt32 accepts any numeric ID type but throws on DBNull, so every
                    // checked row needs an ID value.
                    DataRowView dataRow = (DataRowView)gridRow.DataRow;
                    int value = Convert.ToInt32(dataRow["ID"]);
                    returnValue.Add(value);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Gets a list of Integer IDs in the selected rows of a grid's collection
        /// of objects.
        /// </summary>
        /// <param name="grid">GridEX object</param>
        /// <returns>List of IDs</returns>
        public static List<int> GetListOfSelectedGridRowsIDs(GridEX grid)
        {
            // Gives the same IDs as GetSelectedGridRowsIDs, in the same order, held in a List<int>
            // instead of an ArrayList of boxed values.
            List<int> returnValue = new List<int>();
            GridEXRow[] gridRows = grid.GetCheckedRows();
            foreach (GridEXRow gridRow in gridRows)
            {
                if (gridRow.IsChecked == true)
                {
                    DataRowView dataRow = (DataRowView)gridRow.DataRow;
                    int value = Convert.ToInt32(dataRow["ID"]);
                    returnValue.Add(value);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// This procedure toggles all of the check boxes on in a GridEx object.
        /// </summary>
        /// <param name="grid">GridEx object</param>
        public static void SelectGridRows(GridEX grid)
        {
            // Checks every record row by passing true to the two-argument overload.
            SelectGridRows(grid, true);
        }

        /// <summary>
        /// This procedure sets all of the check boxes in a GridEx object to the given state.
        /// </summary>
        /// <param name="grid">GridEx object</param>
        public static void SelectGridRows(GridEX grid, bool state)
        {
            // Walks positions 0 to RowCount - 1. Only record rows take the state, so group headers
            // and other row types are left as they are. Passing false clears every check box.
            for (int i = 0; i < grid.RowCount; i++)
            {
                GridEXRow gridRow = grid.GetRow(i);
                if (gridRow.RowType == RowType.Record)
                    gridRow.IsChecked = state;
            }
        }

        /// <summary>
        /// This procedure selects an individual row index
        /// </summary>
        /// <param name="grid">GridEx object</param>
        public static void SelectGridRow(GridEX grid, int index)
        {
            // An index at or past RowCount returns without change. This only sets a check mark,
            // and other rows keep their state.
            if (index >= grid.RowCount) return;
                GridEXRow gridRow = grid.GetRow(index);
                if (gridRow.RowType == RowType.Record)
                    gridRow.IsChecked = true;
        }

        /// <summary>
        /// Returns the number of selected rows in a Janus GridEx object
        /// </summary>
        /// <param name="grid">GridEx object</param>
        /// <returns>Integer count of the number of selected rows in the GridEx object.</returns>
        public static int GetCountOfSelectedGridRows(GridEX grid)
        {
            // Counts check-box selections only; highlighted but unchecked rows are not included.
            return grid.GetCheckedRows().Length;
        }

        #endregion Data Binding Methods

        #region Lock Methods
        
        /// <summary>
        /// Display the lock dialog
        /// </summary>
        /// <returns>
        /// The method returns true when the lock list was shown to the user, and false when the user 
        /// declines to view the lock or is not permitted to view it.
        /// </returns> 
        public static bool ShowLockForm()
        {
            // if the user has permissions to clear locks, then show some UI for them and let them clear the lock
            bool bAllowEditSetting = Security.MembershipRole.GetFieldAsBool("AllowEditSettings");
            // The AllowEditSettings flag read from MembershipRole decides the path. Only users
            // with it are offered the lock list; everyone else gets an error box.
            if (bAllowEditSetting == true)
            {
                // Yes opens the lock list; No returns false without showing anything further.
                if (ShowQueryDialog("This item cannot be edited because it is locked by another user.\r\n\r\nWould you like to view the lock for this item?") == DialogResult.Yes)
                {
                    // ShowDialog does not dispose a form when it closes, so the using block
                    // disposes it when the method returns from inside.
                    using (LockListForm lockForm = new LockListForm())
                    {
                        lockForm.ShowDialog();
                        // true reports only that the list was shown; whether a lock was cleared is
                        // not checked.
                        return true;
                    }
                }
                return false;
            }
            else
            {
                // Users without the flag see only this error box, and false is returned.
                UI.ShowErrorDialog("This item cannot be opened because it is locked by another user.\r\nIf necessary, consult an administrator for the software to clear the lock.");
                return false;
            }
        }

        #endregion Lock Methods
    }

}
