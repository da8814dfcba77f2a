using System.Windows.Forms;

namespace IxteTix
{
    /// <summary>
    /// User defined field (UDF) names for use when creating and searching for Task items
    /// </summary>
    public static class TaskUDFs
    {
        public const string UDFSeqID = "@Sequence";             // T 
        public const string UDFConstraint = "Constraint";       // T
        public const string UDFConDate = "Constraint Date";    // T
        public const string UDFSchedTask = "Schedule Task";     // T
        public const string UDFTaskType = "@TaskType";          // T
        public const string UDFA1 = "A1";                       // T 
        public const string UDFABC = "ABC";                     // T
        public const string UDF99 = "@99";                      // T
        public const string UDFCanSplit = "Split";              // T
        public const string UDFReminder = "Remind";             // T
        public const string UDFWorkRem = "Work Remaining";       // T
        public const string UDFHoursRem = "Hours Remaining";       // T
        public const string UDFWeekComm = "Week Commencing";      // T
        public const string UDFSchedStart = "Scheduled Start";  // T
        public const string UDFSchedEnd = "Scheduled End";      // T
        public const string UDFMissedCon = "Missed Constraint"; // T
        public const string UDFConTime = "@ConTime";            // T
        public const string UDFPrefix = "@Prefix";            // T
        public const string UDFActualStart = "Actual Start";      // T
        public const string UDFRemindMinutes = "Remind Minutes";    // T
        public const string UDFPrevTotalWork = "@PrevTotalWork"; //  T
        public const string UDFVersion = "@Version";    // T
        public const string UDFDontWarnZeroWork = "@DontWarnZeroWork";  // T
        public const string UDFMinSplit = "Min Split";   // T
        public const string UDFWorkingHours = "Working Hours"; // T
        public const string UDFPrevAW = "@PrevAW"; // T
        public const string UDFPrevPC = "@PrevPCx";  // T  (prevPC used before version 5.0.4)
        public const string UDFCTEs = "@CTEs";  // T
        public const string UDFCTEeditedAW = "@AWviaCTE";  // T
        public const string UDFShowAs = "Show as";  // T
        public const string UDFTaskPriority = "Task Priority";  // T
        public const string UDFInitialStart = "@InitialStart";  // T
        public const string UDFInitialDue = "@InitialDue";  // T
        public const string UDFUsageCount = "@Precedence";   // T
        public const string UDFMaxTimePerDay = "Max Time Per Day"; // T
        public const string UDFMaxTimePerWeek = "Max Time Per Week"; // T
        public const string UDFWorkTo = "Work To";      // T
        public const string UDFWorkToTime = "@WorkToTime";      // T
        public const string UDFInit = "@Init";      // T

        public const string UDF_TL_Project = "Project";      // T     UDF for non-ClearContext Talnenos
        public const string UDF_CC_Project = "CC-TopicName"; // T     UDF for Talnenos with ClearContext PlugIn

        public static string ProjectUDF()
        {
            if (TalnenoSetting.FavourClearContext) return UDF_CC_Project;
            else return UDF_TL_Project;
        }

        public const string UDFFolderID = "@FolderID";    // T

    }



} // end Namespace
