/*
 * Shows a small fixed dialog with a status label, a marquee progress bar and an optional Cancel
 * button while the caller does long work. The caller sets Message to update the text and
 * AllowCancel to enable cancelling, then polls IsCancelled; the form never stops the work itself.
 * Message pumps the message loop so the new text can paint even while the caller keeps the UI
 * thread busy.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
    public class BusyForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button cancelButton;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts false, so the constructor's ToggleControls call gives the shorter window with
        /// Cancel disabled.
        /// </summary>
        private bool allowCancel = false;
        /// <summary>
        /// Set only by the Cancel button and never cleared in this class.
        /// </summary>
        private bool cancelled = false;

        public BusyForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Must follow InitializeComponent, because ToggleControls uses cancelButton.
            ToggleControls();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(16, 16);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(55, 13);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.Text = "Status...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(21, 35);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(227, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(173, 71);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // BusyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 103);
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.statusLabel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "BusyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please wait...";
            this.Load += new System.EventHandler(this.BusyForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }



        #endregion

        #region properties
        public string Message
        {
            get
            {
                return statusLabel.Text;
            }
            set
            {
                statusLabel.Text = value;

                // Pumping messages before and after Invalidate lets the label repaint when the
                // caller runs work on the UI thread and does not return to the message loop.
                Application.DoEvents();
                this.Invalidate();
                Application.DoEvents();
            }
        }

        public bool AllowCancel
        {
            get
            {
                return allowCancel;
            }
            set
            {
                allowCancel = value;
                ToggleControls();
            }
        }

        public bool IsCancelled
        {
            get
            {
                return cancelled;
            }
        }
        #endregion
        #region event handlers
        private void BusyForm_Load(object sender, System.EventArgs e)
        {
            progressBar.Enabled = true;

            Application.DoEvents();
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // The button is disabled so it can't be clicked again; the caller sees the request
            // only by reading IsCancelled.
            cancelled = true;
            cancelButton.Enabled = false;
        }
        #endregion
        #region helper functions
        /// <summary>
        /// At 98 pixels high the window is shorter than the 103-pixel client area laid out by the
        /// designer, so the bottom of the layout, where the Cancel button sits from y 71, is
        /// clipped; 135 shows it.
        /// </summary>
        private void ToggleControls()
        {
            if (allowCancel)
            {
                this.Size = new Size(270, 135);
                cancelButton.Enabled = true;
            }
            else
            {
                this.Size = new Size(270, 98);
                cancelButton.Enabled = false;
            }
        }
        #endregion
    }
}
