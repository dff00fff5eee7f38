/*
 * Stand-in for the ActiveReports report engine: the sections of a report and the collections that
 * hold sections and controls. Sections print in the order they were added; a section's controls
 * are placed in inches from its top left corner.
 */
using System;
using System.Collections.Generic;

namespace DataDynamics.ActiveReports
{
	/// <summary>
	/// A band of controls printed once per page, group or record.
	/// </summary>
	public abstract class Section
	{
		private readonly ControlCollection controls = new ControlCollection();
		private bool canGrow = true;
		private string name = string.Empty;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public float Height { get; set; }

		/// <summary>
		/// Lets the section grow with text boxes whose text needs more room.
		/// </summary>
		public bool CanGrow
		{
			get { return canGrow; }
			set { canGrow = value; }
		}

		/// <summary>
		/// Lets the section shrink to the bottom of its lowest control.
		/// </summary>
		public bool CanShrink { get; set; }

		public ControlCollection Controls
		{
			get { return controls; }
		}

		/// <summary>
		/// Raised each time the section is printed, after the record's fields are set and before its
		/// controls are placed on the page.
		/// </summary>
		public event EventHandler BeforePrint;

		/// <summary>
		/// Raised before the section is laid out for a record; a handler may set the report's
		/// LayoutAction to leave the place empty.
		/// </summary>
		public event EventHandler Format;

		/// <summary>
		/// Lets a section read from a layout keep the handlers of the section it replaces.
		/// </summary>
		internal void TakeHandlersFrom(Section section)
		{
			BeforePrint = section.BeforePrint;
			Format = section.Format;
		}

		internal void OnFormat()
		{
			if (Format != null) Format(this, EventArgs.Empty);
		}

		internal void OnBeforePrint()
		{
			if (BeforePrint != null) BeforePrint(this, EventArgs.Empty);
		}
	}

	public class PageHeader : Section
	{
	}

	public class PageFooter : Section
	{
	}

	/// <summary>
	/// Printed before the first record and whenever the value of DataField changes.
	/// </summary>
	public class GroupHeader : Section
	{
		public string DataField { get; set; }

		/// <summary>
		/// Kept for the layout: a section is only ever split when it is taller than a page.
		/// </summary>
		public bool KeepTogether { get; set; }
	}

	/// <summary>
	/// Closes the group header at the same distance from the detail.
	/// </summary>
	public class GroupFooter : Section
	{
	}

	/// <summary>
	/// Printed once per record, in ColumnCount columns ColumnSpacing inches apart.
	/// </summary>
	public class Detail : Section
	{
		private int columnCount = 1;

		public int ColumnCount
		{
			get { return columnCount; }
			set { columnCount = value; }
		}

		public ColumnDirection ColumnDirection { get; set; }

		public float ColumnSpacing { get; set; }
	}

	/// <summary>
	/// What the engine does with the detail after its Format event: MoveLayout alone leaves the place
	/// empty and formats the same record again.
	/// </summary>
	[Flags]
	public enum LayoutAction
	{
		MoveLayout = 1,
		NextRecord = 2,
		PrintSection = 4
	}

	/// <summary>
	/// Order in which detail columns fill.
	/// </summary>
	public enum ColumnDirection
	{
		DownAcross,
		AcrossDown
	}

	public class SectionCollection
	{
		private readonly List<Section> sections = new List<Section>();

		public int Count
		{
			get { return sections.Count; }
		}

		public Section this[int index]
		{
			get { return sections[index]; }
		}

		public void Add(Section section)
		{
			sections.Add(section);
		}

		internal void Clear()
		{
			sections.Clear();
		}
	}

	public class ControlCollection
	{
		private readonly List<ARControl> controls = new List<ARControl>();

		public int Count
		{
			get { return controls.Count; }
		}

		public ARControl this[int index]
		{
			get { return controls[index]; }
		}

		/// <summary>
		/// The control of that name, or null.
		/// </summary>
		public ARControl this[string name]
		{
			get { return controls.Find(c => c.Name == name); }
		}

		public void Add(ARControl control)
		{
			controls.Add(control);
		}

		public void AddRange(ARControl[] range)
		{
			controls.AddRange(range);
		}

		internal void Clear()
		{
			controls.Clear();
		}
	}
}
