/*
 * Stand-in for the ActiveReports report engine: the report class the program's reports derive from.
 * A report holds its sections (page header, group headers, detail, group footers, page footer),
 * a style sheet, page settings and a data source. Run() reads the data source, lays every record
 * out onto pages (Engine/ReportEngine.cs) and leaves them in Document; SaveLayout/LoadLayout write
 * and read the layout in the XML format described in Engine/LayoutXml.cs.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using DataDynamics.ActiveReports.Code;
using DataDynamics.ActiveReports.Data;

namespace DataDynamics.ActiveReports
{
	/// <summary>
	/// A report: sections of controls placed in inches, bound to a DataSet, DataTable, DataView or
	/// an OleDBDataSource, and run into the pages of its Document.
	/// </summary>
	public class ActiveReport3 : Component, ISupportInitialize
	{
		private const float CM_PER_INCH = 2.54F;

		private readonly SectionCollection sections = new SectionCollection();
		private PageSettings pageSettings = new PageSettings();
		private readonly DDCssLib.StyleSheet styleSheet = new DDCssLib.StyleSheet();
		private readonly FieldCollection fields = new FieldCollection();
		private readonly Document.Document document = new Document.Document("ARNet Document");
		private string name = string.Empty;
		private float printWidth = 6.5F;

		public SectionCollection Sections
		{
			get { return sections; }
		}

		public PageSettings PageSettings
		{
			get { return pageSettings; }
		}

		public DDCssLib.StyleSheet StyleSheet
		{
			get { return styleSheet; }
		}

		/// <summary>
		/// The fields of the record being laid out; filled by Run from the data source's columns.
		/// </summary>
		public FieldCollection Fields
		{
			get { return fields; }
		}

		/// <summary>
		/// The pages of the last Run; the same object for the life of the report.
		/// </summary>
		public Document.Document Document
		{
			get { return document; }
		}

		/// <summary>
		/// A DataSet (with DataMember naming the table), a DataTable, a DataView or an
		/// OleDBDataSource; null runs the detail once without data.
		/// </summary>
		public object DataSource { get; set; }

		public string DataMember { get; set; }

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// Width of the report body in inches; detail columns share it.
		/// </summary>
		public float PrintWidth
		{
			get { return printWidth; }
			set { printWidth = value; }
		}

		public bool MasterReport { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// Raised when Run starts, before any section is laid out.
		/// </summary>
		public event EventHandler ReportStart;

		/// <summary>
		/// Set by a detail's Format handler; reset to all three actions for each record.
		/// </summary>
		public LayoutAction LayoutAction { get; set; }

		/// <summary>
		/// Lays every record of the data source out onto pages and puts them in Document.
		/// </summary>
		public void Run()
		{
			if (ReportStart != null) ReportStart(this, EventArgs.Empty);
			new ReportEngine(this).Run();
		}

		public void SaveLayout(string fileName)
		{
			using (FileStream stream = File.Create(fileName)) SaveLayout(stream);
		}

		/// <summary>
		/// Writes the layout as UTF-16 XML and leaves the stream open at its end.
		/// </summary>
		public void SaveLayout(Stream stream)
		{
			LayoutXml.Save(this, stream);
		}

		public void LoadLayout(string fileName)
		{
			using (FileStream stream = File.OpenRead(fileName)) LoadLayout(stream);
		}

		public void LoadLayout(Stream stream)
		{
			LayoutXml.Load(this, stream);
		}

		/// <summary>
		/// Empties the layout before LoadLayout reads another: no sections or style rules, and
		/// page settings, print width and master flag back to their defaults.
		/// </summary>
		internal void ClearLayout()
		{
			sections.Clear();
			styleSheet.Clear();
			pageSettings = new PageSettings();
			printWidth = 6.5F;
			MasterReport = false;
		}

		public static float CmToInch(float cm)
		{
			return cm / CM_PER_INCH;
		}

		public static float InchToCm(float inch)
		{
			return inch * CM_PER_INCH;
		}
	}

	/// <summary>
	/// Paper size and margins in inches.
	/// </summary>
	public class PageSettings
	{
		private readonly Document.Margins margins = new Document.Margins();
		private float paperWidth = 8.5F;
		private float paperHeight = 11F;
		private PaperKind paperKind = PaperKind.Letter;

		public float PaperWidth
		{
			get { return paperWidth; }
			set { paperWidth = value; }
		}

		public float PaperHeight
		{
			get { return paperHeight; }
			set { paperHeight = value; }
		}

		public PaperKind PaperKind
		{
			get { return paperKind; }
			set { paperKind = value; }
		}

		public Document.PageOrientation Orientation { get; set; }

		/// <summary>
		/// True takes the paper size of the default printer, where there is one.
		/// </summary>
		public bool DefaultPaperSize { get; set; }

		public bool DefaultPaperSource { get; set; }

		public Document.Margins Margins
		{
			get { return margins; }
		}

		/// <summary>
		/// Added to the left margin.
		/// </summary>
		public float Gutter { get; set; }
	}
}
