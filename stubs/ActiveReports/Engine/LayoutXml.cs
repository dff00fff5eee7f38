/*
 * Stand-in for the ActiveReports report engine: SaveLayout and LoadLayout, in an XML format of this
 * stand-in's own.
 *
 * The layout format
 * -----------------
 * <Report> holds, in this order, an optional <PageSettings>, an optional <DataSource>, an optional
 * <StyleSheet> and the <Section>s in print order. A section holds its controls, each an element
 * named after its class: Label, TextBox, ReportInfo, Line, Picture, Shape, PageBreak or
 * ChartControl. Every other setting is an attribute named after the property it sets, with
 * "Border." and "Margins." in front of the border and margin properties. An attribute left out
 * keeps the property's default, so only what differs from it needs writing:
 * - Report: Name, PrintWidth (inches, default 6.5), MasterReport.
 * - PageSettings: PaperWidth and PaperHeight (inches, default 8.5 x 11), PaperKind (a
 *   System.Drawing.Printing.PaperKind name), Orientation (Default, Portrait, Landscape),
 *   DefaultPaperSize, DefaultPaperSource, Gutter, Margins.Left/Top/Right/Bottom (default 1).
 * - DataSource: SQL, the query of an OLE DB data source. The connection string is not stored:
 *   the program sets it from its own settings before a report runs.
 * - StyleSheet: <Rule Name="" Parent="" Css=""/> elements (see StyleSheet.cs).
 * - Section: Type (PageHeader, GroupHeader, Detail, GroupFooter or PageFooter), Name, Height,
 *   CanGrow (default true), CanShrink; GroupHeader also DataField and KeepTogether; Detail also
 *   ColumnCount (default 1), ColumnDirection (DownAcross or AcrossDown) and ColumnSpacing.
 * - Every control: Name, Left, Top, Width, Height (inches within the section), DataField and
 *   Border.LeftStyle/RightStyle/TopStyle/BottomStyle (None or Solid) with Border.LeftColor etc.
 *   Label: Text, ClassName, Style (CSS), HyperLink. TextBox: the same plus OutputFormat (a .NET
 *   format string), CanGrow (default true), SummaryType (None, GrandTotal or SubTotal),
 *   SummaryGroup, DistinctField.
 *   ReportInfo: FormatString ({PageNumber}, {PageCount}, {RunDateTime:format}), ClassName, Style.
 *   Line: X1, Y1, X2, Y2, LineWeight (points, default 1), LineColor. Picture: SizeMode (Clip,
 *   Stretch, Zoom), LineWeight, LineColor and an <Image> child holding a base64 PNG. Shape: Style
 *   (Rectangle or RoundRect), RoundingRadius (percent of the shorter side), LineColor.
 * Numbers use a full stop; colours are HTML names or #RRGGBB; booleans are true or false.
 * SaveLayout writes UTF-16 with a byte order mark; LoadLayout reads UTF-8 or UTF-16 with or
 * without one and ignores the declared encoding. It replaces the report's sections, style sheet
 * and page settings; a new section keeps the BeforePrint handlers of the old section of the same
 * type and name. An unknown element or attribute is an error.
 *
 * Example: a list of loans with a page header and a page number footer.
 *
 * <?xml version="1.0" encoding="utf-16"?>
 * <Report Name="Loaned items" PrintWidth="6.5">
 *   <PageSettings PaperKind="A4" PaperWidth="8.27" PaperHeight="11.69" Margins.Left="0.75" Margins.Right="0.75" />
 *   <DataSource SQL="SELECT Title, DueDate FROM Loan ORDER BY DueDate" />
 *   <StyleSheet>
 *     <Rule Name="Normal" Css="font-family: Arial; font-size: 10pt; color: Black;" />
 *     <Rule Name="Heading1" Parent="Normal" Css="font-weight: bold; font-size: 14pt;" />
 *   </StyleSheet>
 *   <Section Type="PageHeader" Name="pageHeader" Height="0.5">
 *     <Label Name="HeaderLibraryName" Width="6.5" Height="0.3" ClassName="Heading1" Text="Demo Collection" />
 *     <Line Name="line1" Y1="0.4" X2="6.5" Y2="0.4" />
 *   </Section>
 *   <Section Type="Detail" Name="detail" Height="0.25">
 *     <TextBox Name="TitleTextBox" Width="4.5" Height="0.2" DataField="Title" Text="Title" />
 *     <TextBox Name="DueDateTextBox" Left="4.5" Width="2" Height="0.2" DataField="DueDate" OutputFormat="d" Style="text-align: right;" />
 *   </Section>
 *   <Section Type="PageFooter" Name="pageFooter" Height="0.3">
 *     <ReportInfo Name="FooterPageCount" Left="3.5" Width="3" Height="0.2" FormatString="Page {PageNumber} of {PageCount}" Style="text-align: right;" />
 *   </Section>
 * </Report>
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using DataDynamics.ActiveReports.DataSources;

namespace DataDynamics.ActiveReports.Code
{
	internal static class LayoutXml
	{
		private static readonly Type[] sectionTypes =
			{ typeof(PageHeader), typeof(GroupHeader), typeof(Detail), typeof(GroupFooter), typeof(PageFooter) };
		private static readonly Type[] controlTypes =
			{ typeof(Label), typeof(TextBox), typeof(ReportInfo), typeof(Line), typeof(Picture), typeof(Shape), typeof(PageBreak), typeof(ChartControl) };
		private static readonly string[] reportProperties = { "Name", "PrintWidth", "MasterReport" };

		internal static void Save(ActiveReport3 report, Stream stream)
		{
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, IndentChars = "\t", Encoding = Encoding.Unicode, CloseOutput = false };
			using (XmlWriter writer = XmlWriter.Create(stream, settings))
			{
				writer.WriteStartElement("Report");
				ActiveReport3 defaults = new ActiveReport3();
				foreach (string name in reportProperties)
				{
					PropertyInfo property = typeof(ActiveReport3).GetProperty(name);
					object value = property.GetValue(report, null);
					if (!Equals(value, property.GetValue(defaults, null))) writer.WriteAttributeString(name, ToText(value));
				}

				writer.WriteStartElement("PageSettings");
				WriteProperties(writer, report.PageSettings, new PageSettings(), string.Empty);
				writer.WriteEndElement();

				OleDBDataSource source = report.DataSource as OleDBDataSource;
				if (source != null)
				{
					writer.WriteStartElement("DataSource");
					if (source.SQL != null) writer.WriteAttributeString("SQL", source.SQL);
					writer.WriteEndElement();
				}

				writer.WriteStartElement("StyleSheet");
				foreach (DDCssLib.StyleSheetRule rule in report.StyleSheet.Rules)
				{
					writer.WriteStartElement("Rule");
					writer.WriteAttributeString("Name", rule.Name);
					if (!string.IsNullOrEmpty(rule.Parent)) writer.WriteAttributeString("Parent", rule.Parent);
					writer.WriteAttributeString("Css", rule.Css);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();

				for (int index = 0; index < report.Sections.Count; index++)
				{
					Section section = report.Sections[index];
					writer.WriteStartElement("Section");
					writer.WriteAttributeString("Type", section.GetType().Name);
					WriteProperties(writer, section, Activator.CreateInstance(section.GetType()), string.Empty);
					for (int control = 0; control < section.Controls.Count; control++) WriteControl(writer, section.Controls[control]);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
		}

		private static void WriteControl(XmlWriter writer, ARControl control)
		{
			writer.WriteStartElement(control.GetType().Name);
			WriteProperties(writer, control, Activator.CreateInstance(control.GetType()), string.Empty);
			Picture picture = control as Picture;
			if (picture != null && picture.Image != null)
			{
				using (MemoryStream png = new MemoryStream())
				{
					picture.Image.Save(png, ImageFormat.Png);
					writer.WriteElementString("Image", Convert.ToBase64String(png.ToArray()));
				}
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes each settable property of a plain type whose value differs from its default, and
		/// the properties of the Border and Margins inside, with their name in front.
		/// </summary>
		private static void WriteProperties(XmlWriter writer, object target, object defaults, string prefix)
		{
			List<PropertyInfo> properties = new List<PropertyInfo>(target.GetType().GetProperties());
			// Base class properties (Name, Left, Top ...) first, each class in declaration order.
			properties.Sort((a, b) => Depth(a.DeclaringType) != Depth(b.DeclaringType)
				? Depth(a.DeclaringType).CompareTo(Depth(b.DeclaringType)) : a.MetadataToken.CompareTo(b.MetadataToken));
			foreach (PropertyInfo property in properties)
			{
				if (property.GetIndexParameters().Length > 0) continue;
				object value = property.GetValue(target, null);
				if (property.PropertyType == typeof(Border) || property.PropertyType == typeof(Document.Margins))
					WriteProperties(writer, value, property.GetValue(defaults, null), prefix + property.Name + ".");
				else if (property.CanWrite && IsPlain(property.PropertyType) && !Equals(value, property.GetValue(defaults, null)))
					writer.WriteAttributeString(prefix + property.Name, ToText(value));
			}
		}

		private static int Depth(Type type)
		{
			int depth = 0;
			for (; type != null; type = type.BaseType) depth++;
			return depth;
		}

		private static bool IsPlain(Type type)
		{
			return type == typeof(string) || type == typeof(float) || type == typeof(int) || type == typeof(bool)
				|| type == typeof(Color) || type.IsEnum;
		}

		private static string ToText(object value)
		{
			if (value is float) return ((float)value).ToString("R", CultureInfo.InvariantCulture);
			if (value is bool) return (bool)value ? "true" : "false";
			if (value is Color) return ColorTranslator.ToHtml((Color)value);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		internal static void Load(ActiveReport3 report, Stream stream)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(ReadText(stream));
			XmlElement root = document.DocumentElement;
			if (root.Name != "Report") throw new InvalidDataException("A report layout starts with <Report>, not <" + root.Name + ">.");

			List<Section> oldSections = new List<Section>();
			for (int index = 0; index < report.Sections.Count; index++) oldSections.Add(report.Sections[index]);
			report.ClearLayout();
			foreach (XmlAttribute attribute in root.Attributes)
			{
				if (Array.IndexOf(reportProperties, attribute.Name) < 0) throw Unknown(attribute.Name, root.Name);
				SetProperty(report, attribute.Name, attribute.Value, root.Name);
			}

			foreach (XmlElement element in root.ChildNodes.Elements())
			{
				switch (element.Name)
				{
					case "PageSettings":
						ReadProperties(element, report.PageSettings, null);
						break;
					case "DataSource":
						OleDBDataSource source = new OleDBDataSource { SQL = element.GetAttribute("SQL") };
						if (report.DataSource is OleDBDataSource) source.ConnectionString = ((OleDBDataSource)report.DataSource).ConnectionString;
						report.DataSource = source;
						break;
					case "StyleSheet":
						foreach (XmlElement rule in element.ChildNodes.Elements())
							report.StyleSheet.Add(new DDCssLib.StyleSheetRule(rule.GetAttribute("Css"), rule.GetAttribute("Name"),
								rule.HasAttribute("Parent") ? rule.GetAttribute("Parent") : null));
						break;
					case "Section":
						report.Sections.Add(ReadSection(element, oldSections));
						break;
					default:
						throw Unknown(element.Name, root.Name);
				}
			}
		}

		private static Section ReadSection(XmlElement element, List<Section> oldSections)
		{
			Type type = Array.Find(sectionTypes, t => t.Name == element.GetAttribute("Type"));
			if (type == null) throw new InvalidDataException("Unknown section type \"" + element.GetAttribute("Type") + "\".");
			Section section = (Section)Activator.CreateInstance(type);
			ReadProperties(element, section, "Type");
			Section old = oldSections.Find(s => s.GetType() == type && s.Name == section.Name);
			if (old != null) section.TakeHandlersFrom(old);

			foreach (XmlElement child in element.ChildNodes.Elements())
			{
				Type controlType = Array.Find(controlTypes, t => t.Name == child.Name);
				if (controlType == null) throw Unknown(child.Name, "Section");
				ARControl control = (ARControl)Activator.CreateInstance(controlType);
				ReadProperties(child, control, null);
				foreach (XmlElement image in child.ChildNodes.Elements())
				{
					if (image.Name != "Image" || !(control is Picture)) throw Unknown(image.Name, child.Name);
					((Picture)control).Image = Image.FromStream(new MemoryStream(Convert.FromBase64String(image.InnerText)));
				}
				section.Controls.Add(control);
			}
			return section;
		}

		private static void ReadProperties(XmlElement element, object target, string skip)
		{
			foreach (XmlAttribute attribute in element.Attributes)
				if (attribute.Name != skip) SetProperty(target, attribute.Name, attribute.Value, element.Name);
		}

		/// <summary>
		/// Sets a property named by a path such as "Border.LeftStyle" from its text.
		/// </summary>
		private static void SetProperty(object target, string path, string text, string elementName)
		{
			string[] names = path.Split('.');
			for (int index = 0; ; index++)
			{
				PropertyInfo property = target.GetType().GetProperty(names[index]);
				if (property == null) throw Unknown(path, elementName);
				if (index == names.Length - 1)
				{
					if (!property.CanWrite || !IsPlain(property.PropertyType)) throw Unknown(path, elementName);
					property.SetValue(target, FromText(property.PropertyType, text), null);
					return;
				}
				target = property.GetValue(target, null);
			}
		}

		private static object FromText(Type type, string text)
		{
			if (type == typeof(string)) return text;
			if (type == typeof(float)) return float.Parse(text, CultureInfo.InvariantCulture);
			if (type == typeof(int)) return int.Parse(text, CultureInfo.InvariantCulture);
			if (type == typeof(bool)) return XmlConvert.ToBoolean(text.ToLowerInvariant());
			if (type == typeof(Color)) return ColorTranslator.FromHtml(text);
			return Enum.Parse(type, text);
		}

		private static Exception Unknown(string name, string elementName)
		{
			return new InvalidDataException("\"" + name + "\" is not part of <" + elementName + "> in a report layout.");
		}

		/// <summary>
		/// Reads the layout text: UTF-8 or UTF-16, told apart by a byte order mark or, without one,
		/// by the zero bytes of UTF-16.
		/// </summary>
		private static string ReadText(Stream stream)
		{
			MemoryStream copy = new MemoryStream();
			stream.CopyTo(copy);
			byte[] bytes = copy.ToArray();
			Encoding encoding = Encoding.UTF8;
			if (bytes.Length >= 2 && bytes[0] == 0xFF && bytes[1] == 0xFE) encoding = Encoding.Unicode;
			else if (bytes.Length >= 2 && bytes[0] == 0xFE && bytes[1] == 0xFF) encoding = Encoding.BigEndianUnicode;
			else if (bytes.Length >= 2 && bytes[1] == 0) encoding = Encoding.Unicode;
			else if (bytes.Length >= 2 && bytes[0] == 0) encoding = Encoding.BigEndianUnicode;
			string text = encoding.GetString(bytes).TrimStart('\uFEFF');
			// The declaration names the encoding of the bytes, which no longer matters for text.
			if (text.StartsWith("<?xml")) text = text.Substring(text.IndexOf("?>", StringComparison.Ordinal) + 2);
			return text;
		}

		private static IEnumerable<XmlElement> Elements(this XmlNodeList nodes)
		{
			foreach (XmlNode node in nodes)
				if (node is XmlElement) yield return (XmlElement)node;
		}
	}
}
