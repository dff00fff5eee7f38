/*
 * Stand-in for the CD drive: there is no CD-ROM device here, so this class plays one drive, D:,
 * whose inserted disc is a text file named by the environment variable LE_CD_DISC. Without the
 * variable, or when its file does not exist, the drive is empty. The file holds the disc's table of
 * contents as a drive reports it: the start frame of each track in order, then the lead-out frame,
 * all counted in frames of 1/75 second including the 150-frame lead-in, one or more numbers per
 * line; text after a '#' is a comment.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LE.Ripper
{
	public class CDDrive : IDisposable
	{
		/// <summary>
		/// Environment variable naming the file that stands for the inserted disc.
		/// </summary>
		public const string DISC_VARIABLE = "LE_CD_DISC";
		private const char DRIVE_LETTER = 'D';

		private bool isOpened;
		private List<int> tableOfContents = new List<int>();

		public bool IsOpened
		{
			get { return isOpened; }
		}

		/// <summary>
		/// Letters of the CD drives of this machine.
		/// </summary>
		public static char[] GetCDDriveLetters()
		{
			return new char[] { DRIVE_LETTER };
		}

		/// <summary>
		/// Opens the drive with this letter; false when there is no CD drive by that letter.
		/// </summary>
		public bool Open(char driveLetter)
		{
			Close();
			isOpened = char.ToUpperInvariant(driveLetter) == DRIVE_LETTER;
			return isOpened;
		}

		/// <summary>
		/// True when the open drive holds a disc.
		/// </summary>
		public bool IsCDReady()
		{
			string path = Environment.GetEnvironmentVariable(DISC_VARIABLE);
			return isOpened && !string.IsNullOrEmpty(path) && File.Exists(path);
		}

		/// <summary>
		/// Reads the table of contents of the disc; false when there is no disc or it holds no track.
		/// </summary>
		public bool ReadTOC()
		{
			tableOfContents.Clear();
			if (!IsCDReady())
				return false;

			foreach (string line in File.ReadAllLines(Environment.GetEnvironmentVariable(DISC_VARIABLE)))
			{
				string text = line;
				int comment = text.IndexOf('#');
				if (comment >= 0)
					text = text.Substring(0, comment);
				foreach (string number in text.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries))
					tableOfContents.Add(int.Parse(number));
			}
			return tableOfContents.Count > 1;
		}

		public int GetNumTracks()
		{
			return Math.Max(tableOfContents.Count - 1, 0);
		}

		/// <summary>
		/// Start frame of a track, counted from 1.
		/// </summary>
		public int GetTrackOffset(int track)
		{
			return tableOfContents[track - 1];
		}

		public int GetLeadOutOffset()
		{
			return tableOfContents[tableOfContents.Count - 1];
		}

		public void Close()
		{
			isOpened = false;
			tableOfContents.Clear();
		}

		public void Dispose()
		{
			Close();
		}
	}
}
