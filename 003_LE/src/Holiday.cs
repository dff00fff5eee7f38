/*
 * Stores one holiday, which is a weekday, an annual month and day, or a fixed full date, and turns
 * its stored form back into display text. Passing an ID loads that row through Holiday_GetByID.
 * Passing -1 first inserts an empty row through Holiday_Add and then loads it. Save writes the
 * type, the date parts and a nine-digit ordinal through Holiday_UpdateByID, and
 * GetFormattedDateFromOrdinal splits that ordinal again. The static lists supply month, weekday
 * and day-of-month choices.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace LE
{
    public class Holiday : DataObject
    {
        #region HolidayTypes enum

        /// <summary>
        /// These values are the type IDs that Save stores and GetHolidayTypeFromOrdinal maps back,
        /// so renumbering them changes the meaning of stored rows.
        /// </summary>
        public enum HolidayTypes
        {
            Day = 0,
            Annual = 1,
            Fixed = 2
        }

        #endregion

        #region Class-level declarations

        public const string ERROR_CANTDELETEHOLIDAY = "This item cannot be removed because it is associated with entries in your database.";
        public const string QUERY_REMOVEHOLIDAY = "Would you like to remove this holiday?";

        private int IDOfHoliday;

        #endregion

        #region Constructors

        /// <summary>
        /// A new holiday gets its database row here, before Save is ever called. If New returns -1,
        /// the ID stays -1 and Open throws InvalidOperationException.
        /// </summary>
        public Holiday(int ID)
        {
            if (ID != -1)
            {
                this.NewlyCreated = false;
                this.IDOfHoliday = ID;
            }
            else
            {
                this.NewlyCreated = true;
                this.IDOfHoliday = this.New();
            }

            this.Open();
        }

        #endregion

        #region Properties

        public int ID => IDOfHoliday;

        #endregion

        #region Implementation

        // Override

        public override int New()
        {
            var tempDataObject = new DataObject();
            try
            {
                // The stored procedure hands back the new row's ID through this output parameter.
                tempDataObject.AddParameter("@ID", -1, ParameterDirection.Output);

                var result = -1;
                if (tempDataObject.Open("Holiday_Add", ref result))
                    return result;
                return -1;
            }
            finally
            {
                tempDataObject.Dispose();
            }
        }

        // Override

        public override bool Open()
        {
            if (IDOfHoliday == -1)
            {
                InvalidOperationException ex = Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(),
                    "IDOfHoliday");
                throw ex;
            }

            AddParameter("@ID", IDOfHoliday);
            Open("Holiday_GetByID");
            return true;
        }

        /// <summary>
        /// For Day, day holds the weekday number and month and year are zeroed. Annual zeroes only
        /// the year, and Fixed keeps all three. Zero parts become zero digits, so an Annual holiday
        /// on month 3, day 7 gives the ordinal "100000307".
        /// </summary>
        public bool Save(HolidayTypes HolidayType, int day, int month, int year, ref StringList errorList)
        {
            var ordinal = "1";
            var displayDay = "00";
            var displayMonth = "00";
            var displayYear = "0000";
            var typeID = 0;

            if (HolidayType == HolidayTypes.Day)
            {
                month = 0;
                year = 0;
                typeID = 0;
            }

            if (HolidayType == HolidayTypes.Annual)
            {
                year = 0;
                typeID = 1;
            }

            if (HolidayType == HolidayTypes.Fixed)
                typeID = 2;

            if (day != 0)
                displayDay = string.Format("{0:00}", day);

            if (month != 0)
                displayMonth = string.Format("{0:00}", month);

            if (year != 0)
                displayYear = string.Format("{0:0000}", year);

            // The leading "1" keeps all nine digits when the ordinal is read back as an int. This
            // way the zero year of Day and Annual holidays survives, and the fixed Substring
            // offsets in GetFormattedDateFromOrdinal still line up.
            ordinal = ordinal + displayYear + displayMonth + displayDay;

            var tempDataObject = new DataObject();
            try
            {
                tempDataObject.AddParameter("@ID", IDOfHoliday);
                tempDataObject.AddParameter("@Type", typeID);
                tempDataObject.AddParameter("@Day", day);
                tempDataObject.AddParameter("@Month", month);
                tempDataObject.AddParameter("@Year", year);
                tempDataObject.AddParameter("@Ordinal", ordinal);
                return tempDataObject.Execute("Holiday_UpdateByID");
            }
            finally
            {
                tempDataObject.Dispose();
            }
        }

        // Override

        public override bool Remove()
        {
            var tempDataObject = new DataObject();
            try
            {
                tempDataObject.AddParameter("@ID", ID);
                return tempDataObject.Execute("Holiday_RemoveByID");
            }
            finally
            {
                tempDataObject.Dispose();
            }
        }

        #endregion

        #region Static functions

        /// <summary>
        /// Takes the stored type ID, not the date ordinal; any value other than 0, 1 or 2 falls
        /// back to Day.
        /// </summary>
        public static HolidayTypes GetHolidayTypeFromOrdinal(int ordinal)
        {
            if (ordinal == 0)
                return HolidayTypes.Day;
            if (ordinal == 1)
                return HolidayTypes.Annual;
            if (ordinal == 2)
                return HolidayTypes.Fixed;
            return HolidayTypes.Day;
        }

        /// <summary>
        /// Expects the nine-digit ordinal that Save builds. The four locals hold, in order, the
        /// leading digit, the four-digit year, the two-digit month and the two-digit day, so
        /// "100000307" gives 1, 0, 3 and 7. Day shows only the last two digits as a weekday, Annual
        /// shows the month name and the day with a suffix, and Fixed shows the long date.
        /// </summary>
        public static string GetFormattedDateFromOrdinal(HolidayTypes type, int ordinal)
        {
            if (!Helper.IsValidInt(ordinal))
                return string.Empty;

            var year = Convert.ToInt32(ordinal.ToString().Substring(0, 1));
            var month = Convert.ToInt32(ordinal.ToString().Substring(1, 4));
            var day = Convert.ToInt32(ordinal.ToString().Substring(5, 2));
            var date = Convert.ToInt32(ordinal.ToString().Substring(7, 2));
            var friendlyDate = string.Empty;

            if (type == HolidayTypes.Day) friendlyDate = Helper.GetDayFromNumber(date);
            if (type == HolidayTypes.Annual)
            {
                friendlyDate = DateTimeFormatInfo.CurrentInfo.GetMonthName(day);
                friendlyDate += ", ";
                friendlyDate += date.ToString();
                friendlyDate += Helper.GetDaySuffixFromNumber(date);
            }

            if (type == HolidayTypes.Fixed)
            {
                // A zero or out-of-range part makes the DateTime constructor throw, so this branch
                // needs a real calendar date.
                var dateTime = new DateTime(month, day, date);
                friendlyDate = dateTime.ToLongDateString();
            }

            return friendlyDate;
        }

        public static List<string> GetListOfMonths()
        {
            var result = new List<string>();
            for (var i = 1; i <= 12; i++) result.Add(DateTimeFormatInfo.CurrentInfo.GetMonthName(i));

            return result;
        }

        /// <summary>
        /// Names come from the current culture and always start with Monday, so position 1 is
        /// Monday and position 7 is Sunday.
        /// </summary>
        public static List<string> GetListODays()
        {
            var result = new List<string>();

            for (var i = 1; i <= 7; i++)
            {
                var day = DayOfWeek.Monday;

                if (i == 1) day = DayOfWeek.Monday;
                if (i == 2) day = DayOfWeek.Tuesday;
                if (i == 3) day = DayOfWeek.Wednesday;
                if (i == 4) day = DayOfWeek.Thursday;
                if (i == 5) day = DayOfWeek.Friday;
                if (i == 6) day = DayOfWeek.Saturday;
                if (i == 7) day = DayOfWeek.Sunday;

                result.Add(DateTimeFormatInfo.CurrentInfo.GetDayName(day));
            }

            return result;
        }

        public static List<string> GetListODaysOfMonth()
        {
            var result = new List<string>();
            for (var i = 1; i <= 31; i++) result.Add(i.ToString());

            return result;
        }

        #endregion
    }
}
