/*
 * Wraps one link from an item, an item's content entry, an artist or a character to a document:
 * a file, kept in the media folder or elsewhere, or a web address. Passing an ID loads that row
 * through DocumentLink_GetByID. Passing a parent ID and a type inserts an empty link for that
 * parent through DocumentLink_Add and then loads it. Save writes the description and document
 * name through DocumentLink_UpdateByID. Remove(true) also deletes a linked file that lies in the
 * media folder.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;

namespace LE
{
	/// <summary>
	/// A link to a document.
	/// </summary>
	public class DocumentLink : DataObject
	{
		/// <summary>
		/// What the link belongs to; sent to the database as the upper-case name.
		/// </summary>
		public enum DocumentTypes
		{
			CollectionItem,
			Artist,
			CollectionItemContent,
			Character
		}

		#region Class-level declarations

		private int IDOfDocumentLink;
		private DocumentTypes typeOfDocument;

		#endregion

		#region Constructors

		public DocumentLink(int ID)
		{
			this.NewlyCreated = false;
			this.IDOfDocumentLink = ID;
			this.Open();
		}

		/// <summary>
		/// Adds an empty link for the parent and loads it.
		/// </summary>
		public DocumentLink(int parentID, DocumentTypes documentType)
		{
			this.NewlyCreated = true;
			this.typeOfDocument = documentType;
			this.IDOfDocumentLink = New(parentID, documentType);
			this.Open();
		}

		#endregion

		#region Properties

		public int ID
		{
			get { return IDOfDocumentLink; }
		}

		public int ParentID
		{
			get { return GetFieldAsInt("ParentID"); }
		}

		public DocumentTypes DocumentType
		{
			get { return typeOfDocument; }
		}

		/// <summary>
		/// The web address, or the full path of the linked file.
		/// </summary>
		public string GetFullDocumentPath
		{
			get { return Document.GetFullPath(GetFieldAsString("DocumentName")); }
		}

		#endregion

		#region Implementation

		private int New(int parentID, DocumentTypes documentType)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ParentID", parentID);
				data.AddParameter("@Type", documentType.ToString().ToUpper());
				data.AddParameter("@ID", -1, ParameterDirection.Output);

				int result = -1;
				if (data.Open("DocumentLink_Add", ref result))
					return result;
				return -1;
			}
		}

		public override bool Open()
		{
			if (IDOfDocumentLink == -1)
			{
				InvalidOperationException ex = Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfDocumentLink");
				throw ex;
			}

			AddParameter("@ID", IDOfDocumentLink);
			Open("DocumentLink_GetByID");

			foreach (DocumentTypes type in Enum.GetValues(typeof(DocumentTypes)))
			{
				if (type.ToString().ToUpper() == GetFieldAsString("Type").ToUpper())
					typeOfDocument = type;
			}
			return true;
		}

		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear();
			bool isOK = true;

			if (GetFieldAsString("DocumentName").Trim().Length == 0)
			{
				errorList.Add("Document: Field cannot be blank.");
				isOK = false;
			}

			this.isValidated = isOK;
			return isOK;
		}

		public override bool Save(ref StringList errorList)
		{
			if (Validate(ref errorList) == false)
				return false;

			// A link saved without a description shows its document name.
			if (GetFieldAsString("Description").Trim().Length == 0)
				SetFieldValue("Description", Path.GetFileName(GetFieldAsString("DocumentName")));

			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfDocumentLink);
				data.AddParameter("@Description", GetField("Description"));
				data.AddParameter("@DocumentName", GetField("DocumentName"));
				return data.Execute("DocumentLink_UpdateByID");
			}
		}

		public override bool Remove()
		{
			return Remove(false);
		}

		/// <summary>
		/// Deletes the link, and with deleteLinkedFile also its file when that is in the media
		/// folder.
		/// </summary>
		public override bool Remove(bool deleteLinkedFile)
		{
			string documentName = GetFieldAsString("DocumentName");
			if (deleteLinkedFile && documentName != string.Empty && !Helper.IsFileURL(documentName)
				&& Helper.IsFileInMediaFolder(documentName) && Helper.DoesFileExist(GetFullDocumentPath))
				File.Delete(GetFullDocumentPath);

			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfDocumentLink);
				return data.Execute("DocumentLink_RemoveByID");
			}
		}

		#endregion

		#region Static functions

		public static bool DoesLinkForItemExist(int parentID, string documentName)
		{
			using (DataObject data = new DataObject())
			{
				bool result = false;
				data.AddParameter("@ParentID", parentID);
				data.AddParameter("@DocumentName", documentName);
				data.AddParameter("@Result", false, ParameterDirection.Output);
				data.Open("DocumentLink_DoesLinkExistForItem", ref result);
				return result;
			}
		}

		#endregion
	}
}
