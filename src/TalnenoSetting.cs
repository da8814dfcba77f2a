using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace IxteTix
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    public sealed class TalnenoSetting
    {
        #region Enums

        public enum WKING_HRS_MATCH
        {
            MATCH_INVALID = 0,
            MATCH_NONE,
            MATCH_PROJ_ONLY,
            MATCH_CAT_ONLY,
            MATCH_CAT_PROJ,
            MATCH_PROJ_CAT
        }

        public enum BUSY_STATUS:int
        {
            BS_INVALID = -1,
            BS_FREE = 0,
            BS_TENTATIVE = 1,
            BS_BUSY = 2,
            BS_OUT_OF_OFFICE = 3,
            BS_WORKING_ELSEWHERE = 4
        }

        public enum CTE_FORM:int
        {
            AS_INVALID = -1,
            AS_APPOINTMENTS = 1,
            AS_ADE_BOTH,
            AS_ADE_START,
            AS_ADE_DUE,
            AS_ADE_START_CON,
            AS_ADE_DUE_CON
        }

        private enum TALNENO_EDITION
        {
            ED_INVALID = -1,
            STD_ED = 1,
            PRO_ED = 2
        }

        public enum INITIAL_TOP_PAGE
        {
            TP_INVALID = -1,
            TP_TASK,
            TP_TASK_IF_NOTES,
            TP_TALNENO
        }

        public enum REG_STAGE
        {
            REG_STAGE_NONE = 0,
            REG_STAGE_STARTED = 1,
            REG_STAGE_DONE = 9
        }


        #endregion



        #region Definitions
        //encapulate all setting loaded from registry.

        private static string m_workingHoursNames = "";

        private const string SECTION_TASKS = "Tasks";
        private const string SECTION_PROJECTS = "Projects";
        private const string SECTION_CALENDAR = "Calendar";
        private const string SECTION_OPTIONS = "Options";
        private const string SECTION_HOURS = "Hours";
        private const string SECTION_RENUMBER = "Renumber";
        private const string SECTION_LICENCE = "Licence";
        public const string SECTION_CTE = "CTE";

        private static string m_TalnenoEXE;
        private const string regAppPaths = "\\Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\";  // root key is LOCAL_MACHINE. Need to fall back to HKEY_CURRENT_USER if run as user
        private const string regExe = "Talneno.exe";
        private static string m_TalnenoCHM;
        private const string regCHM = "HelpFile";
        private const string regStage = "Stage";
        private const string regLabelMap = "LabelMap";
        private const string regEdition = "Edition";
        private const string regDemoVersion = "Demo";
        private const string regProgressRecord = "KeepProgressRecord";
        private const string regCloseCTE = "CloseCTE";

        private const string regTasksFolder = "TasksFolder";
        private const string regCompTasksFolder = "CompletedTasksFolder";
        private const string regOutputCalFolder = "OutputCalFolder";
        public const string stgPreviousOutputCalFolder = "PreviousOutputCalFolder";
        private const string stgCalFolder1 = "CalendarFolder1";
        private const string stgCalFolder2 = "CalendarFolder2";
        private const string stgUseCalFolder2 = "UseCalFolder2";
        private const string regProjects = "Projects3";
        private const string regHoursList = "HoursList";

        private const string regShowProjects = "ShowProjects";
        private const string regUpdateStartAndDue = "UpdateStartAndDue";
        private const string regEnableTimesTokens = "EnableTimesTokens";

        private const string regSubjectTemplate = "SubjectTemplate";
        private const string regCompletedTemplate = "CompletedTemplate";
        private const string regSubjectMsTemplate = "SubjectMsTemplate";
        private const string regCompletedMsTemplate = "CompletedMsTemplate";
        private const string defaultSubjectTemplate = "<AlignStartEndTime><TaskSubject> [<Work>]";
        private const string defaultCompletedTemplate = "[X] <AlignStartEndTime><TaskSubject> [<TaskWorkDone>]";
        private const string defaultSubjectMsTemplate = "<TaskSubject>";
        private const string defaultCompletedMsTemplate = "[X] <TaskSubject>";

        private const string regAlertStatus = "AlertStatus64";

        //for options page on first page
        private const string regMS_ADEs = "MSallDayEvents";
        private const string regInitialPage = "InitialPage";

        // for options page on second page
        private const string regMatchHours = "MatchHours";
        private const string regCopyCats = "CopyCatsToProject";
        private const string regSyncPriA1 = "SyncPriA1";
        private const string regDefaultSchedTask = "DefaultScheduleTask";
        private const string regForceCategory = "ForceCategory";
        private const string regMoveCompTasks = "MoveCompletedTasks";


        // byn otions page on third page
        private const string regClearSchedDatesIfNotSched = "ClearSchedDatesIfNotScheduled";

        //Options page  fourth page
        private const string regTalnenoTabAllFolders = "TalnenoTabAllFolders";
        private const string regCTEas = "CTEas";
        private const string regFavourClearContext = "FavorCC";
        private const string regOpenTaskAfterCreateTask = "OpenTaskAfterCreateTask";
        private const string regDefaultSplit = "DefaultSplit";

        private const string stgToDoList = "ToDoList";
        private const string stgIncludeTaskSubfolders = "InclTaskSubfolders";
        private const string stgDefTotalWork = "DefTotalWork";

        private const string stgFreeRecApps = "FreeRecApps";
        private const string stgNSBusyStatus = "BusyStatus";
        private const string stgCompBusyStatus = "CompBusyStatus";

        private const string stgSetCTEcategoryFromTask= "SetCTEcategoryFromTask";
        private const string stgCalCategory = "CalCategory";

        private const string regMovedTaskFolders = "MovedTaskFolders";
        private const string regMovedCalFolders = "MovedCalFolders";

        const string UNSET_STRING = "?";  // note that careful name was used in several procs



        private static long m_TalnenoPro = -1;


        //settings we cache - need to be cleared in InvalidateSettingsCache
        private static int m_demoVersionX = -1;

        private static bool m_keepProgressRecord = false;   
        private static bool m_keepProgressRecordInvalid = true;

        private static bool m_closeCTE = false;
        private static bool m_closeCTEinvalid = true;

        private static bool m_showProjects = false;
        private static bool m_showProjectsInvalid = true;

        private static bool m_updateStartAndDue = false;
        private static bool m_updateStartAndDueInvalid = true;

        private static bool m_snap = false;
        private static bool m_snapInvalid = true;

        private static bool m_enableTimesTokens = false;
        private static bool m_enableTimesTokensInvalid = true;

        private static bool m_MS_ADEs = false;
        private static bool m_MS_ADEsInvalid = true;

        private static bool m_syncPriA1 = false;
        private static bool m_syncPriA1Invalid = true;

        private static bool m_defScheduleTask = false;
        private static bool m_defScheduleTaskInvalid = true;  // m_defScheduleTask is not valid

        private static bool m_defSplitTask = false;
        private static bool m_defSplitTaskInvalid = true;  // m_defSplitTask is not valid

        private static bool m_forceCategory = false;
        private static bool m_forceCategoryInvalid = true;

        private static bool m_moveCompTasks = false;
        private static bool m_moveCompTasksInvalid = true;

        private static bool m_clearSchedDatesIfNotScheduled = false;
        private static bool m_clearSchedDatesIfNotScheduledInvalid = true;

        private static bool m_TalnenoTabAllFolders = false;
        private static bool m_TalnenoTabAllFoldersInvalid = true;

        private static bool m_favourClearContext = false;
        private static bool m_favourClearContextInvalid = true;

        private static bool m_openTaskAfterCreateTask = true;
        private static bool m_openTaskAfterCreateTaskInvalid = true;

        private static bool m_useToDoList = false;
        private static bool m_useToDoListInvalid = true;

        private static bool m_includeTaskSubfolders = false;
        private static bool m_includeTaskSubfoldersInvalid = true;

        private static bool m_setCTEcategoryFromTask = false;
        private static bool m_setCTEcategoryFromTaskInvalid = true;
        private static string m_calCategory = UNSET_STRING;

        private static string GetAppPathValue(String valueName=null)
        {
            string appPathValue = (string)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE"+regAppPaths + regExe, valueName, "");
            if (StringLib.IsNotNullOrEmpty(ref appPathValue) && GlobalFuncs.FileDoesNotExist(ref appPathValue))
            {
                appPathValue = "";
            }
            if (string.IsNullOrWhiteSpace(appPathValue))
            {
                // fallback to current user for non-admin user
                appPathValue = (string)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER" + regAppPaths + regExe, valueName, "");
            }
            return appPathValue;
        }
            
        public static string TalnenoExePath
        {
            get
            {
                if (string.IsNullOrEmpty(m_TalnenoEXE))
                {
                    m_TalnenoEXE = GetAppPathValue();
                }


                return m_TalnenoEXE;
            }
        }


        public static bool TalnenoPro
        {
            get
            {
                if (m_TalnenoPro < 0)
                {
                    string sectionName = SECTION_OPTIONS;
                    string settingName = regEdition;
                    int defEd = (int)TALNENO_EDITION.STD_ED;
                    m_TalnenoPro = TalnenoSettingsTask.GetTalnenoOptionInt(ref sectionName, ref settingName, defEd);
                }

                return m_TalnenoPro == (int)TALNENO_EDITION.PRO_ED;
            }
        }

        public static bool TalnenoStd
        {
            get
            {
                return !TalnenoPro;
            }
        }

        public static bool DemoVersion
        {
            get
            {
                if (m_demoVersionX < 0)
                {
                    string sectionName = SECTION_LICENCE;
                    string settingName = regDemoVersion;
                    int defEd = (int)0;
                    m_demoVersionX = TalnenoSettingsTask.GetTalnenoOptionInt(ref sectionName, ref settingName, defEd);
                }

                return m_demoVersionX != 0;
            }
        }



        public static string HelpFilePathname
        {
            get
            {
                if (string.IsNullOrEmpty(m_TalnenoCHM))
                {
                    m_TalnenoCHM = GetAppPathValue(regCHM);
                }

                return m_TalnenoCHM;
            }
        }

        public static ulong AlertStatus
        {
            get
            {
                string sectionName = SECTION_OPTIONS;
                string settingName = regAlertStatus;
                uint defVal = 0;
                return TalnenoSettingsTask.GetTalnenoOptionUInt64(ref sectionName, ref settingName, defVal);
            }

            set
            {
                string sectionName = SECTION_OPTIONS;
                string settingName = regAlertStatus;
                TalnenoSettingsTask.SaveTalnenoOptionUInt64(ref sectionName, ref settingName, value);
            }
        }

        private static int m_matchHours = -1;
        public static WKING_HRS_MATCH MatchHours
        {
            get
            {
                string sectionName = SECTION_OPTIONS;
                string settingName = regMatchHours;
                int defVal = (int)WKING_HRS_MATCH.MATCH_NONE;

                m_matchHours = IntegerSetting(ref sectionName, ref settingName, ref m_matchHours, defVal);
                return (WKING_HRS_MATCH)m_matchHours;
            }
            set
            {
                m_matchHours = (int)value;
                string sectionName = SECTION_OPTIONS;
                string settingName = regMatchHours;
                TalnenoSettingsTask.SaveTalnenoOptionInt32(ref sectionName, ref settingName, m_matchHours);
            }
        }


        private static int m_CTEas = (int)CTE_FORM.AS_INVALID;
        public static CTE_FORM CTEas
        {
            get
            {
                string sectionName = SECTION_CTE;
                string settingName = regCTEas;
                int defVal = (int)CTE_FORM.AS_APPOINTMENTS;

                m_CTEas = IntegerSetting(ref sectionName, ref settingName, ref m_CTEas, defVal);
                return (CTE_FORM)m_CTEas;
            }
            set
            {
                m_CTEas = (int)value;
                string sectionName = SECTION_CTE;
                string settingName = regCTEas;
                TalnenoSettingsTask.SaveTalnenoOptionInt32(ref sectionName, ref settingName, m_CTEas);
            }
        }

        public static bool SetCTEcategoryFromTask
        {
            get 
            { 
                string sectionName = SECTION_CTE;
                string settingName = stgSetCTEcategoryFromTask;
                bool defFalse = false;
                return BoolSetting(ref sectionName, ref settingName, ref m_setCTEcategoryFromTask, ref m_setCTEcategoryFromTaskInvalid, defFalse); 
            }

            set
            {
                m_setCTEcategoryFromTask = value;
                m_setCTEcategoryFromTaskInvalid = false;
                string sectionName = SECTION_CTE;
                string settingName = stgSetCTEcategoryFromTask;
                TalnenoSettingsTask.SaveTalnenoOptionBool(ref sectionName, ref settingName, m_setCTEcategoryFromTask);
            }
        }

        public static string CalCategory
        {
            get
            {
                string sectionName = SECTION_CTE;
                string settingName = stgCalCategory;
                
                return StringSetting(ref sectionName, ref settingName, ref m_calCategory, "");
            }
        }

        private static int m_CTENotStartedBusyStatus = (int)BUSY_STATUS.BS_INVALID;

        public static BUSY_STATUS CTENotStartedBusyStatus
        {
            get
            {
                string sectionName = SECTION_CTE;
                string settingName = stgNSBusyStatus;
                int defVal = (int)BUSY_STATUS.BS_BUSY;

                m_CTENotStartedBusyStatus = IntegerSetting(ref sectionName, ref settingName, ref m_CTENotStartedBusyStatus, defVal);
                return (BUSY_STATUS)m_CTENotStartedBusyStatus;
            }
            set
            {
                m_CTENotStartedBusyStatus = (int)value;
                string sectionName = SECTION_CTE;
                string settingName = stgNSBusyStatus;
                TalnenoSettingsTask.SaveTalnenoOptionInt32(ref sectionName, ref settingName, m_CTENotStartedBusyStatus);
            }
        }

        private static int m_CTECompletedBusyStatus = (int)BUSY_STATUS.BS_INVALID;
        public static BUSY_STATUS CTECompletedBusyStatus
        {
            get
            {
                string sectionName = SECTION_CTE;
                string settingName = stgCompBusyStatus;
                int defVal = (int)BUSY_STATUS.BS_BUSY;

                m_CTECompletedBusyStatus = IntegerSetting(ref sectionName, ref settingName, ref m_CTECompletedBusyStatus, defVal);
                return (BUSY_STATUS)m_CTECompletedBusyStatus;
            }
            set
            {
                m_CTECompletedBusyStatus = (int)value;
                string sectionName = SECTION_CTE;
                string settingName = stgCompBusyStatus;
                TalnenoSettingsTask.SaveTalnenoOptionInt32(ref sectionName, ref settingName, m_CTECompletedBusyStatus);
            }
        }


        private static int m_copyCatsToProject = -1;
        public static int CopyCatsToProject
        {
            get
            {
                string sectionName = SECTION_PROJECTS;
                string settingName = regCopyCats;
                int defVal = 0;

                return IntegerSetting(ref sectionName, ref settingName, ref m_copyCatsToProject, defVal);
            }
        }

        private static int m_defTotalWork = -1; // m_defTotalWork is not valid
        public static int DefTotalWork
        {
            get
            {
                string sectionName = SECTION_TASKS;
                string settingName = stgDefTotalWork;
                int defVal = 0; // default zero Day Hours  => explict total needed on all new tasks

                return IntegerSetting(ref sectionName, ref settingName, ref m_defTotalWork, defVal);
            }
        }


        private static int m_initialPage = (int)INITIAL_TOP_PAGE.TP_INVALID;

        public static INITIAL_TOP_PAGE InitialPage
        {
            get
            {
                string sectionName = SECTION_OPTIONS;
                string settingName = regInitialPage;
                int defVal = (int)INITIAL_TOP_PAGE.TP_TALNENO;

                m_initialPage = IntegerSetting(ref sectionName, ref settingName, ref m_initialPage, defVal);

                return (INITIAL_TOP_PAGE)m_initialPage;

            }
        }

        public static bool CloseCTE
        {
            get
            {
                string sectionName = SECTION_OPTIONS;
                string settingName = regCloseCTE;
                bool defVal = true;  // always close - can turn off with option for registery adjustment for testing

                return BoolSetting(ref sectionName, ref settingName, ref m_closeCTE, ref m_closeCTEinvalid, defVal);
            }
        }


        public static bool ShowProjects
        {
            get
            {
                string sectionName = SECTION_PROJECTS;
                string settingName = regShowProjects;
                bool defVal = false;

                return BoolSetting(ref sectionName, ref settingName, ref m_showProjects, ref m_showProjectsInvalid, defVal);
            }

            set
            {
                m_showProjects = value;

                string sectionName = SECTION_PROJECTS;
                string settingName = regShowProjects;

                TalnenoSettingsTask.SaveTalnenoOptionBool(ref sectionName, ref settingName, m_showProjects);


            }


        }

        public static bool UpdateStartAndDue
        {
            get
            {
                string sectionName = SECTION_TASKS;
                string settingName = regUpdateStartAndDue;
                bool defVal =
                    false; // default off
                return BoolSetting(ref sectionName, ref settingName, ref m_updateStartAndDue, ref m_updateStartAndDueInvalid, defVal);
            }
        }

        public static bool EnableTimesTokens
        {
            get
            {
                string sectionName = SECTION_CTE;
                string settingName = regEnableTimesTokens;
                bool defVal = true;

                return BoolSetting(ref sectionName, ref settingName, ref m_enableTimesTokens, ref m_enableTimesTokensInvalid, defVal);
            }
        }

        public static bool TalnenoTabAllFolders
        {
            get
            {
                string sectionName = SECTION_OPTIONS;
                string settingName = regTalnenoTabAllFolders;
                bool defVal = false;

                return BoolSetting(ref sectionName, ref settingName, ref m_TalnenoTabAllFolders, ref m_TalnenoTabAllFoldersInvalid, defVal);
            }
        }

        public static bool FavourClearContext
        {
            get
            {
                string sectionName = SECTION_PROJECTS;
                string settingName = regFavourClearContext;
                bool defVal = false;

                return BoolSetting(ref sectionName, ref settingName, ref m_favourClearContext, ref m_favourClearContextInvalid, defVal);
            }
        }

        public static bool OpenTaskAfterCreateTask
        {
            get
            {
                string sectionName = SECTION_OPTIONS;
                string settingName = regOpenTaskAfterCreateTask;
                bool defVal = true;

                return BoolSetting(ref sectionName, ref settingName, ref m_openTaskAfterCreateTask, ref m_openTaskAfterCreateTaskInvalid, defVal);
            }
        }


        public static bool MoveCompletedTasks
        {
            get
            {
                string sectionName = SECTION_TASKS;
                string settingName = regMoveCompTasks;
                bool defVal =
                    false;

                return BoolSetting(ref sectionName, ref settingName, ref m_moveCompTasks, ref m_moveCompTasksInvalid, defVal);
            }
        }


        private static string m_tasksFolder = "?";

        public static string TasksFolder
        {
            get
            {
                string sectionName = SECTION_TASKS;
                string settingName = regTasksFolder;
                return StringSetting(ref sectionName, ref settingName, ref m_tasksFolder, "");
            }
        }

        private static string m_compTasksFolder = UNSET_STRING;
        public static string CompTasksFolder
        {
            get
            {
                string sectionName = SECTION_TASKS;
                string settingName = regCompTasksFolder;
                return StringSetting(ref sectionName, ref settingName, ref m_compTasksFolder, "");
            }
        }

        private static string m_calendarFolder1 = UNSET_STRING;
        public static string CalendarFolder1
        {
            get
            {
                string sectionName = SECTION_CALENDAR;
                string settingName = stgCalFolder1;
               
                return StringSetting(ref sectionName, ref settingName, ref m_calendarFolder1, "");
            }
        }

        private static string m_calendarFolder2 = UNSET_STRING;
        public static string CalendarFolder2
        {
            get
            {
                string sectionName = SECTION_CALENDAR;
                string settingName = stgCalFolder2;
                

                return StringSetting(ref sectionName, ref settingName, ref m_calendarFolder2, "");
            }
        }

        private static string m_outputCalFolder = UNSET_STRING;
        public static string OutputCalFolder
        {
            get
            {
                string sectionName = SECTION_CTE;
                string settingName = regOutputCalFolder;
                return StringSetting(ref sectionName, ref settingName, ref m_outputCalFolder, "");
            }
        }

        public static string OutputCalFolderStoreID
        {
            get
            {
                string calEntryId = "";
                string calStoreId = "";
                OutlookLib.FolderIDsFromString(OutputCalFolder, ref calEntryId, ref calStoreId);
                return calStoreId;
            }
        }

        public static string PreviousOutputCalFolderStoreID
        {
            get
            {
                string previousCalEntryId = "";
                string previousCalStoreId = "";
                string sectionName = SECTION_CTE;
                string settingName = TalnenoSetting.stgPreviousOutputCalFolder;
                OutlookLib.FolderIDsFromString(TalnenoSettingsTask.GetTalnenoOptionString(ref sectionName, ref settingName, ""),
                                           ref previousCalEntryId, ref previousCalStoreId);

                return previousCalStoreId;
             
            }
        }




        private static string m_projects = UNSET_STRING;

        public static string Projects
        {
            get
            {
                string sectionName = SECTION_PROJECTS;
                string settingName = regProjects;
                

                return StringSetting(ref sectionName, ref settingName, ref m_projects, "").Trim();
            }
            set
            {
                m_projects = value;
                string sectionName = SECTION_PROJECTS;
                string settingName = regProjects;

                TalnenoSettingsTask.SaveTalnenoOptionString(ref sectionName, ref settingName, m_projects);
            }

        }

        private static Dictionary<string, WorkingHoursInfo> m_WorkingHoursInfo = new Dictionary<string, WorkingHoursInfo>();
        private static string m_hoursList = UNSET_STRING;
        private static string m_hoursTimes = UNSET_STRING;

        private static void DoHoursList()
        {
            if (m_hoursList == UNSET_STRING)
            {
                try
                {
                    m_WorkingHoursInfo.Clear();
                    m_workingHoursNames = "";
                    string sectionName = SECTION_HOURS;
                    string settingName = regHoursList;
                    m_hoursList = TalnenoSettingsTask.GetTalnenoOptionString(ref sectionName, ref settingName, "").Trim();
                    
                    string[] hoursListArray = null;
                    StringLib.CSVparse(m_hoursList, ref hoursListArray, ',');


                    if (hoursListArray != null)
                    {
                        for (int n = 0; n <=Information.UBound(hoursListArray, 1); n += 4)
                        {
                            string hoursName = hoursListArray[n];
                            WorkingHoursInfo whi = new WorkingHoursInfo();

                            whi.m_maxConWorkTime = Convert.ToInt32(hoursListArray[n + 1]);
                            whi.m_earliestStart =  DateTimeUtil.TimeFromStandardString(hoursListArray[n + 2]);
                            string latestEnd = hoursListArray[n + 3];   // for some reason 2400 happens.
                            if (latestEnd == "2400")
                            {
                                latestEnd = "2359";
                            }
                            whi.m_latestEnd = DateTimeUtil.TimeFromStandardString(latestEnd);
                            m_WorkingHoursInfo.Add(hoursName, whi);

                            // add the quoted hours name to the list.
                            if (StringLib.IsNotNullOrEmpty(ref m_workingHoursNames))
                            {
                                m_workingHoursNames += ",";
                            }
                            m_workingHoursNames += StringLib.Quote(hoursName);
                        }

                       
                    }

                }
                catch (Exception exc)
                {
                    string procName = "DoHoursList";
                    MsgBoxFuncs.MsgBoxEx(ref procName, ref m_hoursList, exc);
                }
            }
        }



        public static string GetHoursNames()
        {
            DoHoursList();
            return m_workingHoursNames;
        }

        public static Dictionary<string, WorkingHoursInfo> GetHoursList()
        {
            DoHoursList();
            return m_WorkingHoursInfo;
        }

        public static WorkingHoursInfo GetHoursInfo(ref string hoursName)
        {
            return m_WorkingHoursInfo[hoursName];
        }

        private static string m_freeRecAppsCSV = UNSET_STRING;
        
        private static StringList m_freeRecAppsList = new StringList();

        private static void DoFreeRecAppsList()
        {
            if (m_freeRecAppsCSV == UNSET_STRING)
            {
                string sectionName = SECTION_CALENDAR;
                string settingName = stgFreeRecApps;
                
                StringSetting(ref sectionName, ref settingName, ref m_freeRecAppsCSV, "");
                m_freeRecAppsList.ResetFromCSV(ref m_freeRecAppsCSV);
            }
        }

        private static void UpdateAndSaveFreeRecAppCSV()
        {
            m_freeRecAppsCSV = m_freeRecAppsList.AsCSV();

            string sectionName = SECTION_CALENDAR;
            string settingName = stgFreeRecApps;

            TalnenoSettingsTask.SaveTalnenoOptionString(ref sectionName, ref settingName, m_freeRecAppsCSV);
        }

        public static bool FreeRecAppListContains(ref string ID)
        {
            DoFreeRecAppsList();
            return m_freeRecAppsList.Exists(ref ID);
        }

        public static void FreeRecAppListDelete( ref string ID)
        {
            DoFreeRecAppsList();
            m_freeRecAppsList.Delete(ref ID);
            UpdateAndSaveFreeRecAppCSV();
        }

        private static string m_labelMap = UNSET_STRING;
        public static string LabelMap
        {
            get
            {
                string sectionName = SECTION_CTE;
                string settingName = regLabelMap;
                
               return  StringSetting(ref sectionName, ref settingName, ref m_labelMap, "");
            }
        }

        private static string m_subjectTemplate = UNSET_STRING;
        public static string SubjectTemplate
        {
            get
            {
                string sectionName = SECTION_CTE;
                string settingName = regSubjectTemplate;

                return StringSetting(ref sectionName, ref settingName, ref m_subjectTemplate, defaultSubjectTemplate);
            }
        }

        private static string m_completedTemplate = UNSET_STRING;
        public static string CompletedTemplate
        {
            get
            {
                string sectionName = SECTION_CTE;
                string settingName = regCompletedTemplate;

                return StringSetting(ref sectionName, ref settingName, ref m_completedTemplate, defaultCompletedTemplate);
            }
        }

        private static string m_subjectMsTemplate = UNSET_STRING;
        public static string SubjectMsTemplate
        {
            get
            {
                string sectionName = SECTION_CTE;
                string settingName = regSubjectMsTemplate;

                return StringSetting(ref sectionName, ref settingName, ref m_subjectMsTemplate, defaultSubjectMsTemplate);
            }
        }

        private static string m_completedMsTemplate = UNSET_STRING;
        public static string CompletedMsTemplate
        {
            get
            {
                string sectionName = SECTION_CTE;
                string settingName = regCompletedMsTemplate;

                return StringSetting(ref sectionName, ref settingName, ref m_completedMsTemplate, defaultCompletedMsTemplate);
            }
        }


        public static bool MSforADEs
        {
            get
            {
                string sectionName = SECTION_CTE;
                string settingName = regMS_ADEs;
                bool defVal = false;

                return BoolSetting(ref sectionName, ref settingName, ref m_MS_ADEs, ref m_MS_ADEsInvalid, defVal);
            }
        }



        public static bool KeepProgressRecord
        {
            get
            {
                string sectionName = SECTION_CTE;
                string settingName = regProgressRecord;
                bool defVal = false;

                return BoolSetting(ref sectionName, ref settingName, ref m_keepProgressRecord, ref m_keepProgressRecordInvalid, defVal);
            }
        }



        private static string m_movedTaskFolders = UNSET_STRING;
        
        public static string MovedTaskFolders
        {
            get
            {
                string sectionName = SECTION_TASKS;
                string settingName = regMovedTaskFolders;
                
               return  StringSetting(ref sectionName, ref settingName, ref m_movedTaskFolders, "");
            }

            set
            {
                
                m_movedTaskFolders = value;
                string sectionName = SECTION_TASKS;
                string settingName = regMovedTaskFolders;

                TalnenoSettingsTask.SaveTalnenoOptionString(ref sectionName, ref settingName, m_movedTaskFolders);
            }
        }


        private static string m_movedCalendarFolders = UNSET_STRING;

        public static bool ToDoList
        {
            get
            {
                string sectionName = SECTION_TASKS;
                string settingName = stgToDoList;
                bool defVal = false;

                return BoolSetting(ref sectionName, ref settingName, ref m_useToDoList, ref m_useToDoListInvalid, defVal);
            }
        }



        public static bool IncludeTaskSubfolders
        {
            get
            {
                string sectionName = SECTION_TASKS;
                string settingName = stgIncludeTaskSubfolders;
                bool defVal = false;

                return BoolSetting(ref sectionName, ref settingName, ref m_includeTaskSubfolders, ref m_includeTaskSubfoldersInvalid, defVal);
            }

            set
            {
                m_includeTaskSubfolders = value;
                m_includeTaskSubfoldersInvalid = false;
                string sectionName = SECTION_TASKS;
                string settingName = stgIncludeTaskSubfolders;

                TalnenoSettingsTask.SaveTalnenoOptionBool(ref sectionName, ref settingName, m_includeTaskSubfolders);
            }

        }


        public static bool DefaultScheduleTask
        {
            get
            {
                string sectionName = SECTION_TASKS;
                string settingName = regDefaultSchedTask;
                bool defVal = false;  // schedule when ID is created - just this way for a while - default to off

                return BoolSetting(ref sectionName, ref settingName, ref m_defScheduleTask, ref m_defScheduleTaskInvalid, defVal);
            }
        }

        public static bool SyncPriA1
        {
            get
            {
                string sectionName = SECTION_TASKS;
                string settingName = regSyncPriA1;
                bool defVal = false;

                return BoolSetting(ref sectionName, ref settingName, ref m_syncPriA1, ref m_syncPriA1Invalid, defVal);
            }
        }

        public static bool DefaultSplitTask
        {
            get
            {
                string sectionName = SECTION_TASKS;
                string settingName = regDefaultSplit;
                bool defVal = true;  // default true to be like version 3

                return BoolSetting(ref sectionName, ref settingName, ref m_defSplitTask, ref m_defSplitTaskInvalid, defVal);
            }
        }


        public static bool ForceCategory
        {
            get
            {
                string sectionName = SECTION_TASKS;
                string settingName = regForceCategory;
                bool defVal = false;  // default false

                return BoolSetting(ref sectionName, ref settingName, ref m_forceCategory, ref m_forceCategoryInvalid, defVal);
            }

        }

        public static bool ClearSchedDatesIfIgnored
        {
            get
            {
                string sectionName = SECTION_TASKS;
                string settingName = regClearSchedDatesIfNotSched;
                bool defVal = true;

                return BoolSetting(ref sectionName, ref settingName, ref m_clearSchedDatesIfNotScheduled, ref m_clearSchedDatesIfNotScheduledInvalid, defVal);
            }
        }

        #endregion

        #region Helper_Functions

        private static string StringSetting(ref string sectionName, ref string settingName, ref string setting, string defValue)
        {
            if (setting == UNSET_STRING)
            {
                setting = TalnenoSettingsTask.GetTalnenoOptionString(ref sectionName, ref settingName, defValue);
            }
            return setting;
        }

        private static int IntegerSetting(ref string sectionName, ref string settingName, ref int setting, int defValue)
        {
            if (setting < 0)
            {
                setting = TalnenoSettingsTask.GetTalnenoOptionInt(ref sectionName, ref settingName, defValue);
            }
            return setting;
        }

        private static bool BoolSetting(ref string sectionName, ref string settingName, ref bool setting, ref bool settingInvalid, bool defValue)
        {
            if (settingInvalid)
            {
                setting = TalnenoSettingsTask.GetTalnenoOptionBool(ref sectionName, ref settingName, defValue);
                settingInvalid = false;
            }
            return setting;
        }


        public static void InvalidateSettingsCache()
        {
            m_TalnenoPro = -1;
            m_demoVersionX = -1;

            m_keepProgressRecordInvalid = true;

            m_closeCTEinvalid = true;

            m_showProjectsInvalid = true;

            m_updateStartAndDueInvalid = true;

            m_snapInvalid = true;

            m_enableTimesTokensInvalid = true;

            m_MS_ADEsInvalid = true;

            m_syncPriA1Invalid = true;

            m_defScheduleTaskInvalid = true;  // m_defScheduleTask is not valid

            m_defSplitTaskInvalid = true;  // m_defSplitTask is not valid

            m_forceCategoryInvalid = true;

            m_moveCompTasksInvalid = true;

            m_clearSchedDatesIfNotScheduledInvalid = true;

            m_TalnenoTabAllFoldersInvalid = true;

            m_favourClearContextInvalid = true;

            m_openTaskAfterCreateTaskInvalid = true;

            m_useToDoListInvalid = true;

            m_includeTaskSubfoldersInvalid = true;

            m_setCTEcategoryFromTaskInvalid = true;

            m_tasksFolder = UNSET_STRING;
            m_compTasksFolder = UNSET_STRING;
            m_outputCalFolder = UNSET_STRING;
            m_calendarFolder1 = UNSET_STRING;
            m_calendarFolder2 = UNSET_STRING;
            m_projects = UNSET_STRING;
            m_hoursList = UNSET_STRING;
            m_movedTaskFolders = UNSET_STRING;
            m_movedCalendarFolders = UNSET_STRING;
            m_labelMap = UNSET_STRING;
            m_freeRecAppsCSV = UNSET_STRING;
            m_subjectTemplate = UNSET_STRING;
            m_completedTemplate = UNSET_STRING;
            m_subjectMsTemplate = UNSET_STRING;
            m_completedMsTemplate = UNSET_STRING;

            m_calCategory = UNSET_STRING;


            m_initialPage = (int)INITIAL_TOP_PAGE.TP_INVALID;
            m_regStage = REG_STAGE.REG_STAGE_NONE;
            
            m_matchHours = -1;
            m_CTEas = (int)CTE_FORM.AS_INVALID;
            m_copyCatsToProject = -1;
            m_defTotalWork = -1;
            m_CTENotStartedBusyStatus = (int)BUSY_STATUS.BS_INVALID;
            m_CTECompletedBusyStatus = (int)BUSY_STATUS.BS_INVALID;
        }


        private static REG_STAGE m_regStage = REG_STAGE.REG_STAGE_NONE;


        #endregion
    }
}
