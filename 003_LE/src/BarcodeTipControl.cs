/*
 * Shows a small barcode-scanner hint next to a text box. It shows an info icon when the hint is
 * only advisory or no text box is attached, and otherwise a button that converts the scanned
 * barcode in that box into an ISBN. The InfoOnly and TextControl setters and Open all call Toggle,
 * so the visible element always matches the current state, whatever order the properties are set
 * in.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace LE
{
	/// <summary>
	/// Summary description for BarcodeTipControl.
	/// </summary>
	public class BarcodeTipControl : System.Windows.Forms.UserControl
	{
		//
		// CONSTS
		//

		const string TEXT_INFOONLY = "You can use your scanner to fill this field.";
		const string TEXT_AUTOCONVERT = "Click here to convert the barcode into an" +
			" ISBN number.";

		//
		// VARS
		//

		bool infoOnly;

		#region CONTROLS...
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button barcodeButton;
		private System.Windows.Forms.PictureBox barcodePictureBox;
		private System.ComponentModel.IContainer components = null;
		#endregion CONTROLS...

		//
		// PROPERTIES
		//

		public bool InfoOnly
		{
			get { return this.infoOnly; }
			set 
			{ 
				this.infoOnly = value;
		
				Toggle();
			}
		}
		public TextBoxControl TextControl
		{
			set 
			{ 
				this.textControl = value;
				Toggle();
			}
		}
		/// <summary>
		/// Text box whose contents are converted; while it is null, only the info icon is shown.
		/// </summary>
		TextBoxControl textControl = null;

		//
		// METHODS
		//

		#region CONS, DEST, AND INITIALIZATION...
		public BarcodeTipControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			Open();
		}
		//------------------------------------------------------------------------
		private void Open()
		{
			// Both elements are moved to the origin so whichever one Toggle shows sits in the same
			// spot, wherever the designer placed them.
			barcodePictureBox.Location = new Point(0,0);
			barcodeButton.Location = new Point(0,0);

			Toggle();
		}
		//------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion CONS, DEST, AND INITIALIZATION...

		#region HANDLER FUNCTIONS...
		//------------------------------------------------------------------------
		private void barcode_Click(object sender, System.EventArgs e)
		{
			ConvertBarcode();
		}
		#endregion HANDLER FUNCTIONS...

		#region HELPER FUNCTIONS...
		//------------------------------------------------------------------------
		private void Toggle()
		{
			// Both are hidden first, so exactly one ends up visible.
			this.barcodePictureBox.Visible = false;
			this.barcodeButton.Visible = false;

			if (this.infoOnly == true || this.textControl == null)
			{
				this.barcodePictureBox.Visible = true;
				this.toolTip.SetToolTip(barcodePictureBox, TEXT_INFOONLY);
			}
			else
			{
				this.barcodeButton.Visible = true;

				this.toolTip.SetToolTip(this.barcodeButton, String.Empty);
				this.barcodeButton.Cursor = Cursors.Hand;
				this.toolTip.SetToolTip(this.barcodeButton, TEXT_AUTOCONVERT);
			}
		}
		//------------------------------------------------------------------------
		private void ConvertBarcode()
		{
			// this is a utility function to convert a 13-digit barcode into a 10-digit
			// ISBN number

			if (this.infoOnly == true || this.textControl == null)
				return;

			// A disabled text box is left alone, and conversion also needs the global
			// AutoConvertISBNNumbers setting.
			if (this.textControl.Enabled == false)
				return;

			if (Setting.Global.AutoConvertISBNNumbers == true)
			{
				string isbn10 = Helper.AutoConvertBarcodeToISBN10(this.textControl.Text);
				// An empty result means no conversion was possible, and the scanned text is kept
				// unchanged.
				if (isbn10 != string.Empty)
				{
					this.textControl.Text = isbn10;
				}
			}
		}
		#endregion HELPER FUNCTIONS...
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeTipControl));
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.barcodeButton = new System.Windows.Forms.Button();
			this.barcodePictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.barcodePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// toolTip
			// 
			this.toolTip.IsBalloon = true;
			this.toolTip.ShowAlways = true;
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip.ToolTipTitle = "Barcode Scanner";
			// 
			// barcodeButton
			// 
			this.barcodeButton.Image = ((System.Drawing.Image)(resources.GetObject("barcodeButton.Image")));
			this.barcodeButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.barcodeButton.Location = new System.Drawing.Point(0, 0);
			this.barcodeButton.Name = "barcodeButton";
			this.barcodeButton.Size = new System.Drawing.Size(33, 24);
			this.barcodeButton.TabIndex = 0;
			this.barcodeButton.TabStop = false;
			this.barcodeButton.UseVisualStyleBackColor = true;
			this.barcodeButton.Click += new System.EventHandler(this.barcode_Click);
			// 
			// barcodePictureBox
			// 
			this.barcodePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("barcodePictureBox.Image")));
			this.barcodePictureBox.Location = new System.Drawing.Point(39, 0);
			this.barcodePictureBox.Name = "barcodePictureBox";
			this.barcodePictureBox.Size = new System.Drawing.Size(33, 24);
			this.barcodePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.barcodePictureBox.TabIndex = 2;
			this.barcodePictureBox.TabStop = false;
			// 
			// BarcodeTipControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.barcodePictureBox);
			this.Controls.Add(this.barcodeButton);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "BarcodeTipControl";
			this.Size = new System.Drawing.Size(32, 23);
			((System.ComponentModel.ISupportInitialize)(this.barcodePictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
