/*
 * A plain mutable holder pairing a track title with extra text, set through constructors or
 * properties without any checks.
 */
namespace Freedb
{
	public class Track
	{
		private string title;
		private string extendedData;

		public string ExtendedData
		{
			get
			{
				return extendedData;
			}
			set
			{
				extendedData = value;
			}
		}

		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}

		/// <summary>
		/// Leaves both the title and the extended data null until they are set.
		/// </summary>
		public Track()
		{
		}

		public Track(string title)
		{
			this.title = title;
		}

		public Track(string title, string extendedData)
		{
			this.title = title;
			this.extendedData = extendedData;
		}
	}
}
