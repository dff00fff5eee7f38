/*
 * Shows a captioned row of three decimal NumericTextBoxControl editors for height, width and
 * depth. The constructor lays them out and then sets all three to 0. The Height, Width and Depth
 * properties pass values straight to and from the inner editors and drop any value that
 * Helper.IsValidDecimal rejects. FieldName sets the bold caption on the left.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Summary description for WebImportDimensionsControl.
	/// </summary>
	public class WebImportDimensionsControl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label fieldLabel;
		private System.Windows.Forms.Label heightLabel;
		private LE.NumericTextBoxControl heightNumericTextBox;
		private LE.NumericTextBoxControl widthNumericTextBox;
		private System.Windows.Forms.Label widthLabel;
		private LE.NumericTextBoxControl depthNumericTextBox;
		private System.Windows.Forms.Label depthLabel;

		public WebImportDimensionsControl()
		{
			// This call is required by the Windows.Forms Designer.

			InitializeComponent();
			
			// This must follow InitializeComponent, because the editors do not exist before it.
			Open();
		}

		private void Open()
		{
			// Set the height control's default value
			this.heightNumericTextBox.Control.Value = 0;

			// Set the width control's default value
			this.widthNumericTextBox.Control.Value = 0;

			// Set the depth control's default value
			this.depthNumericTextBox.Control.Value = 0;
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
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fieldLabel = new System.Windows.Forms.Label();
			this.heightLabel = new System.Windows.Forms.Label();
			this.widthLabel = new System.Windows.Forms.Label();
			this.depthLabel = new System.Windows.Forms.Label();
			this.depthNumericTextBox = new LE.NumericTextBoxControl();
			this.widthNumericTextBox = new LE.NumericTextBoxControl();
			this.heightNumericTextBox = new LE.NumericTextBoxControl();
			this.SuspendLayout();
			// 
			// fieldLabel
			// 
			this.fieldLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fieldLabel.Location = new System.Drawing.Point(14, 0);
			this.fieldLabel.Name = "fieldLabel";
			this.fieldLabel.Size = new System.Drawing.Size(89, 30);
			this.fieldLabel.TabIndex = 3;
			this.fieldLabel.Text = "Field Name:";
			this.fieldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// heightLabel
			// 
			this.heightLabel.AutoSize = true;
			this.heightLabel.Location = new System.Drawing.Point(101, 9);
			this.heightLabel.Name = "heightLabel";
			this.heightLabel.Size = new System.Drawing.Size(20, 13);
			this.heightLabel.TabIndex = 4;
			this.heightLabel.Text = "H:";
			// 
			// widthLabel
			// 
			this.widthLabel.AutoSize = true;
			this.widthLabel.Location = new System.Drawing.Point(168, 9);
			this.widthLabel.Name = "widthLabel";
			this.widthLabel.Size = new System.Drawing.Size(23, 13);
			this.widthLabel.TabIndex = 6;
			this.widthLabel.Text = "W:";
			// 
			// depthLabel
			// 
			this.depthLabel.AutoSize = true;
			this.depthLabel.Location = new System.Drawing.Point(247, 9);
			this.depthLabel.Name = "depthLabel";
			this.depthLabel.Size = new System.Drawing.Size(21, 13);
			this.depthLabel.TabIndex = 8;
			this.depthLabel.Text = "D:";
			// 
			// depthNumericTextBox
			// 
			this.depthNumericTextBox.BackColor = System.Drawing.Color.Transparent;
			this.depthNumericTextBox.Disabled = false;
			this.depthNumericTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.depthNumericTextBox.Format = Janus.Windows.GridEX.NumericEditValueType.Decimal;
			this.depthNumericTextBox.IsDesigning = false;
			this.depthNumericTextBox.Location = new System.Drawing.Point(265, 3);
			this.depthNumericTextBox.Name = "depthNumericTextBox";
			this.depthNumericTextBox.Size = new System.Drawing.Size(43, 27);
			this.depthNumericTextBox.TabIndex = 2;
			// 
			// widthNumericTextBox
			// 
			this.widthNumericTextBox.BackColor = System.Drawing.Color.Transparent;
			this.widthNumericTextBox.Disabled = false;
			this.widthNumericTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.widthNumericTextBox.Format = Janus.Windows.GridEX.NumericEditValueType.Decimal;
			this.widthNumericTextBox.IsDesigning = false;
			this.widthNumericTextBox.Location = new System.Drawing.Point(188, 3);
			this.widthNumericTextBox.Name = "widthNumericTextBox";
			this.widthNumericTextBox.Size = new System.Drawing.Size(43, 27);
			this.widthNumericTextBox.TabIndex = 1;
			// 
			// heightNumericTextBox
			// 
			this.heightNumericTextBox.BackColor = System.Drawing.Color.Transparent;
			this.heightNumericTextBox.Disabled = false;
			this.heightNumericTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.heightNumericTextBox.Format = Janus.Windows.GridEX.NumericEditValueType.Decimal;
			this.heightNumericTextBox.IsDesigning = false;
			this.heightNumericTextBox.Location = new System.Drawing.Point(116, 3);
			this.heightNumericTextBox.Name = "heightNumericTextBox";
			this.heightNumericTextBox.Size = new System.Drawing.Size(43, 27);
			this.heightNumericTextBox.TabIndex = 0;
			// 
			// WebImportDimensionsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.depthNumericTextBox);
			this.Controls.Add(this.depthLabel);
			this.Controls.Add(this.widthNumericTextBox);
			this.Controls.Add(this.widthLabel);
			this.Controls.Add(this.heightNumericTextBox);
			this.Controls.Add(this.heightLabel);
			this.Controls.Add(this.fieldLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "WebImportDimensionsControl";
			this.Size = new System.Drawing.Size(460, 31);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public string FieldName
		{
			get
			{
				return this.fieldLabel.Text;
			}
			set
			{
				this.fieldLabel.Text = value;
			}
		}

		/// <summary>
		/// Height hides Control.Height, so a caller holding this type gets the measurement, while a
		/// caller holding a Control reference gets the pixel height. Width behaves the same way.
		/// </summary>
		public object Height
		{
			get
			{
				return this.heightNumericTextBox.Control.Value;
			}
			set
			{
				// A rejected value is ignored without notice, and the previous value stays.
				if (Helper.IsValidDecimal(value))
					this.heightNumericTextBox.Control.Value = value;
			}
		}

		public object Width
		{
			get
			{
				return this.widthNumericTextBox.Control.Value;
			}
			set
			{
				if (Helper.IsValidDecimal(value))
					this.widthNumericTextBox.Control.Value = value;
			}
		}

		public object Depth
		{
			get
			{
				return this.depthNumericTextBox.Control.Value;
			}
			set
			{
				if (Helper.IsValidDecimal(value))
					this.depthNumericTextBox.Control.Value = value;
			}
		}
	}
}
