/*
 * Represents one lookup code row, together with the static helpers that create, find and name
 * codes. A code is obtained in one of three ways: New inserts a placeholder row, the description
 * constructor looks one up through Code_GetByDescription, or an ID is given directly. In every
 * case Open then loads the row through Code_GetByID, and Save later writes the trimmed description
 * back. Remove first runs a per-type count procedure and deletes the row only when no entry uses
 * it. The Type column holds the upper-cased CodeTypes name, so CodeTypeFromString upper-cases and
 * strips spaces before matching, and it also matches the five user codes by their custom names.
 */
using System;
using LE;
using System.Data;

namespace LE
{
    /// <summary>
    /// IDOfCode holds the record ID, and -1 means no row is attached. Open refuses to run in that
    /// state, so every constructor either sets a real ID or leaves -1 for the caller to test
    /// through ID.
    /// </summary>
    public class Code : DataObject
    {
        /// <summary>
        /// Names of database fields that GetCustomNameForCode wraps in a DatabaseField to read a
        /// custom name. Several of these names differ from the matching CodeTypes member.
        /// </summary>
        public enum CodeName
        {
            AgeRatingID,
            AppraiserID,
            CaseTypeID,
            ContentTypeID,
            CoverConditionID,
            DiscLayerFormatID,
            FileFormatID,
            InsurerID,
            LocationID,
            MixID,
            NationalityID,
            PaperTypeID,
            PurchaseVendorID,
            StudioID,
            StyleID, 
            TourID,
            TypeFaceID,
            UserPick1ID,
            UserPick2ID,
            UserPick3ID,
            UserPick4ID,
            UserPick5ID,
            VenueID,
            VideoAspectRatioID,
            VideoColorFormatID,
            VideoRegionID,
            VideoStandardID
        }

        /// <summary>
        /// Set to -1 by the description constructor when no match is found, and also when New
        /// returns -1 after a failed insert.
        /// </summary>
        private int IDOfCode;
        public enum CodeTypes
        {
            All,
            AgeRating,
            Appraiser,
            AudioFormat,
            AspectRatio,
            Award,
            CaseType,
            Color,
            Country,
            Condition,
            ContentType,
            CoverCondition,
            Currency,
            DiscLayers,
            ExtraItem,
            FileFormat,
            Format,
            Gender,
            Group,
            Insurer,
            Language,
            Location,
            MembershipStatus,
            Mix,
            Nationality,
            PaperType,
            TypeFace,
            Publisher,
            Studio,
            Region,
            Role,
            RoleType,
            Status,
            Style,
            Storage,
            Title,
            Tour,
            User1,
            User2,
            User3,
            User4,
            User5,
            UserContent1,
            UserContent2,
            Venue,
            Vendor,
            VideoStandard,
        }

        private CodeTypes typeOfCode;
        private Media mediaTypeOfCode;
        /// <summary>
        /// Description given to every row New inserts; Save replaces it once the caller sets a real
        /// description.
        /// </summary>
        private string TEXT_NEWCODE = "New item...";

        public const string QUERY_REMOVECODE = "Would you like to remove this code?";
        public const string ERROR_CANTDELETECODE = "This item cannot be removed because it is associated with entries in your database.";
        public const string TEXT_CODETABLENAME = "Code";

        public int ID
        {
            get { return IDOfCode; }
        }

        public Code.CodeTypes TypeOfCode
        {
            get { return this.typeOfCode; }
            set { this.typeOfCode = value; }
        }

        public Media MediaTypeOfCode
        {
            get { return this.mediaTypeOfCode; }
            set { this.mediaTypeOfCode = value; }
        }

        #region Convert string to CodeType

