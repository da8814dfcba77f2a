using Microsoft.VisualBasic;
using System.Globalization;

namespace IxteTix
{
    static public class RegionalSettings
    {
        public static string g_decimalSeparator;
        public static string g_groupSeparator;
        public static string g_percentSymbol;
        public static string g_listSep;

        static RegionalSettings()
        {
            g_decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            g_groupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            g_listSep = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            g_percentSymbol = "%";
        }
    }
}
