/*
 * The selection frame of the editor layout designer. Controls taken into the layout are attached
 * to it: a click on an attached control (or on any control inside it) selects it, draws a frame
 * around it with a grip at its lower right corner, and raises OnSelectEvent. Dragging the control
 * moves it and dragging the grip resizes it; each finished drag raises OnMoveEvent or OnSizeEvent.
 * DeSelectControl removes the frame and raises OnDeSelectEvent. New labels and dividers take their
 * size from DefaultSizeForControl and DefaultSizeForDividerControl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Selects, moves and sizes the controls of an item editor while its layout is edited.
	/// </summary>
	public class SelectedEditorField
	{
		private const int WIDTH_FRAME = 2;
		private const int SIZE_GRIP = 7;

		public delegate void OnSelectDelegate(Control control);
		public delegate void OnDeSelectDelegate();
		public delegate void OnMoveDelegate();
		public delegate void OnSizeDelegate();

		public event OnSelectDelegate OnSelectEvent;
		public event OnDeSelectDelegate OnDeSelectEvent;
		public event OnMoveDelegate OnMoveEvent;
		public event OnSizeDelegate OnSizeEvent;

		private Control selectedControl = null;
		/// <summary>
		/// The four frame edges: top, bottom, left, right.
		/// </summary>
		private Label[] frame = new Label[4];
		private Label grip;
		/// <summary>
		/// Attached controls, each with the control that was attached for it (itself or an
		/// ancestor).
		/// </summary>
		private Dictionary<Control, Control> attachedControls = new Dictionary<Control, Control>();

		private bool isMoving = false;
		private bool isSizing = false;
		private bool hasChanged = false;
		private Point startOfDrag;
		private Point startLocation;
		private Size startSize;

		public SelectedEditorField()
		{
			for (int i = 0; i < frame.Length; i++)
			{
				frame[i] = new Label();
				frame[i].BackColor = SystemColors.Highlight;
				frame[i].Visible = false;
			}
			grip = new Label();
			grip.BackColor = SystemColors.Highlight;
			grip.Size = new Size(SIZE_GRIP, SIZE_GRIP);
			grip.Cursor = Cursors.SizeNWSE;
			grip.Visible = false;
			grip.MouseDown += new MouseEventHandler(grip_MouseDown);
			grip.MouseMove += new MouseEventHandler(grip_MouseMove);
			grip.MouseUp += new MouseEventHandler(grip_MouseUp);
		}

		#region Properties

		public bool IsControlSelected
		{
			get { return selectedControl != null; }
		}

		public Size DefaultSizeForControl
		{
			get { return new Size(100, 16); }
		}

		public Size DefaultSizeForDividerControl
		{
			get { return new Size(300, 8); }
		}

		#endregion

		#region Attach and select

		/// <summary>
		/// Takes a control and everything inside it into the layout, so a click on any of them
		/// selects the control.
		/// </summary>
		public void AttachControl(Control control)
		{
			AttachControl(control, control);
		}

		private void AttachControl(Control control, Control owner)
		{
			if (attachedControls.ContainsKey(control)) return;

			attachedControls.Add(control, owner);
			control.MouseDown += new MouseEventHandler(control_MouseDown);
			control.MouseMove += new MouseEventHandler(control_MouseMove);
			control.MouseUp += new MouseEventHandler(control_MouseUp);
			foreach (Control child in control.Controls)
				AttachControl(child, owner);
		}

		/// <summary>
		/// Releases a control and everything inside it from the layout.
		/// </summary>
		public void DetachControl(Control control)
		{
			foreach (Control child in control.Controls)
				DetachControl(child);

			if (!attachedControls.ContainsKey(control)) return;

			attachedControls.Remove(control);
			control.MouseDown -= new MouseEventHandler(control_MouseDown);
			control.MouseMove -= new MouseEventHandler(control_MouseMove);
			control.MouseUp -= new MouseEventHandler(control_MouseUp);
			if (control == selectedControl)
				DeSelectControl();
		}

		/// <summary>
		/// Frames the control and reports it as selected. With mouse arguments from a press on the
		/// control, a drag starts from there.
		/// </summary>
		public void SelectControl(Control control, MouseEventArgs e)
		{
			if (control == null) return;

			if (selectedControl != null && selectedControl != control)
				RemoveFrame();

			selectedControl = control;
			ShowFrame();

			if (e != null && e.Button == MouseButtons.Left)
			{
				isMoving = true;
				hasChanged = false;
				startOfDrag = Control.MousePosition;
				startLocation = control.Location;
			}

			if (OnSelectEvent != null)
				OnSelectEvent(control);
		}

		public void DeSelectControl()
		{
			isMoving = false;
			isSizing = false;
			RemoveFrame();
			selectedControl = null;

			if (OnDeSelectEvent != null)
				OnDeSelectEvent();
		}

		#endregion

		#region Frame

		private void ShowFrame()
		{
			Control parent = selectedControl.Parent;
			if (parent == null) return;

			foreach (Label edge in frame)
			{
				if (edge.Parent != parent) parent.Controls.Add(edge);
				edge.Visible = true;
				edge.BringToFront();
			}
			if (grip.Parent != parent) parent.Controls.Add(grip);
			grip.Visible = true;
			grip.BringToFront();

			PositionFrame();
		}

		private void PositionFrame()
		{
			Rectangle r = selectedControl.Bounds;
			frame[0].Bounds = new Rectangle(r.Left - WIDTH_FRAME, r.Top - WIDTH_FRAME, r.Width + 2 * WIDTH_FRAME, WIDTH_FRAME);
			frame[1].Bounds = new Rectangle(r.Left - WIDTH_FRAME, r.Bottom, r.Width + 2 * WIDTH_FRAME, WIDTH_FRAME);
			frame[2].Bounds = new Rectangle(r.Left - WIDTH_FRAME, r.Top, WIDTH_FRAME, r.Height);
			frame[3].Bounds = new Rectangle(r.Right, r.Top, WIDTH_FRAME, r.Height);
			grip.Location = new Point(r.Right - SIZE_GRIP / 2, r.Bottom - SIZE_GRIP / 2);
		}

		private void RemoveFrame()
		{
			foreach (Label edge in frame)
			{
				edge.Visible = false;
				if (edge.Parent != null) edge.Parent.Controls.Remove(edge);
			}
			grip.Visible = false;
			if (grip.Parent != null) grip.Parent.Controls.Remove(grip);
		}

		#endregion

		#region Mouse handling

		private void control_MouseDown(object sender, MouseEventArgs e)
		{
			Control owner;
			if (!attachedControls.TryGetValue((Control)sender, out owner)) return;
			SelectControl(owner, e);
		}

		private void control_MouseMove(object sender, MouseEventArgs e)
		{
			if (!isMoving || selectedControl == null) return;

			Point now = Control.MousePosition;
			selectedControl.Location = new Point(startLocation.X + now.X - startOfDrag.X, startLocation.Y + now.Y - startOfDrag.Y);
			hasChanged = true;
			PositionFrame();
		}

		private void control_MouseUp(object sender, MouseEventArgs e)
		{
			if (!isMoving) return;
			isMoving = false;

			if (hasChanged && OnMoveEvent != null)
				OnMoveEvent();
		}

		private void grip_MouseDown(object sender, MouseEventArgs e)
		{
			if (selectedControl == null || e.Button != MouseButtons.Left) return;
			isSizing = true;
			hasChanged = false;
			startOfDrag = Control.MousePosition;
			startSize = selectedControl.Size;
		}

		private void grip_MouseMove(object sender, MouseEventArgs e)
		{
			if (!isSizing || selectedControl == null) return;

			Point now = Control.MousePosition;
			selectedControl.Size = new Size(Math.Max(SIZE_GRIP, startSize.Width + now.X - startOfDrag.X),
				Math.Max(SIZE_GRIP, startSize.Height + now.Y - startOfDrag.Y));
			hasChanged = true;
			PositionFrame();
		}

		private void grip_MouseUp(object sender, MouseEventArgs e)
		{
			if (!isSizing) return;
			isSizing = false;

			if (hasChanged && OnSizeEvent != null)
				OnSizeEvent();
		}

		#endregion
	}
}