        /// <summary>
        /// Converts a code string to CodeType.  
        /// </summary>
        /// <param name="code">The code string.</param>        
        /// <returns>The CodeType that matches the given string.</returns>
        public static Code.CodeTypes CodeTypeFromString(string code)
        {
            // Upper-casing and removing spaces lets display text match member names: "Age Rating"
            // becomes "AGERATING", which equals AgeRating upper-cased. A null argument throws
            // here.
            code = code.ToUpper();
            code = code.Replace(" ", "");
            string custom;

            // Built-in names are tested before the user codes, so a user code whose custom name is
            // "Studio" resolves to Studio, not to the user code.
            if (code == Code.CodeTypes.AgeRating.ToString().ToUpper()) return Code.CodeTypes.AgeRating;
            if (code == Code.CodeTypes.Appraiser.ToString().ToUpper()) return Code.CodeTypes.Appraiser;
            if (code == Code.CodeTypes.AspectRatio.ToString().ToUpper()) return Code.CodeTypes.AspectRatio;
            if (code == Code.CodeTypes.AudioFormat.ToString().ToUpper()) return Code.CodeTypes.AudioFormat;
            if (code == Code.CodeTypes.Award.ToString().ToUpper()) return Code.CodeTypes.Award;
            if (code == Code.CodeTypes.CaseType.ToString().ToUpper()) return Code.CodeTypes.CaseType;
            if (code == Code.CodeTypes.Color.ToString().ToUpper()) return Code.CodeTypes.Color;
            if (code == Code.CodeTypes.Country.ToString().ToUpper()) return Code.CodeTypes.Country;
            if (code == Code.CodeTypes.Condition.ToString().ToUpper()) return Code.CodeTypes.Condition;
            if (code == Code.CodeTypes.ContentType.ToString().ToUpper()) return Code.CodeTypes.ContentType;
            if (code == Code.CodeTypes.CoverCondition.ToString().ToUpper()) return Code.CodeTypes.CoverCondition;
            if (code == Code.CodeTypes.Currency.ToString().ToUpper()) return Code.CodeTypes.Currency;
            if (code == Code.CodeTypes.DiscLayers.ToString().ToUpper()) return Code.CodeTypes.DiscLayers;
            if (code == Code.CodeTypes.ExtraItem.ToString().ToUpper()) return Code.CodeTypes.ExtraItem;
            if (code == Code.CodeTypes.FileFormat.ToString().ToUpper()) return Code.CodeTypes.FileFormat;
            if (code == Code.CodeTypes.Format.ToString().ToUpper()) return Code.CodeTypes.Format;
            if (code == Code.CodeTypes.Gender.ToString().ToUpper()) return Code.CodeTypes.Gender;
            if (code == Code.CodeTypes.Group.ToString().ToUpper()) return Code.CodeTypes.Group;
            if (code == Code.CodeTypes.Insurer.ToString().ToUpper()) return Code.CodeTypes.Insurer;
            if (code == Code.CodeTypes.Language.ToString().ToUpper()) return Code.CodeTypes.Language;
            if (code == Code.CodeTypes.Location.ToString().ToUpper()) return Code.CodeTypes.Location;
            if (code == Code.CodeTypes.MembershipStatus.ToString().ToUpper()) return Code.CodeTypes.MembershipStatus;
            if (code == Code.CodeTypes.Mix.ToString().ToUpper()) return Code.CodeTypes.Mix;
            if (code == Code.CodeTypes.Nationality.ToString().ToUpper()) return Code.CodeTypes.Nationality;
            if (code == Code.CodeTypes.PaperType.ToString().ToUpper()) return Code.CodeTypes.PaperType;
            if (code == Code.CodeTypes.Publisher.ToString().ToUpper()) return Code.CodeTypes.Publisher;
            if (code == Code.CodeTypes.Region.ToString().ToUpper()) return Code.CodeTypes.Region;
            if (code == Code.CodeTypes.Role.ToString().ToUpper()) return Code.CodeTypes.Role;
            if (code == Code.CodeTypes.RoleType.ToString().ToUpper()) return Code.CodeTypes.RoleType;
            if (code == Code.CodeTypes.Status.ToString().ToUpper()) return Code.CodeTypes.Status;
            if (code == Code.CodeTypes.Storage.ToString().ToUpper()) return Code.CodeTypes.Storage;
            if (code == Code.CodeTypes.Studio.ToString().ToUpper()) return Code.CodeTypes.Studio;
            if (code == Code.CodeTypes.Style.ToString().ToUpper()) return Code.CodeTypes.Style;
            if (code == Code.CodeTypes.Title.ToString().ToUpper()) return Code.CodeTypes.Title;
            if (code == Code.CodeTypes.Tour.ToString().ToUpper()) return Code.CodeTypes.Tour;
            if (code == Code.CodeTypes.TypeFace.ToString().ToUpper()) return Code.CodeTypes.TypeFace;
            if (code == Code.CodeTypes.UserContent1.ToString().ToUpper()) return Code.CodeTypes.UserContent1;
            if (code == Code.CodeTypes.UserContent2.ToString().ToUpper()) return Code.CodeTypes.UserContent2;
            if (code == Code.CodeTypes.Venue.ToString().ToUpper()) return Code.CodeTypes.Venue;
            if (code == Code.CodeTypes.VideoStandard.ToString().ToUpper()) return Code.CodeTypes.VideoStandard;

            // Each user code matches either its custom name, normalised the same way, or its own
            // member name, so "User1" still matches after the custom name changes. Each test calls
            // GetCustomNameForCode again.
            custom = GetCustomNameForCode(CodeTypes.User1).ToUpper();
            custom = custom.Replace(" ", "");
            if (code == custom || code == Code.CodeTypes.User1.ToString().ToUpper()) return Code.CodeTypes.User1;
            custom = GetCustomNameForCode(CodeTypes.User2).ToUpper();
            custom = custom.Replace(" ", "");
            if (code == custom || code == Code.CodeTypes.User2.ToString().ToUpper()) return Code.CodeTypes.User2;
            custom = GetCustomNameForCode(CodeTypes.User3).ToUpper();
            custom = custom.Replace(" ", "");
            if (code == custom || code == Code.CodeTypes.User3.ToString().ToUpper()) return Code.CodeTypes.User3;
            custom = GetCustomNameForCode(CodeTypes.User4).ToUpper();
            custom = custom.Replace(" ", "");
            if (code == custom || code == Code.CodeTypes.User4.ToString().ToUpper()) return Code.CodeTypes.User4;
            custom = GetCustomNameForCode(CodeTypes.User5).ToUpper();
            custom = custom.Replace(" ", "");
            if (code == custom || code == Code.CodeTypes.User5.ToString().ToUpper()) return Code.CodeTypes.User5;

            // Vendor is tested only after the user codes, so a user code whose custom name is
            // "Vendor" takes precedence over Vendor.
            if (code == Code.CodeTypes.Vendor.ToString().ToUpper()) return Code.CodeTypes.Vendor;

            // Any other text, including an empty string and names not tested above, falls back to
            // All.
            return Code.CodeTypes.All;
        }
        #endregion

