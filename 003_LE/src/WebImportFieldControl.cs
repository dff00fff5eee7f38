/*
 * Shared layout of the one-value import fields (text, summary, number, date, time): the field name
 * in bold at the left, as in the other WebImport controls, and the value control beside it,
 * stretched with the control's width. A required field shows its name in the highlight colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public class WebImportFieldControl : UserControl
	{
		private Label fieldLabel;
		private bool isRequired;

		public string FieldName
		{
			get { return fieldLabel.Text; }
			set { fieldLabel.Text = value; }
		}

		public bool IsRequired
		{
			get { return isRequired; }
			set
			{
				isRequired = value;
				fieldLabel.ForeColor = isRequired ? SystemColors.HotTrack : SystemColors.ControlText;
			}
		}

		public WebImportFieldControl()
		{
			this.fieldLabel = new Label();
			this.fieldLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.fieldLabel.Location = new Point(14, 0);
			this.fieldLabel.Name = "fieldLabel";
			this.fieldLabel.Size = new Size(78, 30);
			this.fieldLabel.Text = "Field Name:";
			this.fieldLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.BackColor = SystemColors.Window;
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Size = new Size(390, 30);
			this.Controls.Add(this.fieldLabel);
		}

		/// <summary>
		/// Places the value control beside the field name; the widthless controls keep their own
		/// width.
		/// </summary>
		protected void AddValueControl(Control valueControl, bool stretch)
		{
			valueControl.Location = new Point(96, 4);
			if (stretch)
			{
				valueControl.Width = this.Width - 110;
				valueControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			}
			this.Controls.Add(valueControl);
		}
	}
}
