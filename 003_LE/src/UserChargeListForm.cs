/*
 * Shows a modal picker of a user's unsettled charges and hands back the chosen charge through ID.
 * The constructor stores the user ID and calls Open, which loads a ChargeList into the list
 * control and routes the control's double-click to Close. Close copies the selected ID and ends
 * the dialog with OK. Done runs Cancel, which sets ID to -1, so callers should read ID after
 * ShowDialog and treat -1 as no choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
  public class UserChargeListForm : Form
  {
    private PictureBox chargesPictureBox;
    private Label headerLabel;
    private Label divLabel;
    private UserChargeListControl userChargeListControl;
    private Button doneButton;

    /// <summary>
    /// Holds -1 after a cancel or before any double-click; otherwise it is the control's ID at the
    /// moment of the double-click.
    /// </summary>
    public int ID
    {
      get { return this.IDOfSelectedRow; }
    }

    private ChargeList listOfCharges;
    private int IDOfUser;
    private int IDOfSelectedRow;
    private System.ComponentModel.IContainer components = null;
    
    public UserChargeListForm(int userID)
    {
      // InitializeComponent must run first because Open uses userChargeListControl, and the user
      // ID must be stored before Open passes it to ChargeList.
      InitializeComponent();
      this.IDOfUser = userID;
      Open();
    }

    private void doneButton_Click(object sender, EventArgs e)
    {
      Cancel();
    }

    private void Open()
    {
      // Open the form, clear the selected ID and load the data
      try
      {
        this.Text = "User Charges";
        // The finally block turns the busy state off even if loading throws, and the exception
        // still leaves the constructor.
        UI.ShowBusy(true);
        this.IDOfSelectedRow = -1;
        bool isReadOnly = false;
        bool ignoreDisputed = false;
        this.listOfCharges = new ChargeList(this.IDOfUser, isReadOnly, ignoreDisputed);
        bool showOnlyActiveCharges = true;
        this.userChargeListControl.Initialize(this.listOfCharges, showOnlyActiveCharges);
        this.userChargeListControl.OnDoubleClicked += new UserChargeListControl.OnDoubelClickedDelegate(Close);
      }
      finally
      {
        UI.ShowBusy(false);
      }
    }

    private void Close()
    {
      // Save the selected ID and close the dialog
      this.IDOfSelectedRow = this.userChargeListControl.ID;
      // Setting DialogResult on a modal form closes it.
      DialogResult = DialogResult.OK;
    }

    private void Cancel()
    {
      // Do not save the selected ID
      this.IDOfSelectedRow = -1;
      DialogResult = DialogResult.Cancel;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // Removing the handler drops the control's reference back to this form.
      this.userChargeListControl.OnDoubleClicked -= new UserChargeListControl.OnDoubelClickedDelegate(Close);
      if (this.listOfCharges != null)
        this.listOfCharges.Dispose();
      UI.ClearDataBindings(this);
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserChargeListForm));
      this.chargesPictureBox = new System.Windows.Forms.PictureBox();
      this.headerLabel = new System.Windows.Forms.Label();
      this.divLabel = new System.Windows.Forms.Label();
      this.doneButton = new System.Windows.Forms.Button();
      this.userChargeListControl = new LE.UserChargeListControl();
      ((System.ComponentModel.ISupportInitialize)(this.chargesPictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // chargesPictureBox
      // 
      this.chargesPictureBox.BackColor = System.Drawing.Color.Transparent;
      this.chargesPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("chargesPictureBox.Image")));
      this.chargesPictureBox.Location = new System.Drawing.Point(16, 16);
      this.chargesPictureBox.Name = "chargesPictureBox";
      this.chargesPictureBox.Size = new System.Drawing.Size(32, 32);
      this.chargesPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.chargesPictureBox.TabIndex = 130;
      this.chargesPictureBox.TabStop = false;
      // 
      // headerLabel
      // 
      this.headerLabel.Location = new System.Drawing.Point(55, 16);
      this.headerLabel.Name = "headerLabel";
      this.headerLabel.Size = new System.Drawing.Size(360, 32);
      this.headerLabel.TabIndex = 131;
      this.headerLabel.Text = "This list shows all the charges for the user\'s account that are currently unsettl" +
          "ed. Double click to select an item.";
      // 
      // divLabel
      // 
      this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.divLabel.Location = new System.Drawing.Point(-1, 296);
      this.divLabel.Name = "divLabel";
      this.divLabel.Size = new System.Drawing.Size(430, 2);
      this.divLabel.TabIndex = 134;
      // 
      // doneButton
      // 
      this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.doneButton.Location = new System.Drawing.Point(337, 306);
      this.doneButton.Name = "doneButton";
      this.doneButton.Size = new System.Drawing.Size(75, 25);
      this.doneButton.TabIndex = 2;
      this.doneButton.Text = "Done";
      this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
      // 
      // userChargeListControl
      // 
      this.userChargeListControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.userChargeListControl.BackColor = System.Drawing.Color.Transparent;
      this.userChargeListControl.Disabled = false;
      this.userChargeListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.userChargeListControl.IsDirty = false;
      this.userChargeListControl.Location = new System.Drawing.Point(54, 49);
      this.userChargeListControl.Name = "userChargeListControl";
      this.userChargeListControl.Size = new System.Drawing.Size(361, 233);
      this.userChargeListControl.TabIndex = 1;
      // 
      // UserChargeListForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(428, 339);
      this.Controls.Add(this.doneButton);
      this.Controls.Add(this.userChargeListControl);
      this.Controls.Add(this.divLabel);
      this.Controls.Add(this.headerLabel);
      this.Controls.Add(this.chargesPictureBox);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "UserChargeListForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "UserChargeListForm";
      ((System.ComponentModel.ISupportInitialize)(this.chargesPictureBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
