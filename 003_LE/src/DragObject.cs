/*
 * Classifies a drop by probing the data object's formats in a fixed priority: a device-independent
 * bitmap wins over a file list, which wins over a URL. GetDragEffect maps that classification to
 * Copy for pictures and files, Link for hyperlinks and None otherwise, so a drag-over handler can
 * call it to set the cursor. Each remaining static method rejects a null event argument by
 * throwing the exception built by Log. It then pulls one kind of payload out of the same
 * DragEventArgs: a file count, a validity check, a link address and title, the file list, or a
 * picture handed to Picture. No state is kept between calls; every method reads the event's data
 * afresh.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using System.Data;
using System.IO;

namespace LE
{
    public class DragObject
    {
        /// <summary>
        /// Kinds of drop the helpers tell apart; Unknown also covers file lists that start in a
        /// temp directory.
        /// </summary>
        public enum DragFileType
        {
            File,
            EmbeddedObject,
            Hyperlink,
            Unknown
        }

        /// <summary>
        /// The order of checks matters: a drop carrying both a bitmap and a file list is reported
        /// as EmbeddedObject.
        /// </summary>
        public static DragFileType GetType(DragEventArgs e)
        {
            if (e.Data.GetDataPresent("DeviceIndependentBitmap"))
                return DragFileType.EmbeddedObject;

            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] dragFilenames = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Only the first dropped path is examined, so a list whose first entry lies in
                // either temp directory is Unknown even if later entries do not.
                if (!Helper.IsFileInTempDirectory(dragFilenames[0]) && !Helper.IsFileInIETempDirectory(dragFilenames[0]))
                    return DragFileType.File;
                else
                    return DragFileType.Unknown;
            }

            else if (e.Data.GetData("UniformResourceLocator", true) != null)
                return DragFileType.Hyperlink;

            else
                return DragFileType.Unknown;

        }

        /// <summary>
        /// Files and pictures are both copied in, a link is linked, and Unknown yields None so the
        /// drop is refused.
        /// </summary>
        public static DragDropEffects GetDragEffect(DragEventArgs e)
        {
            DragFileType type = GetType(e);

            if (type == DragFileType.EmbeddedObject)
                return DragDropEffects.Copy;

            else if (type == DragFileType.File)
                return DragDropEffects.Copy;

            else if (type == DragFileType.Hyperlink)
                return DragDropEffects.Link;

            else
                return DragDropEffects.None;
        }

        /// <summary>
        /// Returns the count of dragged files.
        /// </summary>
        public static int GetCountOfDraggedFiles(DragEventArgs dragObject)
        {
            ArgumentNullException ex;

            if (dragObject == null)
            {
                ex = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "dragObject");
                throw ex;
            }

            string[] filenames = (string[])dragObject.Data.GetData(DataFormats.FileDrop);

            // Counts every dropped path, including ones IsValidDraggedFile would reject.
            return filenames.Length;
        }

        /// <summary>
        /// Returns true if the dragged file can be attached
        /// (not in the Temp or IE temp directory and not a URL)
        /// </summary>
        public static bool IsValidDraggedFile(DragEventArgs dragObject)
        {

            ArgumentNullException ex;

            if (dragObject == null)
            {
                ex = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "dragObject");
                throw ex;
            }

            string[] filenames = (string[])dragObject.Data.GetData(DataFormats.FileDrop);

            // Only the first path decides validity for the whole drop; a temp, IE temp or URL path
            // rejects it.
            if (Helper.IsFileInTempDirectory(filenames[0]) || Helper.IsFileInIETempDirectory(filenames[0]) || Helper.IsFileURL(filenames[0]))
                return false;

            if (filenames.Length < 1)
                return false;

            return true;
        }

        /// <summary>
        /// The dropped text becomes URL; if Helper.IsFileURL rejects it, false is returned and
        /// description is left untouched. Without a FileGroupDescriptor, true is returned and
        /// description is still unchanged.
        /// </summary>
        public static bool GetHyperlinkData(DragEventArgs dragObject, ref string URL, ref string description)
        {
            ArgumentNullException ex;
            Stream filenameStream;
            byte[] buffer;
            StringBuilder FilenameBuilder;
            int index;

            if (dragObject == null)
            {
                ex = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "dragObject");
                throw ex;
            }

            URL = dragObject.Data.GetData(DataFormats.Text).ToString();
            if (!Helper.IsFileURL(URL))
                return false;

            if (dragObject.Data.GetDataPresent("FileGroupDescriptor"))
            {
                filenameStream = null;
                buffer = null;
                try
                {
                    filenameStream = (Stream)(dragObject.Data.GetData("FileGroupDescriptor"));
                    buffer = new byte[512];
                    // Only the first 512 bytes of the descriptor are read.
                    filenameStream.Read(buffer, 0, 512);
                    filenameStream.Close();

                    FilenameBuilder = new StringBuilder();
                    index = 76;

                    // The name is taken byte by byte from offset 76 up to the first zero byte,
                    // each byte cast directly to a char.
                    while (buffer[index] != 0)
                    {
                        FilenameBuilder.Append((char)buffer[index]);
                        index += 1;
                    }
                    // A name such as "News.URL" gives the description "News", since the suffix is
                    // compared in lower case; a name without the suffix leaves description
                    // unchanged, yet true is still returned.
                    if (FilenameBuilder.ToString(FilenameBuilder.Length - 4, 4).ToLower().Equals(".url"))
                        description = FilenameBuilder.ToString(0, FilenameBuilder.Length - 4);

                    return true;
                }
                finally
                {
                    // Disposal here runs even when reading or parsing throws.
                    if (filenameStream != null) filenameStream.Dispose();
                    if (buffer != null) buffer = null;
                }

            }
            else
                return true;
        }

        /// <summary>
        /// Always returns true; filenames receives whatever file list the data holds.
        /// </summary>
        public static bool GetFileListData(DragEventArgs dragObject, ref string[] filenames)
        {
            if (dragObject == null)
            {
                ArgumentNullException ex = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "dragObject");
                throw ex;
            }

            // get the dropped file list  
            filenames = (string[])dragObject.Data.GetData(DataFormats.FileDrop);
            return true;
        }

        public static bool GetPictureData(DragEventArgs dragObject, Picture picture)
        {

            ArgumentNullException ex;

            if (dragObject == null)
            {
                ex = Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "dragObject");
                throw ex;
            }

            // Success is whatever Picture.GetPictureFromDragArgs reports; picture must be non-null
            // because only dragObject is checked.
            if (!(picture.GetPictureFromDragArgs(dragObject)))
                return false;

            return true;
        }
    }
}
