/*
 * Draws a hint box: a dark outer panel fills the control, and a light inner panel inset one pixel
 * shows it as a border. Clicks on the label or inner panel raise OnTipClicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE  {
   public class TipControl : UserControl {
      private System.Windows.Forms.Panel tip1Panel;
      private System.Windows.Forms.Panel tip2Panel;
      private System.Windows.Forms.Label textLabel;
      private System.ComponentModel.IContainer components = null;

      public delegate void OnTipClickedDelegate();
      public event OnTipClickedDelegate OnTipClicked;

      public TipControl()  {
         InitializeComponent();
      }

      protected override void Dispose(bool disposing)  {
         if(disposing && components != null)
            components.Dispose();
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.tip1Panel = new System.Windows.Forms.Panel();
         this.tip2Panel = new System.Windows.Forms.Panel();
         this.textLabel = new System.Windows.Forms.Label();
         this.tip1Panel.SuspendLayout();
         this.tip2Panel.SuspendLayout();
         this.SuspendLayout();

         // 
         // tip1Panel
         //
         this.tip1Panel.BackColor = System.Drawing.SystemColors.ControlDark;
         this.tip1Panel.Controls.Add(this.tip2Panel);
         this.tip1Panel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tip1Panel.Location = new System.Drawing.Point(0, 0);
         this.tip1Panel.Name = "tip1Panel";
         this.tip1Panel.Size = new System.Drawing.Size(132, 92);
         this.tip1Panel.TabIndex = 0;

         //
         // tip2Panel
         //
         this.tip2Panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.tip2Panel.BackColor = System.Drawing.SystemColors.Info;
         this.tip2Panel.Controls.Add(this.textLabel);
         this.tip2Panel.Location = new System.Drawing.Point(1, 1);
         this.tip2Panel.Name = "tip2Panel";
         this.tip2Panel.Size = new System.Drawing.Size(130, 90);
         this.tip2Panel.TabIndex = 0;
         this.tip2Panel.Click += new System.EventHandler( this.textLabel_Click );

         //
         // textLabel
         //
         this.textLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.textLabel.Location = new System.Drawing.Point(6, 5);
         this.textLabel.Name = "textLabel";
         this.textLabel.Size = new System.Drawing.Size(117, 80);
         this.textLabel.TabIndex = 0;
         this.textLabel.Text = "Text for tip goes here...";
         this.textLabel.Click += new System.EventHandler( this.textLabel_Click );

         //
         // TipControl
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.Transparent;
         this.Controls.Add(this.tip1Panel);
         this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Name = "TipControl";
         this.Size = new System.Drawing.Size(132, 92);
         this.tip1Panel.ResumeLayout(false);
         this.tip2Panel.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      /// <summary>
      /// Passes straight through to the label's Text.
      /// </summary>
      public string TipText { 
         get { return textLabel.Text; } 
         set { textLabel.Text = value; }
      }
      /// <summary>
      /// Skips raising the event when nothing is subscribed.
      /// </summary>
      private void textLabel_Click(object sender, System.EventArgs e) {
         if(OnTipClicked!=null)
            OnTipClicked();
      }
   }
}
