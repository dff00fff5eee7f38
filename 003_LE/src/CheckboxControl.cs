/*
 * Wraps one check box without a caption and exposes it as Control, where the data binding goes.
 * A change of the tick is passed on through OnValueChanged. Disabled keeps the box enabled but
 * stops clicks and keys from changing it, while IsDesigning disables it outright.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// A yes/no field.
	/// </summary>
	public class CheckboxControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox checkBox;
		private bool isDesigning = false;
		private bool disabled = false;

		public delegate void OnValueChangedDelegate();
		public event OnValueChangedDelegate OnValueChanged;

		public CheckboxControl()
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
			this.checkBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// checkBox
			// 
			this.checkBox.BackColor = System.Drawing.Color.Transparent;
			this.checkBox.Location = new System.Drawing.Point(3, 2);
			this.checkBox.Name = "checkBox";
			this.checkBox.Size = new System.Drawing.Size(15, 15);
			this.checkBox.TabIndex = 0;
			this.checkBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// CheckboxControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.checkBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "CheckboxControl";
			this.Size = new System.Drawing.Size(26, 19);
			this.ResumeLayout(false);

		}
		#endregion

		public System.Windows.Forms.CheckBox Control
		{
			get { return checkBox; }
		}

		public bool IsDesigning
		{
			get { return isDesigning; }
			set
			{
				isDesigning = value;
				checkBox.Enabled = !isDesigning;
			}
		}

		/// <summary>
		/// Blocks the user from changing the tick; setting Checked in code still works.
		/// </summary>
		public bool Disabled
		{
			get { return disabled; }
			set
			{
				disabled = value;
				checkBox.AutoCheck = !disabled;
			}
		}

		private void checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (OnValueChanged != null)
				OnValueChanged();
		}
	}
}
