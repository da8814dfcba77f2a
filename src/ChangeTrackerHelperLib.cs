using Microsoft.Office.Interop.Outlook;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IxteTix
{
    internal static class ChangeTrackerHelperLib
    {
        public enum FindTaskID
        {
            FT1 = 1,
            FT2,
            FT3,
            FT4,
            FT5,
            FT6,
            FT7,
            FT8,
            FT9,
            FT10,
            FT11,
            FT12,
            FT13,
            FT_NO_ALERT_IF_TASK_NOT_FOUND
        }

        public enum SaveTaskID
        {
            ST1 = 1,
            ST2,
            ST3,
            ST4,
            ST5,
            ST6,
            ST7,
            ST8,
            ST9
        }

        public enum TaskStatus
        {
            NEW_TASK = 1,
            EXISTING_TASK
        }

        private static AppLabel m_labelProcessor = null;

        public static void ReloadAppLabel()
        {
            m_labelProcessor = new AppLabel();
        }

        private static AppLabel LabelProcessor()
        {
            if (m_labelProcessor == null)
                ReloadAppLabel();

            return m_labelProcessor;
        }

        public static TaskItem GetTask(TalnenoApp CTEprops, FindTaskID FTID)
        {
            TaskItem task = null;
            string taskEntryID;
            string taskStoreID;

            taskEntryID = CTEprops.TaskEntryID;

            if (StringLib.IsNotBlank(taskEntryID))
            {
                taskStoreID = CTEprops.TaskStoreID;

                if (StringLib.IsNotBlank(taskStoreID))
                {
                    task = GetTask(taskEntryID, taskStoreID, FTID);
                }
            }

            return task;
        }

        public static TaskItem GetTask(string taskEntryID, string taskStoreID, FindTaskID FTID)
        {
            TaskItem task = TaskFromID(ref taskEntryID, ref taskStoreID);

            if (task == null)
            {
                task = FindTask(taskEntryID, FTID);
            }

            return task;
        }

        // Return the task with the specified entryID and storeID or null if not found.

        private static TaskItem TaskFromID(ref string entryID, ref string storeID)
        {
            TaskItem task = null;

            try
            {
                var obj = GlobalLists.g_nameSpace.GetItemFromID(entryID, storeID);

                if (obj != null)
                {
                    task = (TaskItem)obj;

                    Globals.ThisAddIn.AddTasksEventHandler(OutlookObjLib.GetParent(obj), "TaskFromID");
                }
            }
            catch (System.Exception ex) when (!(ex is System.StackOverflowException))
            {
                // do nothing
            }

            return task;
        }

        // Task has not been found in the usual place(s) so is still not found,
        // or is not in the usual place and the user is being given an opportunity to tell
        // Talneno in which folder the task is now located.

        private static TaskItem FindTask(string taskEntryID, FindTaskID FTID)
        {
            string movedFolderList = "";
            string folderEntryID = "";
            string searchedEntryIDs = "";
            Folder folder;
            TaskItem task = null;

            // Try the user's chosen tasks folder, if any.

            folder = OutlookLib.FolderFromFolderIDs(TalnenoSetting.TasksFolder, OlDefaultFolders.olFolderTasks);

            if (folder != null)
                task = FindTaskInFolder(folder, taskEntryID);

            if (task == null)
            {
                if (folder != null)
                    searchedEntryIDs = folder.EntryID;

                folder = OutlookLib.FolderFromFolderIDs(TalnenoSetting.CompTasksFolder, OlDefaultFolders.olFolderTasks);

                if (folder != null)
                {
                    folderEntryID = folder.EntryID;

                    if (string.Compare(folderEntryID, searchedEntryIDs, StringComparison.CurrentCultureIgnoreCase) != 0)
                    {
                        task = FindTaskInFolder(folder, taskEntryID);
                    }
                }
            }

            if (task == null)
            {
                searchedEntryIDs = searchedEntryIDs + ";" + folderEntryID;

                folder = (Folder)GlobalLists.g_nameSpace.GetDefaultFolder(OlDefaultFolders.olFolderTasks);

                if (folder != null)
                {
                    folderEntryID = folder.EntryID;

                    if (searchedEntryIDs.IndexOf(folderEntryID) < 0)
                    {
                        task = FindTaskInFolder(folder, taskEntryID);
                    }
                }
            }

            // Task is not in the default Tasks folder, or the the user's chosen tasks folder, or the common tasks folder.
            //   So search the folders in which tasks for this task have been moved to in the past.

            if (task == null)
            {
                movedFolderList = TalnenoSetting.MovedTaskFolders;

                if (StringLib.IsNotBlank(movedFolderList))
                {
                    string[] vFolderIDlist = movedFolderList.Split(';');

                    for (int k = 0, loopTo = vFolderIDlist.Length - 1; k <= loopTo; k++)
                    {
                        folder = OutlookLib.FolderFromFolderIDs(vFolderIDlist[k], OlDefaultFolders.olFolderTasks);

                        if (folder != null)
                        {
                            task = FindTaskInFolder(folder, taskEntryID);

                            if (task != null)
                            {
                                break;
                            }
                        }

                    }
                }
            }

            if (FTID != FindTaskID.FT_NO_ALERT_IF_TASK_NOT_FOUND)
            {
                if (task == null)
                {
                    if ((MsgBoxFuncs.MsgBox("Talneno is unable to locate the task. If it has been moved to a different folder, would you like to select that folder now, so that the Talneno can find it? [" + FTID + "]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                    {
                        do
                        {
                            folder = OutlookLib.PickFolder(OlItemType.olTaskItem, "Please choose a folder that contains tasks.");

                            if (folder != null)
                            {
                                task = FindTaskInFolder(folder, taskEntryID);
                            }
                        }
                        while (!(task != null || (MsgBoxFuncs.MsgBox("The task is not in that folder. Would you like to look in another folder?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)));
                    }

                    if (task != null)
                    {
                        SaveMovedFolderList(folder, ref movedFolderList, OlItemType.olTaskItem);
                    }
                }
            }


            if ((task != null) & (folder != null))
            {
                Globals.ThisAddIn.AddTasksEventHandler(folder, "FindTask");
            }


            return task;
        }

        private static TaskItem FindTaskInFolder(Folder folder, string taskEntryID)
        {
            TaskItem task = null;
            string strFilter = "?";

            try
            {
                OutlookLib.AddTextUDFtoFolder(folder, "@TaskEntryID", "FindTaskInFolder");

                // Call Find on the Items collection object of the folder:

                strFilter = "[@TaskEntryID] = \"" + taskEntryID + "\"";

                task = (TaskItem)folder.Items.Find(strFilter);
            }

            catch (System.Exception ex) when (!(ex is System.StackOverflowException))
            {
                string procedure = "FindTaskInFolder";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref strFilter, ex);
            }

            return task;
        }

        public static void SaveMovedFolderList(Folder folder, ref string movedFolderList, OlItemType itemType)
        {
            string folderList;

            folderList = OutlookLib.FolderAsIDsString(folder);

            if (movedFolderList.IndexOf(folderList) < 0)
            {
                if (StringLib.IsNotBlank(movedFolderList))
                {
                    movedFolderList = movedFolderList + ";";
                }

                movedFolderList = movedFolderList + folderList;

                TalnenoSetting.MovedTaskFolders = movedFolderList;

                Globals.ThisAddIn.AddItemsEventHandler(folder, itemType);
            }
        }

        public static void GetCTElistFromFolder(List<AppointmentItem> CTEList, MAPIFolder calFolder, string taskEntryID, INCLUDE_ADE includeAllDayEvents, CTE_LIST_SORT sort)
        {
            try
            {
                if (!((calFolder == null)))
                {
                    if ((calFolder.DefaultItemType == OlItemType.olAppointmentItem))
                    {
                        CTEList.Clear();

                        OutlookLib.AddTextUDFtoFolder((Folder)calFolder, "@TaskEntryID", "GetCTElistFromFolder");

                        string strFilter;

                        strFilter = "[@TaskEntryID] = \"" + taskEntryID + "\"";

                        if ((includeAllDayEvents == INCLUDE_ADE.EXCLUDE_ALL_DAY_EVENTS))
                        {
                            strFilter = strFilter + " And [AllDayEvent] = False";
                        }

                        Items CTEitems = calFolder.Items.Restrict(strFilter);
                        int CTEcount = CTEitems.Count;

                        if (CTEcount > 0)
                        {
                            if ((sort == CTE_LIST_SORT.CTE_SORT_ASCENDING))
                            {
                                CTEitems.Sort("[End]", false);
                            }
                            else if (sort == CTE_LIST_SORT.CTE_SORT_DESCENDING)
                            {
                                CTEitems.Sort("[End]", true);
                            }

                            for (int k = 0, loopTo = CTEcount - 1; k <= loopTo; k++)
                            {
                                CTEList.Add((AppointmentItem)CTEitems[(k + 1)]);
                            }

                            Globals.ThisAddIn.AddAppointmentsEventHandler((Folder)calFolder, "GetCTElistFromFolder");
                        }
                    }
                }
            }
            catch (System.Exception ex) when (!(ex is System.StackOverflowException))
            {
                string procedure = "GetCTElistFromFolder";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
            }
        }

        public static void MergeTouchingEntries(MAPIFolder calFolder, TalnenoTask TT)
        {
            if (calFolder != null)
            {
                Assert.AssertTrue(calFolder.DefaultItemType == OlItemType.olAppointmentItem, calFolder.DefaultItemType.ToString() + " " + OutlookLib.SafeName(calFolder), Assert.AssertIDs.ASSERT_738);

                try
                {
                    AppointmentItem CTE;
                    AppointmentItem prevCTE;
                    TalnenoApp CTEprops;
                    DateTime prevAppStart;
                    DateTime prevAppEnd;
                    bool prevCteCompleted;
                    bool firstCTE;
                    List<AppointmentItem> CTEList = new List<AppointmentItem>();
                    TaskItem task = TT.Task;

                    GetCTElistFromFolder(CTEList, calFolder, TT.TaskEntryID, INCLUDE_ADE.EXCLUDE_ALL_DAY_EVENTS, CTE_LIST_SORT.CTE_SORT_ASCENDING);

                    if ((CTEList.Count > 0))
                    {
                        CTE = CTEList.First();
                        prevCTE = CTE;
                        CTEprops = new TalnenoApp(CTE, false);

                        prevAppStart = CTEprops.PrevAppStart;
                        prevAppEnd = CTEprops.PrevAppEnd;
                        prevCteCompleted = CTEprops.Completed;
                        firstCTE = true;

                        foreach (var currentCTE in CTEList)
                        {
                            CTE = currentCTE;

                            if ((firstCTE == true))
                            {
                                firstCTE = false;
                            }
                            else
                            {
                                CTEprops.SetAppointment(CTE);

                                DateTime appStart = CTE.Start;
                                DateTime appEnd = CTE.End;
                                bool appCompleted = CTEprops.Completed;

                                if (((appCompleted == prevCteCompleted) & (DateTime.Compare(appStart, prevAppEnd) == 0)))
                                {
                                    // Exchange 2010 creates a slightly longer body for each new CTE of the same task.
                                    // So the CTEs can only be merged if neither of them have a body or attachments.

                                    if (StringLib.IsBlank(prevCTE.Body) && (prevCTE.Attachments.Count == 0))
                                    {
                                        CTE.Start = prevAppStart;
                                        CTE.End = appEnd;

                                        CTEprops.SetPrevAppStart(prevAppStart, SetUDFcaller.SetUDF_41);
                                        CTEprops.SetPrevAppEnd(appEnd, SetUDFcaller.SetUDF_42);

                                        if ((UpdateCteSubjectColorBusyStatus(TT, CTEprops, TaskStatus.EXISTING_TASK) == AppLabel.SetLabelResult.SL_CHANGES))
                                        {
                                            CTE.Save();
                                        }

                                        prevCTE.Delete();
                                    }
                                }
                                else
                                    prevAppStart = appStart;

                                prevAppEnd = appEnd;
                                prevCteCompleted = appCompleted;

                                prevCTE = CTE;
                            }
                        }

                        CTEprops.Destruct();
                        CTE = null;
                    }
                }
                catch (System.Exception ex) when (!(ex is System.StackOverflowException))
                {
                    string procedure = "MergeTouchingEntries";
                    string message = "";
                    MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
                }
            }
        }

        public static void UpdateCteSubjectAndColor(TalnenoTask TT)
        {
            int workDone;
            List<AppointmentItem> CTEList;

            try
            {
                CTEList = new List<AppointmentItem>();
                workDone = OutlookLib.CalculatedActualWork(TT.Task.TotalWork, TT.Task.ActualWork,TT.Task.PercentComplete, TT.WorkRemaining);

                CTElistLib.GetCTElist(TT.TaskEntryID, CTEList, INCLUDE_ADE.INCLUDE_ALL_DAY_EVENTS, CTE_LIST_SORT.CTE_SORT_NONE, workDone);

                foreach (var CTE in CTEList)
                {
                    TalnenoApp CTEprops = new TalnenoApp(CTE, false);

                    if (UpdateCteSubjectAndColor(TT, CTEprops, ChangeTrackerHelperLib.TaskStatus.EXISTING_TASK) == AppLabel.SetLabelResult.SL_CHANGES)
                    {
                        CTE.Save();
                    }

                    CTEprops.Destruct();
                }

                CTEList.Clear();
            }
            catch (System.Exception ex) when (!(ex is System.StackOverflowException))
            {
                string procedure = "UpdateCteSubjectAndColor";
                string message = "";
                MsgBoxFuncs.DebugMsgBoxEx(ref procedure, ref message, ex);
            }
        }


        public static void SaveTask(TaskItem task, SaveTaskID SID)
        {
            try
            {
                System.GC.Collect();
                task.Save();
            }
            catch (COMException ex)
            {
                if (ex.ErrorCode != (int)OutlookLib.HRESULTs.HR_OPERATION_ABORTED)
                {
                    string procedure = "ChangeTrackerHelperLib::SaveTask " + SID.ToString();
                    string message = OutlookObjLib.SafeSubject(task);

                    MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
                }
            }
        }

        public static TimeSpan DurationOfRemainingNotStartedCTEs(string taskEntryID, MAPIFolder calFolder)
        {
            TimeSpan cteDur = new TimeSpan(0);

            try
            {
                if (calFolder != null)
                {
                    List<AppointmentItem> CTEList;

                    CTEList = new List<AppointmentItem>();

                    GetCTElistFromFolder(CTEList, calFolder, taskEntryID, INCLUDE_ADE.INCLUDE_ALL_DAY_EVENTS, CTE_LIST_SORT.CTE_SORT_NONE);

                    foreach (var CTE in CTEList)
                    {
                        TalnenoApp CTEprops = new TalnenoApp(CTE, false);

                        if (CTEprops.NotStarted)
                        {
                            if (CTE.AllDayEvent)
                                cteDur = cteDur.Add(CTEprops.AppWorkTS);
                            else
                                cteDur = cteDur.Add(CTE.End - CTE.Start);
                        }

                        CTEprops.Destruct();
                    }
                }
            }
            catch (System.Exception ex) when (!(ex is System.StackOverflowException))
            {
                string procedure = "DurationOfRemainingNotStartedCTEsA";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
            }

            return cteDur;
        }

        public static TimeSpan DurationOfRemainingNotStartedCTEs(TalnenoApp CTEprops)
        {
            TimeSpan cteDur = new TimeSpan(0);

            try
            {
                cteDur = DurationOfRemainingNotStartedCTEs(CTEprops.TaskEntryID, OutlookObjLib.GetParent(CTEprops.Appointment));
            }
            catch (System.Exception ex) when (!(ex is System.StackOverflowException))
            {
                string procedure = "DurationOfRemainingNotStartedCTEsB";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
            }

            return cteDur;
        }

        public static AppLabel.SetLabelResult UpdateCteSubjectColorBusyStatus(TalnenoTask taskProps, TalnenoApp CTEprops, TaskStatus taskStatus)
        {
            return UpdateCteSubjectColorBusyStatus(taskProps, CTEprops, taskStatus, AppLabel.SetLabelUpdate.UPDATE_EVEN_IF_NO_LABEL_DEFNS, AppLabel.SetLabelDelete.DO_NOT_DELETE_CTE);
        }

        public static AppLabel.SetLabelResult UpdateCteSubjectColorBusyStatus(TalnenoTask taskProps, TalnenoApp CTEprops, TaskStatus taskStatus, AppLabel.SetLabelUpdate updateMode, AppLabel.SetLabelDelete deleteMode)
        {
            AppLabel.SetLabelResult res;

            res = SetLabel(taskProps, CTEprops, updateMode, deleteMode);

            if (res != AppLabel.SetLabelResult.SL_CTE_DELETED)
            {
                CTEChangeTracker.UpdateCTEBusyStatus(ref taskProps, CTEprops.Appointment, CTEprops.Completed);

                if (UpdateCteSubject(taskProps, CTEprops, taskStatus))
                {
                    res = AppLabel.SetLabelResult.SL_CHANGES;
                }
            }

            return res;
        }

        public static AppLabel.SetLabelResult UpdateCteSubjectAndColor(TalnenoTask taskProps, TalnenoApp CTEprops, TaskStatus taskStatus)
        {
            AppLabel.SetLabelResult res;

            res = SetLabel(taskProps, CTEprops, AppLabel.SetLabelUpdate.ONLY_UPDATE_IF_LABEL_DEFNS, AppLabel.SetLabelDelete.DO_NOT_DELETE_CTE);

            if (res != AppLabel.SetLabelResult.SL_CTE_DELETED)
            {
                if (UpdateCteSubject(taskProps, CTEprops, taskStatus))
                {
                    res = AppLabel.SetLabelResult.SL_CHANGES;
                }
            }

            return res;
        }

        public static bool UpdateCteSubject(TalnenoTask taskProps, TalnenoApp CTEprops, TaskStatus taskStatus)
        {
            bool subjectChanged = false;
            string newSubject = "";
            AppointmentItem CTE = CTEprops.Appointment;
            TokenProcessor tokenProcessor = new TokenProcessor();

            if (tokenProcessor.CalcCTEsubject(ref taskProps, ref CTEprops, ref newSubject))
            {
                CTE.Subject = newSubject;
                subjectChanged = true;
            }

            tokenProcessor.Destruct();

            return subjectChanged;
        }

        public static bool SetCtePinnedPrefix(TalnenoApp CTEprops)
        {
            bool changedCTEs = false;
            AppointmentItem CTE = CTEprops.Appointment;
            var subject = CTE.Subject;
            var newSubject = CTEprops.Pinned ? StringLib.AddPrefix(subject, "^") : StringLib.RemovePrefix(subject, "^");

            if (string.CompareOrdinal(newSubject ?? "", subject ?? "") != 0)
            {
                CTE.Subject = newSubject;
                changedCTEs = true;
            }

            return changedCTEs;
        }

        public static bool SetCtePinnedPrefixAndColor(TalnenoApp CTEprops)
        {
            bool changedCTEs = false;
            int stage = 1;

            try
            {
                TaskItem task = GetTask(CTEprops, FindTaskID.FT9);
                if (task != null)
                {
                    stage = 3;

                    TalnenoTask tt = new TalnenoTask(task, TalnenoTask.CreateID.CID_12);
                    changedCTEs = (SetLabel(tt, CTEprops, AppLabel.SetLabelUpdate.UPDATE_EVEN_IF_NO_LABEL_DEFNS, AppLabel.SetLabelDelete.DO_NOT_DELETE_CTE) == AppLabel.SetLabelResult.SL_CHANGES);
                    tt.Destruct(TalnenoTask.DestructID.DID_12);
                }

                if (SetCtePinnedPrefix(CTEprops))
                {
                    changedCTEs = true;
                }

                stage = 4;

                if (!CTEprops.Pinned && task != null)
                {
                    stage = 5;

                    var CTE = CTEprops.Appointment;
                    var subject = CTE.Subject;

                    var taskBody = task.Body;
                    var CTEbody = CTE.Body;

                    if (string.CompareOrdinal(CTEbody ?? "", taskBody ?? "") != 0)
                    {
                        stage = 7;

                        if (string.IsNullOrWhiteSpace(taskBody))
                        {
                            // Task has blank body so copy the caltask body over to it
                            OutlookLib.CopyBody(task, CTE);
                            task.Save();
                        }
                        else if (!string.IsNullOrWhiteSpace(CTEbody))
                        {
                            // Task has body, and caltask also, but they're different, so prompt the user to copy it over manually
                            MsgBoxFuncs.MsgBoxOK(subject + "\r\n\r\nThis pinned calendar task entry has different body text to the task. You will need to manually copy this text from the calendar task entry to the task if you don't want to lose it the next time you reschedule your tasks.", MessageBoxIcon.Warning);
                        }
                    }

                    if (CTE.Attachments.Count > task.Attachments.Count)
                    {
                        MsgBoxFuncs.MsgBoxOK(subject + "\r\n\r\nYou will need to manually copy over attachments from the pinned calendar task entry to the task, otherwise they will be lost when you next reschedule your tasks.", MessageBoxIcon.Warning);
                    }

                    CTE = null;
                }

                task = null;
            }
            catch (System.Exception ex) when (!(ex is System.StackOverflowException))
            {
                string procedure = "SetCtePinnedPrefixAndColor";
                string message = "Stage: " + stage.ToString();
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
            }

            return changedCTEs;
        }

        public static AppLabel.SetLabelResult SetLabel(TalnenoTask taskProps, TalnenoApp CTEprops, AppLabel.SetLabelUpdate updateMode, AppLabel.SetLabelDelete deleteMode)
        {
            return LabelProcessor().SetAppLabel(taskProps, CTEprops, updateMode, deleteMode);
        }

        public static bool LabelsDefined()
        {
            return LabelProcessor().IsNotEmpty();
        }

        public static int UpdateTasks(string taskList)
        {
            DateTime dueDate = default(DateTime);
            int updatedCount = 0;
            string storeID = OutlookLib.GetTasksFolder().StoreID;
            string setting = "";
            string value = "";

            try
            {
                SECTION_SETTINGS secSettings = new SECTION_SETTINGS(ref taskList);

                secSettings.ParseTextIntoSettings();
                SETTINGS settings = secSettings.GetFirst();
                bool warnUnexpectedSetting = true;

                while (settings != null)
                {
                    string taskEntryID = settings.SectionName();
                    TaskItem task = TaskFromID(ref taskEntryID, ref storeID);

                    if (task != null)
                    {
                        TalnenoTask taskTT = new TalnenoTask(task, TalnenoTask.CreateID.CID_23);
                        bool dueDateRead = false;

                        taskTT.SetTaskEntryID(taskEntryID, SetUDFcaller.SetUDF_200);

                        bool retval = settings.GetFirst(ref setting, ref value);

                        while (retval)
                        {
                            switch (setting)
                            {
                                case "StartDate":
                                {
                                    // Must set StartDate & DueDate in an order
                                    // that avoids possible alerts from Outlook

                                    if (dueDateRead)
                                    {
                                        task.StartDate = DateTimeUtil.DateTimeFromStandardString(value);
                                        task.DueDate = dueDate;
                                    }

                                    break;
                                }
                                case "DueDate":
                                {
                                    dueDate = DateTimeUtil.DateTimeFromStandardString(value);
                                    dueDateRead = true;
                                    break;
                                }
                                case "Subject":
                                {
                                    taskTT.SetSubject(value);
                                    break;
                                }
                                case "Scheduled Start":
                                {
                                    taskTT.SetScheduledStart(DateTimeUtil.DateTimeFromStandardString(value), SetUDFcaller.SetUDF_201);
                                    break;
                                }
                                case "Scheduled End":
                                {
                                    taskTT.SetScheduledEnd(DateTimeUtil.DateTimeFromStandardString(value), SetUDFcaller.SetUDF_202);
                                    break;
                                }
                                case "@InitialStart":
                                {
                                    taskTT.SetInitialStart(ConvertUtil.TryConvertStringToInt(value, -1), SetUDFcaller.SetUDF_203);
                                    break;
                                }
                                case "@InitialDue":
                                {
                                    taskTT.SetInitialDue(ConvertUtil.TryConvertStringToInt(value, -1), SetUDFcaller.SetUDF_204);
                                    break;
                                }
                                case "Actual Start":
                                {
                                    taskTT.SetActualStart(DateTimeUtil.DateTimeFromStandardString(value), SetUDFcaller.SetUDF_219);
                                    break;
                                }
                                case "TotalWork":
                                {
                                    task.TotalWork = ConvertUtil.TryConvertStringToInt(value, 0);
                                    break;
                                }
                                case "ActualWork":
                                {
                                    task.ActualWork = ConvertUtil.TryConvertStringToInt(value, 0);
                                    break;
                                }
                                case "PercentComplete":
                                {
                                    task.PercentComplete = ConvertUtil.TryConvertStringToInt(value, 0);
                                    break;
                                }
                                case "Work Remaining":
                                {
                                    taskTT.SetWorkRemaining(ConvertUtil.TryConvertStringToInt(value, 0), SetUDFcaller.SetUDF_215);
                                    break;
                                }
                                case "Week Commencing":
                                {
                                    taskTT.SetWeekCommencing(DateTimeUtil.DateTimeFromStandardString(value), SetUDFcaller.SetUDF_205);
                                    break;
                                }
                                case "Status":
                                {
                                    task.Status = (OlTaskStatus)ConvertUtil.TryConvertStringToInt(value, 0);
                                    break;
                                }
                                case "@CTEs":
                                {
                                    taskTT.SetCTEas((TalnenoSetting.CTE_FORM)ConvertUtil.TryConvertStringToInt(value, -1), SetUDFcaller.SetUDF_206);
                                    break;
                                }
                                case "ReminderTime":
                                {
                                    task.ReminderTime = DateTimeUtil.TimeFromStandardString(value);
                                    break;
                                }
                                case "Reminder":
                                {
                                    task.ReminderSet = ConvertUtil.TryConvertStringToBool(value, false);
                                    break;
                                }
                                case "@DontWarnZeroWork":
                                {
                                    taskTT.SetDontWarnZeroWork(ConvertUtil.TryConvertStringToBool(value, true), SetUDFcaller.SetUDF_207);
                                    break;
                                }
                                case "Missed Constraint":
                                {
                                    taskTT.SetMissedCon(ConvertUtil.TryConvertStringToInt(value, 0), SetUDFcaller.SetUDF_208);
                                    break;
                                }
                                case "@Sequence":
                                {
                                    taskTT.SetSeqID(value, SetUDFcaller.SetUDF_209);
                                    break;
                                }
                                case "Working Hours":
                                {
                                    taskTT.SetWorkingHours(value, SetUDFcaller.SetUDF_210);
                                    break;
                                }
                                case "@Prefix":
                                {
                                    taskTT.SetPrefix(value, SetUDFcaller.SetUDF_211);
                                    break;
                                }
                                default:
                                {
                                    if (warnUnexpectedSetting == true)
                                    {
                                        warnUnexpectedSetting = false;

                                        MsgBoxFuncs.MsgBoxOK("AddIn::UpdateTasks - Unexpected setting:\r\n" + setting + " [" + value + "]", MessageBoxIcon.Information);
                                    }

                                    break;
                                }
                            }

                            retval = settings.GetNext(ref setting, ref value);
                        }

                        taskTT.Destruct(TalnenoTask.DestructID.DID_23);

                        task.Save();

                        updatedCount = updatedCount + 1;
                    }

                    settings = secSettings.GetNext();
                }
            }
            catch (SettingsException ex)
            {
                MsgBoxFuncs.MsgBoxOK("UpdateTasks::SettingsException\r\nError updating tasks\r\n" + ex.ExInfo, MessageBoxIcon.Information);
            }
            catch (System.Exception ex)
            {
                string procedure = "UpdateTasks";

                string message = "[" + setting + "=" + value + "]";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
            }

            return updatedCount;
        }
    }
}
