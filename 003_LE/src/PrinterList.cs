/*
 * Loads every printer for one media type as soon as it is built, and removes printers by ID
 * through Printer.Remove, so the usage check still applies.
 */
using System;
using System.Reflection;

namespace LE
{
	/// <summary>
	/// Summary description for PrinterList.
	/// </summary>
	public class PrinterList : DataObject
	{
		public Media MediaType
		{
			get { return typeOfMedia; }
			set { typeOfMedia = value; }
		}//
			
		public PrinterList(Media media)
		{
			if (media == null)
			{
				ArgumentNullException e = Log.ArgumentNullException(GetType(),MethodBase.GetCurrentMethod(),"media");
				throw e;
			}
			
			typeOfMedia = media;			
			// Unlike TemplateList, this list loads in the constructor.
			Open();			
		}//
		public override bool Open()
		{
			AddParameter("@MediaTypeID",typeOfMedia.ID);
			Open("Printer_List","Name");
			return true;
		}//
		public override bool Refresh()
		{
			// Clearing first stops a second @MediaTypeID being added next to the one from Open.
			Parameters.Clear();
			AddParameter("@MediaTypeID",typeOfMedia.ID);
			return base.Refresh ();
		}//

		public bool Remove(int ID)
		{
			// remove the code object
			using (Printer printer = new Printer(ID))
			{
				return printer.Remove();
			}
		}//	
		
		

		
		#region Attributes
		private Media typeOfMedia;
		#endregion
	}//
}
