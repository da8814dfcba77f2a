using Microsoft.Office.Interop.Outlook;
using Microsoft.VisualBasic;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Exception = System.Exception;

namespace IxteTix
{
    public class TalnenoTask : OutlookUDF
    {
        public enum TALNENO_TASK_TYPE
        {
            TTT_INVALID_TASK_TYPE = 0x0, // = 0
            TTT_NORMAL_TASK = 0x1, // = 1
            TTT_SETTINGS_TASK = 0x2, // = 2
            TTT_ROOT_FOLDER_TASK = 4, // = 4
            TTT_FOLDER_TASK = 0x10, // = 16
            TTT_ANY_TASK_TYPE = -1 // = -1
        }

        public enum CreateID
        {
            CID_1 = 1, CID_2 = 2, CID_3 = 3, CID_4 = 4, CID_5 = 5,
            CID_6 = 6, CID_7 = 7, CID_8 = 8, CID_9 = 9, CID_10 = 10,
            CID_11 = 11, CID_12 = 12, CID_13 = 13, CID_14 = 14, CID_15 = 15,
            CID_16 = 16, CID_17 = 17, CID_18 = 18, CID_19 = 19, CID_20 = 20,
            CID_21 = 21, CID_22 = 22, CID_23 = 23, CID_24 = 24, CID_25 = 25,
            CID_26 = 26, CID_27 = 27
        }

        public enum DestructID
        {
            DID_1 = 1, DID_2 = 2, DID_3 = 3, DID_4 = 4, DID_5 = 5,
            DID_6 = 6, DID_7 = 7, DID_8 = 8, DID_9 = 9, DID_10 = 10,
            DID_11 = 11, DID_12 = 12, DID_13 = 13, DID_14 = 14, DID_15 = 15,
            DID_16 = 16, DID_17 = 17, DID_18 = 18, DID_19 = 19, DID_20 = 20,
            DID_21 = 21, DID_22 = 22, DID_23 = 23, DID_24 = 24, DID_25 = 25,
            DID_26 = 26, DID_27 = 27
        }

        [Flags]
        public enum TASK_INIT
        {
            TI_SPLIT_DONE = 1,
            TI_SCHED_TASK_DONE = 2,
        }

        private TaskItem m_task;

        private UserProperties m_UDFs;

        private bool m_UDFadded;

        private bool m_dodgyUDFs;

        private bool m_destructed;

        public string m_UDFname;

        public string m_lastUDFresult;

        public string m_lastException;

        private static string sm_UDFsAlerted = "";

        private static int m_justTwo = 0;

        public TalnenoTask(CreateID callerID)
        {
            m_task = null;
            m_UDFs = null;
            m_UDFadded = false;
            m_dodgyUDFs = false;
            m_destructed = false;
        }

        public TalnenoTask(TaskItem task, CreateID callerID)
        {
            m_task = null;
            m_UDFs = null;
            m_UDFadded = false;
            m_dodgyUDFs = false;
            m_destructed = false;
            SetTask(task);
        }

        public void SetTask(TaskItem task)
        {
            Assert.AssertTrue(task != null, Assert.AssertIDs.ASSERT_707);
            m_UDFs = null;
            m_task = task;
            AddUDFsToFolder();
        }

        public void SetTaskIfNecessary(TaskItem task)
        {
            if (!IsInitialised())
                SetTask(task);
        }

        public void Destruct(DestructID callerID)
        {
            m_UDFs = null;
            m_task = null;
            m_destructed = true;

            GC.Collect();
        }

        public TaskItem Task
        {
            get
            {
                Assert.AssertTrue(!m_destructed, Assert.AssertIDs.ASSERT_743);
                return m_task;
            }
        }

        public bool IsInitialised()
        {
            return m_task != null;
        }

        private UserProperties UDFs
        {
            get
            {
                Assert.AssertTrue(m_task != null, Assert.AssertIDs.ASSERT_709);
                Assert.AssertTrue(!m_destructed, Assert.AssertIDs.ASSERT_744);
                if (m_task != null && m_UDFs == null)
                {
                    m_UDFs = m_task.UserProperties;
                }

                Assert.AssertTrue(m_UDFs != null, Assert.AssertIDs.ASSERT_751);
                return m_UDFs;
            }
        }

