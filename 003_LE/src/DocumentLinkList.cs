/*
 * Loads the document links of one parent through DocumentLink_ListByParentID, sorted by
 * description. The AddLinkTo methods turn something dropped on a list into new links: a dragged
 * picture is saved into the media folder, a hyperlink is linked by its address, and dropped files
 * are linked where they are or copied into the media folder first. Each returns the ID of the
 * last link added, or -1 when none was. ToString joins the descriptions for the item's Documents
 * field, and ToHTML gives them as links for item previews.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// The document links of one parent.
	/// </summary>
	public class DocumentLinkList : DataObject
	{
		private const string TEXT_PICTURE = "Picture";

		private int IDOfParent;
		private DocumentLink.DocumentTypes typeOfDocument;

		#region Constructor

		public DocumentLinkList(int parentID, DocumentLink.DocumentTypes documentType)
		{
			IDOfParent = parentID;
			typeOfDocument = documentType;
			Open();
		}

		#endregion

		#region Properties

		public int ParentID
		{
			get { return IDOfParent; }
		}

		public DocumentLink.DocumentTypes DocumentType
		{
			get { return typeOfDocument; }
		}

		#endregion

		#region Implementation

		public override bool Open()
		{
			AddParameter("@ParentID", IDOfParent);
			AddParameter("@Type", typeOfDocument.ToString().ToUpper());
			return Open("DocumentLink_ListByParentID", "Description");
		}

		public bool Remove(int ID, bool deleteLinkedFile)
		{
			using (DocumentLink link = new DocumentLink(ID))
			{
				return link.Remove(deleteLinkedFile);
			}
		}

		/// <summary>
		/// Opens the linked document with the program the system gives it.
		/// </summary>
		public bool OpenFile(int ID)
		{
			using (DocumentLink link = new DocumentLink(ID))
			{
				return Helper.OpenFile(link.GetFullDocumentPath);
			}
		}

		public override string ToString()
		{
			string text = string.Empty;
			for (int i = 0; i < Count; i++)
			{
				if (i > 0)
					text += Setting.Global.ItemSeparator;
				text += GetFieldAsString(i, "Description");
			}
			return text;
		}

		public string ToHTML()
		{
			string html = string.Empty;
			for (int i = 0; i < Count; i++)
			{
				if (i > 0)
					html += "<br>";
				html += "<a href=\"" + Document.EmbedHTMLLinkForDocument(GetFieldAsString(i, "DocumentName")) + "\">" +
					System.Web.HttpUtility.HtmlEncode(GetFieldAsString(i, "Description")) + "</a>";
			}
			return html;
		}

		#endregion

		#region Dropped objects

		private int AddLink(int parentID, DocumentLink.DocumentTypes documentType, string description, string documentName)
		{
			using (DocumentLink link = new DocumentLink(parentID, documentType))
			{
				link.SetFieldValue("Description", description);
				link.SetFieldValue("DocumentName", documentName);
				StringList errorList = new StringList();
				if (!link.Save(ref errorList))
				{
					link.Remove(false);
					return -1;
				}
				return link.ID;
			}
		}

		/// <summary>
		/// Saves a dragged picture into the media folder and links it.
		/// </summary>
		public int AddLinkToDraggedObject(int parentID, DocumentLink.DocumentTypes documentType, DragEventArgs e)
		{
			using (Picture picture = new Picture())
			{
				if (!DragObject.GetPictureData(e, picture))
					return -1;

				string fileName = Helper.GetTempFolder() + "\\" + documentType.ToString() + "_" + parentID.ToString() + Picture.PICTURETYPE_JPG1.ToLower();
				if (!picture.Save(fileName, Picture.FileTypes.JPG))
					return -1;

				string nameOfFile = string.Empty;
				bool isCopied = Document.CopyFileToDocumentsDirectory(documentType.ToString(), parentID, fileName, ref nameOfFile, false);
				Helper.DeleteFile(fileName);
				if (!isCopied)
					return -1;

				return AddLink(parentID, documentType, TEXT_PICTURE, nameOfFile);
			}
		}

		/// <summary>
		/// Links a dragged web address.
		/// </summary>
		public int AddLinkToDraggedHyperlink(int parentID, DocumentLink.DocumentTypes documentType, DragEventArgs e)
		{
			string URL = string.Empty;
			string description = string.Empty;
			if (!DragObject.GetHyperlinkData(e, ref URL, ref description))
				return -1;
			if (description == string.Empty)
				description = URL;

			return AddLink(parentID, documentType, description, URL);
		}

		/// <summary>
		/// Links dropped files where they are, or copies them into the media folder first.
		/// </summary>
		public int AddLinkToDraggedFile(int parentID, DocumentLink.DocumentTypes documentType, DragEventArgs e, bool copyFile)
		{
			string[] fileNames = null;
			if (!DragObject.GetFileListData(e, ref fileNames))
				return -1;

			int result = -1;
			foreach (string fileName in fileNames)
			{
				string documentName = fileName;
				if (copyFile)
				{
					if (!Document.CopyFileToDocumentsDirectory(documentType.ToString(), parentID, fileName, ref documentName, false))
						continue;
				}

				int ID = AddLink(parentID, documentType, System.IO.Path.GetFileNameWithoutExtension(fileName), documentName);
				if (ID != -1)
					result = ID;
			}
			return result;
		}

		#endregion
	}
}
