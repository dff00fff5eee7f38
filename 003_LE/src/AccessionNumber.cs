/*
 * Looks up and edits the numbering settings for one record type, and issues the next number for a
 * type. An instance is tied to one type when it is built: Open turns a name such as "Collection
 * Item" into the matching enum value and loads that type's settings row through the inherited
 * DataObject. Validate checks the fields of that row, and Save writes them back by ID. The static
 * GetNextValue and ToggleNumbering work without an instance, and each uses its own short-lived
 * DataObject that is disposed in a finally block.
 */
using System;
using System.Data;

// The AccessionNumber class has the dual task of maintaining the properties of the Seed Value etc. that make up the
// data, as well as also determining the next available accesion number for media items, character names, artists
// and collections. The presence of ID = 1,2,3,4,5 records in the AccessionNumber tables allows the entry of either
// the Artist,Character,Collection,CollectionItem, or User key to provide the necessary entries for the database
// such that the next renraviol value can be determined.

namespace LE
{
    class AccessionNumber : DataObject
    {
        #region Declarations

        /// <summary>
        /// None comes first, so it is the enum's default value, and GetAccessionTypeFromString
        /// returns it for any name it cannot match.
        /// </summary>
        public enum AccessionNumberTypes { None, Artist, Character, Collection, CollectionItem, User };
        /// <summary>
        /// Same five-digit, zero-padded mask as the format string that GetNextValue applies inline.
        /// </summary>
        const string FORMAT_NUMBERMASK = "00000";

        #endregion

        #region Constructors / Destructors
        
        /// <summary>
        /// Because the constructor opens the record, an unknown type name throws before the object
        /// can be used.
        /// </summary>
        public AccessionNumber(string itemType)
        {
            Open(itemType);
        }

        #endregion

        #region External methods

        public bool Open(string itemType)
        {
            AccessionNumberTypes type = GetAccessionTypeFromString(itemType);

            // Unknown or empty names map to None and are rejected here, so no query runs for them.
            if (type == AccessionNumberTypes.None)
            {
                ArgumentNullException ex = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "mediaType");
                throw ex;
            }

            // Example: "collection item" becomes CollectionItem, and "COLLECTIONITEM" is passed as
            // @Type, the same upper-case, space-free form that GetNextValue sends.
            string newType = type.ToString().Trim().ToUpper();
            AddParameter("@Type", newType);
            return base.Open("AccessionNumber_GetByType");
        }

        public override bool Validate(ref StringList errorList)
        {
            // Clearing first means the list holds only the messages from this run.
            errorList.Clear();
            bool isValid = true;

            // The seed must be zero or more.
            bool res = GetFieldAsInt("SeedValue") >= 0;

            if (!res)
            {
                errorList.Add("Initial seed value: Field cannot both be negative.");
                isValid = false;
            }

            res = GetFieldAsInt("IncrementValue") >= 0;

            if (!res)
            {
                errorList.Add("Increment value: Field cannot both be negative.");
                isValid = false;
            }

            // An increment of -2 fails both checks and adds two messages, while an increment of 0
            // fails only this one, so only increments of 1 or more pass.
            res = GetFieldAsInt("IncrementValue") >= 1;

            if (!res)
            {
                errorList.Add("Increment value: Field cannot both be zero.");
                isValid = false;
            }

            isValidated = isValid;
            return isValid;
        }

        public override bool Save(ref StringList errorList)
        {
            // Invalid settings are never written, and errorList then holds the reasons.
            if (!Validate(ref errorList)) return false;

            // The update goes through a separate DataObject keyed on this record's ID, and it is
            // disposed in finally even when Execute throws.
            DataObject data = new DataObject();

            try
            {
                data.AddParameter("@ID", GetFieldAsInt("ID"));
                data.AddParameter("@AutoGenerateNumber", GetFieldAsBool("AutoGenerateNumber"));
                data.AddParameter("@SeedValue", GetFieldAsInt("SeedValue"));
                data.AddParameter("@IncrementValue", GetFieldAsInt("IncrementValue"));
                data.AddParameter("@CurrentValue", GetFieldAsString("CurrentValue"));
                return data.Execute("AccessionNumber_UpdateByID");
            }
            finally
            {
                data.Dispose();
            }
        }

        #endregion

        #region Private methods

        private AccessionNumberTypes GetAccessionTypeFromString(string type)
        {
            // Spaces are removed before upper-casing, so "Collection Item", "collectionitem" and "
            // COLLECTION ITEM " all match CollectionItem.
            type = type.Replace(" ", "");
            type = type.Trim().ToUpper();

            if (type == AccessionNumberTypes.Artist.ToString().ToUpper()) return AccessionNumberTypes.Artist;
            else if (type == AccessionNumberTypes.Character.ToString().ToUpper()) return AccessionNumberTypes.Character;
            else if (type == AccessionNumberTypes.Collection.ToString().ToUpper()) return AccessionNumberTypes.Collection;
            else if (type == AccessionNumberTypes.CollectionItem.ToString().ToUpper()) return AccessionNumberTypes.CollectionItem;
            else if (type == AccessionNumberTypes.User.ToString().ToUpper()) return AccessionNumberTypes.User;
            else return AccessionNumberTypes.None;
        }

        #endregion

        #region Static methods

        /** Returns the next available accession number for the specified number type in the database. This is dependent upon seed value and
         * increment value, which are stored in the database. If autogeneration for the specified number type is disabled, it will just return
         * an empty string. Has an output parameter in the database which returns 0 if accession numbers are switched off in the options; in
         * that case, or if the value cannot be read, an empty string is returned. **/

        public static string GetNextValue(AccessionNumberTypes accessionNumberType)
        {
            // First get the accessionNumberType ID from the AccessionNumbers table
            string type = accessionNumberType.ToString().Replace(" ", "");
            type = type.Trim().ToUpper();
                   
            DataObject data = new DataObject();

            try
            {
                data.AddParameter("@Type", type);
                // The output parameter carries the next number back into result.
                data.AddParameter("@NextNumber", -1, ParameterDirection.Output);
                int result = -1;

                // Traced: a result of 42 gives "00042", and 123456 gives "123456" because the mask
                // sets only a minimum width. A result of 0 gives an empty string, and a failed
                // Open also gives an empty string.
                if (data.Open("AccessionNumber_GetNextValueByType", ref result))
                    if (result != 0)
                        return string.Format("{0:00000}", result);
                    else return string.Empty;
                
                // Don't return a Log.ArgumentException here because just because accession numbers are switched off for this type,
                // doesn't just mean that it cannot be saved. The user can still manually fill this in, and it can be saved

                return string.Empty;
            }
            finally { data.Dispose(); }
        }

        /// <summary>
        /// Sends only the on/off flag, with no type, and returns the result of Execute.
        /// </summary>
        public static bool ToggleNumbering(bool enableNumbering)
        {
            DataObject data = new DataObject();

            try
            {
                data.AddParameter("@Enable", enableNumbering);
                return data.Execute("AccessionNumber_ToggleEnabled");
            }
            finally { data.Dispose(); }
        }

        #endregion
    }
}
