/*
 * Loads the list of templates of one type for one media type, and acts on templates in that list.
 * Open and Refresh rebuild the @Type and @MediaTypeID parameters from the current properties, so
 * changing a property and then calling Refresh reloads for the new values. Removing goes through a
 * full Template so its default check applies, and SetDefault marks one template as the default for
 * its type and media. UpdatePreviewForItems rebuilds the stored HTML preview of every collection
 * item of the list's media type and reports progress through an event.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection;

namespace LE
{
	/// <summary>
	/// Summary description for TemplateList.
	/// </summary>
	public class TemplateList : DataObject
	{
		public Template.TemplateTypes TypeOfTemplate
		{
			get { return typeOfTemplate; }
			set { typeOfTemplate = value; }
		}//
		public Media MediaType
		{
			get { return mediaTypeOfTemplate; }
			set { mediaTypeOfTemplate = value; }
		}//

		/// <summary>
		/// Does not load anything; the caller must call Open before reading rows.
		/// </summary>
		public TemplateList(Template.TemplateTypes templateType, Media mediaType)
		{
			if (templateType.ToString() == string.Empty)
			{
				ArgumentNullException e = Log.ArgumentNullException(GetType(),MethodBase.GetCurrentMethod(),"templateType");
				throw e;
			}
			if (mediaType == null)
			{
				ArgumentNullException e = Log.ArgumentNullException(GetType(),MethodBase.GetCurrentMethod(),"mediaType");
				throw e;
			}		
            // Turns off constraint checking on the dataset, so loaded rows are not checked against
            // its constraints.
            dataSet.EnforceConstraints = false;
            typeOfTemplate = templateType;
			mediaTypeOfTemplate = mediaType;		
		}//

		public override bool Open()
		{
			// Clears rows from an earlier load so a second Open replaces the list rather than
			// appending to it.
			if (nameOfQuery != string.Empty)
				dataSet.Tables[nameOfQuery].Clear();
			// Parameters are cleared so repeated calls don't pile up extra @Type and @MediaTypeID
			// entries.
			ClearParameters();
			AddParameter("@Type",typeOfTemplate.ToString().ToUpper());			
			AddParameter("@MediaTypeID",mediaTypeOfTemplate.ID);
			return Open("Template_ListByType","Name");
		}//
		public override bool Refresh()
		{
			ClearParameters();
			AddParameter("@Type",typeOfTemplate.ToString().ToUpper());
			AddParameter("@MediaTypeID",mediaTypeOfTemplate.ID);
			return base.Refresh();
		}//

		public bool Remove(int ID, ref StringList listOfErrors)
		{
			// remove the code object
			using (Template template = new Template(ID))
			{
				return template.Remove(ref listOfErrors);
			}
		}//	
	
		/// <summary>
		/// Type and media come from the arguments, not from this list's properties, so a template
		/// of any type or media can be marked.
		/// </summary>
		public bool SetDefault(int ID, Template.TemplateTypes typeOfTemplate, int mediaTypeID)
		{
			string tmpType = typeOfTemplate.ToString().ToUpper();

			DataObject data = new DataObject();
			try
			{
				data.AddParameter("@ID",ID);
				data.AddParameter("@Type",tmpType);				
				data.AddParameter("@MediaTypeID",mediaTypeID);
				return data.Execute("Template_SetDefaultByID");
			}
			finally					
			{
				data.Dispose();
			}	
					
			
		}//	
	
		/// <summary>
		/// Returns the ID field of the loaded result, or -1 when the procedure call fails.
		/// </summary>
		public static int GetDefaultTemplateForMediaType(Media media)
		{
            DataObject data = new DataObject();
			try
			{
				data.AddParameter("@MediaTypeID",media.ID);
				int ID = -1;	
				if (data.Open("Template_GetDefaultByMediaTypeID"))
					return ID = data.GetFieldAsInt("ID");

				return -1;
			}
			finally					
			{
				data.Dispose();
			}		
				
		}//

		/// <summary>
		/// Each item is loaded through the factory, turned into HTML, and stored only when the HTML
		/// is not empty. Items the factory returns null for are skipped without an event, so the
		/// count in the status can jump. This always returns true.
		/// </summary>
		public bool UpdatePreviewForItems()
		{
            using (CollectionItemList itemList = new CollectionItemList(mediaTypeOfTemplate))
            {
                for (int i = 0; i < itemList.Count; i++)
                {
                    int itemID = itemList.GetFieldAsInt(i, "ID");
                    CollectionItemFactory factory = new CollectionItemFactory();
                    using (CollectionItem item = factory.GetObjectForItem(itemID))
                    {
                        if (item != null)
                        {
                            string content = item.ToHTML();
                            if (content != string.Empty)
                                item.UpdateHTML(content);

                            // let forms know item completed
                            string status = string.Format(TEXT_UPDATINGPREVIEW, (i + 1).ToString(), itemList.Count.ToString());
                            // Without this check, raising the event with no subscribers would
                            // throw a NullReferenceException.
                            if (OnItemPreviewdUpdatedEvent != null)
                                OnItemPreviewdUpdatedEvent(status);
                        }
                    }
                }//
            }
			return true;
		}//



		#region Attributes

		private const string TEXT_UPDATINGPREVIEW = "Updating item {0} of {1}...";

		private Template.TemplateTypes typeOfTemplate;
		private Media mediaTypeOfTemplate;		
		#endregion
		#region Events
		public delegate void OnItemPreviewdUpdatedDelegate(string status);
		public event OnItemPreviewdUpdatedDelegate OnItemPreviewdUpdatedEvent;
		#endregion
	}
}
