using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace IxteTix
{
    #region String library

    public static class StringLib
    {
        public enum STRING_MATCH
        {
            EXACT_MATCH = 1,
            MATCH_START,
            CONTAINS_STRING,
            MATCH_END
        }

        public const bool IGNORE_CASE = true;

        #region STRING_UTILS

        /// <summary>
        /// Copies a given string to the clipboard.
        /// </summary>
        /// <param name="str">The string to be copied to the clipboard.</param>
        public static void CopyToClipboard(ref string str)
        {
            Clipboard.SetText(str);
        }

        /// <summary>
        /// Returns true if a string does not have a value of 'null'
        /// or 'empty'.
        /// </summary>
        /// <param name="str">THe string to be tested.</param>
        /// <returns>true if the string is not null or empty, false otherwise.</returns>
        public static bool IsNotNullOrEmpty(ref string str)
        {
            return (!string.IsNullOrEmpty(str));
        }

        /// <summary>
        /// Returns true if the string is NULL or empty or
        /// contains whitespace only.
        /// </summary>
        /// <param name="str">The string to be examined.</param>
        /// <returns>true if the string does not contain any chars, false otherwise.</returns>
        public static bool IsBlank(string str)
        {
            bool retVal = true;

            if (IsNotNullOrEmpty(ref str)
                && (str.Trim().Length > 0))
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Returns true if the string contains chars
        /// (is not NULL, empty or contains whitespace only).
        /// </summary>
        /// <param name="str">The string to be examined.</param>
        /// <returns>true if the string contains chars, false otherwise.</returns>
        public static bool IsNotBlank(string str)
        {
            return !IsBlank(str);
        }

        /// <summary>
        /// Returns the result of a caseless comparison of two strings.
        /// </summary>
        /// <param name="str1">The first string to be compared.</param>
        /// <param name="str2">The second string to be compared.</param>
        /// <returns>true if the strings are equal, false if they are not</returns>
        public static bool StrEqual(string str1, string str2)
        {
            return ((string.Compare(str1, str2, IGNORE_CASE) == 0) ? true : false);
        }

        /// <summary>
        /// Returns the opposite to the specified equal comparison.
        /// </summary>
        /// <param name="str1">The first string.</param>
        /// <param name="str2">The second string.</param>
        /// <returns>True if the strings don't match.</returns>
        public static bool StrNotEqual(string str1, string str2)
        {
            return (!StrEqual(str1, str2));
        }

        /// <summary>
        /// Examines a string (searchThis) to see if it contains or matches a second
        /// string(forThis), according to rules specified in match - can be an
        /// exact full match or just match the first characters, etc.
        /// </summary>
        /// <param name="searchThis">The string to be examined - the user-entered data.</param>
        /// <param name="forThis">The string to search for.</param>
        /// <param name="match">Matching rule to apply.</param>
        /// <returns>True if a match is found, false otherwise.</returns>
        public static bool StringMatch(ref string searchThis, ref string forThis, STRING_MATCH match)
        {
            bool retVal = false;

            switch (match)
            {
                case STRING_MATCH.EXACT_MATCH:
                    retVal = StrEqual(searchThis, forThis);
                    break;

                case STRING_MATCH.MATCH_START:
                    retVal = searchThis.StartsWith(forThis, StringComparison.InvariantCultureIgnoreCase);
                    break;

                case STRING_MATCH.CONTAINS_STRING:
                    retVal = (searchThis.IndexOf(forThis, StringComparison.InvariantCultureIgnoreCase) >= 0);
                    break;

                case STRING_MATCH.MATCH_END:
                    retVal = searchThis.EndsWith(forThis, StringComparison.InvariantCultureIgnoreCase);
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Lookup methods; find a match or return -1
        /// </summary>
        /// <param name="searchThis">User-entered text.</param>
        /// <param name="forThese">List of strings to search for.</param>
        /// <param name="match">Matching rules array.</param>
        /// <returns></returns>
        public static int StringMatch(ref string searchThis, string[] forThese, STRING_MATCH[] match)
        {
            Assert.AssertTrue(forThese.Length == match.Length, Assert.AssertIDs.ASSERT_551);
            int retVal = -1;
            for (int index = forThese.GetLowerBound(0); index <= forThese.GetUpperBound(0); ++index)
            {
                if (StringMatch(ref searchThis, ref forThese[index], match[index]))
                {
                    retVal = index - forThese.GetLowerBound(0);
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Looks for an exact match of a string in a list of
        /// strings.
        /// </summary>
        /// <param name="searchThis">Text to Search.</param>
        /// <param name="forThese">List of strings to search for.</param>
        /// <returns>Index of string if found, -1 otherwise.</returns>
        public static int StringLookup(ref string searchThis, string[] forThese)
        {
            int retVal = -1;
            for (int index = forThese.GetLowerBound(0); index <= forThese.GetUpperBound(0); ++index)
            {
                if (StringMatch(ref searchThis, ref forThese[index], STRING_MATCH.EXACT_MATCH))
                {
                    retVal = index - forThese.GetLowerBound(0);
                    break;
                }
            }
            return retVal;
        }
        public static int StringLookup(ref string searchThis, List<string> forThese, STRING_MATCH match)
        {
            int retVal = -1;
            int index = -1;
            foreach (string s in forThese)
            {
                ++index;
                string item = s;
                if (StringMatch(ref searchThis, ref item, match))
                {
                    retVal = index;
                    break;
                }
            }
            return retVal;
        }

        public static int StringLookup(ref string[] strings, string searchForThis)
        {
            int retVal = -1;
            if (IsNotNullOrEmpty(ref searchForThis))
            {
                for(int index = strings.GetLowerBound(0); index <= strings.GetUpperBound(0); ++index)
                {
                    if (searchForThis.Equals(strings[index], StringComparison.OrdinalIgnoreCase))
                    {
                        retVal = index;
                        break;
                    }
                }
            }
            return retVal;
        }

        public static int StringLookup(ref string strList, string searchForThis, bool quotes)
        {
            int retVal = -1;
            if (IsNotNullOrEmpty(ref strList))
            {
                bool parsedOK = false;
                string[] fieldNames = strList.Split(',');
                if (quotes)
                {
                    parsedOK = CSVparse(strList, ref fieldNames, ',') > 0;
                }
                else
                {
                    fieldNames = strList.Split(',');
                    parsedOK = (fieldNames != null);
                }

                if (parsedOK)
                {
                    retVal = StringLookup(ref fieldNames, searchForThis);
                }
            }
            return retVal;
        }

        public static int StringLookupStart(string[] strings, string matchThis)
        {
            int retVal = -1;
            if (IsNotNullOrEmpty(ref matchThis) && (matchThis.Length > 0))
            {
                for (int i = 0; i <= Information.UBound(strings, 1); i++)
                {
                    if (matchThis.StartsWith(strings[i], StringComparison.OrdinalIgnoreCase))
                    {
                        retVal = i;
                        break;
                    }
                }
            }
            return retVal;
        }

        public static void AppendSepIfNotNull(ref string CSV, ref string sep)
        {
            if (IsNotNullOrEmpty(ref CSV))
            {
                CSV += sep;
            }
        }

        public static void AppendWithSeparator(ref string CSV, ref string sep, ref string newValue)
        {
            if (IsNotNullOrEmpty(ref CSV))
            {
                CSV += sep;
            }
            CSV += newValue;
        }

        public static bool StringInCSV(string searchThis, string forThis, string sep)
        {
            searchThis = sep + searchThis + sep;
            forThis = sep + forThis + sep;
            return searchThis.Contains(forThis);
        }

        public static string ReplaceStart(string sourceString, string token, string replacement)
        {
            string retStr;
            if (sourceString.StartsWith(token))
            {
                retStr = replacement + sourceString.Substring(token.Length);
            }
            else
            {
                retStr = sourceString;
            }

            return retStr;
        }

        public static bool StringBetween(string searchString, string left, string right,
                        ref string between, ref int pos, ref int length, 
                        int startSearch = 0)
        {
            Assert.AssertTrue(IsNotNullOrEmpty(ref left), Assert.AssertIDs.ASSERT_512);
            Assert.AssertTrue(IsNotNullOrEmpty(ref right), Assert.AssertIDs.ASSERT_513);
            Assert.AssertTrue(startSearch >= 0, Assert.AssertIDs.ASSERT_514);

            bool retVal = false;
            if (IsNotNullOrEmpty(ref searchString)
                & IsNotNullOrEmpty(ref left)
                & IsNotNullOrEmpty(ref right)
                & (startSearch >= 0))
            {
                int posLeft = searchString.IndexOf(left, startSearch, StringComparison.InvariantCultureIgnoreCase);
                if (posLeft >= 0)
                {
                    int posRight;
                    int betweenStart = posLeft + left.Length;
                    posRight = searchString.IndexOf(right, betweenStart, StringComparison.InvariantCultureIgnoreCase);
                    if (posRight > 0)
                    {
                        between = searchString.Substring(betweenStart, posRight - betweenStart);
                        pos = posLeft;
                        length = posRight - posLeft + right.Length;
                        retVal = true;
                    }
                }
            }

            return retVal;
    }

        public static bool StringBetween(string searchString, string left, string right, 
                        ref string between)
        {
            int pos = 0, length = 0;
            return StringBetween(searchString, left, right, ref between, ref pos, ref length);
        }

        public static bool StringBetween(string searchString, string left, string right, 
                        ref string between, ref int startEnd)
        {
            int pos = 0, length = 0;
            bool found = StringBetween(searchString, left, right, ref between, ref pos, ref length, startEnd);
            startEnd = pos + length;
            return found;
        }

        public static string ReplaceString(string source, int pos, int length, string replacement)
        {
            Assert.AssertTrue(IsNotNullOrEmpty(ref source), Assert.AssertIDs.ASSERT_515);
            Assert.AssertTrue(pos >= 0, Assert.AssertIDs.ASSERT_516);
            Assert.AssertTrue(length > 0, Assert.AssertIDs.ASSERT_517);
            Assert.AssertTrue(pos + length <= source.Length, Assert.AssertIDs.ASSERT_518);
            return (source.Substring(0, pos) + replacement + source.Substring(pos + length));
        }

        public static string ReplaceString(string source, string replaceThis, string withThis)
        {
            Assert.AssertTrue(IsNotNullOrEmpty(ref source), Assert.AssertIDs.ASSERT_507);
            Assert.AssertTrue(source.IndexOf(replaceThis) >= 0, Assert.AssertIDs.ASSERT_509);
            return source.Replace(replaceThis, withThis);
        }

        public static bool DeleteStringBetween(ref string searchString, string left, string right)
        {
            bool retVal = false;
            int pos = 0, len = 0;
            if (IsNotBlank(searchString))
            {
                string found = "";
                if (StringBetween(searchString, left, right, ref found, ref pos, ref len))
                {
                    searchString = searchString.Remove(pos, len);
                    retVal = true;
                }
            }
            Assert.AssertTrue(retVal, Assert.AssertIDs.ASSERT_510);
            return retVal;
        }

        public static bool DeleteStringsBetween(ref string searchString, string left, string right)
        {
            bool retVal = false;
            int pos = 0, len = 0;
            if (IsNotBlank(searchString))
            {
                string found = "";
                while (StringBetween(searchString, left, right, ref found, ref pos, ref len))
                {
                    searchString = searchString.Remove(pos, len);
                    retVal = true;
                }
            }
            Assert.AssertTrue(retVal, Assert.AssertIDs.ASSERT_511);
            return retVal;
        }

        public static string LookupAndTranslate(string lookupThis, string inThis, string translateToThis)
        {
            int pos;
            string retStr = lookupThis;
            string[] translate;
            
            translate = inThis.Split(';');
            pos = StringLib.StringLookup(ref translate, lookupThis);
            if(pos >= 0)
            {
                retStr = translateToThis.Split(';')[pos];
            }
            else
            {
                Assert.Unreachable(Assert.AssertIDs.ASSERT_519);
            }
            return retStr;
        }

        public static string DeQuote(ref string str)
        {
            string retVal = str;
            if ((str.Length >= 2) && (Strings.Left(str, 1) == "\"") && (Strings.Right(str, 1) == "\""))
            {
                if (str.Length == 2)
                {
                    retVal = "";
                }
                else
                {
                    retVal = str.Substring(1, str.Length - 2).Replace("\"\"", "\"");
                }
            }
            return retVal;
        }

        public static string Quote(string str)
        {
            return ("\"" + str.Replace("\"", "\"\"") + "\"");
        }

        public static string QuoteComma(string str)
        {
            return ("\"" + str.Replace("\"", "\"\"") + "\",");
        }

        public static string AddPrefix(string sourceString, string prefix)
        {
            string retVal;
            if (string.IsNullOrEmpty(prefix))
            {
                retVal = sourceString;
            }
            else if (string.IsNullOrEmpty(sourceString))
            {
                retVal = prefix;
            }
            else
            {
                if (sourceString.StartsWith(prefix, StringComparison.Ordinal))
                {
                    retVal = sourceString;
                }
                else
                {
                    retVal = (prefix + sourceString);
                }
            }
            return (retVal);
        }

        public static string RemovePrefix(string sourceString, string prefix)
        {
            string retVal = "";
            if (IsNotNullOrEmpty(ref sourceString))
            {
                if (string.IsNullOrEmpty(prefix))
                {
                    retVal = sourceString;
                }
                else
                {
                    retVal = ReplaceStart(sourceString, prefix, "");
                }
            }
            return (retVal);
        }

        public static string RemoveSuffix(string sourceString, string suffix)
        {
            string retVal = "";
            if (IsNotNullOrEmpty(ref sourceString))
            {
                if (string.IsNullOrEmpty(suffix))
                {
                    retVal = sourceString;
                }
                else if (StringMatch(ref sourceString, ref suffix, STRING_MATCH.MATCH_END))
                {
                    retVal = sourceString.Substring(0, sourceString.Length - suffix.Length);
                }
                else
                {
                    retVal = sourceString;
                }
            }
            return (retVal);
        }

        public static bool IsUnsignedInt(ref string str)
        {
            bool retVal = false;
            int len = str.Length;
            if(len > 0)
            {
                retVal = true;
                for (int i = 0; i <= (len - 1); ++i)
                {
                    char c = str.Substring(i, 1)[0];
                    if ('0' > c || (c > '9'))
                    {
                        retVal = false;
                        break;
                    }
                }
            }
            return retVal;
        }

        public static int Find1stNonInteger(ref string str, int startPos = 0)
        {
            int retVal = -1;
            int len = str.Length;
            for (int i = startPos; i <= (len - 1); ++i)
            {
                char c = str.Substring(i, 1)[0];
                if ('0' > c || (c > '9'))
                {
                    retVal = i;
                    break;
                }
            }
            if (retVal < 0)
            {
                retVal = len;
            }
            return retVal;
        }

        public static string IntegerStartOfString(string str)
        {
            string retStr = "";
            int pos = StringLib.Find1stNonInteger(ref str, 0);
            if (pos >= 0)
            {
                retStr = str.Substring(0, pos);
            }
            return retStr;
        }
        #endregion STRING_UTILS

        #region STRING_SPLIT

        /// <summary>
        /// Splits a string into fields and performs a 'trim'
        /// operation on all fields.
        /// </summary>
        /// <param name="text">the input text</param>
        /// <param name="tokens">array of strings returned; split and trimmed</param>
        /// <param name="delim">string upon which to split the input</param>
        /// <returns>returns the number of tokens in the array</returns>
        public static int SplitTrim(ref string text, ref string[] tokens, string delim)
        {
            int numTokens;
            tokens = Strings.Split(text, delim);
            numTokens = tokens.Length;
            for (int i = 0; i <= (numTokens - 1); ++i)
            {
                tokens[i] = tokens[i].Trim();
            }
            return numTokens;
        }

        /// <summary>
        /// This routine separates a CSV input into distinct fields.
        /// Leading and trailing blanks are removed from the
        /// tokens.
        /// </summary>
        /// <param name="str">Text to be separated.</param>
        /// <param name="tokens">The array of tokens to be returned.</param>
        /// <param name="tokenDelim">Char to use as delimiter.</param>
        /// <returns>The number of tokens returned.</returns>
        public static int CSVparse(string str, ref string[] tokens, char tokenDelim)
        {
            char atrDelim = '\x01';
            char quote = '"';
            int tokenCount;
            bool inQuotes = false;
            bool quotePair;

            int len = str.Length;
            for (int i = 0; i <= (len - 1); ++i)
            {
                char c = str[i];
                quotePair = false;

                // matched pairs of adjacent quotes are escaped quotes
                if (c == quote)
                {
                    if (inQuotes && (i < len - 1) && (str[i + 1] == quote))
                    {
                        ++i;
                        quotePair = true;
                    }
                    if (!quotePair)
                    {
                        inQuotes = !inQuotes;
                    }
                }

                // separate attributes
                if (!inQuotes & !quotePair && (c == tokenDelim))
                {
                    str = (str.Substring(0, i) + atrDelim + str.Substring(i + 1));
                }
            }

            // split the string and process the tokens
            tokens = str.Split(atrDelim);
            tokenCount = tokens.Length;
            if (tokenCount == 0)
            {
                tokens = null;
            }
            else if (((tokenCount == 1)) & (string.IsNullOrEmpty(tokens[0])))
            {
                tokenCount = 0;
                tokens = null;
            }
            else
            {
                for (int i = 0; i <= (tokenCount - 1); ++i)
                {
                    string token = tokens[i].Trim();
                    tokens[i] = DeQuote(ref token);
                }
            }
            return tokenCount;
        }

        #endregion STRING_SPLIT

        #region STRING_CONVERSIONS
 
        public static int SafeToInteger(string str, int defltIfErr)
        {
            int retVal = defltIfErr;
            try
            {
                retVal = Convert.ToInt32(str);
            }
            catch (Exception e)
            {
            }
            return retVal;
        }

       public static double SafeToDouble(string str, double defltIfErr)
        {
            double retVal = defltIfErr;
             try
            {
               retVal = Convert.ToDouble(str);
            }
            catch (Exception e)
            {
            }
            return retVal;
        }

        #endregion STRING_CONVERSIONS

        #region TEXT_FORMATTING

        /// <summary>
        /// Function to trim a string if it's not NULL or empty.
        /// LINQtoCSV  gets very unhappy with strings that are not
        /// NULL or empty, but do not contain a value.
        /// </summary>
        /// <param name="str">String to be trimmed.</param>
        /// <returns>'Safe' count string.</returns>
        /// <remarks></remarks>
        public static string SafeTrim(string str)
        {
            if (IsNotNullOrEmpty(ref str))
            {
                str = str.Trim();
            }
            return str;
        }

        public static string Capitalise(string str)
        {
            string retStr = str;
            if (IsNotNullOrEmpty(ref str))
            {
                retStr = str.Substring(0, 1);
                retStr = retStr.ToUpperInvariant();
                if(str.Length > 1)
                {
                    retStr += str.Substring(1);
                }
            }
            return retStr;
        }

        #endregion TEXT_FORMATTING

        public static bool SplitString(ref string str, int sepPos, int sepLen,
                                ref string left, ref string right)
        {
            bool retVal = false;
            // handle "trivial" cases
            if ((sepPos >= 0) && (sepPos < str.Length))
            {
                retVal = true;
                left = str.Substring(0, sepPos);
                right = str.Substring(sepPos + sepLen);
            }
            return retVal;
        }

        public static bool SplitFirst(ref string str, string sep, ref string left, ref string right)
        {
            bool retVal = false;
            int pos = str.IndexOf(sep);
            if (pos >= 0)
            {
                retVal = SplitString(ref str, pos, sep.Length, ref left, ref right);
            }
            return retVal;
        }

        public static bool SplitLast(ref string str, string sep, ref string left, ref string right)
        {
            bool retVal = false;
            int pos = str.LastIndexOf(sep);
            if(pos >= 0)
            {
                retVal = SplitString(ref str, pos, sep.Length, ref left, ref right);
            }
            return retVal;
        }

        public static string ArrayToString(string[] strings, string sep=",")
        {
            string retStr = "";
            if (strings != null)
            {
                foreach (string str in strings)
                {
                    if (string.IsNullOrEmpty(retStr))
                    {
                        retStr = str;
                    }
                    else
                    {
                        retStr += (sep + str);
                    }
                }
            }
            return retStr;
        }

        public static void PopulateListFromArray(ref List<string> dest, ref string[] source)
        {
            foreach (string s in source)
            {
                dest.Add(s);
            }
        }
        public static int DeleteLines(ref string[] source, ref List<string> dest,
                                      ref string[] remove, ref List<string> notFound,
                                      STRING_MATCH match)
        {
            int count = 0;
            PopulateListFromArray(ref notFound, ref remove);
            for (int i = source.GetLowerBound(0); i <= source.GetUpperBound(0); ++i)
            {
                string item = source[i];
                int pos = StringLookup(ref item, notFound, match);
                if (pos >= 0)
                {
                    ++count;
                    notFound.RemoveAt(pos);
                }
                else
                {
                    dest.Add(item);
                }
            }
            return count;
        }

        public static void ByteArraySubArray(byte[] source, byte[] dest,
                                             int startIndex, int nBytes)
        {
            int j = 0;
            for (int i = startIndex; i <= (startIndex + nBytes - 1); ++i)
            {
                dest[j] = source[i];
                ++j;
            }
        }

        public static int BitConverterToInt32(byte[] bytes, int startIndex)
        {
            int numBytes = 4;
            byte[] dest = new byte[numBytes];

            ByteArraySubArray(bytes, dest, startIndex, numBytes);
            return BitConverter.ToInt32(dest, 0);
        }

        public static string ByteArrayToString(byte[] ba, int startIndex=0)
        {
            return (BitConverter.ToString(ba, startIndex).Replace("-", ""));
        }

        public static string ByteArrayToString(byte[] ba, int startIndex, int nBytes)
        {
            byte[] subArray = new byte[nBytes];
            StringLib.ByteArraySubArray(ba, subArray, startIndex, nBytes);
            return (ByteArrayToString(subArray));
        }
    }
    #endregion String library
}
