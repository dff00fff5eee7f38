/*
 * Wraps a combo box with two small buttons: an edit button that asks the host to open the list of
 * values behind the field, and a remove button that asks it to clear the field. Both are shown
 * when AllowBrowsing is set and are passed on through the control's own events, as is the closing
 * of the drop-down. AllowEditing lets the user type a new value into the box, which the host then
 * adds to its list; without it a ReadOnly box only offers the listed values. Disabled locks the
 * box and its buttons, while IsDesigning disables them for the layout designer. The inner combo is
 * exposed as Control, and the data binding goes onto it; a pick from the list is written to the
 * binding as it is made.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// A lookup field: a combo box with edit and remove buttons.
	/// </summary>
	public class ComboBoxControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ComboBox comboBox;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.ToolTip toolTip;

		private bool isDesigning = false;
		private bool disabled = false;
		private bool readOnly = false;
		private bool allowEditing = false;
		private bool allowBrowsing = false;

		public delegate void OnEditButtonClickedDelegate();
		public delegate void OnRemoveButtonClickedDelegate();
		public delegate void OnDropDownClosedDelegate();

		public event OnEditButtonClickedDelegate OnEditButtonClickedEvent;
		public event OnRemoveButtonClickedDelegate OnRemoveButtonClickedEvent;
		public event OnDropDownClosedDelegate OnDropDownClosedEvent;

		public ComboBoxControl()
		{
			InitializeComponent();
			ToggleControls();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.comboBox = new System.Windows.Forms.ComboBox();
			this.editButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// comboBox
			// 
			this.comboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox.Location = new System.Drawing.Point(3, 3);
			this.comboBox.Name = "comboBox";
			this.comboBox.Size = new System.Drawing.Size(171, 21);
			this.comboBox.TabIndex = 0;
			this.comboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
			this.comboBox.DropDownClosed += new System.EventHandler(this.comboBox_DropDownClosed);
			this.comboBox.SelectionChangeCommitted += new System.EventHandler(this.comboBox_SelectionChangeCommitted);
			// 
			// editButton
			// 
			this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(176, 3);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(22, 21);
			this.editButton.TabIndex = 1;
			this.editButton.TabStop = false;
			this.editButton.Text = "...";
			this.toolTip.SetToolTip(this.editButton, "Edit the list");
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(199, 3);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(22, 21);
			this.removeButton.TabIndex = 2;
			this.removeButton.TabStop = false;
			this.removeButton.Text = "X";
			this.toolTip.SetToolTip(this.removeButton, "Clear");
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// ComboBoxControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.comboBox);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.removeButton);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ComboBoxControl";
			this.Size = new System.Drawing.Size(223, 27);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties

		public System.Windows.Forms.ComboBox Control
		{
			get { return comboBox; }
		}

		/// <summary>
		/// Hides UserControl.Text, so the text read and written is the box's.
		/// </summary>
		public new string Text
		{
			get { return comboBox.Text; }
			set { comboBox.Text = value; }
		}

		public int SelectedIndex
		{
			get { return comboBox.SelectedIndex; }
			set { comboBox.SelectedIndex = value; }
		}

		public bool IsDesigning
		{
			get { return isDesigning; }
			set
			{
				isDesigning = value;
				ToggleControls();
			}
		}

		public bool Disabled
		{
			get { return disabled; }
			set
			{
				disabled = value;
				ToggleControls();
			}
		}

		/// <summary>
		/// Without AllowEditing, a ReadOnly box takes no typed text, only a choice from the list.
		/// </summary>
		public bool ReadOnly
		{
			get { return readOnly; }
			set
			{
				readOnly = value;
				ToggleControls();
			}
		}

		/// <summary>
		/// Lets the user type a value that is not yet in the list.
		/// </summary>
		public bool AllowEditing
		{
			get { return allowEditing; }
			set
			{
				allowEditing = value;
				ToggleControls();
			}
		}

		/// <summary>
		/// Shows the edit and remove buttons.
		/// </summary>
		public bool AllowBrowsing
		{
			get { return allowBrowsing; }
			set
			{
				allowBrowsing = value;
				ToggleControls();
			}
		}

		#endregion

		/// <summary>
		/// Applies the flags to the box and the buttons; the box widens when the buttons are
		/// hidden.
		/// </summary>
		private void ToggleControls()
		{
			ComboBoxStyle style = (allowEditing || !readOnly) ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			if (comboBox.DropDownStyle != style)
				comboBox.DropDownStyle = style;

			comboBox.Enabled = !isDesigning && !disabled;
			editButton.Visible = allowBrowsing;
			removeButton.Visible = allowBrowsing;
			editButton.Enabled = !isDesigning && !disabled;
			removeButton.Enabled = !isDesigning && !disabled;

			int right = allowBrowsing ? editButton.Left - 2 : this.ClientSize.Width - 2;
			comboBox.Width = Math.Max(20, right - comboBox.Left);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (comboBox != null) ToggleControls();
		}

		private void comboBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (disabled)
				e.SuppressKeyPress = true;
		}

		private void comboBox_DropDownClosed(object sender, System.EventArgs e)
		{
			if (OnDropDownClosedEvent != null)
				OnDropDownClosedEvent();
		}

		private void comboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// A pick from the list is written at once: Mono writes a binding only as the focus
			// leaves the box, and a save writes the box only while it holds the focus.
			UI.WriteBoundValues(comboBox);
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			if (disabled || isDesigning) return;
			if (OnEditButtonClickedEvent != null)
				OnEditButtonClickedEvent();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			if (disabled || isDesigning) return;
			if (OnRemoveButtonClickedEvent != null)
				OnRemoveButtonClickedEvent();
		}
	}
}
