// Stand-in for the Janus WinForms controls: the layout of a GridEX grid and its text format.
using System;
using System.Globalization;
using System.Text;
using System.Xml;

namespace Janus.Windows.GridEX
{
	/// <summary>
	/// A grid layout, kept as text in LayoutString (the designer reads it from the form's
	/// resources; SaveLayoutFile and LoadLayoutFile write and read the same format).
	///
	/// The format is this stand-in's own XML:
	/// <code>
	/// &lt;GridEXLayout&gt;
	///   &lt;Table DataMember="Reviews" CheckBoxes="True"&gt;
	///     &lt;Column Key="ID" DataMember="ID" Visible="False" /&gt;
	///     &lt;Column Key="Name" DataMember="Name" Caption="Reviewer" Width="150" /&gt;
	///     &lt;Column Key="RatingImage" Caption="Rating" Type="Image" Width="95" /&gt;
	///     &lt;Column Key="Date" DataMember="Date" TextAlignment="Far" /&gt;
	///     &lt;SortKey Column="Name" Order="Ascending" /&gt;
	///     &lt;Group Column="RoleType" /&gt;
	///     &lt;Table Key="Items" DataMember="RelationName"&gt; ...columns of a child table... &lt;/Table&gt;
	///   &lt;/Table&gt;
	/// &lt;/GridEXLayout&gt;
	/// </code>
	/// The root element holds one Table, the root table. Its DataMember names the DataTable the
	/// grid shows when SetDataBinding gets a DataSet and an empty member (left out: the first
	/// table); CheckBoxes="True" puts a check box before each row (GridEXRow.IsChecked,
	/// GetCheckedRows). A Table inside a Table is a child table; its DataMember names the
	/// DataRelation from the parent table (left out: the parent's first relation).
	/// Column attributes: Key (required; the name used by Columns[key] and Cells[key]),
	/// DataMember (the data column or property shown; left out for an unbound column), Caption
	/// (default: Key), Visible (True or False, default True), Width (pixels, default 100), Type
	/// (Text or Image, default Text; an Image column shows the grid ImageList picture its cells'
	/// ImageIndex selects) and TextAlignment (Near, Center or Far, default Near). A SortKey
	/// (Order Ascending or Descending) or a Group names a column by Key; the rows are ordered by
	/// the groups, then by the sort keys. An empty layout string means no columns: the grid then
	/// takes them from the data it is bound to.
	/// </summary>
	public class GridEXLayout
	{
		public string LayoutString { get; set; }

		/// <summary>The root table of a layout string; null when it is empty or has no table.</summary>
		internal static GridEXTable Read(string layout)
		{
			if (string.IsNullOrEmpty(layout)) return null;
			XmlDocument document = new XmlDocument();
			document.LoadXml(layout);
			XmlElement table = document.DocumentElement["Table"];
			return table == null ? null : ReadTable(table);
		}

		private static GridEXTable ReadTable(XmlElement element)
		{
			GridEXTable table = new GridEXTable
			{
				Key = Text(element, "Key", null),
				DataMember = Text(element, "DataMember", null),
				CheckBoxes = Flag(element, "CheckBoxes", false)
			};
			foreach (XmlNode node in element.ChildNodes)
			{
				XmlElement child = node as XmlElement;
				if (child == null) continue;
				if (child.Name == "Column")
					table.Columns.Add(new GridEXColumn
					{
						Key = Text(child, "Key", null),
						DataMember = Text(child, "DataMember", null),
						Caption = Text(child, "Caption", null),
						Visible = Flag(child, "Visible", true),
						Width = int.Parse(Text(child, "Width", "100"), CultureInfo.InvariantCulture),
						ColumnType = (ColumnType)Enum.Parse(typeof(ColumnType), Text(child, "Type", "Text")),
						TextAlignment = (TextAlignment)Enum.Parse(typeof(TextAlignment), Text(child, "TextAlignment", "Near"))
					});
				else if (child.Name == "SortKey" && table.Columns.Contains(Text(child, "Column", string.Empty)))
					table.SortKeys.Add(table.Columns[Text(child, "Column", null)],
						(SortOrder)Enum.Parse(typeof(SortOrder), Text(child, "Order", "Ascending")));
				else if (child.Name == "Group")
					table.Groups.Add(Text(child, "Column", null));
				else if (child.Name == "Table")
					table.ChildTables.Add(ReadTable(child));
			}
			return table;
		}

		private static bool Flag(XmlElement element, string name, bool missing)
		{
			return bool.Parse(Text(element, name, missing.ToString()));
		}

		private static string Text(XmlElement element, string name, string missing)
		{
			XmlAttribute attribute = element.Attributes[name];
			return attribute == null ? missing : attribute.Value;
		}

		/// <summary>The layout string of a root table.</summary>
		internal static string Write(GridEXTable table)
		{
			StringBuilder text = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
			{
				writer.WriteStartElement("GridEXLayout");
				WriteTable(writer, table);
				writer.WriteEndElement();
			}
			return text.ToString();
		}

		private static void WriteTable(XmlWriter writer, GridEXTable table)
		{
			writer.WriteStartElement("Table");
			if (table.Key != null) writer.WriteAttributeString("Key", table.Key);
			if (table.DataMember != null) writer.WriteAttributeString("DataMember", table.DataMember);
			if (table.CheckBoxes) writer.WriteAttributeString("CheckBoxes", bool.TrueString);
			foreach (GridEXColumn column in table.Columns)
			{
				writer.WriteStartElement("Column");
				writer.WriteAttributeString("Key", column.Key);
				if (column.DataMember != null) writer.WriteAttributeString("DataMember", column.DataMember);
				writer.WriteAttributeString("Caption", column.Caption);
				writer.WriteAttributeString("Visible", column.Visible.ToString());
				writer.WriteAttributeString("Width", column.Width.ToString(CultureInfo.InvariantCulture));
				writer.WriteAttributeString("Type", column.ColumnType.ToString());
				writer.WriteAttributeString("TextAlignment", column.TextAlignment.ToString());
				writer.WriteEndElement();
			}
			foreach (GridEXSortKey key in table.SortKeys.list)
			{
				writer.WriteStartElement("SortKey");
				writer.WriteAttributeString("Column", key.Column.Key);
				writer.WriteAttributeString("Order", key.SortOrder.ToString());
				writer.WriteEndElement();
			}
			foreach (GridEXColumn column in table.Groups.list)
			{
				writer.WriteStartElement("Group");
				writer.WriteAttributeString("Column", column.Key);
				writer.WriteEndElement();
			}
			foreach (GridEXTable child in table.ChildTables)
				WriteTable(writer, child);
			writer.WriteEndElement();
		}
	}
}
