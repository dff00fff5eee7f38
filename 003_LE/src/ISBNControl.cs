/*
 * Holds a printed item's ISBN in its two forms, ISBN-10 and ISBN-13, in two text boxes that are
 * bound separately. When the user leaves one box with a valid number while the other box is
 * empty, the other form is filled in by conversion. Disabled stops typing, and IsDesigning
 * disables the control for the layout designer.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// ISBN-10 and ISBN-13 field.
	/// </summary>
	public class ISBNControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox isbn10TextBox;
		private System.Windows.Forms.TextBox isbn13TextBox;
		private System.Windows.Forms.ToolTip toolTip;

		private bool isDesigning = false;
		private bool disabled = false;

		public ISBNControl()
		{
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
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.isbn10TextBox = new System.Windows.Forms.TextBox();
			this.isbn13TextBox = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// isbn10TextBox
			// 
			this.isbn10TextBox.Location = new System.Drawing.Point(3, 3);
			this.isbn10TextBox.Name = "isbn10TextBox";
			this.isbn10TextBox.Size = new System.Drawing.Size(80, 21);
			this.isbn10TextBox.TabIndex = 0;
			this.toolTip.SetToolTip(this.isbn10TextBox, "ISBN-10");
			this.isbn10TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.isbn10TextBox.Leave += new System.EventHandler(this.isbn10TextBox_Leave);
			// 
			// isbn13TextBox
			// 
			this.isbn13TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.isbn13TextBox.Location = new System.Drawing.Point(86, 3);
			this.isbn13TextBox.Name = "isbn13TextBox";
			this.isbn13TextBox.Size = new System.Drawing.Size(100, 21);
			this.isbn13TextBox.TabIndex = 1;
			this.toolTip.SetToolTip(this.isbn13TextBox, "ISBN-13");
			this.isbn13TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
			this.isbn13TextBox.Leave += new System.EventHandler(this.isbn13TextBox_Leave);
			// 
			// ISBNControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.isbn10TextBox);
			this.Controls.Add(this.isbn13TextBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ISBNControl";
			this.Size = new System.Drawing.Size(189, 27);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Properties

		public System.Windows.Forms.TextBox ISBN10Control
		{
			get { return isbn10TextBox; }
		}

		public System.Windows.Forms.TextBox ISBN13Control
		{
			get { return isbn13TextBox; }
		}

		public bool IsDesigning
		{
			get { return isDesigning; }
			set
			{
				isDesigning = value;
				isbn10TextBox.Enabled = !isDesigning;
				isbn13TextBox.Enabled = !isDesigning;
			}
		}

		public bool Disabled
		{
			get { return disabled; }
			set { disabled = value; }
		}

		#endregion

		private void textBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (disabled)
				e.SuppressKeyPress = true;
		}

		private void isbn10TextBox_Leave(object sender, EventArgs e)
		{
			string code = Helper.StripDashesFromISBN(isbn10TextBox.Text.Trim());
			if (!disabled && isbn13TextBox.Text.Trim() == string.Empty && Helper.IsValidISBN10(code))
			{
				isbn13TextBox.Text = Helper.ConvertISBN10ToISBN13(code);
				// Mono writes a box's binding only as the focus leaves that box.
				UI.WriteBoundValues(isbn13TextBox);
			}
		}

		private void isbn13TextBox_Leave(object sender, EventArgs e)
		{
			string code = Helper.StripDashesFromISBN(isbn13TextBox.Text.Trim());
			if (!disabled && isbn10TextBox.Text.Trim() == string.Empty && Helper.IsValidISBN13(code))
			{
				isbn10TextBox.Text = Helper.ConvertISBN13ToISBN10(code);
				UI.WriteBoundValues(isbn10TextBox);
			}
		}
	}
}
