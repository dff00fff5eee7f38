/*
 * Shown by Tools > Collection Browser when the collection browser is not installed on this
 * computer. It says what the browser is and offers its install page; once installed, the same
 * command starts the browser instead of this form.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class CollectionBrowserForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// {0} is filled with the browser's product name in the constructor.
		/// </summary>
		private const string TEXT_NOTINSTALLED = "The {0} lets you and your members browse the catalogue without changing it, on any computer that can reach your database.\r\n\r\nIt is not installed on this computer. Click Install to open its install page; once it is installed, Tools > Collection Browser starts it.";

		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button installButton;
		private System.Windows.Forms.Button closeButton;

		private System.ComponentModel.IContainer components = null;

		#region Class Construction
		public CollectionBrowserForm()
		{
			InitializeComponent();

			// Title bar, header and message all take the same product name constant, so a change
			// to it reaches all three.
			this.Text = Constants.APP_COLLECTIONBROWSERPRODUCTNAME;
			this.headerLabel.Text = Constants.APP_COLLECTIONBROWSERPRODUCTNAME;
			this.messageLabel.Text = string.Format(TEXT_NOTINSTALLED, Constants.APP_COLLECTIONBROWSERPRODUCTNAME);
		}
		#endregion

		#region User Interface Methods
		private void installButton_Click(object sender, System.EventArgs e)
		{
			// Opens the target held in Constants.APP_COLLECTIONBROWSER. Setting OK then closes the
			// dialog, so the caller can tell Install apart from Close, which returns Cancel.
			Helper.OpenFile(Constants.APP_COLLECTIONBROWSER);
			this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region Clean Up
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Install is the AcceptButton, so Enter opens the install page; Close is the CancelButton,
		/// so Esc closes the form with Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.headerLabel = new System.Windows.Forms.Label();
			this.messageLabel = new System.Windows.Forms.Label();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.installButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(16, 14);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(380, 24);
			this.headerLabel.TabIndex = 0;
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(16, 48);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(380, 96);
			this.messageLabel.TabIndex = 1;
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-2, 152);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(420, 4);
			this.div1Box.TabIndex = 2;
			this.div1Box.TabStop = false;
			// 
			// installButton
			// 
			this.installButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.installButton.Location = new System.Drawing.Point(240, 164);
			this.installButton.Name = "installButton";
			this.installButton.Size = new System.Drawing.Size(75, 23);
			this.installButton.TabIndex = 3;
			this.installButton.Text = "Install";
			this.installButton.Click += new System.EventHandler(this.installButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Location = new System.Drawing.Point(321, 164);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 4;
			this.closeButton.Text = "Close";
			// 
			// CollectionBrowserForm
			// 
			this.AcceptButton = this.installButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(412, 197);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.installButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.headerLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CollectionBrowserForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
