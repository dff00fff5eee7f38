/*
 * Stand-in for the ActiveReports exports: PDF (through the plain writer in Engine/PdfWriter.cs),
 * RTF (the pages' text in reading order, one paragraph per line of the page, a page break between
 * pages) and HTML (each page a box with its text, lines, boxes and images placed as on paper).
 * Each export writes the pages of a run Document to a file or to a stream it leaves open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using DataDynamics.ActiveReports.Document;
using DDCssLib;

namespace DataDynamics.ActiveReports.Export.Pdf
{
	public class PdfExport
	{
		private readonly PdfExportOptions options = new PdfExportOptions();
		private readonly PdfSecurity security = new PdfSecurity();

		public PdfExportOptions Options
		{
			get { return options; }
		}

		public PdfSecurity Security
		{
			get { return security; }
		}

		public void Export(Document.Document document, string filePath)
		{
			using (FileStream stream = File.Create(filePath)) Export(document, stream);
		}

		public void Export(Document.Document document, Stream stream)
		{
			new PdfWriter().Write(document, stream, options.Application);
		}
	}

	public class PdfExportOptions
	{
		/// <summary>
		/// Written as the creator of the PDF file.
		/// </summary>
		public string Application { get; set; }
	}

	/// <summary>
	/// What readers may do with the file. The file is not encrypted, so every action stays allowed
	/// whatever is chosen here.
	/// </summary>
	public class PdfSecurity
	{
		public PdfPermissions Permissions { get; set; }
	}

	[Flags]
	public enum PdfPermissions
	{
		None = 0,
		AllowPrint = 4,
		AllowModify = 8,
		AllowCopy = 16,
		AllowModifyAnnotations = 32,
		AllowFillIn = 256,
		AllowAccessibleReaders = 512,
		AllowAssembly = 1024
	}
}

namespace DataDynamics.ActiveReports.Export.Rtf
{
	public class RtfExport
	{
		/// <summary>
		/// Lines and boxes are not written either way: the RTF holds the text.
		/// </summary>
		public bool EnableShapes { get; set; }

		public void Export(Document.Document document, string filePath)
		{
			using (FileStream stream = File.Create(filePath)) Export(document, stream);
		}

		public void Export(Document.Document document, Stream stream)
		{
			List<string> fonts = new List<string>();
			List<Color> colors = new List<Color>();
			StringBuilder body = new StringBuilder();
			for (int number = 0; number < document.Pages.Count; number++)
			{
				if (number > 0) body.Append("\\page\n");
				List<TextItem> texts = document.Pages[number].TextInReadingOrder();
				for (int index = 0; index < texts.Count; index++)
				{
					TextItem first = texts[index];
					body.Append("\\pard").Append(first.Style.Align == StringAlignment.Far ? "\\qr" : first.Style.Align == StringAlignment.Center ? "\\qc" : "\\ql");
					// Items side by side on the page share a paragraph, a tab apart.
					for (; index < texts.Count && Math.Abs(texts[index].Bounds.Y - first.Bounds.Y) <= 0.05F; index++)
					{
						TextItem item = texts[index];
						if (item != first) body.Append("\\tab");
						if (!fonts.Contains(item.Style.Family)) fonts.Add(item.Style.Family);
						if (!colors.Contains(item.Style.Color)) colors.Add(item.Style.Color);
						body.Append("{\\f").Append(fonts.IndexOf(item.Style.Family)).Append("\\fs").Append((int)(item.Style.Size * 2))
							.Append("\\cf").Append(colors.IndexOf(item.Style.Color) + 1)
							.Append(item.Style.Bold ? "\\b" : "").Append(item.Style.Italic ? "\\i" : "").Append(item.Style.Underline ? "\\ul" : "").Append(' ')
							.Append(Escape(string.Join(" ", item.Lines))).Append('}');
					}
					index--;
					body.Append("\\par\n");
				}
			}
			StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl");
			for (int font = 0; font < fonts.Count; font++) rtf.Append("{\\f").Append(font).Append(' ').Append(Escape(fonts[font])).Append(";}");
			rtf.Append("}{\\colortbl;");
			foreach (Color color in colors) rtf.Append("\\red").Append(color.R).Append("\\green").Append(color.G).Append("\\blue").Append(color.B).Append(';');
			rtf.Append("}\n").Append(body).Append('}');
			byte[] bytes = Encoding.ASCII.GetBytes(rtf.ToString());
			stream.Write(bytes, 0, bytes.Length);
		}

		private static string Escape(string text)
		{
			StringBuilder escaped = new StringBuilder();
			foreach (char character in text)
			{
				if (character == '\\' || character == '{' || character == '}') escaped.Append('\\').Append(character);
				else if (character > 127) escaped.Append("\\u").Append((int)(short)character).Append('?');
				else escaped.Append(character);
			}
			return escaped.ToString();
		}
	}
}

namespace DataDynamics.ActiveReports.Export.Html
{
	public class HtmlExport
	{
		public string Title { get; set; }

		public void Export(Document.Document document, string filePath)
		{
			using (FileStream stream = File.Create(filePath)) Export(document, stream);
		}

		public void Export(Document.Document document, Stream stream)
		{
			using (StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false), 4096, true))
			{
				writer.Write("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Title ?? string.Empty) + "</title>\n");
				writer.Write("<style>body{background:#ccc} .page{position:relative;overflow:hidden;background:#fff;margin:12px auto} .page div,.page img,.page svg{position:absolute;margin:0} .page div{white-space:pre}</style>\n</head><body>\n");
				foreach (Page page in document.Pages)
				{
					writer.Write("<div class=\"page\" style=\"width:{0}in;height:{1}in\">\n", In(page.Width), In(page.Height));
					writer.Write("<svg style=\"left:0;top:0\" width=\"{0}in\" height=\"{1}in\" viewBox=\"0 0 {2} {3}\">", In(page.Width), In(page.Height), In(page.Width * 72), In(page.Height * 72));
					foreach (PageItem pageItem in page.Items) WriteShape(writer, pageItem);
					writer.Write("</svg>\n");
					foreach (PageItem pageItem in page.Items)
					{
						if (pageItem is TextItem) WriteText(writer, (TextItem)pageItem);
						else if (pageItem is ImageItem) WriteImage(writer, (ImageItem)pageItem);
					}
					writer.Write("</div>\n");
				}
				writer.Write("</body></html>\n");
			}
		}

		private static void WriteShape(StreamWriter writer, PageItem pageItem)
		{
			if (pageItem is LineItem)
			{
				LineItem line = (LineItem)pageItem;
				writer.Write("<line x1=\"{0}\" y1=\"{1}\" x2=\"{2}\" y2=\"{3}\" stroke=\"{4}\" stroke-width=\"{5}\"/>",
					In(line.From.X * 72), In(line.From.Y * 72), In(line.To.X * 72), In(line.To.Y * 72), Html(line.Color), In(Math.Max(line.Weight, 0.5F)));
			}
			else if (pageItem is BoxItem)
			{
				BoxItem box = (BoxItem)pageItem;
				writer.Write("<rect x=\"{0}\" y=\"{1}\" width=\"{2}\" height=\"{3}\" rx=\"{4}\" fill=\"{5}\" stroke=\"{6}\" stroke-width=\"{7}\"/>",
					In(box.Bounds.X * 72), In(box.Bounds.Y * 72), In(box.Bounds.Width * 72), In(box.Bounds.Height * 72), In(box.Radius * 72),
					box.Fill.IsEmpty ? "none" : Html(box.Fill), box.LineColor.IsEmpty ? "none" : Html(box.LineColor), In(Math.Max(box.Weight, 0.5F)));
			}
		}

		private static void WriteText(StreamWriter writer, TextItem text)
		{
			TextStyle style = text.Style;
			string font = string.Format(CultureInfo.InvariantCulture, "font-family:'{0}';font-size:{1}pt;line-height:{2}in;color:{3}{4}{5}{6}",
				style.Family, In(style.Size), In(text.LineHeight), Html(style.Color), style.Bold ? ";font-weight:bold" : "",
				style.Italic ? ";font-style:italic" : "", style.Underline ? ";text-decoration:underline" : "");
			float top = text.FirstLineY();
			for (int line = 0; line < text.Lines.Length; line++, top += text.LineHeight)
				writer.Write("<div style=\"left:{0}in;top:{1}in;{2}\">{3}</div>\n", In(text.LineX(line)), In(top), font, WebUtility.HtmlEncode(text.Lines[line]));
		}

		private static void WriteImage(StreamWriter writer, ImageItem image)
		{
			using (MemoryStream png = new MemoryStream())
			{
				image.Image.Save(png, ImageFormat.Png);
				writer.Write("<img style=\"left:{0}in;top:{1}in;width:{2}in;height:{3}in\" src=\"data:image/png;base64,{4}\">\n",
					In(image.Destination.X), In(image.Destination.Y), In(image.Destination.Width), In(image.Destination.Height), Convert.ToBase64String(png.ToArray()));
			}
		}

		private static string In(float value)
		{
			return value.ToString("0.####", CultureInfo.InvariantCulture);
		}

		private static string Html(Color color)
		{
			return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
		}
	}
}