        /// <summary>
        /// Creates a new row for the type and media type and attaches to it. New inserts the row
        /// with the placeholder description and Open loads it. If the insert fails, IDOfCode stays
        /// -1 and Open throws InvalidOperationException.
        /// </summary>
        public Code(Code.CodeTypes codeType, Media mediaType)
        {
            if (codeType.ToString() == string.Empty)
            {
                ArgumentNullException exception =
                    Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "codeType");
                throw exception;
            }

            // A null media type is rejected here because New reads mediaTypeOfCode.ID.
            if (mediaType == null)
            {
                ArgumentNullException exception =
                    Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "mediaType");
                throw exception;                
            }

            // Both fields must be set before New runs, because New reads them to fill @Type and
            // @MediaTypeID.
            this.typeOfCode = codeType;
            this.mediaTypeOfCode = mediaType;

            // Marks the object as holding a freshly inserted row; the ID constructor and a
            // successful description lookup set this to false instead.
            NewlyCreated = true;

            this.IDOfCode = New();

            Open();
        }

        /// <summary>
        /// Creates a new Code class for the given Code ID record in the database
        /// </summary>
        /// <param name="ID">The ID of the DB record to attach this Code class to.</param>
        public Code(int ID)
        {
            // No existence check is made here; Open is called with the ID as given.
            NewlyCreated = false;            
            IDOfCode = ID;
            Open();
        }

        /// <summary>
        /// Looks up an existing code instead of creating one. When a match is found the row is
        /// loaded through Open. Otherwise IDOfCode is -1 and nothing is loaded, so the caller must
        /// test ID, as GetOrAddCode does.
        /// </summary>
        public Code(Code.CodeTypes codeType, string description, Media mediaType)
        {
            if (codeType.ToString() == string.Empty)
            {
                ArgumentNullException exception =
                    Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "codeType");
                throw exception;
            }

            // Only the exact empty string is rejected here; text of only spaces passes this test
            // and is trimmed below.
            if (description == string.Empty)
            {
                ArgumentNullException exception =
                    Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "description");
                throw exception;
            }

            int ID = -1;
            DataObject spGetCodeByDescription = new DataObject();
            try
            {
                spGetCodeByDescription.AddParameter("@Type", codeType.ToString());
                // Trimming before the lookup matches Save, which also stores the description
                // trimmed, so "  Shelf A " finds a row saved as "Shelf A".
                description = description.Trim();
                spGetCodeByDescription.AddParameter("@Description", description);
                spGetCodeByDescription.AddParameter("@MediaTypeID", mediaType.ID);
                spGetCodeByDescription.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);

                // ID is passed by ref to receive the matching row's ID. It starts at -1, so if
                // nothing is written back the else branch below runs.
                spGetCodeByDescription.Open("Code_GetByDescription", ref ID);
            }
            finally
            {
                // The lookup object is disposed even if the query throws, and before this object
                // runs its own query.
                spGetCodeByDescription.Dispose();
            }

            // Only positive IDs count as found; 0 and -1 both leave the object detached.
            if (ID > 0)
            {
                NewlyCreated = false;
                IDOfCode = ID;
                Open();
            }
            else
                IDOfCode = -1;
        }

        /// <summary>
        /// Queries the database to receive the DB record info for this Code class
        /// </summary>
        /// <returns>True or False for success of query.</returns>
        public override bool Open()
        {
            // Guards against the detached state left by the description constructor or by a failed
            // New.
            if (IDOfCode == -1)
            {
                InvalidOperationException exception =
                    Log.InvalidOperationException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "IDOfObject");
                throw exception;
            }

            // Code_GetByID runs on this object itself; Validate, Save and Remove later read the
            // loaded row through its GetField methods.
            this.AddParameter("@ID", IDOfCode);
            Open("Code_GetByID");
            
            return true;
        }

        /// <summary>
        /// Checks the integrity of the data model's values before committing to the database.
        /// </summary>
        /// <param name="errorList">A StringList object containing error messages for fields that failed validation.</param>
        /// <returns>Returns true if the validation succeeds. Otherwise, it returns false and populates the error list.</returns>        
        public override bool Validate(ref StringList errorList)
        {
            // The list is cleared first, so after a call it holds only this validation's messages.
            errorList.Clear();
            bool success = true;

            // A description of only spaces counts as blank, because it is trimmed before the
            // length test.
            if (GetFieldAsString("Description").Trim().Length == 0)
            {
                errorList.Add("Description: Field cannot be blank.");
                success = false;
            }

            // isValidated keeps the latest outcome on the object.
            isValidated = success;
            return success;
        }

        /// <summary>
        /// Commits data in the model to the database.
        /// </summary>
        /// <param name="errorList">A StringList object containing error messages from the Validate method.</param>
        /// <returns>Returns true if the save succeeds. Otherwise, it returns false and populates the error list.</returns>
        /// <remarks>Validation is performed before the data is saved to the database. If validation fails, the data is not saved.</remarks>
        public override bool Save(ref StringList errorList)
        {            
            // Validation runs first. On failure errorList holds its messages and nothing is
            // written.
            if (!Validate(ref errorList))
                return false;
            
            //Create our DataObject to make changes to the DB  
            DataObject spUpdateCode = new DataObject();
            try
            {
                // The update uses a separate DataObject, so the parameters Open added to this
                // object are not mixed into it.
                spUpdateCode.AddParameter("@ID", IDOfCode);

                string code = this.GetFieldAsString("Description");
                code = code.Trim();
                spUpdateCode.AddParameter("@Description", code);
                // MediaTypeID is taken from the loaded row rather than from mediaTypeOfCode, so a
                // code attached by ID keeps the media type it was stored with.
                spUpdateCode.AddParameter("@MediaTypeID", this.GetFieldAsInt("MediaTypeID"));

                // The result of Code_UpdateByID becomes the save result; spUpdateCode is disposed
                // in the finally block after that value is computed.
                return spUpdateCode.Execute("Code_UpdateByID");
            }
            finally
            {
                spUpdateCode.Dispose();
            }
        }

        /// <summary>
        /// Adds a new record to the database
        /// </summary>
        /// <returns>The new record's ID if success, -1 for failure.</returns>
        public override int New()
        {
            // Inserts a row with the placeholder description, the upper-cased type and the media
            // type ID, and returns the ID written to the @ID output parameter. typeOfCode and
            // mediaTypeOfCode must already be set, as the constructor ensures.
            DataObject spCodeAdd = new DataObject();
            try
            {
                spCodeAdd.AddParameter("@Description", TEXT_NEWCODE);
                // Upper-cased to match how CodeTypeFromString normalises the stored Type text and
                // how CodeList sends @Type.
                string type = typeOfCode.ToString().ToUpper();
                spCodeAdd.AddParameter("@Type", type);
                spCodeAdd.AddParameter("@MediaTypeID", mediaTypeOfCode.ID);
                spCodeAdd.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);

                int newID = -1;
                // When Open reports failure, -1 is returned; the constructor then calls Open,
                // which throws on that value.
                if (spCodeAdd.Open("Code_Add", ref newID))
                    return newID;
                else
                    return -1;
            }
            finally
            {
                spCodeAdd.Dispose();
            }
        }

        /// <summary>
        /// Removes the code from the database if no entries use it.
        /// </summary>
        /// <returns>True if the code was removed.</returns>
        public override bool Remove()
        {            
            // The row's Type text is mapped back to a member to choose the count procedure. For
            // user codes this also calls GetCustomNameForCode.
            Code.CodeTypes codeType = CodeTypeFromString(GetFieldAsString("Type"));
            DataObject spSelectCount = new DataObject();
            try
            {
                int count = 0;
                spSelectCount.AddParameter("@ID", this.ID);
                // Each count procedure gets the code ID and writes its total to @TotalCount. count
                // starts at 0, so a type with no procedure below, such as All, leaves it at 0 and
                // removal goes ahead.
                spSelectCount.AddParameter("@TotalCount", -1, ParameterDirection.Output);

                // At most one of these tests matches because codeType is a single value. Most
                // procedure names follow the member name, but DiscLayers and the user codes use
                // other stems, for example Code_GetUserPick1Count for User1.
                if (codeType == CodeTypes.AgeRating) spSelectCount.Open("Code_GetAgeRatingCount", ref count);
                if (codeType == CodeTypes.Appraiser) spSelectCount.Open("Code_GetAppraiserCount", ref count);
                if (codeType == CodeTypes.AspectRatio) spSelectCount.Open("Code_GetAspectRatioCount", ref count);
                if (codeType == CodeTypes.AudioFormat) spSelectCount.Open("Code_GetAudioFormatCount", ref count);
                if (codeType == CodeTypes.Award) spSelectCount.Open("Code_GetAwardCount", ref count);
                if (codeType == CodeTypes.CaseType) spSelectCount.Open("Code_GetCaseTypeCount", ref count);
                if (codeType == CodeTypes.Color) spSelectCount.Open("Code_GetColorCount", ref count);
                if (codeType == CodeTypes.CoverCondition) spSelectCount.Open("Code_GetCoverConditionCount", ref count);
                if (codeType == CodeTypes.Condition) spSelectCount.Open("Code_GetConditionCount", ref count);
                if (codeType == CodeTypes.ContentType) spSelectCount.Open("Code_GetContentTypeCount", ref count);
                if (codeType == CodeTypes.Country) spSelectCount.Open("Code_GetCountryCount", ref count);
                if (codeType == CodeTypes.Currency) spSelectCount.Open("Code_GetCurrencyCount", ref count);
                if (codeType == CodeTypes.DiscLayers) spSelectCount.Open("Code_GetDiscLayerCount", ref count);
                if (codeType == CodeTypes.ExtraItem) spSelectCount.Open("Code_GetExtraItemCount", ref count);
                if (codeType == CodeTypes.FileFormat) spSelectCount.Open("Code_GetFileFormatCount", ref count);
                if (codeType == CodeTypes.Format) spSelectCount.Open("Code_GetFormatCount", ref count);
                if (codeType == CodeTypes.Group) spSelectCount.Open("Code_GetGroupCount", ref count);
                if (codeType == CodeTypes.Insurer) spSelectCount.Open("Code_GetInsurerCount", ref count);
                if (codeType == CodeTypes.Language) spSelectCount.Open("Code_GetLanguageCount", ref count);
                if (codeType == CodeTypes.Location) spSelectCount.Open("Code_GetLocationCount", ref count);
                if (codeType == CodeTypes.MembershipStatus) spSelectCount.Open("Code_GetMembershipStatusCount", ref count);
                if (codeType == CodeTypes.Mix) spSelectCount.Open("Code_GetMixCount", ref count);
                if (codeType == CodeTypes.Nationality) spSelectCount.Open("Code_GetNationalityCount", ref count);
                if (codeType == CodeTypes.PaperType) spSelectCount.Open("Code_GetPaperTypeCount", ref count);
                if (codeType == CodeTypes.Publisher) spSelectCount.Open("Code_GetPublisherCount", ref count);
                if (codeType == CodeTypes.Region) spSelectCount.Open("Code_GetRegionCount", ref count);
                if (codeType == CodeTypes.Role) spSelectCount.Open("Code_GetRoleCount", ref count);
                if (codeType == CodeTypes.RoleType) spSelectCount.Open("Code_GetRoleTypeCount", ref count);
                if (codeType == CodeTypes.Status) spSelectCount.Open("Code_GetStatusCount", ref count);
                if (codeType == CodeTypes.Style) spSelectCount.Open("Code_GetStyleCount", ref count);
                if (codeType == CodeTypes.Storage) spSelectCount.Open("Code_GetStorageCount", ref count);
                if (codeType == CodeTypes.Studio) spSelectCount.Open("Code_GetStudioCount", ref count);
                if (codeType == CodeTypes.Title) spSelectCount.Open("Code_GetTitleCount", ref count);
                if (codeType == CodeTypes.Tour) spSelectCount.Open("Code_GetTourCount", ref count);
                if (codeType == CodeTypes.TypeFace) spSelectCount.Open("Code_GetTypeFaceCount", ref count);
                if (codeType == CodeTypes.User1) spSelectCount.Open("Code_GetUserPick1Count", ref count);
                if (codeType == CodeTypes.User2) spSelectCount.Open("Code_GetUserPick2Count", ref count);
                if (codeType == CodeTypes.User3) spSelectCount.Open("Code_GetUserPick3Count", ref count);
                if (codeType == CodeTypes.User4) spSelectCount.Open("Code_GetUserPick4Count", ref count);
                if (codeType == CodeTypes.User5) spSelectCount.Open("Code_GetUserPick5Count", ref count);
                if (codeType == CodeTypes.UserContent1) spSelectCount.Open("Code_GetUserContent1Count", ref count);
                if (codeType == CodeTypes.UserContent2) spSelectCount.Open("Code_GetUserContent2Count", ref count);
                if (codeType == CodeTypes.Vendor) spSelectCount.Open("Code_GetVendorCount", ref count);
                if (codeType == CodeTypes.Venue) spSelectCount.Open("Code_GetVenueCount", ref count);
                if (codeType == CodeTypes.VideoStandard) spSelectCount.Open("Code_GetVideoStandardCount", ref count);

                // A code still in use is kept: nothing is deleted while any entry refers to it,
                // and false is returned.
                if (count > 0)
                    return false;
            }
            finally
            {
                spSelectCount.Dispose();
            }

            DataObject spRemove = new DataObject();
            try
            {
                spRemove.AddParameter("@ID", this.ID);

                // The delete runs only after the count check. If it fails, the role links below
                // are left as they are.
                bool success = spRemove.Execute("Code_RemoveByID");
                if (!success)
                    return false;

                //If this is a Role, we also must update the ArtistRoleLink to remove any references to this Role
                if (codeType == Code.CodeTypes.Role)
                {
                    // Runs only after the code row is deleted. Its outcome becomes the result of
                    // Remove for roles, so a role reports true only when the link cleanup also
                    // succeeds.
                    DataObject spRoleLinkRemove = new DataObject();

                    try
                    {
                        spRoleLinkRemove.AddParameter("@RoleID", this.ID);
                        return spRoleLinkRemove.Execute("ArtistRoleLink_RemoveByRoleID");
                    }
                    finally
                    {
                        spRoleLinkRemove.Dispose();
                    }
                }                
            }
            finally
            {
                spRemove.Dispose();
            }

            // Reached for every type other than Role once Code_RemoveByID succeeds.
            return true;
        }

        #region Static methods
        /// <summary>
        /// Searches the DB for a code with this data, if it exists it exists it's ID otherwise it creates a new code with this description and returns the ID.
        /// </summary>
        /// <param name="codeType">The type of code this is.</param>
        /// <param name="description">The description of the code.</param>
        /// <param name="mediaType">The media type this code belongs to.</param>
        public static int GetOrAddCode(Code.CodeTypes codeType, string description, Media mediaType)
        {
            // Trimmed once here, and the lookup constructor and Save trim again, so the text
            // searched for and the text stored agree.
            description = description.Trim();
            if (description == string.Empty)
                return -1;
            // Example: for Location and "Attic", an existing row's ID is returned directly.
            // Otherwise a new row is inserted with the placeholder, renamed to "Attic" and saved,
            // and its ID is returned, or -1 if Save fails.
            Code foundCode = new Code(codeType, description, mediaType);
            if (foundCode.ID == -1)
            {
                if (description != string.Empty)
                {

                    foundCode = new Code(codeType, mediaType);
                    // The description is set on the loaded row before Save, which validates it and
                    // writes it over the placeholder.
                    foundCode.SetFieldValue("Description", description);

                    StringList errorList = new StringList();
                    // errorList is local, so validation messages are dropped and only -1 reaches
                    // the caller.
                    if (foundCode.Save(ref errorList))
                        return foundCode.ID;
                    else
                        return -1;
                }
                else
                    return -1;
            }
            else
                return foundCode.ID;
        }

        /// <summary>
        /// Returns the custom name for this code, or the same name if it's not changed.
        /// </summary>
        /// <param name="codeType"></param>
        public static string GetCustomNameForCode(Code.CodeTypes codeType)
        {
            // field stays null for types with no mapping below, such as Award, Format or Language,
            // and an empty string is then returned.
            DatabaseField field = null;
            // Some types map to differently named fields: AspectRatio to VideoAspectRatioID, Color
            // to VideoColorFormatID, Region to VideoRegionID, DiscLayers to DiscLayerFormatID,
            // Vendor to PurchaseVendorID, and User1 to User5 to UserPick1ID to UserPick5ID.
            if (codeType == Code.CodeTypes.AgeRating) 
                field = new DatabaseField(Code.CodeName.AgeRatingID.ToString());
            if (codeType == Code.CodeTypes.Appraiser) 
                field = new DatabaseField(Code.CodeName.AppraiserID.ToString());
            if (codeType == Code.CodeTypes.AspectRatio) 
                field = new DatabaseField(Code.CodeName.VideoAspectRatioID.ToString());            
            if (codeType == Code.CodeTypes.CaseType) 
                field = new DatabaseField(Code.CodeName.CaseTypeID.ToString());
            if (codeType == Code.CodeTypes.Color) 
                field = new DatabaseField(Code.CodeName.VideoColorFormatID.ToString());            
            if (codeType == Code.CodeTypes.ContentType) 
                field = new DatabaseField(Code.CodeName.ContentTypeID.ToString());
            if (codeType == Code.CodeTypes.CoverCondition) 
                field = new DatabaseField(Code.CodeName.CoverConditionID.ToString());
            if (codeType == Code.CodeTypes.DiscLayers) 
                field = new DatabaseField(Code.CodeName.DiscLayerFormatID.ToString());
            if (codeType == Code.CodeTypes.FileFormat) 
                field = new DatabaseField(Code.CodeName.FileFormatID.ToString());
            if (codeType == Code.CodeTypes.Insurer) 
                field = new DatabaseField(Code.CodeName.InsurerID.ToString());
            if (codeType == Code.CodeTypes.Location) 
                field = new DatabaseField(Code.CodeName.LocationID.ToString());
            if (codeType == Code.CodeTypes.Mix) 
                field = new DatabaseField(Code.CodeName.MixID.ToString());
            if (codeType == Code.CodeTypes.Nationality) 
                field = new DatabaseField(Code.CodeName.NationalityID.ToString());
            if (codeType == Code.CodeTypes.PaperType) 
                field = new DatabaseField(Code.CodeName.PaperTypeID.ToString());            
            if (codeType == Code.CodeTypes.Region) 
                field = new DatabaseField(Code.CodeName.VideoRegionID.ToString());
            if (codeType == Code.CodeTypes.Studio) 
                field = new DatabaseField(Code.CodeName.StudioID.ToString());
            if (codeType == Code.CodeTypes.Style) 
                field = new DatabaseField(Code.CodeName.StyleID.ToString());            
            if (codeType == Code.CodeTypes.Tour) 
                field = new DatabaseField(Code.CodeName.TourID.ToString());
            if (codeType == Code.CodeTypes.TypeFace) 
                field = new DatabaseField(Code.CodeName.TypeFaceID.ToString());            
            if (codeType == Code.CodeTypes.VideoStandard) 
                field = new DatabaseField(Code.CodeName.VideoStandardID.ToString());
            if (codeType == Code.CodeTypes.Vendor) 
                field = new DatabaseField(Code.CodeName.PurchaseVendorID.ToString());
            if (codeType == Code.CodeTypes.Venue) 
                field = new DatabaseField(Code.CodeName.VenueID.ToString());
            if (codeType == Code.CodeTypes.User1) 
                field = new DatabaseField(Code.CodeName.UserPick1ID.ToString());

            if (codeType == Code.CodeTypes.User2) 
                field = new DatabaseField(Code.CodeName.UserPick2ID.ToString());

            if (codeType == Code.CodeTypes.User3) 
                field = new DatabaseField(Code.CodeName.UserPick3ID.ToString());

            if (codeType == Code.CodeTypes.User4) 
                field = new DatabaseField(Code.CodeName.UserPick4ID.ToString());

            if (codeType == Code.CodeTypes.User5) 
                field = new DatabaseField(Code.CodeName.UserPick5ID.ToString());

            // The name is read from the DatabaseField built for the mapped field name.
            if (field != null)
                return field.CustomName;

            return "";
        }

        /// <summary>
        /// Returns five entries in fixed order, from index 0 for User1 to index 4 for User5, each
        /// from GetCustomNameForCode.
        /// </summary>
        public static StringList GetListOfCustomerUserCodes() 
        { 
            StringList customCodeList = new StringList();
            customCodeList.Add(Code.GetCustomNameForCode(Code.CodeTypes.User1));
            customCodeList.Add(Code.GetCustomNameForCode(Code.CodeTypes.User2));
            customCodeList.Add(Code.GetCustomNameForCode(Code.CodeTypes.User3));
            customCodeList.Add(Code.GetCustomNameForCode(Code.CodeTypes.User4));
            customCodeList.Add(Code.GetCustomNameForCode(Code.CodeTypes.User5));

            return customCodeList;
        }
        #endregion
    }
}
