using System;
using System.Collections.Generic;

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
}
