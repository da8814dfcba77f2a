using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace IxteTix
{
    internal static class GlobalLists
    {
        public static ThisAddIn g_ThisAddIn;
        public static bool g_AddInIsHealthy = false ;
        public static bool g_addingUDFsToNewTask = false;
        public static Microsoft.Office.Interop.Outlook.Application g_Outlook = null;
        public static Microsoft.Office.Interop.Outlook.NameSpace g_nameSpace = null;
        public static OpenTaskList g_openTaskList;
        public static ExplorerList g_explorerList;
        public static OpenFormRegionList g_openFormRegionList;

        public static DO_OR_IGNORE_EVENT g_eventMgr = new DO_OR_IGNORE_EVENT();


        // Used for:
        //      NotStartedInstanceReminder
        //      OneClickContinueTask
        public static string g_notStartedInstanceNotificationPending;

        // Used to prevent an add folder event from running when a task folder involved in a formula is added
        // FormulaManager.AddTaskFolderAndLookForTaskItem
        // TalnenoTaskFolders.m_taskFolders_FolderAdd
        public static bool g_ignoreNextAddFolderEvent;

        // Used by TalnenoTask.m_task_PropertyChange to impose a slight delay before reacting to the Task's EntryID changing prior to creating the initial instance;
        // Set by ScheduleSelectedListOfTasks.AddTalnenoIDtoListUDFsAndUpdateRelevantCTEs
        // Used by ScheduleSelectedListOfTasks.TryToUpdateSeriesTaskCTE
        // Unset by TalnenoTask.GetMyFreshID

        public static DateTime g_ignoreNextTaskItemChangeEventTime;

        // Used by TalnenoTask.GetMyFreshID, to ignore a PCx when sorting and processing scheduled STCs in ScheduleSelectedListOfTasks.TryToUpdateSeriesTaskCTE(
        // and to indicate if a Task item change event should be used to infer that a task is complete (similar to drag controller)
        public static string g_ignoreNextTaskItemChangeEventID;



    }// end class GlobalLists

}
