/*
 * Stand-in for the ActiveReports report engine: the run. Every record of the data source is laid
 * out onto pages:
 * - each page gets the page header at its top margin and the page footer above its bottom margin;
 * - a group header prints before the first record and whenever its DataField's value changes, and
 *   its group footer (the footers pair with the headers from the inside out) closes the group;
 * - the detail prints once per record, after its BeforePrint handlers ran; with ColumnCount above 1
 *   it fills columns across then down (AcrossDown) or down then across (DownAcross);
 * - a section that does not fit on the rest of a page moves to the next one, a PageBreak control
 *   starts a new page at its Top, and a section taller than a page is cut at the page end;
 * - text wraps in its box; a text box that can grow pushes the controls below it down, and its
 *   section with them.
 * Report info text is filled in at the end, when the page count is known.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Text.RegularExpressions;
using DataDynamics.ActiveReports.Data;
using DataDynamics.ActiveReports.Document;
using DDCssLib;

namespace DataDynamics.ActiveReports
{
	internal class ReportEngine
	{
		private const float EPSILON = 0.001F;

		/// <summary>
		/// Items of one printing of a section, placed from the section's top left corner.
		/// </summary>
		private class Band
		{
			internal readonly List<PageItem> Items = new List<PageItem>();
			internal readonly List<float> Breaks = new List<float>();
			internal float Height;
		}

		private readonly ActiveReport3 report;
		private readonly List<GroupHeader> groupHeaders = new List<GroupHeader>();
		private readonly List<GroupFooter> groupFooters = new List<GroupFooter>();
		private readonly Dictionary<TextBox, decimal> totals = new Dictionary<TextBox, decimal>();
		private readonly List<Page> pages = new List<Page>();
		private readonly DateTime runTime = DateTime.Now;
		private PageHeader pageHeader;
		private PageFooter pageFooter;
		private Detail detail;
		private DataTable table;
		private float paperWidth, paperHeight, left, top, bottom, bodyTop;
		private Page page;
		private float y;
		private int column;
		private float columnTop;

		internal ReportEngine(ActiveReport3 report)
		{
			this.report = report;
		}

		internal void Run()
		{
			table = FieldCollection.Open(report.DataSource, report.DataMember);
			report.Fields.Reset(table);
			for (int index = 0; index < report.Sections.Count; index++)
			{
				Section section = report.Sections[index];
				if (section is PageHeader) pageHeader = (PageHeader)section;
				else if (section is PageFooter) pageFooter = (PageFooter)section;
				else if (section is GroupHeader) groupHeaders.Add((GroupHeader)section);
				else if (section is GroupFooter) groupFooters.Add((GroupFooter)section);
				else if (section is Detail) detail = (Detail)section;
				for (int control = 0; control < section.Controls.Count; control++)
				{
					TextBox textBox = section.Controls[control] as TextBox;
					if (textBox != null && textBox.SummaryType != SummaryType.None) totals[textBox] = 0;
				}
			}
			SetUpPaper();
			NewPage();

			if (table == null) PrintRecord(null, 0);
			else
			{
				DataRow previous = null;
				foreach (DataRow row in table.Rows)
				{
					int changed = 0;
					if (previous != null)
					{
						while (changed < groupHeaders.Count && Equals(Key(previous, changed), Key(row, changed))) changed++;
						for (int group = groupHeaders.Count - 1; group >= changed; group--) PrintGroupFooter(group);
					}
					PrintRecord(row, changed);
					previous = row;
				}
			}
			if (table == null || table.Rows.Count > 0)
				for (int group = groupHeaders.Count - 1; group >= 0; group--) PrintGroupFooter(group);
			for (int footer = groupHeaders.Count; footer < groupFooters.Count; footer++) PrintBand(groupFooters[footer]);
			FinishPage();
			FillPageNumbers();
			report.Document.SetPages(pages);
		}

		private object Key(DataRow row, int group)
		{
			string field = groupHeaders[group].DataField;
			return string.IsNullOrEmpty(field) || !row.Table.Columns.Contains(field) ? null : row[field];
		}

		/// <summary>
		/// Makes the record current, prints the group headers from the first changed group inwards,
		/// then the detail.
		/// </summary>
		private void PrintRecord(DataRow row, int firstChangedGroup)
		{
			if (row != null)
			{
				report.Fields.SetRow(row);
				foreach (TextBox textBox in new List<TextBox>(totals.Keys))
				{
					if (textBox.SummaryType == SummaryType.SubTotal
						&& groupHeaders.FindIndex(header => header.Name == textBox.SummaryGroup) >= firstChangedGroup) totals[textBox] = 0;
					if (string.IsNullOrEmpty(textBox.DataField) || !row.Table.Columns.Contains(textBox.DataField)) continue;
					object value = row[textBox.DataField];
					if (value != DBNull.Value) totals[textBox] += Convert.ToDecimal(value, CultureInfo.CurrentCulture);
				}
			}
			for (int group = firstChangedGroup; group < groupHeaders.Count; group++) PrintBand(groupHeaders[group]);
			if (detail == null) return;
			while (true)
			{
				report.LayoutAction = LayoutAction.MoveLayout | LayoutAction.NextRecord | LayoutAction.PrintSection;
				detail.OnFormat();
				if (report.LayoutAction != LayoutAction.MoveLayout) break;
				if (detail.ColumnCount > 1) PrintColumn(false);
				else y += detail.Height;
			}
			if (detail.ColumnCount > 1) PrintColumn(true);
			else PrintBand(detail);
		}

		private void PrintGroupFooter(int group)
		{
			int footer = groupHeaders.Count - 1 - group;
			if (footer >= 0 && footer < groupFooters.Count) PrintBand(groupFooters[footer]);
		}

		// -------------------------------------------------------------------------------- pages

		private void SetUpPaper()
		{
			PageSettings settings = report.PageSettings;
			paperWidth = settings.PaperWidth;
			paperHeight = settings.PaperHeight;
			if (settings.DefaultPaperSize)
			{
				try
				{
					PaperSize size = new PrinterSettings().DefaultPageSettings.PaperSize;
					if (size.Width > 0 && size.Height > 0)
					{
						paperWidth = size.Width / 100F;
						paperHeight = size.Height / 100F;
					}
				}
				catch (Exception)
				{
					// No printer: the paper size given stays.
				}
			}
			if (settings.Orientation == PageOrientation.Landscape && paperWidth < paperHeight)
			{
				float width = paperWidth;
				paperWidth = paperHeight;
				paperHeight = width;
			}
			left = settings.Margins.Left + settings.Gutter;
			top = settings.Margins.Top;
			bottom = paperHeight - settings.Margins.Bottom - (pageFooter != null ? pageFooter.Height : 0);
		}

		private void NewPage()
		{
			if (page != null) FinishPage();
			page = new Page(paperWidth, paperHeight);
			pages.Add(page);
			y = top;
			if (pageHeader != null)
			{
				Band band = Render(pageHeader, report.PrintWidth);
				Put(band.Items, left, y);
				y += band.Height;
			}
			bodyTop = y;
			columnTop = y;
			column = 0;
		}

		private void FinishPage()
		{
			if (pageFooter == null) return;
			Band band = Render(pageFooter, report.PrintWidth);
			Put(band.Items, left, bottom);
		}

		private void Put(List<PageItem> items, float x, float atY)
		{
			foreach (PageItem item in items)
			{
				item.Move(x, atY);
				page.Items.Add(item);
			}
		}

		/// <summary>
		/// Prints a section in the flow of the page: each part between page breaks starts a new
		/// page, moves to the next page when it does not fit, and is cut at the page end when it is
		/// taller than a page.
		/// </summary>
		private void PrintBand(Section section)
		{
			Band band = Render(section, report.PrintWidth);
			column = 0;
			List<float> cuts = band.Breaks.FindAll(b => b > EPSILON && b < band.Height - EPSILON);
			cuts.Sort();
			cuts.Add(band.Height);
			float start = 0;
			for (int part = 0; part < cuts.Count; part++)
			{
				if (part > 0) NewPage();
				float end = cuts[part];
				bool last = part == cuts.Count - 1;
				float from = start;
				List<PageItem> items = band.Items.FindAll(i => i.Top >= from - EPSILON && (last || i.Top < end - EPSILON));
				PrintSlice(items, start, end - start);
				start = end;
			}
		}

		private void PrintSlice(List<PageItem> items, float start, float height)
		{
			if (y + height > bottom + EPSILON && y > bodyTop + EPSILON) NewPage();
			while (height > bottom - y + EPSILON && bottom - y > 0.1F)
			{
				float available = bottom - y;
				float cut = start + available;
				List<PageItem> part = items.FindAll(i => i.Top < cut - EPSILON);
				items.RemoveAll(i => i.Top < cut - EPSILON);
				Put(part, left, y - start);
				NewPage();
				start = cut;
				height -= available;
			}
			Put(items, left, y - start);
			y += height;
		}

		/// <summary>
		/// Prints the detail in the next column of a label sheet, or leaves that place empty.
		/// </summary>
		private void PrintColumn(bool print)
		{
			int count = detail.ColumnCount;
			float width = (report.PrintWidth - (count - 1) * detail.ColumnSpacing) / count;
			Band band = print ? Render(detail, width) : new Band { Height = detail.Height };
			if (detail.ColumnDirection == ColumnDirection.AcrossDown)
			{
				if (column == 0)
				{
					if (y + band.Height > bottom + EPSILON && y > bodyTop + EPSILON) NewPage();
					columnTop = y;
				}
				Put(band.Items, left + column * (width + detail.ColumnSpacing), columnTop);
				y = Math.Max(y, columnTop + band.Height);
				column = (column + 1) % count;
			}
			else
			{
				if (y + band.Height > bottom + EPSILON && y > columnTop + EPSILON)
				{
					column++;
					y = columnTop;
					if (column == count) NewPage();
				}
				Put(band.Items, left + column * (width + detail.ColumnSpacing), y);
				y += band.Height;
			}
		}

		// ------------------------------------------------------------------------------ sections

		/// <summary>
		/// Raises BeforePrint and turns the section's controls into items, letting text boxes grow.
		/// </summary>
		private Band Render(Section section, float width)
		{
			section.OnBeforePrint();
			Band band = new Band();
			List<ARControl> controls = new List<ARControl>();
			for (int index = 0; index < section.Controls.Count; index++) controls.Add(section.Controls[index]);
			controls.Sort((a, b) => a.Top.CompareTo(b.Top));

			// Each control that grew: its bottom before growing and how far everything below it moves.
			List<KeyValuePair<float, float>> grown = new List<KeyValuePair<float, float>>();
			float lowest = 0;
			foreach (ARControl control in controls)
			{
				float shift = 0;
				foreach (KeyValuePair<float, float> g in grown)
					if (g.Key <= control.Top + EPSILON) shift = Math.Max(shift, g.Value);
				RectangleF box = new RectangleF(control.Left, control.Top + shift, control.Width, control.Height);
				float growth = RenderControl(band, control, box, section.CanGrow);
				if (growth > 0) grown.Add(new KeyValuePair<float, float>(control.Top + control.Height, shift + growth));
				AddBorder(band, control.Border, new RectangleF(box.X, box.Y, box.Width, box.Height + growth));
				lowest = Math.Max(lowest, box.Bottom + growth);
			}
			float moved = 0;
			foreach (KeyValuePair<float, float> g in grown) moved = Math.Max(moved, g.Value);
			band.Height = section.CanShrink ? Math.Min(section.Height, lowest) : section.Height;
			if (section.CanGrow) band.Height = Math.Max(band.Height + moved, lowest);
			return band;
		}

		/// <summary>
		/// Adds one control's items and returns how much taller it grew.
		/// </summary>
		private float RenderControl(Band band, ARControl control, RectangleF box, bool sectionCanGrow)
		{
			if (control is Label)
			{
				Label label = (Label)control;
				return AddText(band, box, Bound(label, label.Text, null), Style(label.ClassName, label.Style), false, null);
			}
			if (control is TextBox)
			{
				TextBox textBox = (TextBox)control;
				string text = textBox.SummaryType != SummaryType.None
					? Format(totals[textBox], textBox.OutputFormat)
					: Bound(textBox, textBox.Text, textBox.OutputFormat);
				return AddText(band, box, text, Style(textBox.ClassName, textBox.Style), textBox.CanGrow && sectionCanGrow, null);
			}
			if (control is ReportInfo)
			{
				ReportInfo info = (ReportInfo)control;
				return AddText(band, box, string.Empty, Style(info.ClassName, info.Style), false, info.FormatString ?? string.Empty);
			}
			if (control is Line)
			{
				Line line = (Line)control;
				float shift = box.Y - control.Top;
				band.Items.Add(new LineItem { From = new PointF(line.X1, line.Y1 + shift), To = new PointF(line.X2, line.Y2 + shift), Weight = line.LineWeight, Color = line.LineColor });
			}
			else if (control is Picture)
			{
				Picture picture = (Picture)control;
				if (picture.Image != null)
					band.Items.Add(new ImageItem { Bounds = box, Destination = Fit(picture.Image, box, picture.SizeMode), Image = picture.Image });
				if (picture.LineWeight > 0)
					band.Items.Add(new BoxItem { Bounds = box, LineColor = picture.LineColor, Weight = picture.LineWeight });
			}
			else if (control is Shape)
			{
				Shape shape = (Shape)control;
				float radius = shape.Style == ShapeType.RoundRect ? shape.RoundingRadius / 100F * Math.Min(box.Width, box.Height) : 0;
				band.Items.Add(new BoxItem { Bounds = box, LineColor = shape.LineColor, Weight = 1F, Radius = radius });
			}
			else if (control is PageBreak)
			{
				band.Breaks.Add(box.Y);
			}
			return 0;
		}

		private static RectangleF Fit(Image image, RectangleF box, SizeModes mode)
		{
			float imageWidth = image.Width / (image.HorizontalResolution > 0 ? image.HorizontalResolution : 96F);
			float imageHeight = image.Height / (image.VerticalResolution > 0 ? image.VerticalResolution : 96F);
			if (mode == SizeModes.Stretch || imageWidth <= 0 || imageHeight <= 0) return box;
			if (mode == SizeModes.Clip) return new RectangleF(box.X, box.Y, imageWidth, imageHeight);
			float scale = Math.Min(box.Width / imageWidth, box.Height / imageHeight);
			float width = imageWidth * scale, height = imageHeight * scale;
			return new RectangleF(box.X + (box.Width - width) / 2, box.Y + (box.Height - height) / 2, width, height);
		}

		private static void AddBorder(Band band, Border border, RectangleF box)
		{
			if (border.TopStyle != BorderLineStyle.None) band.Items.Add(new LineItem { From = new PointF(box.Left, box.Top), To = new PointF(box.Right, box.Top), Weight = 1F, Color = border.TopColor });
			if (border.BottomStyle != BorderLineStyle.None) band.Items.Add(new LineItem { From = new PointF(box.Left, box.Bottom), To = new PointF(box.Right, box.Bottom), Weight = 1F, Color = border.BottomColor });
			if (border.LeftStyle != BorderLineStyle.None) band.Items.Add(new LineItem { From = new PointF(box.Left, box.Top), To = new PointF(box.Left, box.Bottom), Weight = 1F, Color = border.LeftColor });
			if (border.RightStyle != BorderLineStyle.None) band.Items.Add(new LineItem { From = new PointF(box.Right, box.Top), To = new PointF(box.Right, box.Bottom), Weight = 1F, Color = border.RightColor });
		}

		// ---------------------------------------------------------------------------------- text

		private TextStyle Style(string className, string css)
		{
			return report.StyleSheet.Resolve(className, css);
		}

		/// <summary>
		/// The control's field value when it is bound, otherwise its own text. Without a data source
		/// bound controls show their text; a field the data has not got shows nothing.
		/// </summary>
		private string Bound(ARControl control, string text, string format)
		{
			if (string.IsNullOrEmpty(control.DataField) || table == null) return text ?? string.Empty;
			Field field = report.Fields[control.DataField];
			return field == null ? string.Empty : Format(field.Value, format);
		}

		private static string Format(object value, string format)
		{
			if (value == null || value == DBNull.Value) return string.Empty;
			IFormattable formattable = value as IFormattable;
			if (!string.IsNullOrEmpty(format) && formattable != null) return formattable.ToString(format, CultureInfo.CurrentCulture);
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Adds a text item broken into lines; returns how much taller the box grew.
		/// </summary>
		private static float AddText(Band band, RectangleF box, string text, TextStyle style, bool canGrow, string pageFormat)
		{
			if (!style.BackColor.IsEmpty) band.Items.Add(new BoxItem { Bounds = box, Fill = style.BackColor });
			TextItem item = new TextItem { Bounds = box, Style = style, PageFormat = pageFormat };
			SetLines(item, text, canGrow);
			float growth = Math.Max(0, item.Lines.Length * item.LineHeight - box.Height);
			if (canGrow && growth > 0) item.Bounds.Height += growth;
			else growth = 0;
			band.Items.Add(item);
			return growth;
		}

		private static void SetLines(TextItem item, string text, bool canGrow)
		{
			Font font = Fonts.Get(item.Style);
			item.LineHeight = Fonts.LineHeight(font);
			List<string> lines = Wrap(text, font, item.Bounds.Width);
			int fit = Math.Max(1, (int)((item.Bounds.Height + 0.01F) / item.LineHeight));
			if (!canGrow && lines.Count > fit) lines.RemoveRange(fit, lines.Count - fit);
			item.Lines = lines.ToArray();
			item.Widths = lines.ConvertAll(line => Fonts.Width(line, font)).ToArray();
		}

		private static List<string> Wrap(string text, Font font, float width)
		{
			List<string> lines = new List<string>();
			if (string.IsNullOrEmpty(text)) return lines;
			foreach (string paragraph in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
			{
				string line = string.Empty;
				foreach (string word in paragraph.Split(' '))
				{
					string longer = line.Length == 0 ? word : line + " " + word;
					if (line.Length > 0 && Fonts.Width(longer, font) > width)
					{
						lines.Add(line);
						line = word;
					}
					else line = longer;
				}
				lines.Add(line);
			}
			return lines;
		}

		/// <summary>
		/// Fills the report info items: {PageNumber}, {PageCount} and {RunDateTime}, each with an
		/// optional format after a colon.
		/// </summary>
		private void FillPageNumbers()
		{
			for (int number = 0; number < pages.Count; number++)
			{
				foreach (PageItem pageItem in pages[number].Items)
				{
					TextItem item = pageItem as TextItem;
					if (item == null || item.PageFormat == null) continue;
					int pageNumber = number + 1;
					string text = Regex.Replace(item.PageFormat, @"\{(\w+)(?::([^}]*))?\}", match =>
					{
						object value;
						switch (match.Groups[1].Value)
						{
							case "PageNumber": value = pageNumber; break;
							case "PageCount": value = pages.Count; break;
							case "RunDateTime": value = runTime; break;
							default: return match.Value;
						}
						return Format(value, match.Groups[2].Value);
					});
					SetLines(item, text, false);
				}
			}
		}
	}
}
