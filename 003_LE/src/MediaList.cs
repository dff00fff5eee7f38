/*
 * The media types for pick lists, in ID order, loaded through Media_List. The ALL entry is kept
 * only when the constructor is asked for it, so lists that pick the type of a new item offer the
 * real types alone. Controls bind to the entries' CustomName and ID.
 */
using System;
using System.Collections;

namespace LE
{
	/// <summary>
	/// A list of media types.
	/// </summary>
	public class MediaList : CollectionBase
	{
		/// <summary>
		/// Loads the media types; includeAll keeps the ALL entry.
		/// </summary>
		public MediaList(bool includeAll)
		{
			using (DataObject data = new DataObject())
			{
				data.Open("Media_List", "ID");

				for (int i = 0; i < data.Count; i++)
				{
					Media media = new Media(data, i);
					if (includeAll || media.Name != Media.MediaTypes.ALL)
						List.Add(media);
				}
			}
		}

		public Media this[int index]
		{
			get { return (Media)List[index]; }
		}
	}
}
