using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace IxteTix
{
    /*
     *  DateTime utilities
     */
    public static class DateTimeUtil
    {
        /// <summary>
        /// Utility routine to parse a UTC date.
        /// </summary>
        /// <param name="sDate">the string containing the date to be parsed.</param>
        /// <returns></returns>
        public static DateTime ParseDate(string sDate)
        {
            return DateTime.ParseExact(sDate + "Z", "u",
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    System.Globalization.DateTimeStyles.None);
        }
        /// <summary>
        /// Utility routine to parse a UTC date. Return true if the date was parsed
        /// correctly, or false and the supplied default otherwise.
        /// </summary>
        /// <param name="sDate">The string containing the date to be parsed.</param>
        /// <param name="deflt">Default to apply if the string cannot be parsed; else it receives the parsed date.</param>
        /// <returns></returns>
        public static bool ParseDate(string sDate, ref DateTime deflt)
        {
            DateTime parsed;
            bool success = DateTime.TryParseExact(sDate + "Z", "u",
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    System.Globalization.DateTimeStyles.None,
                                    out parsed);
            if (success)
                deflt = parsed;
            return success;
        }
        /// <summary>
        /// Converts a string into an Outlook-compatible date.
        /// </summary>
        /// <param name="sDate">yyyyMMddhhmm</param>
        /// <returns>Inialised datetype</returns>
        public static DateTime DateTimeFromStandardString(string sDate)
        {
            DateTime date = MiscConstants.InvalidDateValue;
            if (StringLib.IsNotNullOrEmpty(ref sDate))
            {
                if ((sDate.Length == 12) | (sDate.Length == 8))
                {
                    int yr = Conversions.ToInteger(sDate.Substring(0, 4));
                    int mth = Conversions.ToInteger(sDate.Substring(4, 2));
                    int day = Conversions.ToInteger(sDate.Substring(6, 2));
                    int hr = 0;
                    int min = 0;

                    if (sDate.Length == 12)
                    {
                        hr = Conversions.ToInteger(sDate.Substring(8, 2));
                        min = Conversions.ToInteger(sDate.Substring(10, 2));
                    }

                    date = new DateTime(yr, mth, day, hr, min, 0);
                }
                else
                {
                    MsgBoxFuncs.MsgBoxOK("Invalid date string [" + sDate + "]", MessageBoxIcon.Asterisk);
                }
            }
            return date;
        }

        public static string DateTimeToStandardString(DateTime DT)
        {
            return DT.ToString("yyyyMMddHHmm");
        }
        public static string TimeToStandardString(DateTime DT)
        {
            return DT.ToString("HHmm");
        }

        public static DateTime TimeFromStandardString(string sDate)
        {
            DateTime retDateTime = DateTime.MinValue;
            if(StringLib.IsNotNullOrEmpty(ref sDate))
            {
                Assert.AssertTrue(sDate.Length == 4, Assert.AssertIDs.ASSERT_761);
                int hour = Conversions.ToInteger(sDate.Substring(0, 2));
                int min = Conversions.ToInteger(sDate.Substring(2, 2));
                retDateTime = new DateTime(1, 1, 1, hour, min, 0);
            }
            return retDateTime;
        }

        public static DateTime SetTime(DateTime dt, DateTime time)
        {
            return new DateTime(dt.Year, dt.Month, dt.Day, time.Hour, time.Minute, 0);
        }

        public static DateTime SetOrClearTime(DateTime dt, DateTime time)
        {
            DateTime retVal;
            if(OutlookLib.DateIsSet(time))
            {
                retVal = SetTime(dt, time);
            }
            else
            {
                retVal = dt.Date;
            }
            return retVal;
        }
    }
}
