using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace IxteTix
{
    /// <summary>
    /// A cut-down version of the .NET StringCollection.
    /// .NET StringCollection fields are case-sensitive.
    /// </summary>
    public class StringList
    {
        Dictionary<string, Int32> m_items;

        public StringList()
        {
            m_items = new Dictionary<string, Int32>();
        }

        /// <summary>
        /// Clears the collection.
        /// </summary>
        public void Clear()
        {
            m_items.Clear();
        }

        /// <summary>
        /// Adds a list of comma-separated strings to the
        /// existing set.
        /// </summary>
        /// <param name="csv">Text to be added.</param>
        /// <returns>Elements in the list after separation.</returns>
        public int AddFromCSV(ref string csv)
        {
            int retVal = 0;
            if (StringLib.IsNotNullOrEmpty(ref csv))
            {
                string[] items = csv.Split(',');
                retVal = items.Length;
                for (int i = 0; i <= (retVal - 1); ++i)
                {
                    Insert(ref items[i]);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Clears the list and inserts a list of comma-separated strings.
        /// </summary>
        /// <param name="csv">List to be inserted.</param>
        /// <returns>Number of elements in the list.</returns>
        public int ResetFromCSV(ref string csv)
        {
            Clear();
            return AddFromCSV(ref csv);
        }

        /// <summary>
        /// Returns the data in comma-separated format.
        /// </summary>
        /// <returns>Data as a comma-separated string.</returns>
        public string AsCSV()
        {
            string retStr = null;
            string sep = ",";
            foreach (KeyValuePair<string, Int32> kp in m_items)
            {
                if (retStr == null)
                {
                    retStr = kp.Key;
                }
                else
                {
                    retStr += (sep + kp.Key);
                }
            }
            return retStr ?? "";
        }

        /// <summary>
        /// Inserts a string into the collection.
        /// </summary>
        /// <param name="value"></param>
        public void Insert(ref string value)
        {
            m_items[value] = 0;
        }

        /// <summary>
        /// Remove a string from the collection.
        /// </summary>
        /// <param name="value"></param>
        public void Delete(ref string value)
        {
            m_items.Remove(value);
        }

        /// <summary>
        /// Returns true if the input string is present in the list.
        /// </summary>
        /// <param name="value">String to look for.</param>
        /// <returns>True if present, false otherwise.</returns>
        public bool Exists(ref string value)
        {
            return (m_items.ContainsKey(value));
        }
    }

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
            DateTime date = Microsoft.VisualBasic.DateAndTime.DateSerial(4501, 01, 01);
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
            DateTime retVal;
            retVal = new DateTime(dt.Year, dt.Month, dt.Day, time.Hour, time.Minute, 0);
            return retVal;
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
    public static class DialogUtil
    {
        public static void PopulateCombo(ComboBox combo, string items, int initialSelection=-1)
        {
            string[] itemArray = null;
            if (StringLib.CSVparse(items, ref itemArray, ';') > 0)
            {
                foreach (string item in itemArray)
                {
                    combo.Items.Add(item);
                }
            }
            else if (StringLib.IsNotBlank(items))
            {
                combo.Items.Add(items);
            }

            if(initialSelection >= 0)
            {
                combo.SelectedItem = itemArray[initialSelection];
            }
        }
        public static void StatusMsg(Label lbl, string msg)
        {
            lbl.Text = msg;
            Application.DoEvents();
        }
    }
    public static class ConvertUtil
    {
        public static int TryConvertStringToInt(string sInt, int defaultVal)
        {
            int retVal = defaultVal;
            try
            {
                if(StringLib.IsNotNullOrEmpty(ref sInt))
                {
                    retVal = Convert.ToInt32(sInt);
                }
            }
            catch (Exception e)
            {
            }
            return retVal;
        }
        public static bool TryConvertStringToBool(string bInt, bool defaultVal)
        {
            bool retVal = defaultVal;
            try
            {
                if (StringLib.IsNotNullOrEmpty(ref bInt))
                {
                    retVal = Convert.ToBoolean(bInt);
                }
            }
            catch (Exception e)
            {
            }
            return retVal;
        }
    }
}
