/*
 * A text box with two buttons beside it. The browse button ("...") is shown when AllowBrowsing is
 * set and raises OnButtonClickedEvent, so the host can open a picker or a list; the second button
 * is shown when AllowEditing is set and raises OnClearButtonClickedEvent, which hosts use to clear
 * or to look the value up again. Key releases in the box are passed on through OnKeyUpEvent.
 * ReadOnly stops typing in the box, Disabled also locks the buttons, and IsDesigning disables the
 * whole control for the layout designer. The box is exposed as Control for data binding.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// A text field with browse and clear buttons.
	/// </summary>
	public class EditBoxControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.Button clearButton;

		private bool isDesigning = false;
		private bool disabled = false;
		private bool allowEditing = false;
		private bool allowBrowsing = false;

		public delegate void OnButtonClickedDelegate();
		public delegate void OnClearButtonClickedDelegate();
		public delegate void OnKeyUpDelegate(KeyEventArgs e);

		public event OnButtonClickedDelegate OnButtonClickedEvent;
		public event OnClearButtonClickedDelegate OnClearButtonClickedEvent;
		public event OnKeyUpDelegate OnKeyUpEvent;

		public EditBoxControl()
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
			this.textBox = new System.Windows.Forms.TextBox();
			this.browseButton = new System.Windows.Forms.Button();
			this.clearButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox.Location = new System.Drawing.Point(3, 3);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(110, 21);
			this.textBox.TabIndex = 0;
			this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
			// 
			// browseButton
			// 
			this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.browseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.browseButton.Location = new System.Drawing.Point(115, 3);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(22, 21);
			this.browseButton.TabIndex = 1;
			this.browseButton.TabStop = false;
			this.browseButton.Text = "...";
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// clearButton
			// 
			this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.clearButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.clearButton.Location = new System.Drawing.Point(138, 3);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(22, 21);
			this.clearButton.TabIndex = 2;
			this.clearButton.TabStop = false;
			this.clearButton.Text = "X";
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// EditBoxControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.clearButton);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "EditBoxControl";
			this.Size = new System.Drawing.Size(163, 27);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Properties

		public System.Windows.Forms.TextBox Control
		{
			get { return textBox; }
		}

		/// <summary>
		/// Hides UserControl.Text, so the text read and written is the box's.
		/// </summary>
		public new string Text
		{
			get { return textBox.Text; }
			set { textBox.Text = value; }
		}

		public bool ReadOnly
		{
			get { return textBox.ReadOnly; }
			set { textBox.ReadOnly = value; }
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

		/// <summary>
		/// Swallows key presses in the box and locks the buttons; the text can still be set in
		/// code.
		/// </summary>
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
		/// Shows the second (clear) button.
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
		/// Shows the browse button.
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
		/// Shows the buttons that are allowed at the right edge and lets the box fill the rest.
		/// </summary>
		private void ToggleControls()
		{
			textBox.Enabled = !isDesigning;
			browseButton.Enabled = !isDesigning && !disabled;
			clearButton.Enabled = !isDesigning && !disabled;
			browseButton.Visible = allowBrowsing;
			clearButton.Visible = allowEditing;

			int right = this.ClientSize.Width - 2;
			if (allowEditing)
			{
				clearButton.Left = right - clearButton.Width;
				right = clearButton.Left - 1;
			}
			if (allowBrowsing)
			{
				browseButton.Left = right - browseButton.Width;
				right = browseButton.Left - 1;
			}
			textBox.Width = Math.Max(20, right - textBox.Left);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (textBox != null) ToggleControls();
		}

		private void textBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (disabled)
				e.SuppressKeyPress = true;
		}

		private void textBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (OnKeyUpEvent != null)
				OnKeyUpEvent(e);
		}

		private void browseButton_Click(object sender, System.EventArgs e)
		{
			if (disabled || isDesigning) return;
			if (OnButtonClickedEvent != null)
				OnButtonClickedEvent();
		}

		private void clearButton_Click(object sender, System.EventArgs e)
		{
			if (disabled || isDesigning) return;
			if (OnClearButtonClickedEvent != null)
				OnClearButtonClickedEvent();
		}
	}
}
