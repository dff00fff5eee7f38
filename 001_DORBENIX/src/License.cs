/*
 * Decides from fixed character rules whether a 16-plus character license code is valid, maps a
 * valid code to an Edition through its second character, and turns an Edition into per-feature
 * limits and permissions. GetEditionForCode calls IsValid first, so any code that fails the
 * character checks is treated as Trial. The limit methods are plain lookups on the Edition they
 * are given, and return 0 or false for any value outside the five named members.
 */
using System;

namespace DORBENIX
{
    public class License
    {
        static License()
        {
        }

        /// <summary>
        /// The enum order differs from the digit ranges used by GetEditionForCode: code digits 0–1
        /// give Home and 2–3 give Personal, so the underlying enum values cannot be derived from
        /// the digit.
        /// </summary>
        public enum Edition
        {
            Trial, Personal, Home, Professional, Community
        }

        /// <summary>
        /// Equals the -1 that several limit methods below return, though the shown methods return
        /// the literal rather than this constant.
        /// </summary>
        public const int VALUE_BLANK = -1;

        /// <summary>
        /// Validates the license code given
        /// </summary>
        /// <param name="code">License code to validate</param>
        public static bool IsValid(string code)
        {
            // Characters up to index 15 are read below, so shorter codes are rejected before any
            // indexing can go out of range.
            if(code.Length < 16)
                return false;

            // int.Parse throws on any non-digit at indexes 1, 3, 11 or 15, and the catch turns
            // that into an invalid result.
            try
            {
                bool bValid = true;

                // The digit at index 1 selects which pair of characters at indexes 7 and 2 must
                // match; digits 8 and 9 match no branch and add no check here.
                int iEdition = int.Parse(code[1].ToString());
                if(iEdition < 2)
                    bValid &= code[7] == 'j' && code[2] == '3';
                else if(iEdition < 4)
                    bValid &= code[7] == 'f' && code[2] == '7';
                else if(iEdition < 6)
                    bValid &= code[7] == 'c' && code[2] == '5';
                else if(iEdition < 8)
                    bValid &= code[7] == 'r' && code[2] == '0';

                // Same pattern for the digit at index 3, which constrains indexes 13 and 10.
                int iSecond = int.Parse(code[3].ToString());
                if(iSecond < 2)
                    bValid &= code[13] == 'y' && code[10] == '0';
                else if(iSecond < 4)
                    bValid &= code[13] == 'q' && code[10] == '4';
                else if(iSecond < 6)
                    bValid &= code[13] == 'r' && code[10] == '2';
                else if(iSecond < 8)
                    bValid &= code[13] == 'g' && code[10] == '7';

                int iThird = int.Parse(code[11].ToString());
                // Example: a code with '2' at 1, '7' at 2, '0' at 3, 'r' at 4, 'f' at 7, '0' at
                // 10, '3' at 11, 'y' at 13, '9' at 14 and '1' at 15 passes every check.
                bValid &= code[4] == (iThird < 5 ? 'r' : 'm');

                // The digit at index 15 decides the required character at index 14: digits 0–4
                // need '9', digits 5–9 need '6'.
                int iFourth = int.Parse(code[15].ToString());
                bValid &= code[14] == (iFourth < 5 ? '9' : '6');

                return bValid;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the edition of the license code given
        /// </summary>
        /// <param name="code">License code to verify</param>
        public static Edition GetEditionForCode(string code)
        {
            if(code.Length < 16)
                return Edition.Trial;

            // Because of this check, a code with the right digit but wrong check characters still
            // yields Trial.
            if(!License.IsValid(code))
                return Edition.Trial;

            try
            {
                // Cannot normally throw here, since IsValid has already parsed this character; the
                // catch stays as a fallback.
                int iEdition = int.Parse(code[1].ToString());

                if(iEdition < 2)
                    return Edition.Home;

                if(iEdition < 4)
                    return Edition.Personal;

                if(iEdition < 6)
                    return Edition.Professional;

                if(iEdition < 8)
                    return Edition.Community;

                // Reached for a valid code whose index-1 digit is 8 or 9.
                return Edition.Trial;
            }
            catch 
            {
                return Edition.Trial;
            }
        }


        /// <summary>
        /// Gets the date that beta software in this license will expire.
        /// </summary>
        public static System.DateTime GetBetaExpiryDate()
        {
            // A fixed constant that does not depend on the code or the edition.
            return new DateTime(2008,8,30,0,0,0);
        }


        /// <summary>
        /// Gets the max number of collection items, based on the edition.
        /// </summary>
        public static int GetMaximumNoOfCollectionItemsForEdition(Edition edition)
        {
            // Only Trial gets a numeric cap; every other named edition returns -1.
            switch(edition)
            {
                case Edition.Trial:
                {
                    return 50;
                }
                case Edition.Personal:
                {
                    return -1;
                }
                case Edition.Home:
                {
                    return -1;
                }
                case Edition.Professional:
                {
                    return -1;
                }
                case Edition.Community:
                 {
                    return -1;
                }
            }
            // Only reached for an Edition value outside the five named members, such as an integer
            // cast to the enum.
            return 0;
        }


        /// <summary>
        /// Gets the max number of users, based on the edition.
        /// </summary>
        public static int GetMaximumNoOfUsersForEdition(Edition edition)
        {
            // Personal and Home have numeric caps; Trial, Professional and Community return -1.
            switch (edition)
            {
                case Edition.Trial:
                {
                    return -1;
                }
                case Edition.Personal:
                {
                    return 1;
                }
                case Edition.Home:
                {
                    return 10;
                }
                case Edition.Professional:
                {
                    return -1;
                }
                case Edition.Community:
                 {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Gets the max number of collections based on the edition.
        /// </summary>
        public static int GetMaximumNoOfCollectionsForEdition(Edition edition)
        {
            // Personal allows 1 and Home 3; the other editions return -1.
            switch (edition)
            {
                case Edition.Trial:
                {
                    return -1;
                }
                case Edition.Personal:
                {
                    return 1;
                }
                case Edition.Home:
                {
                    return 3;
                }
                case Edition.Professional:
                {
                    return -1;
                }
                case Edition.Community:
                 {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Gets whether the user can access user management, based on the edition.
        /// </summary>
        public static bool CanAccessUserManagementForEdition(Edition edition)
        {
            // Trial, Professional and Community are allowed; Personal and Home are not.
            switch(edition)
            {
                case Edition.Trial:
                {
                    return true;
                }
                case Edition.Personal:
                {
                    return false;
                }
                case Edition.Home:
                {
                    return false;
                }
                case Edition.Professional:
                {
                    return true;
                }
                case Edition.Community:
                 {
                    return true;
                }
            }
            // Unnamed Edition values are denied.
            return false;
        }


        /// <summary>
        /// Gets whether the user can access loan management, based on the edition.
        /// </summary>
        public static bool CanAccessLoanManagementForEdition(Edition edition)
        {
            // Follows the same edition split as CanAccessUserManagementForEdition.
            switch(edition)
            {
                case Edition.Trial:
                {
                    return true;
                }
                case Edition.Personal:
                {
                    return false;
                }
                case Edition.Home:
                {
                    return false;
                }
                case Edition.Professional:
                {
                    return true;
                }
                case Edition.Community:
                 {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Gets the max number of concurrent machines, based on the edition.
        /// </summary>
        public static int GetMaximumNoOfMachinesForEdition(Edition edition)
        {
            // Professional is the only edition with a cap above 1; Trial and Community return -1.
            switch (edition)
            {
                case Edition.Trial:
                {
                    return -1;
                }
                case Edition.Personal:
                {
                    return 1;
                }
                case Edition.Home:
                {
                    return 1;
                }
                case Edition.Professional:
                {
                    return 2;
                }
                case Edition.Community:
                 {
                    return -1;
                }
            }
            return 0;
        }
    }
}
