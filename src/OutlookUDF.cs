using Microsoft.Office.Interop.Outlook;
using Microsoft.VisualBasic.CompilerServices;
using System;
using Exception = System.Exception;

namespace IxteTix
{
    // Reads and writes the user defined fields (UDFs) of an Outlook item, with their types.
    public class OutlookUDF
    {
        public enum CheckOrAddUDFresult
        {
            UDFok = 0,
            UDFadded,
            UDFaddError,
            UDFtypeError
        }

        // Finds the UDF; adds it (with its default value) when asked and missing. A field of another type is a type error,
        // except an integer field where a number is wanted and integers are OK.
        protected UserProperty CheckOrAddUDF(ref CheckOrAddUDFresult result, ref UserProperties UDFs, ref string UDFname, OlUserPropertyType UDFtype, bool addUDF, object defaultValue = null, bool integerOK = false)
        {
            result = CheckOrAddUDFresult.UDFok;
            UserProperty UDF = UDFs.Find(UDFname);
            if (UDF != null)
            {
                if (UDF.Type != UDFtype && !(integerOK && UDF.Type == OlUserPropertyType.olInteger))
                {
                    result = CheckOrAddUDFresult.UDFtypeError;
                }
            }
            else if (addUDF)
            {
                try
                {
                    UDF = UDFs.Add(UDFname, UDFtype);
                    if (defaultValue != null)
                    {
                        UDF.Value = defaultValue;
                    }
                    result = CheckOrAddUDFresult.UDFadded;
                }
                catch (Exception)
                {
                    UDF = null;
                    result = CheckOrAddUDFresult.UDFaddError;
                }
            }
            return UDF;
        }

        public static UserProperty GetUDF(UserProperties UDFs, string UDFname)
        {
            return UDFs.Find(UDFname);
        }

        public static string ReadTextUDF(UserProperties UDFs, string UDFname, GetUDFcaller caller)
        {
            UserProperty UDF = GetUDF(UDFs, UDFname);
            return UDF == null ? "" : Conversions.ToString(UDF.Value);
        }

        public static DateTime ReadDateUDF(UserProperties UDFs, string UDFname, GetUDFcaller caller)
        {
            UserProperty UDF = GetUDF(UDFs, UDFname);
            return UDF == null ? MiscConstants.InvalidDateValue : Convert.ToDateTime(UDF.Value);
        }

        public static int ReadIntegerUDF(UserProperties UDFs, string UDFname, GetUDFcaller caller)
        {
            UserProperty UDF = GetUDF(UDFs, UDFname);
            return UDF == null ? 0 : Conversions.ToInteger(UDF.Value);
        }

        public static bool ReadBoolUDF(UserProperties UDFs, string UDFname, GetUDFcaller caller)
        {
            UserProperty UDF = GetUDF(UDFs, UDFname);
            return UDF != null && Conversions.ToBoolean(UDF.Value);
        }

        public static double ReadDblUDF(UserProperties UDFs, string UDFname, GetUDFcaller caller)
        {
            UserProperty UDF = GetUDF(UDFs, UDFname);
            return UDF == null ? 0.0 : Conversions.ToDouble(UDF.Value);
        }

        // Writes the value when it differs (adding the UDF if addUDF); returns true when the field changed.
        protected bool WriteUDF(ref CheckOrAddUDFresult result, UserProperties UDFs, string UDFname, OlUserPropertyType UDFtype, object newValue, ref bool addUDF, SetUDFcaller caller)
        {
            UserProperty UDF = CheckOrAddUDF(ref result, ref UDFs, ref UDFname, UDFtype, addUDF);
            if (UDF == null || Equals(UDF.Value, AsUDFtype(newValue, UDF.Type)))
            {
                return false;
            }
            UDF.Value = AsUDFtype(newValue, UDF.Type);
            return true;
        }

        private static object AsUDFtype(object value, OlUserPropertyType UDFtype)
        {
            switch (UDFtype)
            {
                case OlUserPropertyType.olText:
                    return Conversions.ToString(value);
                case OlUserPropertyType.olDateTime:
                    return Convert.ToDateTime(value);
                case OlUserPropertyType.olYesNo:
                    return Conversions.ToBoolean(value);
                case OlUserPropertyType.olNumber:
                    return Convert.ToDouble(value);
                default:
                    return Conversions.ToInteger(value is Enum ? Convert.ToInt32(value) : value);
            }
        }

        public static string UDFerrMsg(object item, Exception ex, string UDFname, SetUDFcaller caller)
        {
            return "\"" + OutlookObjLib.SafeSubject(item) + "\": unable to set the field \"" + UDFname + "\" [" + caller.ToString() + "]\r\n" + ex.Message;
        }
    }
}
