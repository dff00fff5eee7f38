/*
 * Wraps a Keyoti RapidSpell AYTTextBox and exposes its text, multiline mode and autocomplete
 * source. Text changes and key releases are passed on through its own events. Disabled suppresses
 * key presses but leaves the box enabled, while IsDesigning disables the inner box outright.
 * Moving the mouse in or out forces a repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Summary description for TextBoxControl.
	/// </summary>
	public class TextBoxControl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Keyoti.RapidSpell.AYTTextBox textBox;

		public TextBoxControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
			// Detaches the key and text handlers wired in InitializeComponent before the base
			// disposal.
			this.textBox.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.textBox.KeyUp -= new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
			this.textBox.TextChanged -= new System.EventHandler(this.textBox_TextChanged);
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.textBox = new Keyoti.RapidSpell.AYTTextBox();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.Location = new System.Drawing.Point(3, 3);
            this.textBox.Name = "textBox";
            this.textBox.ShowCutCopyPasteContextMenu = true;
            this.textBox.Size = new System.Drawing.Size(139, 21);
            this.textBox.TabIndex = 0;
            this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox.MouseEnter += new System.EventHandler(this.textBox_MouseEnter);
            this.textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox.MouseLeave += new System.EventHandler(this.textBox_MouseLeave);
            // 
            // TextBoxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.textBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TextBoxControl";
            this.Size = new System.Drawing.Size(146, 27);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion		

		public bool IsDesigning
		{
			get { return isDesigning;}
			set 
			{
				isDesigning = value;
				// The new state is applied to the inner box at once.
				this.toggleDesigningState();
			}
		}

		public Keyoti.RapidSpell.AYTTextBox Control
		{
			get { return textBox;}
		}

		public bool Multiline
		{
			get 
			{
				return textBox.Multiline;
			}
			set 
			{
				// Turning multiline on also adds a vertical scroll bar, and turning it off leaves
				// ScrollBars as they were.
				textBox.Multiline = value;
				if (value == true)
				{
					textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical; 
				}
			}
		}

		/// <summary>
		/// This hides UserControl.Text, so through a Control reference Text is the user control's
		/// own text, not the box's.
		/// </summary>
		public string Text
		{
			get 
			{
				return textBox.Text;				
			}
			set 
			{
				textBox.Text = value;				
			}
		}

		public delegate void OnTextChangedDelegate();
		/// <summary>
		/// Raised from KeyUp, with the inner text box as the sender.
		/// </summary>
		public delegate void OnKeyPressedDelegate(Object sender, System.Windows.Forms.KeyEventArgs e);
		
		public event OnTextChangedDelegate OnTextChangedEvent;
		public event OnKeyPressedDelegate OnKeyPressedEvent;

		private bool disabled = false;
		/// <summary>
		/// This blocks only keyboard input through KeyDown, so setting Text in code still changes
		/// the content.
		/// </summary>
		public bool Disabled 
		{
			get{ return disabled;}
			set{ disabled = value;}
		}

		public System.Windows.Forms.AutoCompleteStringCollection AutoCompleteCustomSource
		{
			get { return textBox.AutoCompleteCustomSource;}
			set { textBox.AutoCompleteCustomSource = value;}
		}		

		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			// The null check covers the case where nothing has subscribed.
			if (OnTextChangedEvent != null)
			{
				OnTextChangedEvent();
			}
		}

		private void textBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (disabled)
			{
				// SuppressKeyPress also stops the KeyPress event, so the character never reaches
				// the box.
				e.SuppressKeyPress = true;
			}
		}

		private void textBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (OnKeyPressedEvent != null)
			{
				OnKeyPressedEvent(sender, e);
			}
		}
			
		private bool isDesigning = false;
        /// <summary>
        /// Enables or disables the textbox control based on its isDesigning property
        /// </summary>
		public void toggleDesigningState()
		{
			if (isDesigning)
			{
				this.textBox.Enabled = false;
			}
			else
			{
				this.textBox.Enabled = true;
			}
		}

        /// <summary>
        /// Sets the SelectionLength to 0 so no text will be selected when the control gets focus
        /// </summary>
        public void FocusWithoutSelection()
        {
            // Clears the selection only and does not move focus itself.
            textBox.SelectionLength = 0;
        }

        private void textBox_MouseEnter(object sender, System.EventArgs e)
        {
            // Forces a repaint when the pointer enters, and MouseLeave does the same when it
            // leaves.
            textBox.Invalidate();
        }

        private void textBox_MouseLeave(object sender, System.EventArgs e)
        {
            textBox.Invalidate();
        }
	}
}
