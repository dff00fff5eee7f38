/*
 * Stand-in for the ActiveReports report engine: the controls a section holds. Positions and sizes
 * are in inches from the section's top left corner. Text controls take their font, colour and
 * alignment from the style sheet rule named by ClassName and then from their own Style (CSS).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace DataDynamics.ActiveReports
{
	/// <summary>
	/// What every report control has: a name, a place, a border and an optional bound field.
	/// </summary>
	public abstract class ARControl : ISupportInitialize
	{
		private readonly Border border = new Border();
		private string name = string.Empty;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public float Left { get; set; }

		public float Top { get; set; }

		public float Width { get; set; }

		public float Height { get; set; }

		public SizeF Size
		{
			get { return new SizeF(Width, Height); }
			set
			{
				Width = value.Width;
				Height = value.Height;
			}
		}

		/// <summary>
		/// Column of the data source whose value the control shows.
		/// </summary>
		public string DataField { get; set; }

		public Border Border
		{
			get { return border; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class Border
	{
		private Color leftColor = Color.Black;
		private Color rightColor = Color.Black;
		private Color topColor = Color.Black;
		private Color bottomColor = Color.Black;

		public Color LeftColor
		{
			get { return leftColor; }
			set { leftColor = value; }
		}

		public BorderLineStyle LeftStyle { get; set; }

		public Color RightColor
		{
			get { return rightColor; }
			set { rightColor = value; }
		}

		public BorderLineStyle RightStyle { get; set; }

		public Color TopColor
		{
			get { return topColor; }
			set { topColor = value; }
		}

		public BorderLineStyle TopStyle { get; set; }

		public Color BottomColor
		{
			get { return bottomColor; }
			set { bottomColor = value; }
		}

		public BorderLineStyle BottomStyle { get; set; }
	}

	public enum BorderLineStyle
	{
		None,
		Solid
	}

	/// <summary>
	/// Fixed text; it wraps inside its box and does not grow.
	/// </summary>
	public class Label : ARControl
	{
		public string Text { get; set; }

		public string Style { get; set; }

		public string ClassName { get; set; }

		public string HyperLink { get; set; }
	}

	/// <summary>
	/// Shows its DataField's value formatted with OutputFormat (or its Text when unbound), or with
	/// SummaryType GrandTotal the sum of that field over the records read so far (SubTotal: since the
	/// group header named by SummaryGroup last printed). It grows to fit its text unless CanGrow is false.
	/// </summary>
	public class TextBox : ARControl
	{
		private bool canGrow = true;

		public string Text { get; set; }

		public string Style { get; set; }

		public string ClassName { get; set; }

		public string HyperLink { get; set; }

		public string OutputFormat { get; set; }

		public bool CanGrow
		{
			get { return canGrow; }
			set { canGrow = value; }
		}

		public SummaryType SummaryType { get; set; }

		public string SummaryGroup { get; set; }

		public string DistinctField { get; set; }
	}

	public enum SummaryType
	{
		None,
		GrandTotal,
		SubTotal
	}

	/// <summary>
	/// Text made from FormatString, whose tokens {PageNumber}, {PageCount} and {RunDateTime:format}
	/// are filled in when the pages are known.
	/// </summary>
	public class ReportInfo : ARControl
	{
		public string FormatString { get; set; }

		public string Style { get; set; }

		public string ClassName { get; set; }
	}

	/// <summary>
	/// A line from (X1, Y1) to (X2, Y2), in inches within the section.
	/// </summary>
	public class Line : ARControl
	{
		private float lineWeight = 1F;
		private Color lineColor = Color.Black;

		public float X1 { get; set; }

		public float Y1 { get; set; }

		public float X2 { get; set; }

		public float Y2 { get; set; }

		/// <summary>
		/// Pen width in points.
		/// </summary>
		public float LineWeight
		{
			get { return lineWeight; }
			set { lineWeight = value; }
		}

		public Color LineColor
		{
			get { return lineColor; }
			set { lineColor = value; }
		}
	}

	/// <summary>
	/// An image, from Image or from the bytes of ImageData, fitted into the box by SizeMode and
	/// outlined when LineWeight is above 0.
	/// </summary>
	public class Picture : ARControl
	{
		private Stream imageData;
		private Color lineColor = Color.Black;

		public Image Image { get; set; }

		public Stream ImageData
		{
			get { return imageData; }
			set
			{
				imageData = value;
				if (value != null) Image = Image.FromStream(value);
			}
		}

		public SizeModes SizeMode { get; set; }

		public float LineWeight { get; set; }

		public Color LineColor
		{
			get { return lineColor; }
			set { lineColor = value; }
		}
	}

	public enum SizeModes
	{
		Clip,
		Stretch,
		Zoom
	}

	/// <summary>
	/// A rectangle outline; RoundRect rounds its corners by RoundingRadius percent of the shorter
	/// side.
	/// </summary>
	public class Shape : ARControl
	{
		private Color lineColor = Color.Black;

		public ShapeType Style { get; set; }

		public float RoundingRadius { get; set; }

		public Color LineColor
		{
			get { return lineColor; }
			set { lineColor = value; }
		}
	}

	public enum ShapeType
	{
		Rectangle,
		RoundRect
	}

	/// <summary>
	/// What lies below its Top in the section starts on a new page.
	/// </summary>
	public class PageBreak : ARControl
	{
	}

	/// <summary>
	/// A chart placeholder: the program only looks for it; it prints nothing.
	/// </summary>
	public class ChartControl : ARControl
	{
	}
}
