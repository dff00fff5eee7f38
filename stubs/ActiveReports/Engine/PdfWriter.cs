/*
 * Stand-in for the ActiveReports report engine: a plain PDF writer for the PDF export. Each page
 * becomes a PDF page of the same size; text uses the standard Helvetica, Times and Courier fonts
 * (WinAnsi encoding) at the places the layout measured, lines and boxes become paths, and images
 * are embedded as JPEG.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using DataDynamics.ActiveReports.Document;
using DDCssLib;

namespace DataDynamics.ActiveReports.Export.Pdf
{
	internal class PdfWriter
	{
		private const int CATALOG = 1;
		private const int PAGES = 2;
		private const int INFO = 3;
		private const int RESOURCES = 4;
		private const float BEZIER = 0.5523F;

		private static readonly Encoding winAnsi = Encoding.GetEncoding(1252);
		private readonly List<byte[]> objects = new List<byte[]>();
		private readonly Dictionary<string, int> fonts = new Dictionary<string, int>();
		private readonly Dictionary<Image, int> images = new Dictionary<Image, int>();

		/// <summary>
		/// Writes the pages as a PDF file to the stream and leaves it open.
		/// </summary>
		internal void Write(Document.Document document, Stream stream, string application)
		{
			for (int reserved = 0; reserved < RESOURCES; reserved++) objects.Add(null);
			List<int> pageNumbers = new List<int>();
			foreach (Page page in document.Pages)
			{
				byte[] content = winAnsi.GetBytes(Content(page));
				int contentNumber = Add(Stream("", content));
				pageNumbers.Add(Add(Ascii(string.Format(CultureInfo.InvariantCulture,
					"<< /Type /Page /Parent {0} 0 R /MediaBox [0 0 {1} {2}] /Resources {3} 0 R /Contents {4} 0 R >>",
					PAGES, Number(page.Width * 72), Number(page.Height * 72), RESOURCES, contentNumber))));
			}

			Set(CATALOG, "<< /Type /Catalog /Pages " + PAGES + " 0 R >>");
			StringBuilder kids = new StringBuilder();
			foreach (int number in pageNumbers) kids.Append(number).Append(" 0 R ");
			Set(PAGES, "<< /Type /Pages /Kids [" + kids + "] /Count " + pageNumbers.Count + " >>");
			Set(INFO, "<< /Title (" + Escape(document.Name) + ") /Creator (" + Escape(application) + ") /Producer (ActiveReports stand-in) >>");
			StringBuilder resources = new StringBuilder("<< /Font << ");
			foreach (KeyValuePair<string, int> font in fonts) resources.Append("/F").Append(font.Value).Append(' ').Append(font.Value).Append(" 0 R ");
			resources.Append(">> /XObject << ");
			foreach (int image in images.Values) resources.Append("/Im").Append(image).Append(' ').Append(image).Append(" 0 R ");
			Set(RESOURCES, resources + ">> >>");

			long start = stream.Position;
			List<long> offsets = new List<long>();
			WriteAscii(stream, "%PDF-1.4\n");
			for (int index = 0; index < objects.Count; index++)
			{
				offsets.Add(stream.Position - start);
				WriteAscii(stream, (index + 1) + " 0 obj\n");
				stream.Write(objects[index], 0, objects[index].Length);
				WriteAscii(stream, "\nendobj\n");
			}
			long xref = stream.Position - start;
			StringBuilder table = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
			foreach (long offset in offsets) table.Append(offset.ToString("D10")).Append(" 00000 n \n");
			table.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root " + CATALOG + " 0 R /Info " + INFO + " 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			WriteAscii(stream, table.ToString());
		}

		private string Content(Page page)
		{
			StringBuilder content = new StringBuilder();
			float height = page.Height;
			foreach (PageItem pageItem in page.Items)
			{
				if (pageItem is TextItem)
				{
					TextItem item = (TextItem)pageItem;
					int font = Font(item.Style);
					content.Append(Color(item.Style.Color, "rg"));
					float top = item.FirstLineY();
					for (int line = 0; line < item.Lines.Length; line++, top += item.LineHeight)
					{
						float x = item.LineX(line) * 72, baseline = (height - top) * 72 - item.Style.Size * 0.9F;
						content.AppendFormat(CultureInfo.InvariantCulture, "BT /F{0} {1} Tf {2} {3} Td ({4}) Tj ET\n",
							font, Number(item.Style.Size), Number(x), Number(baseline), Escape(item.Lines[line]));
						if (item.Style.Underline)
							content.Append(Color(item.Style.Color, "RG")).AppendFormat(CultureInfo.InvariantCulture, "0.5 w {0} {1} m {2} {1} l S\n",
								Number(x), Number(baseline - 1.5F), Number(x + item.Widths[line] * 72));
					}
				}
				else if (pageItem is LineItem)
				{
					LineItem item = (LineItem)pageItem;
					content.Append(Color(item.Color, "RG")).AppendFormat(CultureInfo.InvariantCulture, "{0} w {1} {2} m {3} {4} l S\n",
						Number(item.Weight), Number(item.From.X * 72), Number((height - item.From.Y) * 72), Number(item.To.X * 72), Number((height - item.To.Y) * 72));
				}
				else if (pageItem is BoxItem)
				{
					BoxItem item = (BoxItem)pageItem;
					if (!item.Fill.IsEmpty) content.Append(Color(item.Fill, "rg")).Append(Path(item.Bounds, item.Radius, height)).Append("f\n");
					if (!item.LineColor.IsEmpty)
						content.Append(Color(item.LineColor, "RG")).Append(Number(item.Weight)).Append(" w ").Append(Path(item.Bounds, item.Radius, height)).Append("S\n");
				}
				else if (pageItem is ImageItem)
				{
					ImageItem item = (ImageItem)pageItem;
					RectangleF clip = item.Bounds, place = item.Destination;
					content.AppendFormat(CultureInfo.InvariantCulture, "q {0} {1} {2} {3} re W n {4} 0 0 {5} {6} {7} cm /Im{8} Do Q\n",
						Number(clip.X * 72), Number((height - clip.Bottom) * 72), Number(clip.Width * 72), Number(clip.Height * 72),
						Number(place.Width * 72), Number(place.Height * 72), Number(place.X * 72), Number((height - place.Bottom) * 72), Image(item.Image));
				}
			}
			return content.ToString();
		}

		/// <summary>
		/// A rectangle path in PDF points, with rounded corners when radius is above 0.
		/// </summary>
		private static string Path(RectangleF box, float radius, float pageHeight)
		{
			float x = box.X * 72, y = (pageHeight - box.Bottom) * 72, w = box.Width * 72, h = box.Height * 72;
			float r = Math.Min(radius * 72, Math.Min(w, h) / 2);
			if (r <= 0) return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} re ", Number(x), Number(y), Number(w), Number(h));
			float k = r * BEZIER;
			float[] p =
			{
				x + r, y, x + w - r, y, x + w - r + k, y, x + w, y + r - k, x + w, y + r,
				x + w, y + h - r, x + w, y + h - r + k, x + w - r + k, y + h, x + w - r, y + h,
				x + r, y + h, x + r - k, y + h, x, y + h - r + k, x, y + h - r,
				x, y + r, x, y + r - k, x + r - k, y, x + r, y
			};
			return string.Format(CultureInfo.InvariantCulture,
				"{0} {1} m {2} {3} l {4} {5} {6} {7} {8} {9} c {10} {11} l {12} {13} {14} {15} {16} {17} c {18} {19} l {20} {21} {22} {23} {24} {25} c {26} {27} l {28} {29} {30} {31} {32} {33} c h ",
				Array.ConvertAll(p, v => (object)Number(v)));
		}

		/// <summary>
		/// Each font family becomes one of the standard Type1 Helvetica, Times or Courier faces,
		/// chosen by a match on its name, and no font is embedded. Any other typeface therefore
		/// prints as Helvetica in this stub. The ActiveReports PDF export instead embeds the
		/// TrueType fonts that the report uses.
		/// </summary>
		private int Font(TextStyle style)
		{
			string family = style.Family.ToLowerInvariant();
			string name;
			if (family.Contains("courier")) name = "Courier" + (style.Bold ? "-Bold" : "") + (style.Italic ? (style.Bold ? "Oblique" : "-Oblique") : "");
			else if (family.Contains("times")) name = style.Bold ? (style.Italic ? "Times-BoldItalic" : "Times-Bold") : (style.Italic ? "Times-Italic" : "Times-Roman");
			else name = "Helvetica" + (style.Bold ? "-Bold" : "") + (style.Italic ? (style.Bold ? "Oblique" : "-Oblique") : "");
			int number;
			if (!fonts.TryGetValue(name, out number))
			{
				number = Add(Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /" + name + " /Encoding /WinAnsiEncoding >>"));
				fonts[name] = number;
			}
			return number;
		}

		private int Image(Image image)
		{
			int number;
			if (images.TryGetValue(image, out number)) return number;
			using (Bitmap flat = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb))
			using (MemoryStream jpeg = new MemoryStream())
			{
				using (Graphics graphics = Graphics.FromImage(flat))
				{
					graphics.Clear(System.Drawing.Color.White);
					graphics.DrawImage(image, 0, 0, image.Width, image.Height);
				}
				flat.Save(jpeg, ImageFormat.Jpeg);
				number = Add(Stream(string.Format(CultureInfo.InvariantCulture,
					"/Type /XObject /Subtype /Image /Width {0} /Height {1} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode ",
					image.Width, image.Height), jpeg.ToArray()));
			}
			images[image] = number;
			return number;
		}

		private static string Color(Color color, string operatorName)
		{
			return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}\n", Number(color.R / 255F), Number(color.G / 255F), Number(color.B / 255F), operatorName);
		}

		private static string Number(float value)
		{
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}

		private static string Escape(string text)
		{
			return (text ?? string.Empty).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", "").Replace("\n", " ");
		}

		private int Add(byte[] body)
		{
			objects.Add(body);
			return objects.Count;
		}

		private void Set(int number, string body)
		{
			objects[number - 1] = winAnsi.GetBytes(body);
		}

		private static byte[] Ascii(string text)
		{
			return winAnsi.GetBytes(text);
		}

		private static byte[] Stream(string dictionary, byte[] data)
		{
			MemoryStream body = new MemoryStream();
			WriteAscii(body, "<< " + dictionary + "/Length " + data.Length + " >>\nstream\n");
			body.Write(data, 0, data.Length);
			WriteAscii(body, "\nendstream");
			return body.ToArray();
		}

		private static void WriteAscii(Stream stream, string text)
		{
			byte[] bytes = winAnsi.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}
