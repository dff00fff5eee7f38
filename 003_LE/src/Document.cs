/*
 * Helpers for the files that items, artists and characters link to. A linked file is kept in the
 * media folder of the shared folder under its bare name, or anywhere else under its full path,
 * or is a web address. CopyFileToDocumentsDirectory copies a file into the media folder and hands
 * back the name to store; with AutoGenerateFilenames set, the copy is named after the owner
 * (for example Artist_12.jpg, then Artist_12_1.jpg) rather than keeping the original name. The
 * HTML helpers turn a stored name into a link and into a plain file address for item previews.
 */
using System;
using System.IO;

namespace LE
{
	/// <summary>
	/// Static helpers for linked documents.
	/// </summary>
	public class Document
	{
		/// <summary>
		/// The full path of a stored name: a web address stays as it is, a bare name is in the media
		/// folder, and a full path is used as it is.
		/// </summary>
		public static string GetFullPath(string documentName)
		{
			if (documentName == string.Empty || Helper.IsFileURL(documentName))
				return documentName;
			if (!Path.IsPathRooted(documentName))
				return Helper.GetMediaFolder() + "\\" + documentName;
			return documentName;
		}

		/// <summary>
		/// An HTML link to the document that shows its name; empty for an empty name.
		/// </summary>
		public static string CreateHTMLLinkForDocument(string documentName)
		{
			if (documentName == string.Empty)
				return string.Empty;
			return "<a href=\"" + EmbedHTMLLinkForDocument(documentName) + "\">" +
				System.Web.HttpUtility.HtmlEncode(Path.GetFileName(documentName)) + "</a>";
		}

		/// <summary>
		/// The address of the document for use inside HTML: the web address, or a file:/// address.
		/// </summary>
		public static string EmbedHTMLLinkForDocument(string documentName)
		{
			if (documentName == string.Empty || Helper.IsFileURL(documentName))
				return documentName;
			return "file:///" + GetFullPath(documentName).Replace("\\", "/");
		}

		/// <summary>
		/// Copies the file into the media folder for the owner with the given ID. nameOfFile receives
		/// the name to store. An existing file of that name is replaced only when overwrite is true;
		/// otherwise a free name is chosen.
		/// </summary>
		public static bool CopyFileToDocumentsDirectory(int parentID, Picture.PictureTypes type, string fileName, ref string nameOfFile, bool overwrite)
		{
			return CopyFileToDocumentsDirectory(type.ToString(), parentID, fileName, ref nameOfFile, overwrite);
		}

		internal static bool CopyFileToDocumentsDirectory(string nameOfOwnerType, int parentID, string fileName, ref string nameOfFile, bool overwrite)
		{
			string mediaFolder = Helper.GetMediaFolder();
			if (mediaFolder == string.Empty || !Helper.DoesFileExist(fileName))
				return false;

			string extension = Path.GetExtension(fileName);
			string baseName = Path.GetFileNameWithoutExtension(fileName);
			if (Setting.Global.AutoGenerateFilenames)
				baseName = nameOfOwnerType + "_" + parentID.ToString();

			string name = baseName + extension;
			if (!overwrite)
			{
				for (int i = 1; Helper.DoesFileExist(mediaFolder + "\\" + name); i++)
					name = baseName + "_" + i.ToString() + extension;
			}

			if (!Helper.CopyFile(fileName, mediaFolder + "\\" + name))
				return false;

			nameOfFile = name;
			return true;
		}
	}
}
