/*
 * Loads picture records, turns their image files into small framed thumbnails, and rebuilds
 * bitmaps from dropped device-independent-bitmap data. A Picture is filled either from a database
 * row through Open or by setting NameOfFile. GetPicture resolves that name against the media
 * folder or uses it as a full path, checks the extension, loads the file and hands it to
 * GetFormattedPicture, which shrinks it to a fixed frame size, draws a border and caches the
 * result in the picture field. That cached image is the state shared by the overlay, save,
 * open-in-shell, orientation and dispose members, and ClearPicture drops it so the next load runs
 * again. GetPictureFromWeb and GetPictureFromDragArgs fill the same cache from a URL or from DIB
 * bytes, and the drag path is checked by IsDibWithinLength before WithStream wraps the bytes in a
 * BMP file header and decodes them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Web;
using System.Net;
using LE;

namespace LE
{
    /// <summary>
    /// Implements IDisposable because it holds a cached GDI+ Image. GetPicture and
    /// ThumbnailOfPicture hand out that same cached object, so disposing the Picture also disposes
    /// the image callers were given.
    /// </summary>
    public class Picture : System.IDisposable
    {
        //Variables
        private bool disposed = false;

        //Constants
        public const string TEXT_NEWPICTURE = "New picture...";
        /// <summary>
        /// Frame sizes in pixels. GetFormattedPicture stretches every source image to exactly one
        /// of these four pairs, chosen by shape and by SizeOfThumbnail, so the aspect ratio of the
        /// source is not kept.
        /// </summary>
        public const int PORTRAIT_WIDTH = 55;
        public const int PORTRAIT_HEIGHT = 75;
        public const int LANDSCAPE_WIDTH = 75;
        public const int LANDSCAPE_HEIGHT = 70;
        public const int MINIPORTRAIT_WIDTH=40;
        public const int MINIPORTRAIT_HEIGHT=50;
        public const int MINILANDSCAPE_WIDTH=60;
        public const int MINILANDSCAPE_HEIGHT=50;

        //Picture Types
        public static string PICTURETYPE_JPG1 = ".JPG";
        /// <summary>
        /// Dotted, upper-case extensions. IsPictureFile compares them with Path.GetExtension output
        /// after ToUpper, and GetFileExtForPictureType returns them.
        /// </summary>
        public static string PICTURETYPE_JPG2 = ".JPEG";
        public static string PICTURETYPE_GIF = ".GIF";
        public static string PICTURETYPE_BMP = ".BMP";
        public static string PICTURETYPE_PNG = ".PNG";

        /// <summary>
        /// IsImageFormatSupported compares file extensions with these member names as text, so
        /// renaming or adding a member changes which files are accepted.
        /// </summary>
        public enum FileTypes
        {
            JPG,
            JPEG,
            BMP,
            GIF,
            PNG
        }

        /// <summary>
        /// Initialize starts every instance at Unknown. The ordinal helpers only round-trip
        /// Portrait and Landscape.
        /// </summary>
        public enum Orientation
        {
            Portrait,
            Landscape,
            Unknown,
            Custom
        }

        /// <summary>
        /// The picture types to pass to some methods that the picture supports
        /// </summary>
        public enum PictureTypes
        {
            Artist,
            Character,
            Collection,
            Content,
            CollectionItem,
            User
        }

        public enum ThumbnailSizes
        {
            Large,
            Small
        }


        //Member variables
        private int IDOfPicture;
        private int parentID;				//ID of character, artist, collection, contentitem, user, etc
        private string type;					//artist, character, collection, collectionitem user, etc 
        private string description;
        private string nameOfFile;
        private bool isMainPicture;
        /// <summary>
        /// Read only by GetFormattedPicture. Changing it after a thumbnail is cached has no effect
        /// until ClearPicture empties the cache and the picture is loaded again.
        /// </summary>
        private ThumbnailSizes sizeOfThumb;
        private Orientation orientation;

        /// <summary>
        /// Single cache shared by the load, save, overlay, orientation and dispose members. When it
        /// is non-null, GetPicture and GetPictureFromWeb return it without touching disk or
        /// network.
        /// </summary>
        private Image picture = null; //current reduced picture
        private string originalSource=string.Empty; //original source of picture

        //Callback for other images to be returned
        System.Drawing.Image.GetThumbnailImageAbort callback = null;

        #region Properties

        public int ID
        {
            get { return IDOfPicture; }
            set { IDOfPicture = value; }
        }

        public int ParentID
        {
            get { return parentID; }
            set { parentID = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string NameOfFile
        {
            get { return nameOfFile; }
            set { nameOfFile = value; }
        }

        public bool IsMainPicture
        {
            get { return isMainPicture; }
            set { isMainPicture = value; }
        }

        public Image ThumbnailOfPicture
        {
            get { return picture; }
        }

        public ThumbnailSizes SizeOfThumbnail
        {
            get { return sizeOfThumb; }
            set { sizeOfThumb = value; }
        }

        public Orientation OrientationOfPicture
        {
            get { return orientation; }
            set { orientation = value; }
        }

        public string OriginalSource
        {
            get { return originalSource; }
            set { originalSource = value; }
        }

        #endregion

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Picture()
        {
            Initialize();
        }

        /// <summary>
        /// Main Picture for the parent.  ParentID and Type must be set before
        /// using this constructor
        /// </summary>
        /// <param name="fileName"></param>
        public Picture(string fileName)
        {
            Initialize();
            // Only records the name. Nothing is read until GetPicture, GetActualPicture or
            // GetPictureFromWeb is called.
            nameOfFile = fileName;
        }

        /// <summary>
        /// Constructor to open a picture by ID
        /// </summary>
        /// <param name="ID"></param>
        public Picture(int ID)
        {
            Initialize();
            // Open fills the fields from the database. If no row matches, the instance keeps the
            // Initialize defaults, including ID -1.
            Open(ID);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~Picture()
        {
            // The finalizer path still disposes the cached image, because Dispose(bool) ignores
            // its flag.
            this.Dispose(false);
        }

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running later for an instance that was already disposed
            // explicitly.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // The disposed flag makes a second Dispose call, or the finalizer after an explicit
            // Dispose, skip the image.
            if (!this.disposed)
            {
                if(picture!=null)
                    picture.Dispose();
            }
            this.disposed = true;
        }

        #endregion

        /// <summary>
        /// Initialize member variables
        /// </summary>
        private void Initialize()
        {
            // -1 marks an instance with no database record. It stays -1 when Open finds no row.
            IDOfPicture = -1;
            parentID = -1;
            type = "";
            description = "";
            nameOfFile = "";
            isMainPicture = false;
            // New instances make large thumbnails. Open switches loaded records to small ones.
            sizeOfThumb = ThumbnailSizes.Large;
            orientation = Orientation.Unknown;

            //initialize callback object for other image sizes
            callback = new Image.GetThumbnailImageAbort(ThumbnailCallBack);
        }

        /// <summary>
        /// Open - gets the picture with the specified ID
        /// </summary>
        /// <param name="ID"></param>
        private void Open(int pictureID)
        {
            DataObject Data = new DataObject();
            
            try
            {
                Data.AddParameter("@ID", pictureID);
                // Runs the query named Picture_GetByID with the @ID parameter. The DataObject is
                // always disposed in the finally block, even if the query throws.
                Data.Open("Picture_GetByID");

                // When no rows come back, nothing is assigned and the instance looks like a new
                // picture.
                if (Data.Count > 0)
                {
                    IDOfPicture = pictureID;
                    this.parentID = Data.GetFieldAsInt("ParentID");
                    this.type = Data.GetFieldAsString("Type");
                    this.description = Data.GetFieldAsString("Description");
                    this.nameOfFile = Data.GetFieldAsString("NameOfFile");
                    this.isMainPicture = Data.GetFieldAsBool("IsMainPicture");
                    // Every picture loaded by ID uses the small frame sizes. Set SizeOfThumbnail
                    // before GetPicture to get the large ones.
                    this.sizeOfThumb = ThumbnailSizes.Small;
                    int orientationInt = Data.GetFieldAsInt("Orientation");
                    // The stored value is an ordinal: 0 becomes Portrait and any other number
                    // becomes Landscape.
                    this.orientation = GetOrientationFromOrdinal(orientationInt);
                }
            }
            finally { if (Data != null) Data.Dispose(); }
        }

        /// <summary>
        /// Clears the current picture
        /// </summary>
        public void ClearPicture()
        {
            // Only drops the reference, so the next GetPicture or GetPictureFromWeb call reads the
            // source again.
            if (picture != null)
                picture = null;
            
            return;
        }

        /// <summary>
        /// Checks to see if the specified file exists and is a supported picture type.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool IsValidPictureType(string fileName)
        {
            // Existence is checked first, so the extension test runs only for files that are
            // present.
            if (Helper.DoesFileExist(fileName) == false) return false;

            return IsImageFormatSupported(fileName);
        }

        /// <summary>
        /// Method to check if the image is supported
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool IsImageFormatSupported(string fileName)
        {
            //Check to make sure this is a valid picture type
            FileInfo info = new FileInfo(fileName);
            // For example, "photo.jpeg" gives ".JPEG", and the Substring below strips the dot to
            // give "JPEG".
            string pictureType = info.Extension.ToUpper();
            pictureType = pictureType.Substring(1, pictureType.Length - 1);

            bool isValid = false;
            // The stripped extension must equal one of the FileTypes names. Both JPG and JPEG
            // spellings pass.
            if (pictureType == FileTypes.BMP.ToString() ||
                pictureType == FileTypes.GIF.ToString() ||
                pictureType == FileTypes.JPEG.ToString() ||
                pictureType == FileTypes.JPG.ToString() ||
                pictureType == FileTypes.PNG.ToString())
                isValid = true;

            return isValid;

        }
        
        /// <summary>
        /// Gets the picture - we are checking the type, 
        /// </summary>
        /// <returns></returns>
        public Image GetPicture()
        {
            //If we already have a picture - return it
            if (picture != null) return picture;

            //Check to see if we have a filename - if not, we can't stretch.
            //This is most likely a brand new artist
            if (nameOfFile == String.Empty) return null;
            
            //Check to see if we have a file on Network or hard drive
            String filePathAndName = String.Empty;
            // Names that Helper.IsFileInMediaFolder recognises are joined to the media folder path
            // with a backslash. Any other name is used exactly as stored.
            if (Helper.IsFileInMediaFolder(nameOfFile))
            {
                filePathAndName = Helper.GetMediaFolder() + "\\" + nameOfFile;
            }
            else
            {
                //Not in media folder so must be fully qualified
                filePathAndName = nameOfFile;
            }

            //Check to make sure this is a valid picture type
            if (IsValidPictureType(filePathAndName) == false) return null;

            //Check to see if this is a rooted path
            if (Path.IsPathRooted(filePathAndName) == false) return null;

            //Check to see if the file exists
            if (Helper.DoesFileExist(filePathAndName) == false) return null;

            //Get image from file
            try
            {
                // Image.FromFile keeps the file open until the image is disposed.
                // GetFormattedPicture disposes it, which releases the file.
                // GDI+ opens the file itself, so the path takes this system's separator.
                Image pictureFromFile = Image.FromFile(filePathAndName.Replace('\\', Path.DirectorySeparatorChar));
                // The framed thumbnail is cached in picture as well as returned, so later calls
                // skip the disk.
                return GetFormattedPicture(pictureFromFile);
            }
            catch (Exception)
            {
                // Any failure to decode the file leaves the cache empty and yields null instead of
                // an exception.
                picture = null;
                return null;
            }
        }

        /// <summary>
        /// Resizes the picture and frames it
        /// </summary>
        /// <param name="pictureFromFile"></param>
        /// <returns></returns>
        private Image GetFormattedPicture(Image pictureFromFile)
        {
            // The width and height are chosen below. A source wider than tall uses the landscape
            // pair, and anything else, including a square, uses the portrait pair. SizeOfThumbnail
            // then picks the mini set or the full set; for example, an 800x600 source with Large
            // gives 75x70.
            int w = 0;
            int h = 0;

            //Create pen used to draw rectangle
            Pen myPen = new Pen(Color.LightGray);
            myPen.Width = 2;

            Image nImage = null;
            Graphics g = null;
            try
            {
                //Based on orientation, set width and height
                if (pictureFromFile.Width > pictureFromFile.Height)
                {
                    if (this.sizeOfThumb == ThumbnailSizes.Small)
                    {
                        w = MINILANDSCAPE_WIDTH; h = MINILANDSCAPE_HEIGHT;
                    }
                    else
                    {
                        w = LANDSCAPE_WIDTH; h = LANDSCAPE_HEIGHT;
                    }
                }
                else
                {
                    if (this.sizeOfThumb == ThumbnailSizes.Small)
                    {
                        w = MINIPORTRAIT_WIDTH; h = MINIPORTRAIT_HEIGHT;
                    }
                    else
                    {
                        w = PORTRAIT_WIDTH; h = PORTRAIT_HEIGHT;
                    }
                }

                // GetThumbnailImage scales to exactly w by h, so a 1000x200 panorama is squashed
                // into the same frame as an 800x600 photo.
                nImage = pictureFromFile.GetThumbnailImage(w, h, null, IntPtr.Zero);

                //Put border around the picture as well
                g = Graphics.FromImage(nImage);

                // The 2-pixel pen is drawn at w-1 and h-1 so the right and bottom edges of the
                // border land inside the bitmap.
                g.DrawRectangle(myPen, 0, 0, w - 1, h - 1);

                //Copy resized picture
                picture = (Image)nImage.Clone();

                // The clone is what gets cached and returned, because nImage itself is disposed in
                // the finally block.
                return picture;
            }
            finally
            {
                if (myPen != null) myPen.Dispose();
                if (g != null) g.Dispose();
                // The source image is disposed here, so callers must not use the image they passed
                // in after this call.
                if (pictureFromFile != null) pictureFromFile.Dispose();
                if (nImage != null) nImage.Dispose();
            }
        
        }

        /// <summary>
        /// Gets a picture with an overlay - this is used for the thumbnail filmstrip at the bottom of the player
        /// </summary>
        /// <returns></returns>
        public Image GetPictureWithOverlay(Image overlay)
        {

            //Load Picture
            Image image = GetPicture();
            // Works on the cached framed thumbnail, loading it first if needed. When no thumbnail
            // can be made, there is nothing to overlay.
            if (image == null) return null;

            //Get picture height and width
            int width = image.Width;
            int height = image.Height;

            //Make a onject to hold the 2 pictures
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);

            //Set Horizontal and Vertical Resolutions
            bitmap.SetResolution(72, 72);

            //Draw the original picture to the graphics object
            Graphics gfx = Graphics.FromImage(bitmap);
            // The thumbnail is copied one to one into a new 24-bit bitmap, so the cached image
            // itself is never drawn on.
            gfx.DrawImage(image, new Rectangle(0, 0, width, height), 0, 0, width, height, GraphicsUnit.Pixel);

            // draw the overlay over the original picture
            // the watermark is presumed in gif type
            gfx.DrawImage(overlay, width - (overlay.Width + 3), height - (overlay.Height + 3));
            gfx.Dispose();

            // The overlay was drawn 3 pixels in from the bottom-right corner; for example, a 16x16
            // overlay on a 75x70 thumbnail lands at (56, 51). Each call returns a new bitmap that
            // the caller owns, while the cached thumbnail stays with this Picture.
            return bitmap;
        }


        /// <summary>
        /// Used by other image types.  Defined in API documentation
        /// </summary>
        /// <returns></returns>
        public bool ThumbnailCallBack()
        {
            // Returning false tells GDI+ never to abort thumbnail creation.
            return false;
        }

        /// <summary>
        /// Gets the actual picture because it is no longer in media folder
        /// </summary>
        /// <returns></returns>
        public Image GetActualPicture()
        {
            //Check to see if we have a file on Network or hard drive
            String filePathAndName = String.Empty;
            // An empty name returns null without touching the disk.
            if (nameOfFile == String.Empty) return null;

            if (Helper.IsFileInMediaFolder(nameOfFile))
            {
                filePathAndName = Helper.GetMediaFolder() + "\\" + nameOfFile;
            }
            else
            {
                //Not in media folder so must be fully qualified
                filePathAndName = nameOfFile;
            }

            //Check to make sure this is a valid picture type
            if (IsValidPictureType(filePathAndName) == false) return null;

            //Check to see if the file exists
            if (Helper.DoesFileExist(filePathAndName) == false) return null;

            //Get image from file
            try
            {
                // GDI+ opens the file itself, so the path takes this system's separator.
                Image pictureFromFile = Image.FromFile(filePathAndName.Replace('\\', Path.DirectorySeparatorChar));
                // Unlike GetPicture, this returns the full-size image, does not cache it and skips
                // the rooted-path check. The caller owns the image, and the file stays open until
                // that image is disposed.
                return pictureFromFile;
            }
            catch
            {
                picture = null;
                return null;
            }
        }

        /// <summary>
        /// This method get the image and resizes it.
        /// </summary>
        /// <param name="imgPhoto"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <returns></returns>
        public Image GetSizedImage(Image imgPhoto, int Width, int Height)
        {
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;

            int sourceX = 0;
            int sourceY = 0;
            
            int destX = 0;
            int destY = 0;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            // Each axis gets its own scale factor, and the smaller one is used so that the whole
            // source fits. For example, a 200x100 source into 100x100 gives W=0.5 and H=1.0, so
            // nPercent is 0.5.
            nPercentW = ((float)Width / (float)sourceWidth);
            nPercentH = ((float)Height / (float)sourceHeight);

            // When height is the tighter limit, the picture is centred horizontally. Otherwise it
            // is centred vertically.
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
                destX = System.Convert.ToInt16((Width - (sourceWidth * nPercent)) / 2);
            }
            else
            {
                nPercent = nPercentW;
                // Continuing the example, destY = (100 - 50) / 2 = 25, so the 100x50 image sits 25
                // pixels down.
                destY = System.Convert.ToInt16((Height - (sourceHeight * nPercent)) / 2);
            }

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            // The result is always the requested Width by Height. Only the drawn area inside it
            // keeps the source proportions.
            Bitmap bmPhoto = new Bitmap(Width, Height,
                          PixelFormat.Format24bppRgb);
            // The source DPI is copied so the new bitmap reports the same resolution as the
            // original.
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution,
                         imgPhoto.VerticalResolution);

            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            // The bars left around the scaled picture keep this fill colour.
            grPhoto.Clear(Color.Red);
            grPhoto.InterpolationMode =
                    InterpolationMode.HighQualityBicubic;

            grPhoto.DrawImage(imgPhoto,
                new Rectangle(destX, destY, destWidth, destHeight),
                new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                GraphicsUnit.Pixel);

            grPhoto.Dispose();
            // The caller owns the returned bitmap. imgPhoto is neither changed nor disposed.
            return bmPhoto;
        }

        /// <summary>
        /// Gets the file and passes off to shell go open it
        /// </summary>
        public void OpenPictureAsFile()
        {
            //If we have no picture - nothing to open
            if (picture == null) return;
            // The early return above uses the cached image only as a sign that something was
            // loaded. The path is then resolved the same way as in GetPicture, and a missing file
            // does nothing.
            String filePathAndName=String.Empty;

            if (Helper.IsFileInMediaFolder(nameOfFile))
            {
                filePathAndName = Helper.GetMediaFolder() + "\\" + nameOfFile;
            }
            else
            {
                //Not in media folder so must be fully qualified
                filePathAndName = nameOfFile;
            }

            //Check to see if the file exists
            if (Helper.DoesFileExist(filePathAndName))
                Helper.OpenFile(filePathAndName);


        }

        /// <summary>
        /// Pulls the picture from the web - this can take 25 seconds, so it should
        /// only be done on a separate thread
        /// </summary>
        /// <returns></returns>
        public Image GetPictureFromWeb()
        {
            //If we already have a picture - return it
            if (picture != null) return picture;

            //Check to see if we have a filename - if not, we can't get anything.
            //This is most likely a brand new artist
            if (nameOfFile == String.Empty) return null;
            
            //Check to see if we have a file on the web
            String filePathAndName = nameOfFile;

            WebClient wc=new WebClient();

            try
            {

                //Get image from web
                wc = new WebClient();
                // Here the name is treated as a URL and is never resolved against the media
                // folder.
                // The whole answer is read, so its connection is free for the next request.
                Stream stream = new MemoryStream(wc.DownloadData(filePathAndName));
                picture = Image.FromStream(stream);
                // The downloaded image is cached at full size, not framed, so a later GetPicture
                // returns this image rather than a thumbnail.
                return picture;

            }
            catch
            {
                // Any network or decoding failure clears the cache and returns null.
                picture = null;
                return null;
            }
            finally { if (wc != null) wc.Dispose(); }
        }

        /// <summary>
        /// Saves the picture to the media folder specified or overrides a current file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="overwrite"></param>
        /// <returns></returns>
        public bool SaveToFile(string fileName, bool overwrite)
        {
            // Something must have been loaded first by GetPicture, GetPictureFromWeb or a drag.
            if (picture==null) return false;
            
            // An existing file is only replaced when overwrite is true. Otherwise the method
            // returns false before writing anything.
            if (Helper.DoesFileExist(fileName) == true && overwrite==false) return false; //File already exists
            
            try
            {
                // No ImageFormat is passed, so the output format comes from the image itself and
                // not from the extension in fileName.
                // GDI+ opens the file itself, so the path takes this system's separator.
                picture.Save(fileName.Replace('\\', Path.DirectorySeparatorChar));
                return true;
            }
            catch(System.Exception)
            {
                //I don't want to throw an exception, because this really doesn't break the application, 
                //and we don't want to log it.  We just want them to pick another file
                return false;
            }
        }

        /// <summary>
        /// Saves this object to a file, used by importing artist process.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="pictureType"></param>
        /// <returns></returns>
        public bool Save(string fileName,FileTypes pictureType)
        {
            //Check Params
            if (fileName == String.Empty)
            {
                // An empty name throws instead of returning false, unlike SaveToFile. The
                // exception object is built by Log.ArgumentNullException.
                ArgumentNullException argException = Log.ArgumentNullException(this.GetType(),
                    System.Reflection.MethodBase.GetCurrentMethod(), "fileName");
                throw argException;
            }

            // JPG and JPEG both map to ImageFormat.Jpeg. A null format skips the write but still
            // returns true.
            ImageFormat format=GetFornatForPictureType(pictureType);

            if(format!=null)
                picture.Save(fileName,format);
            
            return true;
        }

        /// <summary>
        /// Checks to see if this is a picture (.PNG, .GIF, .JPG, .JPEG)
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsPictureFile(string fileName)
        {
            //Determine type of picture
            string fileType = Path.GetExtension(fileName);
            // Only the extension is tested, and the file need not exist; for example, "a.Png"
            // passes.
            if (fileType.ToUpper() == PICTURETYPE_JPG1 ||
                fileType.ToUpper() == PICTURETYPE_JPG2 ||
                fileType.ToUpper() == PICTURETYPE_GIF ||
                fileType.ToUpper() == PICTURETYPE_BMP ||
                fileType.ToUpper() == PICTURETYPE_PNG)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the orientation
        /// </summary>
        /// <returns></returns>
        public Orientation GetOrientationOfPicture()
        {
            if (picture == null) return Orientation.Unknown;

            // A square counts as Portrait, matching the tie rule in GetFormattedPicture. The
            // cached image is measured, which is the thumbnail when it came from GetPicture.
            if (picture.Width <= picture.Height)
                return Orientation.Portrait;
            else
                return Orientation.Landscape;
        }

        /// <summary>
        /// Returns a orientation object based on a 0 for portrait and 1 for landscape
        /// </summary>
        /// <param name="ordinal"></param>
        /// <returns></returns>
        public Orientation GetOrientationFromOrdinal(int ordinal)
        {
            // Every value other than 0 maps to Landscape, so 1, 2 and -1 all give Landscape.
            if (ordinal==0)
                return Orientation.Portrait;
            else
                return Orientation.Landscape;
        }

        /// <summary>
        /// Returns a ordinal from an orientation, 0 for portrait, 1 for landscape
        /// </summary>
        /// <param name="orientation"></param>
        /// <returns></returns>
        public int GetOrdinalFromOrientation(Orientation orientation)
        {
            // Unknown and Custom also give 1, so after a round trip through
            // GetOrientationFromOrdinal they come back as Landscape.
            if (orientation == Orientation.Portrait)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Gets the file extension for picture enum type
        /// </summary>
        /// <param name="pictureType"></param>
        /// <returns></returns>
        public static string GetFileExtForPictureType(FileTypes pictureType)
        {
            if (pictureType == FileTypes.JPG)
                return PICTURETYPE_JPG1;
            if (pictureType == FileTypes.JPEG)
                return PICTURETYPE_JPG2;
            if (pictureType == FileTypes.GIF)
                return PICTURETYPE_GIF;
            if (pictureType == FileTypes.BMP)
                return PICTURETYPE_BMP;
            if (pictureType == FileTypes.PNG)
                return PICTURETYPE_PNG;

            // Only reached for a value cast into FileTypes that is not one of its defined members.
            return String.Empty;
        }

        /// <summary>
        /// Gets the format for the picture type enum type
        /// </summary>
        /// <param name="pictureType"></param>
        /// <returns></returns>
        public static ImageFormat GetFornatForPictureType(FileTypes pictureType)
        {
            if (pictureType == FileTypes.JPG)
                return ImageFormat.Jpeg;
            if (pictureType == FileTypes.JPEG)
                return ImageFormat.Jpeg;
            if (pictureType == FileTypes.GIF)
                return ImageFormat.Gif;
            if (pictureType == FileTypes.BMP)
                return ImageFormat.Bmp;
            if (pictureType == FileTypes.PNG)
                return ImageFormat.Png;

            // As above, only undefined FileTypes values reach this line. Save then skips the
            // write.
            return null;
        }

        /// <summary>
        /// Gets the picture from the drag args - notepad artist pic
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool GetPictureFromDragArgs(DragEventArgs e)
        {
            // Only drags that DragObject.GetType classifies as EmbeddedObject are handled. Every
            // other kind returns false without touching the cache.
            if (DragObject.GetType(e) != DragObject.DragFileType.EmbeddedObject) return false;
            
            // The DeviceIndependentBitmap format arrives as a MemoryStream holding a packed DIB:
            // an info header, an optional colour table and the pixel bytes, with no BMP file
            // header.
            object obj = e.Data.GetData("DeviceIndependentBitmap");

            MemoryStream stream = obj as MemoryStream;

            try{
                if (stream != null)
                {
                    byte[] data = stream.ToArray();
                    // Runs before data[0] is read and before any unmanaged memory is allocated. It
                    // rejects arrays too short for the header or for the sizes the header claims.
                    if (!IsDibWithinLength(data)) return false;
                    // Marshal.SizeOf of a byte is 1, so the block is exactly data.Length bytes.
                    IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(data[0]) * data.Length);
                
                    Marshal.Copy(data, 0, ptr, data.Length);
                    try
                    {
                        // WithStream copies everything it needs out of ptr into a managed array,
                        // so the unmanaged block can be freed right afterwards.
                        picture = WithStream(ptr);
                    }
                    finally
                    {
                        if (data != null) data = null;
                        Marshal.FreeCoTaskMem(ptr);
                    }
                }
                else
                    return false;
            }
            finally
            {
                if (obj != null) obj = null;
                // The stream is disposed whether the conversion succeeded, failed or returned
                // early.
                if (stream != null) stream.Dispose();
            }

            // True means the cache now holds the dropped bitmap.
            if (picture != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Pack = 1 removes padding after the two-character signature. With the default ANSI
        /// marshalling each char takes one byte, so this header marshals to 14 bytes, the size a
        /// BMP file header must have.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        class BITMAPFILEHEADER
        {
            /// <summary>
            /// Set to 'B','M' in WithStream.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public char[] Type;

            public int Size;

            public short reserved1;

            public short reserved2;

            public int OffBits;
        }

        /// <summary>
        /// Mirrors the 40-byte DIB info header field for field. WithStream reads it with
        /// PtrToStructure, and IsDibWithinLength reads the same fields at the byte offsets this
        /// order gives.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        class BITMAPINFOHEADER
        {
            public int biSize;

            public int biWidth;

            public int biHeight;

            public short biPlanes;

            public short biBitCount;

            public int biCompression;

            public int biSizeImage;

            public int biXPelsPerMeter;

            public int biYPelsPerMeter;

            public int biClrUsed;

            public int biClrImportant;
        }

        //Used to safely dispose of a gdi or gdip drawing object
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject", ExactSpelling = true)]
        private static extern bool DeleteObject(IntPtr obj);

        //Used to create a Bitimage out of a MemoryStream that is created by a match, as opposed to a file saved on the disk
        [DllImport("gdiplus.dll", EntryPoint = "GdipCreateBitmapFromGdiDib", ExactSpelling = true)]
        private static extern int GdipCreateBitmapFromGdiDib(IntPtr bminfo, IntPtr pixdat, ref IntPtr image);

        //Used to Create a GDI Bitmap object out of a GDI Plus Image 
        [DllImport("gdiplus.dll", EntryPoint = "GdipCreateHBITMAPFromBitmap", ExactSpelling = true)]
        private static extern int GdipCreateHBITMAPFromBitmap(IntPtr image, out IntPtr hbitmap, int bkg);

        //Used to free up a Gdip Plus OBject - for disposing an image
        [DllImport("gdiplus.dll", EntryPoint = "GdipDisposeImage", ExactSpelling = true)]
        private static extern int GdipDisposeImage(IntPtr image);

        /// <summary>
        /// Checks that the sizes given in a DIB header fit within the supplied data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static bool IsDibWithinLength(byte[] data)
        {
            // The header size is the minimum length a usable DIB can have.
            int infoHeaderSize = Marshal.SizeOf(typeof(BITMAPINFOHEADER));
            if (data == null || data.Length < infoHeaderSize) return false;

            // The offsets follow the BITMAPINFOHEADER field order: biSize at 0, width at 4, height
            // at 8, bit count at 14, image size at 20 and colours used at 32.
            int biSize = BitConverter.ToInt32(data, 0);
            int biWidth = BitConverter.ToInt32(data, 4);
            int biHeight = BitConverter.ToInt32(data, 8);
            short biBitCount = BitConverter.ToInt16(data, 14);
            long sizeImage = BitConverter.ToInt32(data, 20);
            long clrUsed = BitConverter.ToInt32(data, 32);

            // A smaller biSize would mean the fields just read lie outside the header the data
            // declares.
            if (biSize < infoHeaderSize) return false;

            if (sizeImage == 0)
            {
                // This mirrors the stride formula in WithStream in 64-bit arithmetic. A negative
                // width or bit count, or a row too large for the int arithmetic WithStream uses,
                // is rejected.
                long rowBits = (long)biWidth * biBitCount + 31;
                if (rowBits < 0 || rowBits > int.MaxValue) return false;
                // Rows are padded to 4 bytes; for example, width 10 at 8 bits gives 80 + 31 = 111,
                // masked to 96 bits, which is 12 bytes, and times height 4 makes 48 bytes.
                sizeImage = ((rowBits & ~31L) >> 3) * Math.Abs((long)biHeight);
            }

            // Palettised images with no colour count are given a full palette, so an 8-bit image
            // gets 256 entries.
            if (clrUsed == 0 && biBitCount < 16)
                clrUsed = 1 << biBitCount;

            // These values were read as signed 32-bit numbers, so a header can make them negative.
            if (sizeImage < 0 || clrUsed < 0) return false;

            // Computed the same way as the length WithStream copies from the pointer. Continuing
            // the example: 40 + 256 * 4 + 48 = 1112, so at least 1112 bytes must have been
            // dropped.
            long total = (long)biSize + clrUsed * 4 + sizeImage;
            return total <= data.Length;
        }

        /// <summary>
        /// Copies a data structure to a buffer - Used to send to the WithStream method
        /// </summary>
        /// <param name="anything"></param>
        /// <param name="datas"></param>
        private static void RawSerializeInto(object anything, byte[] datas)
        {
            // The marshalled size is used, not the managed size. For BITMAPFILEHEADER that is 14
            // bytes.
            int rawsize = Marshal.SizeOf(anything);

            if (rawsize > datas.Length)
                throw new ArgumentException(" buffer too small ", " byte[] datas ");

            // Pinning keeps the array from being moved by the garbage collector while
            // StructureToPtr writes through its address.
            GCHandle handle = GCHandle.Alloc(datas, GCHandleType.Pinned);

            IntPtr buffer = handle.AddrOfPinnedObject();

            // The structure is written at the start of the array. The rest of the buffer is left
            // for the caller to fill.
            Marshal.StructureToPtr(anything, buffer, false);

            handle.Free();
        }

        /// <summary>
        /// Creates a picture out of the raw data
        /// </summary>
        /// <param name="dibPtr"></param>
        /// <returns></returns>
        public static Bitmap WithStream(IntPtr dibPtr)
        {
            BITMAPFILEHEADER bFileHeader = new BITMAPFILEHEADER();

            Type tInfoHeader = typeof(BITMAPINFOHEADER);

            // dibPtr must point at a packed DIB that starts with the info header. The drag path
            // checks it with IsDibWithinLength first.
            BITMAPINFOHEADER bInfoHeader = (BITMAPINFOHEADER)Marshal.PtrToStructure(dibPtr, tInfoHeader);

            // This is the same padded-row formula as in IsDibWithinLength. Because & binds looser
            // than +, 31 is added before masking.
            if (bInfoHeader.biSizeImage == 0)
                bInfoHeader.biSizeImage = ((bInfoHeader.biWidth * bInfoHeader.biBitCount + 31 & ~31) >> 3) * Math.Abs(bInfoHeader.biHeight);

            // A palettised image with no colour count gets 2 to the power of its bit count colour
            // entries. Images of 16 bits or more get no palette here.
            if (0 == bInfoHeader.biClrUsed && bInfoHeader.biBitCount < 16)
                bInfoHeader.biClrUsed = 1 << bInfoHeader.biBitCount;

            int nFileHeaderSize = Marshal.SizeOf(typeof(BITMAPFILEHEADER));

            // Holds the whole DIB length: header, four bytes per palette entry and the pixel
            // bytes.
            int nInfoHeaderSize = bInfoHeader.biSize + bInfoHeader.biClrUsed * 4 + bInfoHeader.biSizeImage;

            bFileHeader.Type = new char[2] { 'B', 'M' };
            // For a 24-bit 10x5 image with a 40-byte header, the image size is 32 * 5 = 160, so
            // Size = 14 + 40 + 160 = 214.
            bFileHeader.Size = nFileHeaderSize + nInfoHeaderSize;
            // OffBits is where the pixels start in the file. In that example it is 14 + 40 + 0 =
            // 54.
            bFileHeader.OffBits = nFileHeaderSize + bInfoHeader.biSize + bInfoHeader.biClrUsed * 4;

            byte[] arrBytes = new byte[bFileHeader.Size];

            RawSerializeInto(bFileHeader, arrBytes);

            // The DIB is copied straight after the 14-byte file header, giving a complete
            // in-memory BMP file.
            Marshal.Copy(dibPtr, arrBytes, nFileHeaderSize, nInfoHeaderSize);

            MemoryStream stream = new MemoryStream(arrBytes);
            Bitmap tempBitmap = new Bitmap(stream);
            // A Bitmap built from a stream depends on that stream staying open. Copying it into a
            // new Bitmap lets the temporary bitmap and the stream be released before returning.
            Bitmap bmp=new Bitmap(tempBitmap);
            tempBitmap.Dispose();
            tempBitmap = null;
            stream.Close();
            stream=null;
            arrBytes = null;

            return bmp;
        }

        /// <summary>
        /// Resave a picture and dispose the resave image to reduce memory usage
        /// </summary>
        /// <param name="filename"></param>
        public static bool LoadAndSave(string filename)
        {
            // A missing file returns false without any attempt to load it.
            bool result=Helper.DoesFileExist(filename);
            if (result == false) return false;
            try
            {
                // The image is loaded from a copy of the file's bytes, so the file is not held open
                // while it is written back to the same path. The using block disposes it after the
                // save.
                using (Image image = new Bitmap(new MemoryStream(File.ReadAllBytes(filename))))
                {
                    image.Save(filename);
                }
            }
            catch
            {
                // Any exception while loading or saving becomes false, and the caller cannot tell
                // which step failed.
                return false;
            }
            return true;
        }
    }
}
