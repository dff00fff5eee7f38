/*
 * Edits one entry of the current user's to-do list: subject, due date, priority, how far it is
 * done and details. It creates a new to-do with the subject it is given, such as the title of the
 * item being viewed; an empty subject gives the default one.
 * The subject, date and details are bound to the ToDo row, while priority and percentage are
 * copied into the row when OK saves it. Cancel removes a to-do that this form created.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class ToDoDetailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label subjectLabel;
		private System.Windows.Forms.TextBox subjectTextBox;
		private System.Windows.Forms.Label dueDateLabel;
		private Janus.Windows.CalendarCombo.CalendarCombo dueDateCalendarCombo;
		private System.Windows.Forms.Label priorityLabel;
		private System.Windows.Forms.ComboBox priorityComboBox;
		private System.Windows.Forms.Label percentCompleteLabel;
		private System.Windows.Forms.NumericUpDown percentCompleteNumericUpDown;
		private System.Windows.Forms.Label detailsLabel;
		private System.Windows.Forms.TextBox detailsTextBox;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// The row this form edits, created by the subject constructor; the form owns it and
		/// disposes it in Dispose.
		/// </summary>
		private ToDo toDo;

		private System.ComponentModel.IContainer components = null;

		#region Constructors
		/// <summary>
		/// Creates a new to-do with the given subject and edits it.
		/// </summary>
		public ToDoDetailForm(string subject) : this()
		{
			// Runs after the chained constructor has built the controls, so Initialize has
			// controls to bind to.
			this.toDo = new ToDo(subject);
			Initialize();
		}

		public ToDoDetailForm() : base()
		{
			InitializeComponent();
		}
		#endregion

		#region Event handling code
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}

		/// <summary>
		/// Any close that is not an OK, such as the title-bar close box, runs the same cleanup as
		/// the Cancel button.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (this.DialogResult != DialogResult.OK) this.Cancel();
			base.OnFormClosed(e);
		}
		#endregion

		#region Private methods
		private void Initialize()
		{
			try
			{
				this.Text = "To Do Details";
				// Paired with the call in finally, so the busy state is cleared even when binding
				// throws.
				UI.ShowBusy(true);

				UI.BindToControl(this.toDo, "Subject", this.subjectTextBox);
				UI.BindToControl(this.toDo, "DueDate", this.dueDateCalendarCombo);
				UI.BindToControl(this.toDo, "Details", this.detailsTextBox);

				int priority = this.toDo.GetFieldAsInt("Priority");
				// Priority is stored as the index into None, Low, Medium, High. A value outside 0
				// to 3 falls back to None, so a stored 5 shows None and a stored 2 shows Medium.
				this.priorityComboBox.SelectedIndex = (priority >= 0 && priority < this.priorityComboBox.Items.Count) ? priority : 0;
				// Clamped to 0 to 100, the control's default range, because setting Value outside
				// that range throws. A stored 150 shows as 100 and -5 as 0.
				this.percentCompleteNumericUpDown.Value = Math.Min(Math.Max(this.toDo.GetFieldAsInt("PercentComplete"), 0), 100);
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void Save()
		{
			StringList errorList = new StringList();

			// Brings the row's subject up to date with the text box before it is validated.
			UI.UpdateBoundControl(this.subjectTextBox);
			// Priority and percentage are not bound, so they are copied into the row by hand
			// before Validate reads it.
			this.toDo.SetFieldValue("Priority", this.priorityComboBox.SelectedIndex);
			this.toDo.SetFieldValue("PercentComplete", (int)this.percentCompleteNumericUpDown.Value);

			if (this.toDo.Validate(ref errorList) == false)
			{
				MessageBox.Show("Changes cannot be saved due to errors on this form." + "\r" + "\r" + errorList.Text, "Error(s)");
				// The OK button carries no DialogResult of its own, so None keeps the dialog open
				// for corrections.
				this.DialogResult = DialogResult.None;
				return;
			}

			try
			{
				UI.ShowBusy(true);
				this.toDo.Save(ref errorList);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			// Setting OK closes the modal dialog and tells OnFormClosed not to run Cancel.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool cancelled;

		private void Cancel()
		{
			if (this.cancelled) return;
			this.cancelled = true;
			// Only a row flagged NewlyCreated is removed; otherwise nothing is removed.
			if (this.toDo.NewlyCreated == true) { this.toDo.Remove(); }
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				// Bindings are cleared before the to-do is disposed, so no control is left bound
				// to a disposed row.
				UI.ClearDataBindings(this);

				if (this.toDo != null)
					this.toDo.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer code. The percentage control keeps its default 0 to 100 range with steps of 10,
		/// which the clamp in Initialize relies on.
		/// </summary>
		private void InitializeComponent()
		{
			this.subjectLabel = new System.Windows.Forms.Label();
			this.subjectTextBox = new System.Windows.Forms.TextBox();
			this.dueDateLabel = new System.Windows.Forms.Label();
			this.dueDateCalendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.priorityLabel = new System.Windows.Forms.Label();
			this.priorityComboBox = new System.Windows.Forms.ComboBox();
			this.percentCompleteLabel = new System.Windows.Forms.Label();
			this.percentCompleteNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.detailsLabel = new System.Windows.Forms.Label();
			this.detailsTextBox = new System.Windows.Forms.TextBox();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.percentCompleteNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// subjectLabel
			// 
			this.subjectLabel.AutoSize = true;
			this.subjectLabel.Location = new System.Drawing.Point(16, 16);
			this.subjectLabel.Name = "subjectLabel";
			this.subjectLabel.TabIndex = 20;
			this.subjectLabel.Text = "Subject:";
			// 
			// subjectTextBox
			// 
			this.subjectTextBox.Location = new System.Drawing.Point(120, 13);
			this.subjectTextBox.Name = "subjectTextBox";
			this.subjectTextBox.Size = new System.Drawing.Size(250, 21);
			this.subjectTextBox.TabIndex = 0;
			// 
			// dueDateLabel
			// 
			this.dueDateLabel.AutoSize = true;
			this.dueDateLabel.Location = new System.Drawing.Point(16, 45);
			this.dueDateLabel.Name = "dueDateLabel";
			this.dueDateLabel.TabIndex = 21;
			this.dueDateLabel.Text = "Due Date:";
			// 
			// dueDateCalendarCombo
			// 
			this.dueDateCalendarCombo.IsNullDate = true;
			this.dueDateCalendarCombo.Location = new System.Drawing.Point(120, 42);
			this.dueDateCalendarCombo.Name = "dueDateCalendarCombo";
			this.dueDateCalendarCombo.Nullable = true;
			this.dueDateCalendarCombo.Size = new System.Drawing.Size(130, 21);
			this.dueDateCalendarCombo.TabIndex = 1;
			// 
			// priorityLabel
			// 
			this.priorityLabel.AutoSize = true;
			this.priorityLabel.Location = new System.Drawing.Point(16, 74);
			this.priorityLabel.Name = "priorityLabel";
			this.priorityLabel.TabIndex = 22;
			this.priorityLabel.Text = "Priority:";
			// 
			// priorityComboBox
			// 
			this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.priorityComboBox.Items.AddRange(new object[] {
			"None",
			"Low",
			"Medium",
			"High"});
			this.priorityComboBox.Location = new System.Drawing.Point(120, 71);
			this.priorityComboBox.Name = "priorityComboBox";
			this.priorityComboBox.Size = new System.Drawing.Size(130, 21);
			this.priorityComboBox.TabIndex = 2;
			// 
			// percentCompleteLabel
			// 
			this.percentCompleteLabel.AutoSize = true;
			this.percentCompleteLabel.Location = new System.Drawing.Point(16, 103);
			this.percentCompleteLabel.Name = "percentCompleteLabel";
			this.percentCompleteLabel.TabIndex = 23;
			this.percentCompleteLabel.Text = "% Complete:";
			// 
			// percentCompleteNumericUpDown
			// 
			this.percentCompleteNumericUpDown.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.percentCompleteNumericUpDown.Location = new System.Drawing.Point(120, 100);
			this.percentCompleteNumericUpDown.Name = "percentCompleteNumericUpDown";
			this.percentCompleteNumericUpDown.Size = new System.Drawing.Size(60, 21);
			this.percentCompleteNumericUpDown.TabIndex = 3;
			// 
			// detailsLabel
			// 
			this.detailsLabel.AutoSize = true;
			this.detailsLabel.Location = new System.Drawing.Point(16, 132);
			this.detailsLabel.Name = "detailsLabel";
			this.detailsLabel.TabIndex = 24;
			this.detailsLabel.Text = "Details:";
			// 
			// detailsTextBox
			// 
			this.detailsTextBox.AcceptsReturn = true;
			this.detailsTextBox.Location = new System.Drawing.Point(120, 129);
			this.detailsTextBox.Multiline = true;
			this.detailsTextBox.Name = "detailsTextBox";
			this.detailsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.detailsTextBox.Size = new System.Drawing.Size(250, 90);
			this.detailsTextBox.TabIndex = 4;
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 232);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(400, 4);
			this.div1Box.TabIndex = 25;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(214, 244);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 5;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(295, 244);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// ToDoDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(386, 279);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.detailsTextBox);
			this.Controls.Add(this.detailsLabel);
			this.Controls.Add(this.percentCompleteNumericUpDown);
			this.Controls.Add(this.percentCompleteLabel);
			this.Controls.Add(this.priorityComboBox);
			this.Controls.Add(this.priorityLabel);
			this.Controls.Add(this.dueDateCalendarCombo);
			this.Controls.Add(this.dueDateLabel);
			this.Controls.Add(this.subjectTextBox);
			this.Controls.Add(this.subjectLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ToDoDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.percentCompleteNumericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
