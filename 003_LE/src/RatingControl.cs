/*
 * Shows a rating from 0 to 5 in half steps as five stars, which the user sets by clicking: the
 * left half of a star gives a half step and the right half a whole one, and clicking the current
 * rating again clears it. With ShowSpinEditor a spin box beside the stars takes the same value by
 * keyboard. The value is read and written through Rating, the property the data binding uses.
 * Disabled stops the user from changing it, and IsDesigning disables the control outright.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// A star rating field.
	/// </summary>
	public class RatingControl : System.Windows.Forms.UserControl
	{
		private const int COUNT_STARS = 5;
		private const int SIZE_STAR = 16;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel starsPanel;
		private System.Windows.Forms.NumericUpDown spinEditor;

		private decimal rating = 0;
		private bool isDesigning = false;
		private bool disabled = false;
		private bool showSpinEditor = false;

		public RatingControl()
		{
			InitializeComponent();
			ToggleControls();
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
			this.starsPanel = new System.Windows.Forms.Panel();
			this.spinEditor = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.spinEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// starsPanel
			// 
			this.starsPanel.BackColor = System.Drawing.Color.Transparent;
			this.starsPanel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.starsPanel.Location = new System.Drawing.Point(3, 4);
			this.starsPanel.Name = "starsPanel";
			this.starsPanel.Size = new System.Drawing.Size(COUNT_STARS * SIZE_STAR + 2, SIZE_STAR + 2);
			this.starsPanel.TabIndex = 0;
			this.starsPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.starsPanel_Paint);
			this.starsPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.starsPanel_MouseClick);
			// 
			// spinEditor
			// 
			this.spinEditor.DecimalPlaces = 1;
			this.spinEditor.Increment = new decimal(new int[] {5, 0, 0, 65536});
			this.spinEditor.Location = new System.Drawing.Point(COUNT_STARS * SIZE_STAR + 8, 3);
			this.spinEditor.Maximum = new decimal(new int[] {COUNT_STARS, 0, 0, 0});
			this.spinEditor.Name = "spinEditor";
			this.spinEditor.Size = new System.Drawing.Size(46, 21);
			this.spinEditor.TabIndex = 1;
			this.spinEditor.ValueChanged += new System.EventHandler(this.spinEditor_ValueChanged);
			this.spinEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.spinEditor_KeyDown);
			// 
			// RatingControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.starsPanel);
			this.Controls.Add(this.spinEditor);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "RatingControl";
			this.Size = new System.Drawing.Size(140, 27);
			((System.ComponentModel.ISupportInitialize)(this.spinEditor)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties

		/// <summary>
		/// The rating, 0 to 5; values outside are clamped and rounded to a half step.
		/// </summary>
		public decimal Rating
		{
			get { return rating; }
			set
			{
				decimal newRating = Math.Round(Math.Max(0, Math.Min(COUNT_STARS, value)) * 2, MidpointRounding.AwayFromZero) / 2;
				rating = newRating;
				if (spinEditor.Value != newRating)
					spinEditor.Value = newRating;
				starsPanel.Invalidate();
			}
		}

		public bool ShowSpinEditor
		{
			get { return showSpinEditor; }
			set
			{
				showSpinEditor = value;
				ToggleControls();
			}
		}

		public bool IsDesigning
		{
			get { return isDesigning; }
			set
			{
				isDesigning = value;
				ToggleControls();
			}
		}

		public bool Disabled
		{
			get { return disabled; }
			set
			{
				disabled = value;
				ToggleControls();
			}
		}

		#endregion

		private void ToggleControls()
		{
			spinEditor.Visible = showSpinEditor;
			spinEditor.ReadOnly = disabled;
			spinEditor.Increment = disabled ? 0 : 0.5m;
			spinEditor.Enabled = !isDesigning;
			starsPanel.Enabled = !isDesigning;
			starsPanel.Cursor = disabled ? Cursors.Default : Cursors.Hand;
		}

		private void starsPanel_MouseClick(object sender, MouseEventArgs e)
		{
			if (disabled || isDesigning) return;

			// Half a star per half width: x 0..7 of the first star gives 0.5, 8..15 gives 1.
			decimal clicked = Math.Min(COUNT_STARS, (decimal)((e.X / (SIZE_STAR / 2)) + 1) / 2);
			Rating = (clicked == rating) ? 0 : clicked;
			// The stars take no focus, and Mono writes a binding only as the focus leaves it.
			UI.WriteBoundValues(this);
		}

		private void spinEditor_ValueChanged(object sender, EventArgs e)
		{
			if (spinEditor.Value != rating)
			{
				Rating = spinEditor.Value;
				// As with the stars: Mono commits a typed number only after it has written the
				// control's binding as the focus leaves it.
				UI.WriteBoundValues(this);
			}
		}

		private void spinEditor_KeyDown(object sender, KeyEventArgs e)
		{
			if (disabled)
				e.SuppressKeyPress = true;
		}

		/// <summary>
		/// Draws five stars: filled up to the rating, half filled for a half step, outlined after.
		/// </summary>
		private void starsPanel_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			Color fillColor = starsPanel.Enabled ? Color.Gold : Color.LightGray;
			using (Brush fill = new SolidBrush(fillColor))
			using (Pen outline = new Pen(Color.DarkGoldenrod))
			{
				for (int i = 0; i < COUNT_STARS; i++)
				{
					PointF[] star = GetStar(i * SIZE_STAR + SIZE_STAR / 2f, SIZE_STAR / 2f + 1, SIZE_STAR / 2f - 1);
					decimal part = rating - i;
					if (part >= 1)
						e.Graphics.FillPolygon(fill, star);
					else if (part > 0)
					{
						Region clip = e.Graphics.Clip;
						e.Graphics.SetClip(new RectangleF(i * SIZE_STAR, 0, SIZE_STAR / 2f, SIZE_STAR + 2));
						e.Graphics.FillPolygon(fill, star);
						e.Graphics.Clip = clip;
					}
					e.Graphics.DrawPolygon(outline, star);
				}
			}
		}

		private static PointF[] GetStar(float centerX, float centerY, float radius)
		{
			PointF[] points = new PointF[10];
			for (int i = 0; i < 10; i++)
			{
				double angle = Math.PI / 2 + i * Math.PI / 5;
				float r = (i % 2 == 0) ? radius : radius * 0.45f;
				points[i] = new PointF(centerX + (float)(r * Math.Cos(angle)), centerY - (float)(r * Math.Sin(angle)));
			}
			return points;
		}
	}
}