        private void UDFErrMsgBox(ref string baseMsg, ref string UDFname, OlUserPropertyType UDFtype, OlUserPropertyType existingUDFtype = OlUserPropertyType.olText)
        {
            string msg;
            string udfKey = ";" + UDFname + ";";
            m_dodgyUDFs = true;
            if (sm_UDFsAlerted.Contains(udfKey) == false)
            {
                // Warn
                msg =
                    (
                        ("Talneno cannot process task " + '\u0022'
                        + "<subj>"
                        + '\u0022'
                        + ". "
                        + "This is because there is a clash with the user defined field "
                        + '\u0022'
                        + "<udf>"
                        + '\u0022'
                        + ". "
                        + baseMsg)
                        .Replace("<subj>", Subject)
                        .Replace("<udf>", UDFname)
                        .Replace("<existingType>", existingUDFtype.ToString())
                        .Replace("<TLtype>", UDFtype.ToString())
                        + "\r\n\r\n"
                        + "To avoid a mass of alerts, this message will not be redisplayed "
                        + "if other tasks cannot be converted for the same reason."
                    );
                MsgBoxFuncs.MsgBoxOK(msg, MessageBoxIcon.Exclamation);
                sm_UDFsAlerted += udfKey;
            }

            throw new ArgumentException(UDFname);
        }

        private void CheckOrAddTaskUDF(ref UserProperties UDFs, ref string UDFname, OlUserPropertyType UDFtype, bool addUDF, object defaultValue = null, bool integerOK = false)
        {
            // Add a user defined field on a task.
            string strRequiredMsg =
"Talneno requires this field to be of type <TLtype>, " +
"but a field of the same name and a different type already exists in this folder.";
            m_UDFname = UDFname;
            m_lastUDFresult = "NoCheckOrAddUDFresult";
            OutlookUDF.CheckOrAddUDFresult result = default(OutlookUDF.CheckOrAddUDFresult);
            UserProperty UDF = CheckOrAddUDF(
                ref result,
                ref UDFs,
                ref UDFname,
                UDFtype,
                addUDF,
                defaultValue,
                integerOK);
            m_lastUDFresult = result.ToString();
            switch (result)
            {
                case CheckOrAddUDFresult.UDFadded:
                    m_UDFadded = true;
                    break;
                case CheckOrAddUDFresult.UDFaddError:
                    UDFErrMsgBox(ref strRequiredMsg, ref UDFname, UDFtype, OlUserPropertyType.olText);
                    break;
                case CheckOrAddUDFresult.UDFtypeError:
                    if (UDF == null)
                    {
                        UDFErrMsgBox(ref strRequiredMsg, ref UDFname, UDFtype);
                    }
                    else
                    {
                        string strTypeErrMsg =
"This field name is used by Talneno, but it is already in use on this task, " +
"with a type of <existingType>. " +
"Talneno requires this field to be of type <TLtype>.";
                        UDFErrMsgBox(ref strTypeErrMsg, ref UDFname, UDFtype, UDF.Type);
                    }

                    break;
                default:
                    break;
            }

            UDF = null;
        }

