/*
 * Base dialog for viewing or creating the content details of a collection item. Two static
 * factories pick the subclass for a media type. Open views an existing record by ID, and New
 * starts a blank record (ID -1) under a given collection item. Subclasses set the protected
 * closeAction field, which callers read through FormCloseAction after the form closes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public class CollectionItemContentDetailForm : Form
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container only when disposing is true and the
			// container was created, then hands off to the base Form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "CollectionItemContentDetailForm";
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		#region Public Enum
		/// <summary>
		/// Lets the caller tell, after the form closes, whether to do nothing or move to the
		/// previous or the next item.
		/// </summary>
		public enum CloseAction
		{ 
			None,
			LastItem,
			NextItem
		}
		#endregion

		#region Proteced and Public Variables
		/// <summary>
		/// Starts as None, so a form closed without a subclass setting it reports no navigation.
		/// </summary>
		protected CloseAction closeAction = CloseAction.None;
		public int ID { get { return -1; } }
		public CloseAction FormCloseAction { get { return this.closeAction; } }
		#endregion

		#region Constructors & Destrutor
		public CollectionItemContentDetailForm():base()
		{
			InitializeComponent();
		}
		#endregion

		#region Open and New methods
		/// <summary>
		/// Open CollectionItem (CollectionItemContent) for view
		/// </summary>
		/// <param name="ID">ID of CollectionItem (Item or Title)</param>
		/// <returns>Form instance</returns>
		public static CollectionItemContentDetailForm Open(int ID, Media mediaType)
		{ 
			// Media names are compared by exact, case-sensitive equality, so a name such as
			// "Music" matches none of the three branches.
			if (mediaType.Name == "PRINT")
			{
				return new CollectionItemForPrintContentDetailForm(ID, mediaType);
			}
			else if (mediaType.Name == "MUSIC")
			{
				return new CollectionItemForMusicContentDetailForm(ID, mediaType);
			}
			else if (mediaType.Name == "MOVIE")
			{
				return new CollectionItemForMovieContentDetailForm(ID, mediaType);
			}

			// Any media name other than PRINT, MUSIC or MOVIE returns null, so callers must check
			// the result before showing it.
			return null;
		}

		/// <summary>
		/// Create a CollectionItemContent (CollectionItemContent)
		/// </summary>
		/// <param name="collectionItemID">ID of CollectionItem</param>
		/// <returns>Form instance</returns>
		public static CollectionItemContentDetailForm New(int collectionItemID, Media mediaType)
		{ 
			// Each branch passes -1 as the content ID, which marks a new record, along with the
			// parent collectionItemID.
			if (mediaType.Name == "PRINT")
			{
				return new CollectionItemForPrintContentDetailForm(-1, collectionItemID, mediaType);
			}
			else if (mediaType.Name == "MUSIC")
			{
				return new CollectionItemForMusicContentDetailForm(-1, collectionItemID, mediaType);
			}
			else if (mediaType.Name == "MOVIE")
			{
				return new CollectionItemForMovieContentDetailForm(-1, collectionItemID, mediaType);
			}

			// As in Open, an unrecognised media name yields null instead of a form.
			return null;
		}
		#endregion
	}
}
