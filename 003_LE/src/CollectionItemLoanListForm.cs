/*
 * Shows the loans of one collection item in a fixed modal dialog. The constructor stores the given
 * loan list and media type and immediately hands both to the embedded loan-list control, with the
 * busy indicator shown during that setup. The Done button closes the dialog with Cancel, and
 * IsModified lets the caller then ask the loan list whether anything changed.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace LE
{
    public partial class CollectionItemLoanListForm : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.doneButton = new System.Windows.Forms.Button();
            this.div1Box = new System.Windows.Forms.GroupBox();
            this.loanListForItemControl = new LE.LoanListForItemControl();
            this.SuspendLayout();
            // 
            // doneButton
            // 
            this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.doneButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doneButton.Location = new System.Drawing.Point(414, 399);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(75, 25);
            this.doneButton.TabIndex = 119;
            this.doneButton.Text = "Done";
            // 
            // div1Box
            // 
            this.div1Box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.div1Box.Location = new System.Drawing.Point(-52, 388);
            this.div1Box.Name = "div1Box";
            this.div1Box.Size = new System.Drawing.Size(609, 4);
            this.div1Box.TabIndex = 120;
            this.div1Box.TabStop = false;
            // 
            // loanListForItemControl
            // 
            this.loanListForItemControl.BackColor = System.Drawing.Color.Transparent;
            this.loanListForItemControl.Disabled = false;
            this.loanListForItemControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loanListForItemControl.IsDesigning = false;
            this.loanListForItemControl.Location = new System.Drawing.Point(13, 13);
            this.loanListForItemControl.Name = "loanListForItemControl";
            this.loanListForItemControl.Size = new System.Drawing.Size(478, 364);
            this.loanListForItemControl.TabIndex = 0;
            this.loanListForItemControl.ViewOnly = false;
            // 
            // CollectionItemLoanListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 431);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.div1Box);
            this.Controls.Add(this.loanListForItemControl);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollectionItemLoanListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CollectionItemLoanListForm";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        private LoanListForItemControl loanListForItemControl;
        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.GroupBox div1Box;
    }



    public partial class CollectionItemLoanListForm : Form
    {


        private Media mediaType;
        public bool IsModified
        {
            get
            {
                return listOfCollectionLItemLoans.IsModified;
            }
        }


        private CollectionItemLoanList listOfCollectionLItemLoans;


        public CollectionItemLoanListForm(CollectionItemLoanList listOfCollectionLItemLoans, Media mediaType)
        {
            InitializeComponent();
            this.mediaType = mediaType;

            this.listOfCollectionLItemLoans = listOfCollectionLItemLoans;
            
            Open();
        }

        /// <summary>
        /// ShowBusy(false) sits in finally so the busy state is cleared even if the control's
        /// initialization throws.
        /// </summary>
        private void Open()
        {
            try
            {
                UI.ShowBusy(true);

                this.Text = "List of Loans";

                loanListForItemControl.Initialize(listOfCollectionLItemLoans, false, this.mediaType);
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }
    }
}