        public static void AddUDFsToFolder(Folder folder)
        {
            if (folder != null)
            {
                var UDFs = folder.UserDefinedProperties;
                if (UDFs["@FolderID"] == null | UDFs["Constraint"] == null | UDFs["Schedule Task"] == null)
                {
                    string UDFname;
                    UDFname = "Week Commencing";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDateTime);
                    UDFname = "Scheduled Start";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDateTime);
                    UDFname = "Scheduled End";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDateTime);
                    UDFname = "Constraint";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olText);
                    UDFname = "Constraint Date";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDateTime);
                    UDFname = "Missed Constraint";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDuration);
                    UDFname = "@ConTime";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDateTime);
                    UDFname = "@Prefix";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olText);
                    UDFname = "Actual Start";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDateTime);
                    UDFname = "Work Remaining";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDuration);
                    UDFname = "Hours Remaining";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olNumber);
                    UDFname = "Remind";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olYesNo);
                    UDFname = "Remind Minutes";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDuration);
                    UDFname = "@PrevTotalWork";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDuration);
                    UDFname = "@Sequence";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olText);
                    UDFname = "Schedule Task";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olYesNo);
                    UDFname = "@TaskType";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olInteger);
                    UDFname = "@Version";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olNumber);
                    UDFname = "@DontWarnZeroWork";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olYesNo);
                    UDFname = "Split";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olYesNo);
                    UDFname = "Min Split";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDuration);
                    UDFname = "A1";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olText);
                    UDFname = "ABC";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olText);
                    UDFname = "@99";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olNumber);
                    UDFname = "CC-TopicName";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olText);
                    UDFname = "Project";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olText);
                    UDFname = "Working Hours";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olText);
                    UDFname = "@PrevAW";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDuration);
                    UDFname = "@PrevPCx";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olInteger);
                    UDFname = "@CTEs";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olInteger);
                    UDFname = "@AWviaCTE";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olYesNo);
                    UDFname = "Show as";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olText);
                    UDFname = "Task Priority";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olNumber);
                    UDFname = "@InitialStart";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olNumber);
                    UDFname = "@InitialDue";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olNumber);
                    UDFname = "@Precedence";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olText);
                    UDFname = "Max Time Per Day";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDuration);
                    UDFname = "Max Time Per Week";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDuration);
                    UDFname = "Work To";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDateTime);
                    UDFname = "@WorkToTime";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olDateTime);
                    UDFname = "@TaskEntryID";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olText);
                    UDFname = "@Init";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olNumber);
                    UDFname = "@FolderID";
                    AddFolderUDF(UDFs, ref UDFname, OlUserPropertyType.olText);
                } // Folder already has UDFs?
            } // Folder is not null
        } // AddUDfsToFolder

        private void AddUDFsToFolder()
        {
            int stageCount = 0;
            try
            {
                Folder folder = OutlookObjLib.GetParent(m_task);
                stageCount++;
                if (folder == null)
                {
                    folder = (GlobalLists.g_nameSpace.GetDefaultFolder(OlDefaultFolders.olFolderTasks) as Folder);
                }

                stageCount++;
                AddUDFsToFolder(folder);
            }
            catch (Exception ex)
            {
                string procedure = Conversions.ToString("OpenTask::AddUDFsToFolder");
                string message = Conversions.ToString("Stage: " + stageCount);
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
            }
        }

        public bool CheckOrAddUDFs()
        {
            // Add a user defined field on a task.
            bool success = true;
            string UDFname;
            object defaultValue;
            try
            {
                var UDFs = m_task.UserProperties;
                bool addUDF;
                addUDF = true;
                GlobalLists.g_addingUDFsToNewTask = true;
                m_UDFadded = false;
                UDFname = "Week Commencing";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDateTime, addUDF);
                UDFname = "Scheduled Start";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDateTime, addUDF);
                UDFname = "Scheduled End";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDateTime, addUDF);
                UDFname = "Constraint";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olText, addUDF);
                UDFname = "Constraint Date";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDateTime, addUDF);
                UDFname = "Missed Constraint";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDuration, addUDF);
                UDFname = "@ConTime";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDateTime, addUDF);
                UDFname = "@Prefix";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olText, addUDF);
                UDFname = "Actual Start";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDateTime, addUDF);
                UDFname = "Work Remaining";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDuration, addUDF);
                UDFname = "Hours Remaining";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olNumber, addUDF);
                UDFname = "Remind";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olYesNo, addUDF);
                UDFname = "Remind Minutes";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDuration, addUDF);
                UDFname = "@PrevTotalWork";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDuration, addUDF);
                UDFname = "@Sequence";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olText, addUDF);
                UDFname = "Schedule Task";
                defaultValue = TalnenoSetting.DefaultScheduleTask;
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olYesNo, addUDF, defaultValue);
                UDFname = "@TaskType";
                defaultValue = TALNENO_TASK_TYPE.TTT_NORMAL_TASK;
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olInteger, addUDF, defaultValue);
                UDFname = "@Version";
                defaultValue = 4;
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olNumber, addUDF, defaultValue);
                UDFname = "@DontWarnZeroWork";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olYesNo, addUDF);
                UDFname = "Split";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olYesNo, addUDF);
                UDFname = "Min Split";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDuration, addUDF);
                UDFname = "A1";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olText, addUDF);
                UDFname = "ABC";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olText, addUDF);
                UDFname = "@99";
                bool integerOK = true;
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olNumber, addUDF, null, integerOK);
                UDFname = "CC-TopicName";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olText, addUDF);
                UDFname = "Project";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olText, addUDF);
                UDFname = "Working Hours";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olText, addUDF);
                UDFname = "@PrevAW";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDuration, addUDF);
                UDFname = "@PrevPCx";
                defaultValue = m_task.PercentComplete;
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olInteger, addUDF, defaultValue);
                UDFname = "@CTEs";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olInteger, addUDF);
                UDFname = "@AWviaCTE";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olYesNo, addUDF);
                UDFname = "Show as";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olText, addUDF);
                UDFname = "Task Priority";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olNumber, addUDF);
                UDFname = "@InitialStart";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olNumber, addUDF);
                UDFname = "@InitialDue";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olNumber, addUDF);
                UDFname = "@Precedence";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olText, addUDF);
                UDFname = "Max Time Per Day";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDuration, addUDF);
                UDFname = "Max Time Per Week";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDuration, addUDF);
                UDFname = "Work To";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDateTime, addUDF);
                UDFname = "@WorkToTime";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olDateTime, addUDF);
                UDFname = "@TaskEntryID";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olText, addUDF);
                UDFname = "@Init";
                CheckOrAddTaskUDF(ref UDFs, ref UDFname, OlUserPropertyType.olNumber, addUDF);
                // Also update in AddUDFsToFolder and CheckUserDefFields
                // and UI1::CheckUDFs and SyncOp.IsProtectedUDF
                // and Task - SetStandardProperties and GetStandardProperties
            }
            catch (ArgumentException)
            {
                // Ignore.  Always the same exception and already handled
                success = false;
            }
            catch (Exception ex)
            {
                success = false;
                m_lastException = ex.Message;
            }

            GlobalLists.g_addingUDFsToNewTask = false;
            if (m_dodgyUDFs)
                success = false;
            return success;
        }

        private static void AddFolderUDF(UserDefinedProperties UDFs, ref string UDFname, OlUserPropertyType UDFtype)
        {
            try
            {
                UDFs.Add(UDFname, UDFtype, Missing.Value, Missing.Value);
            }
            catch (Exception)
            {
            }
        }

        private string GetTextUDF(string fieldName, GetUDFcaller caller)
        {
            return ReadTextUDF(UDFs, fieldName, caller);
        }

        private DateTime GetDateUDF(string fieldName, GetUDFcaller caller)
        {
            return ReadDateUDF(UDFs, fieldName, caller);
        }

        private int GetIntegerUDF(string fieldName, GetUDFcaller caller)
        {
            return ReadIntegerUDF(UDFs, fieldName, caller);
        }

        private bool GetBoolUDF(string fieldName, GetUDFcaller caller)
        {
            return ReadBoolUDF(UDFs, fieldName, caller);
        }

        private double GetDblUDF(string fieldName, GetUDFcaller caller)
        {
            return ReadDblUDF(UDFs, fieldName, caller);
        }

        private bool SetUDF(string UDFname, OlUserPropertyType UDFtype, object newValue, bool addUDF, SetUDFcaller caller)
        {
            var result = false;
            CheckOrAddUDFresult udfResult = default;
            try {
                result = WriteUDF(ref udfResult, UDFs, UDFname, UDFtype, newValue, ref addUDF, caller);
            }
            catch (Exception ex) {
                if (m_justTwo < 2) {
                    m_justTwo++;
                    MsgBoxFuncs.MsgBoxOK("Task: " + UDFerrMsg(m_task, ex, UDFname, caller), MessageBoxIcon.Exclamation);
                }
            }

            return result;
        }

        public string Subject
        {
            get
            {
                string retVal = "?";
                try
                {
                    retVal = Task.Subject;
                }
                catch (Exception ex)
                {
                    retVal = "?? " + ex.Message;
                }

                return retVal;
            }
        }

        public void SetSubject(string value)
        {
            Task.Subject = value;
        }

        public string Constraint
        {
            get
            {
                return GetTextUDF("Constraint", GetUDFcaller.GetUDF_10);
            }
        }

        public void SetConstraint(string value, SetUDFcaller caller)
        {
            SetUDF("Constraint", OlUserPropertyType.olText, value, true, caller);
        }

        public string ShowAsString
        {
            get
            {
                return GetTextUDF("Show as", GetUDFcaller.GetUDF_47);
            }
        }

        public TalnenoSetting.BUSY_STATUS ShowAsBS
        {
            get
            {
                string baseString = TranslatableStrings.strShowAsValues();
                return (TalnenoSetting.BUSY_STATUS) StringLib.StringLookup(ref baseString, ShowAsString, false);
            }
        }

        public void SetShowAs(string value, SetUDFcaller caller)
        {
            SetUDF("Show as", OlUserPropertyType.olText, value, true, caller);
        }

        public string SeqID
        {
            get
            {
                return GetTextUDF("@Sequence", GetUDFcaller.GetUDF_11);
            }
        }

        public bool SetSeqID(string value, SetUDFcaller caller)
        {
            return SetUDF("@Sequence", OlUserPropertyType.olText, value, true, caller);
        }

        public bool SeqIDexists()
        {
            return (GetUDF(UDFs, "@Sequence") != null);
        }

        public string Prefix
        {
            get
            {
                return GetTextUDF("@Prefix", GetUDFcaller.GetUDF_42);
            }
        }

        public void SetPrefix(string value, SetUDFcaller caller)
        {
            SetUDF("@Prefix", OlUserPropertyType.olText, value, true, caller);
        }

        public int MissedCon
        {
            get
            {
                return GetIntegerUDF("Missed Constraint", GetUDFcaller.GetUDF_44);
            }
        }

        public void SetMissedCon(int value, SetUDFcaller caller)
        {
            SetUDF("Missed Constraint", OlUserPropertyType.olDuration, value, true, caller);
        }

        public string TaskProject
        {
            get
            {
                return GetTextUDF(TaskUDFs.ProjectUDF(), GetUDFcaller.GetUDF_12);
            }
        }

        public string TLProject
        {
            get
            {
                return GetTextUDF("Project", GetUDFcaller.GetUDF_45);
            }
        }

        public string CCProject
        {
            get
            {
                return GetTextUDF("CC-TopicName", GetUDFcaller.GetUDF_46);
            }
        }

        public void SetProjectBoth(string value, SetUDFcaller caller)
        {
            // Sets Project fields in both Talneno and CC
            SetTLProject(value, caller);
            SetCCProject(value, caller);
        }

        public void SetTLProject(string value, SetUDFcaller caller)
        {
            SetUDF("Project", OlUserPropertyType.olText, value, true, caller);
        }

        public void SetCCProject(string value, SetUDFcaller caller)
        {
            SetUDF("CC-TopicName", OlUserPropertyType.olText, value, true, caller);
        }

        public void CopyTLProjectToCCProject(SetUDFcaller caller)
        {
            SetCCProject(TLProject, caller);
        }

        public void CopyCCProjectToTLProject(SetUDFcaller caller)
        {
            SetTLProject(CCProject, caller);
        }

        public string WorkingHours
        {
            get
            {
                return GetTextUDF("Working Hours", GetUDFcaller.GetUDF_29);
            }
        }

        public void SetWorkingHours(string value, SetUDFcaller caller)
        {
            SetUDF("Working Hours", OlUserPropertyType.olText, value, true, caller);
        }

        public string TaskEntryID
        {
            get
            {
                return GetTextUDF("@TaskEntryID", GetUDFcaller.GetUDF_31);
            }
        }

        public void SetTaskEntryID(string value, SetUDFcaller caller)
        {
            SetUDF("@TaskEntryID", OlUserPropertyType.olText, value, true, caller);
        }

        public string A1
        {
            get
            {
                return GetTextUDF("A1", GetUDFcaller.GetUDF_25);
            }
        }

        public void SetA1(string value, SetUDFcaller caller)
        {
            if (Operators.CompareString(value, "-1", false) == 0)
            {
                MsgBoxFuncs.MsgBoxOK("SetA1: Attempt to set A1 to -1" + "\r\n" + Subject + "\r\nCaller ID " + caller.ToString(), MessageBoxIcon.Information);
            }
            SetUDF("A1", OlUserPropertyType.olText, value, true, caller);
        }

        public string ABC
        {
            get
            {
                return GetTextUDF("ABC", GetUDFcaller.GetUDF_32);
            }
        }

        public void SetABC(string value, SetUDFcaller caller)
        {
            SetUDF("ABC", OlUserPropertyType.olText, value, true, caller);
        }

        public int A99
        {
            get
            {
                return Conversions.ToInteger(GetDblUDF("@99", GetUDFcaller.GetUDF_33));
            }
        }

        public void Set99(int value, SetUDFcaller caller)
        {
            SetUDF("@99", OlUserPropertyType.olNumber, value, true, caller);
        }

        public DateTime ActualStart
        {
            get
            {
                return GetDateUDF("Actual Start", GetUDFcaller.GetUDF_13);
            }
        }

        public bool SetActualStart(DateTime value, SetUDFcaller caller)
        {
            return SetUDF("Actual Start", OlUserPropertyType.olDateTime, value, true, caller);
        }

        public void ClearActualStart(SetUDFcaller caller)
        {
            SetActualStart(MiscConstants.InvalidDateValue, caller);
        }

        public DateTime ScheduledStart
        {
            get
            {
                return GetDateUDF("Scheduled Start", GetUDFcaller.GetUDF_27);
            }
        }

        public bool SetScheduledStart(DateTime value, SetUDFcaller caller)
        {
            return SetUDF("Scheduled Start", OlUserPropertyType.olDateTime, value, true, caller);
        }

        public bool ClearScheduledStart(SetUDFcaller caller)
        {
            return SetScheduledStart(MiscConstants.InvalidDateValue, caller);
        }

        public DateTime ScheduledEnd
        {
            get
            {
                return GetDateUDF("Scheduled End", GetUDFcaller.GetUDF_28);
            }
        }

        public bool SetScheduledEnd(DateTime value, SetUDFcaller caller)
        {
            return SetUDF("Scheduled End", OlUserPropertyType.olDateTime, value, true, caller);
        }

        public bool ClearScheduledEnd(SetUDFcaller caller)
        {
            return SetScheduledEnd(MiscConstants.InvalidDateValue, caller);
        }

        public bool SetInitialStart(int value, SetUDFcaller caller)
        {
            return SetUDF("@InitialStart", OlUserPropertyType.olNumber, value, true, caller);
        }

        public bool SetInitialDue(int value, SetUDFcaller caller)
        {
            return SetUDF("@InitialDue", OlUserPropertyType.olNumber, value, true, caller);
        }

        public DateTime WeekCommencing
        {
            get
            {
                return GetDateUDF("Week Commencing", GetUDFcaller.GetUDF_43);
            }
        }

        public bool SetWeekCommencing(DateTime value, SetUDFcaller caller)
        {
            return SetUDF("Week Commencing", OlUserPropertyType.olDateTime, value, true, caller);
        }

        public bool ClearWeekCommencing(SetUDFcaller caller)
        {
            return SetWeekCommencing(MiscConstants.InvalidDateValue, caller);
        }

        public DateTime ConstraintDate
        {
            get
            {
                return GetDateUDF("Constraint Date", GetUDFcaller.GetUDF_14);
            }
        }

        public bool SetConstraintDate(DateTime value, SetUDFcaller caller)
        {
            return SetUDF("Constraint Date", OlUserPropertyType.olDateTime, value, true, caller);
        }

        public bool ClearConstraintDate(SetUDFcaller caller)
        {
            return SetConstraintDate(MiscConstants.InvalidDateValue, caller);
        }

        public DateTime ConstraintTime
        {
            get
            {
                return GetDateUDF("@ConTime", GetUDFcaller.GetUDF_15);
            }
        }

        public bool SetConstraintTime(DateTime value, SetUDFcaller caller)
        {
            return SetUDF("@ConTime", OlUserPropertyType.olDateTime, value, true, caller);
        }

        public bool ClearConstraintTime(SetUDFcaller caller)
        {
            return SetConstraintTime(MiscConstants.InvalidDateValue, caller);
        }

        public DateTime WorkTo
        {
            get
            {
                return GetDateUDF("Work To", GetUDFcaller.GetUDF_16);
            }
        }

        public void SetWorkTo(DateTime value, SetUDFcaller caller)
        {
            SetUDF("Work To", OlUserPropertyType.olDateTime, value, true, caller);
        }

        public void ClearWorkTo(SetUDFcaller caller)
        {
            SetWorkTo(MiscConstants.InvalidDateValue, caller);
        }

        public DateTime WorkToTime
        {
            get
            {
                return GetDateUDF("@WorkToTime", GetUDFcaller.GetUDF_17);
            }
        }

        public void SetWorkToTime(DateTime value, SetUDFcaller caller)
        {
            SetUDF("@WorkToTime", OlUserPropertyType.olDateTime, value, true, caller);
        }

        public int PrevPC
        {
            get
            {
                return GetIntegerUDF("@PrevPCx", GetUDFcaller.GetUDF_18);
            }
        }

        public void SetPrevPC(int value, SetUDFcaller caller)
        {
            SetUDF("@PrevPCx", OlUserPropertyType.olInteger, value, true, caller);
        }

        public TalnenoSetting.CTE_FORM CTEs
        {
            get
            {
                var retVal = TalnenoSetting.CTE_FORM.AS_INVALID;
                int lval = GetIntegerUDF("@CTEs", GetUDFcaller.GetUDF_30);
                if (lval >= (int)TalnenoSetting.CTE_FORM.AS_APPOINTMENTS & lval <= (int)TalnenoSetting.CTE_FORM.AS_ADE_DUE_CON)
                {
                    retVal = (TalnenoSetting.CTE_FORM) lval;
                }

                return retVal;
            }
        }

        public void SetCTEas(TalnenoSetting.CTE_FORM value, SetUDFcaller caller)
        {
            SetUDF("@CTEs", OlUserPropertyType.olInteger, (int) value, true, caller);
        }

        public int WorkRemaining
        {
            get
            {
                return GetIntegerUDF("Work Remaining", GetUDFcaller.GetUDF_19);
            }
        }

        public void SetWorkRemaining(int value, SetUDFcaller caller)
        {
            SetUDF("Work Remaining", OlUserPropertyType.olDuration, value, true, caller);
        }

        public int MaxTimePerDay
        {
            get
            {
                return GetIntegerUDF("Max Time Per Day", GetUDFcaller.GetUDF_38);
            }
        }

        public void SetMaxTimePerDay(int value, SetUDFcaller caller)
        {
            SetUDF("Max Time Per Day", OlUserPropertyType.olInteger, value, true, caller);
        }

        public int MaxTimePerWeek
        {
            get
            {
                return GetIntegerUDF("Max Time Per Week", GetUDFcaller.GetUDF_37);
            }
        }

        public void SetMaxTimePerWeek(int value, SetUDFcaller caller)
        {
            SetUDF("Max Time Per Week", OlUserPropertyType.olInteger, value, true, caller);
        }

        public double HoursRemaining
        {
            get
            {
                return GetDblUDF("Hours Remaining", GetUDFcaller.GetUDF_20);
            }
        }

        public void SetHoursRemaining(double value, SetUDFcaller caller)
        {
            SetUDF("Hours Remaining", OlUserPropertyType.olNumber, value, true, caller);
        }

        public int PrevTotalWork
        {
            get
            {
                return GetIntegerUDF("@PrevTotalWork", GetUDFcaller.GetUDF_21);
            }
        }

        public void SetPrevTotalWork(int value, SetUDFcaller caller)
        {
            SetUDF("@PrevTotalWork", OlUserPropertyType.olDuration, value, true, caller);
        }

        public int PrevActualWork
        {
            get
            {
                return GetIntegerUDF("@PrevAW", GetUDFcaller.GetUDF_21);
            }
        }

        public void SetPrevActualWork(int value, SetUDFcaller caller)
        {
            SetUDF("@PrevAW", OlUserPropertyType.olDuration, value, true, caller);
        }

        public bool ScheduleTask
        {
            get
            {
                return GetBoolUDF("Schedule Task", GetUDFcaller.GetUDF_22);
            }
        }

        public bool DontScheduleTask
        {
            get
            {
                return ! ScheduleTask;
            }
        }

        public void SetScheduleTask(bool value, SetUDFcaller caller)
        {
            SetUDF("Schedule Task", OlUserPropertyType.olYesNo, value, true, caller);
        }

        public TALNENO_TASK_TYPE TaskType
        {
            get
            {
                var retVal = TALNENO_TASK_TYPE.TTT_INVALID_TASK_TYPE;
                try
                {
                    retVal = (TALNENO_TASK_TYPE) GetIntegerUDF("@TaskType", GetUDFcaller.GetUDF_49);
                }
                catch (Exception ex)
                {
                    string procedure = Conversions.ToString("TaskType");
                    string message = "";
                    MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
                }

                return retVal;
            }
        }

        public void SetTaskType(TALNENO_TASK_TYPE value, SetUDFcaller caller)
        {
            SetUDF("@TaskType", OlUserPropertyType.olInteger, value, true, caller);
        }

        public bool IsFolderTask()
        {
            return (TaskType == TALNENO_TASK_TYPE.TTT_FOLDER_TASK);
        }

        public bool IsFolderOrRootFolderTask()
        {
            switch (TaskType)
            {
                case TALNENO_TASK_TYPE.TTT_FOLDER_TASK:
                case TALNENO_TASK_TYPE.TTT_ROOT_FOLDER_TASK:
                    return true;

                default:
                    return false;
            }
        }

        public bool IsNormalTask()
        {
            return (TaskType == TALNENO_TASK_TYPE.TTT_NORMAL_TASK);
        }

        public string FolderID
        {
            get
            {
                return GetTextUDF("@FolderID", GetUDFcaller.GetUDF_50);
            }
        }

        public void SetFolderID(string value, SetUDFcaller caller)
        {
            SetUDF("@FolderID", OlUserPropertyType.olText, value, true, caller);
        }

        public string FolderName
        {
            get
            {
                return ((Folder)m_task.Parent).Name;
            }
        }

        public void SetDontWarnZeroWork(bool value, SetUDFcaller caller)
        {
            SetUDF("@DontWarnZeroWork", OlUserPropertyType.olYesNo, value, true, caller);
        }

        public bool CanSplit
        {
            get
            {
                return GetBoolUDF("Split", GetUDFcaller.GetUDF_34);
            }
        }

        public void SetCanSplit(bool value, SetUDFcaller caller)
        {
            SetUDF("Split", OlUserPropertyType.olYesNo, value, true, caller);
        }

        public int MinSplit
        {
            get
            {
                return GetIntegerUDF("Min Split", GetUDFcaller.GetUDF_35);
            }
        }

        public void SetMinSplit(int value, SetUDFcaller caller)
        {
            SetUDF("Min Split", OlUserPropertyType.olInteger, value, true, caller);
        }

        public bool Reminder
        {
            get
            {
                return GetBoolUDF("Remind", GetUDFcaller.GetUDF_23);
            }
        }

        public void SetReminder(bool value, SetUDFcaller caller)
        {
            SetUDF("Remind", OlUserPropertyType.olYesNo, value, true, caller);
        }

        public int RemindMinutes
        {
            get
            {
                return GetIntegerUDF("Remind Minutes", GetUDFcaller.GetUDF_36);
            }
        }

        public void SetRemindMinutes(int value, SetUDFcaller caller)
        {
            SetUDF("Remind Minutes", OlUserPropertyType.olInteger, value, true, caller);
        }

        public bool CTEeditedAW
        {
            get
            {
                return GetBoolUDF("@AWviaCTE", GetUDFcaller.GetUDF_24);
            }
        }

        public void SetCTEeditedAW(bool value, SetUDFcaller caller)
        {
            SetUDF("@AWviaCTE", OlUserPropertyType.olYesNo, value, true, caller);
        }

        public TASK_INIT TaskInit
        {
            get
            {
                return (TASK_INIT) checked((int) Math.Round(GetDblUDF("@Init", GetUDFcaller.GetUDF_39)));
            }
        }

        public void SetTaskInit(TASK_INIT bit, SetUDFcaller caller)
        {
            SetUDF("@Init", OlUserPropertyType.olNumber, TaskInit | bit, true, caller);
        }
    }
}
