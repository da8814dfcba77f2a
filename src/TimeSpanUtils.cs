using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace IxteTix
{
    public class TimeSpanUtil
    {
        public enum TIME_UNIT
        {
            TU_INVALID = -1,
            TU_MINS = 1,
            TU_HOURS = 2,
            TU_DAYS = 3,
            TU_WEEKS = 4
        }

        public enum ZERO_DUR
        {
            ZERO_IS_BLANK,
            ZERO_IS_ZERO
        }

        private int m_minsPerDay;
        private int m_minsPerWeek;

        public TimeSpanUtil(int minsPerDay, int minsPerWeek)
        {
            this.m_minsPerDay = minsPerDay;
            this.m_minsPerWeek = minsPerWeek;
        }
        public string TimeSpanToString(TimeSpan TS)
        {
            string returnTS = "?";
            string spacer = " ";
            string decSep = RegionalSettings.g_decimalSeparator;
            int totalMins = checked((int)Math.Round(TS.TotalMinutes));
            int mins = TS.Minutes;
            int h = totalMins / 60;
            int d = totalMins / this.m_minsPerDay;
            int remDayMins = checked(totalMins - d * this.m_minsPerDay);
            int W = totalMins / this.m_minsPerWeek;
            int remWeekMins = checked(totalMins - W * this.m_minsPerWeek);
            if (totalMins == 0)
            {
                returnTS = "0" + spacer + DATETIME_STRINGS.strHours(0, 0);
            }
            else if (W > 0 & remWeekMins == 0)
            {
                returnTS = W.ToString() + spacer + DATETIME_STRINGS.strWeeks(W);
            }
            else if (d > 0 & remDayMins == 0)
            {
                returnTS = d.ToString() + spacer + DATETIME_STRINGS.strDays(d);
            }
            else if (remDayMins == this.m_minsPerDay / 2)
            {
                returnTS = d.ToString() + RegionalSettings.g_decimalSeparator + "5" + spacer + DATETIME_STRINGS.strDays(2);   // d.5 is never one day: plural
            }
            else
            {
                if (h == 0)
                {
                    returnTS = mins.ToString() + spacer + DATETIME_STRINGS.strMins(mins);
                }
                else if (mins == 0)
                {
                    returnTS = h.ToString() + spacer + DATETIME_STRINGS.strHours(h, 0);
                }
                else
                {
                    switch (mins)
                    {
                        case 15:
                        case 30:
                        case 45:
                            string decimalBit = "25";
                            if (mins == 30)
                            {
                                decimalBit = "5";
                            }
                            else if (mins == 45)
                            {
                                decimalBit = "75";
                            }
                            returnTS = h.ToString() + decSep + decimalBit + spacer + DATETIME_STRINGS.strHours(h, mins);
                            break;
                        default:
                            returnTS = totalMins.ToString() + spacer + DATETIME_STRINGS.strMins(totalMins);
                            break;
                    }
                }
            }
            return returnTS;
        }

        public string DurationToString(int minutes, ZERO_DUR zeroTreatment)
        {
            string returnString;
            if (minutes == 0 & zeroTreatment == ZERO_DUR.ZERO_IS_BLANK)
            {
                returnString = "";
            }
            else
            {
                returnString = TimeSpanToString(new TimeSpan(0, minutes, 0));
            }
            return returnString;
        }

        public int Find1stNonDecimal(string str, int startPos = 0)
        {
            int returnPos = -1;
            char dec = RegionalSettings.g_decimalSeparator[0];
            str = Strings.Replace(str, RegionalSettings.g_groupSeparator, "", 1, -1, CompareMethod.Binary);
            // This removes the "thousands" separator, if it exists, from a 1000+ number in a global setting
            int maxPos = str.Length;

            int lastPos = checked(maxPos - 1);
            int n = startPos;
            while (n <= lastPos)
            {
                char c = str[n];
                if (!(c == dec) & (c < '0' | c > '9'))
                {
                    returnPos = n;
                    break;
                }
                n = checked(n + 1);
            }
            if (returnPos < 0)
            {
                returnPos = maxPos;
            }

            return returnPos;
        }

        private TIME_UNIT TimeUnit(string strTU)
        {
            TIME_UNIT tu = TIME_UNIT.TU_INVALID;
            if (strTU.Length == 0)
            {
                // Assume hours if suffix omitted
                tu = TIME_UNIT.TU_HOURS;
            }
            else
            {
                strTU = strTU.ToLowerInvariant();
                if (string.CompareOrdinal(strTU, "hour") == 0 | string.CompareOrdinal(strTU, "hours") == 0 | string.CompareOrdinal(strTU, "h") == 0)
                {
                    tu = TIME_UNIT.TU_HOURS;
                }
                else if (string.CompareOrdinal(strTU, "minute") == 0 | string.CompareOrdinal(strTU, "minutes") == 0 | string.CompareOrdinal(strTU, "m") == 0)
                {
                    tu = TIME_UNIT.TU_MINS;
                }
                else if (string.CompareOrdinal(strTU, "day") == 0 | string.CompareOrdinal(strTU, "days") == 0 | string.CompareOrdinal(strTU, "d") == 0)
                {
                    tu = TIME_UNIT.TU_DAYS;
                }
                else if (string.CompareOrdinal(strTU, "week") == 0 | string.CompareOrdinal(strTU, "weeks") == 0 | string.CompareOrdinal(strTU, "w") == 0)
                {
                    tu = TIME_UNIT.TU_WEEKS;
                }
            }
            return tu;
        }

        public bool SplitNumberSuffix(string strSource, ref double dNumber, ref string strSuffix)
        {
            bool success = false;
            try
            {
                strSource = Strings.Replace(strSource, " ", "", 1, -1, CompareMethod.Binary);
                // Remove all spaces
                strSource = Strings.Replace(strSource, RegionalSettings.g_groupSeparator, "", 1, -1, CompareMethod.Binary);
                // and the "thousands" separator, as Find1stNonDecimal does, so that its index fits strSource
                if (string.IsNullOrEmpty(strSource))
                {
                    success = true;
                    // Although empty, this can be treated as success.
                    dNumber = 0.0;
                }
                else
                {
                    int breakIdx = Find1stNonDecimal(strSource);
                    if (breakIdx > 0)
                    {
                        string strNumber = strSource.Substring(0, breakIdx);
                        strSuffix = strSource.Substring(breakIdx);
                        dNumber = Convert.ToDouble(strNumber);
                        success = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }

            return success;
        }

        public bool TimeSpanFromString(string strTS, ref TimeSpan TS)
        {
            double dbl = Conversions.ToDouble(null);
            string sfx = "";
            bool success = SplitNumberSuffix(strTS, ref dbl, ref sfx);
            if (success)
            {
                TIME_UNIT tu = TimeUnit(sfx);
                success = tu != TIME_UNIT.TU_INVALID;
                if (success)
                {
                    switch (tu)
                    {
                        case TIME_UNIT.TU_HOURS:
                            dbl *= 60.0;
                            break;
                        case TIME_UNIT.TU_DAYS:
                            dbl *= m_minsPerDay;
                            break;
                        case TIME_UNIT.TU_WEEKS:
                            dbl *= m_minsPerWeek;
                            break;
                    }
                    TS = new TimeSpan(0, Convert.ToInt32(dbl), 0);
                }
            }

            return success;
        }

        public int DurationFromString(ref string strTS)
        {
            int returnDuration = -1;
            TimeSpan TS = default(TimeSpan);
            if (TimeSpanFromString(strTS, ref TS))
            {
                returnDuration = checked((int)Math.Round(TS.TotalMinutes));
            }
            return returnDuration;
        }
    }
    // TimeSpanUtil


    [StandardModule]
    public sealed class DATETIME_STRINGS
    {
        private const string m_dateStrings = "m;h;m;h;d;w;1 m;1 h;1 d;1 w;[Null Date]";
        public static string m_m;
        public static string m_h;
        public static string m_mins;
        public static string m_hrs;
        public static string m_days;
        public static string m_weeks;
        public static string m_1min;
        public static string m_1hr;
        public static string m_1day;
        public static string m_1week;
        public static string m_nullDate;

        static DATETIME_STRINGS()
        {
            DATETIME_STRINGS.init_DATETIME_STRINGS();
        }

        public static string strMins(int iMins)
        {
            string returnStr;
            if (iMins == 1)
            {
                returnStr = "minute";
            }
            else
            {
                returnStr = "minutes";
            }
            return returnStr;
        }

        public static string strHours(int iHours, int iMins)
        {
            string returnStr;
            if (iHours == 1 & iMins == 0)
            {
                returnStr = "hour";
            }
            else
            {
                returnStr = "hours";
            }
            return returnStr;
        }

        public static string strDays(int iDays)
        {
            string returnStr;
            if (iDays == 1)
            {
                returnStr = "day";
            }
            else
            {
                returnStr = "days";
            }
            return returnStr;
        }

        public static string strWeeks(int iWeeks)
        {
            string returnStr;
            if (iWeeks == 1)
            {
                returnStr = "week";
            }
            else
            {
                returnStr = "weeks";
            }
            return returnStr;
        }

        private static void init_DATETIME_STRINGS()
        {
            string[] strings = m_dateStrings.Split(';');
            m_m = strings[0];
            m_h = strings[1];
            m_mins = strings[2];
            m_hrs = strings[3];
            m_days = strings[4];
            m_weeks = strings[5];
            m_1min = strings[6];
            m_1hr = strings[7];
            m_1day = strings[8];
            m_1week = strings[9];
            m_nullDate = strings[10];
        }
    }
}
