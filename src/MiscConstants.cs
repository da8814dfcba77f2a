using System;
using Microsoft.VisualBasic;

namespace IxteTix
{
    public static class MiscConstants
    {

        public static readonly DateTime InvalidDateValue = DateTime.FromBinary(1420062624000000000);

        public const string TALNENO_SETTINGS_TASK = "Talneno Settings";
        public const string TaskFormRegionInternalName = "TalnenoFormRegion";
        public const string AddInProgID = "IxteTix";
        public const string AlertTitle = AddInProgID;

        public const string NOSTRING = "!%&#";
        public const string StartEndTokenSep = "-";

        public const string PinnedPrefix = "^";

        public const string strDaysS = "d";
        public const string strDayL = "day";
        public const string strDaysL = "days";

        public const string strHoursS = "h";
        public const string strHourL = "hour";
        public const string strHoursL = "hours";

        public const string strMinsS = "m";
        public const string strMinL = "minute";
        public const string strMinsL = "minutes";

        public const string strWeeksS = "w";
        public const string strWeekL = "week";
        public const string strWeeksL = "weeks";
    }
}
