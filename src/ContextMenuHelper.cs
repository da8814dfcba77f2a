using Microsoft.Office.Interop.Outlook;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Application = Microsoft.Office.Interop.Outlook.Application;
using MessageBox = System.Windows.Forms.MessageBox;
using Exception = System.Exception;

namespace IxteTix {
[StandardModule]
public sealed class ContextMenuHelper {
    public const string paramAllSelected = "A";
    public const string paramNoneSelected = "N";
    public const string paramMixedSelection = "M";
    public static SelectionInfo GetSelectionInfo() {
        SelectionInfo selectionInfo = new SelectionInfo();
            // List of CTEs; Actual list not used, just need it for passing to CreateSelectedCTEList
        List<TalnenoApp> CTElist = null;
        CreateSelectedCTEList(ref CTElist, ref selectionInfo);

        return selectionInfo;
    }
    public static string BusyStatusToString(OlBusyStatus busyStatus) {
        string text = "";
        string[] array = Strings.Split(TranslatableStrings.strShowAsValues(), ",");
        switch (busyStatus) {
            case OlBusyStatus.olFree:
                text = array[0];
                break;
            case OlBusyStatus.olTentative:
                text = array[1];
                break;
            case OlBusyStatus.olBusy:
                text = array[2];
                break;
            case OlBusyStatus.olOutOfOffice:
                text = array[3];
                break;
            default:
                text = array[4];
                break;
        }
        return text;
    }
        // *** Create new Task from Mail.
    public static void DoCreateTaskFromMailContextMenu() {
        try {
            Folder outputTaskFolder = OutlookLib.GetTasksFolder();
            if (outputTaskFolder != null) {
                MailItem mailItem = GlobalLists.g_Outlook.ActiveExplorer().Selection[1] as MailItem;
                if (mailItem != null) {
                    TaskItem taskItem = (TaskItem)outputTaskFolder.Items.Add(Missing.Value);
                    taskItem.Subject = OutlookLib.SafeTopic(mailItem);
                    taskItem.TotalWork = TalnenoSetting.DefTotalWork;
                    taskItem.Importance = mailItem.Importance;
                    taskItem.Categories = mailItem.Categories;
                    taskItem.Attachments.Add(mailItem, OlAttachmentType.olEmbeddeditem, 1, OutlookObjLib.SafeSubject(mailItem));
                    TalnenoTask TT = new TalnenoTask(taskItem, TalnenoTask.CreateID.CID_14);
                    TT.SetScheduleTask(true, SetUDFcaller.SetUDF_118);
                    TT.SetWorkRemaining(taskItem.TotalWork, SetUDFcaller.SetUDF_119);
                    if (mailItem.IsMarkedAsTask) {
                        DateTime tempDate = mailItem.TaskDueDate;
                        if (OutlookLib.DateInTalnenoRange(tempDate)) {
                            TT.SetConstraint(OutlookLib.ConstraintString(OutlookLib.TASK_CONSTRAINT.FINISH_ON_OR_BEFORE), SetUDFcaller.SetUDF_120);
                            TT.SetConstraintDate(tempDate, SetUDFcaller.SetUDF_121);
                        }
                    }
                    TT.Destruct(TalnenoTask.DestructID.DID_14);
                    TT = null;
                    if (TalnenoSetting.OpenTaskAfterCreateTask)
                        taskItem.Display(Missing.Value);
                    else
                        taskItem.Save();
                }
            }
            
            GC.Collect();
        } catch (Exception ex) {
            ProjectData.SetProjectError(ex);
            Exception e = ex;
            string module = "DoCreateTaskFromMailContextMenu";
            string extra = "";
            MsgBoxFuncs.MsgBoxEx(ref module, ref extra, e);
            ProjectData.ClearProjectError();
        }
    }
        // *** Create new Task from a Note.
    public static void DoCreateTaskFromNoteContextMenu() {
        try {
            Folder outputTaskFolder = OutlookLib.GetTasksFolder();
            if (outputTaskFolder != null) {
                NoteItem noteItem = GlobalLists.g_Outlook.ActiveExplorer().Selection[1] as NoteItem;
                if (noteItem != null) {
                    TaskItem taskItem = (TaskItem)outputTaskFolder.Items.Add(Missing.Value);
                    taskItem.Subject = OutlookObjLib.SafeSubject(noteItem);
                    taskItem.TotalWork = TalnenoSetting.DefTotalWork;
                    taskItem.Categories = noteItem.Categories;
                    taskItem.Body = noteItem.Body;
                    TalnenoTask TT = new TalnenoTask(taskItem, TalnenoTask.CreateID.CID_15);
                    TT.SetScheduleTask(true, SetUDFcaller.SetUDF_122);
                    TT.SetWorkRemaining(taskItem.TotalWork, SetUDFcaller.SetUDF_123);
                    TT.Destruct(TalnenoTask.DestructID.DID_15);
                    if (TalnenoSetting.OpenTaskAfterCreateTask)
                        taskItem.Display(Missing.Value);
                    else
                        taskItem.Save();
                }
            }
            GC.Collect();
        } catch (Exception ex) {
            ProjectData.SetProjectError(ex);
            Exception e = ex;
            string module = "DoCreateTaskFromNoteContextMenu";
            string extra = "";
            MsgBoxFuncs.MsgBoxEx(ref module, ref extra, e);
            ProjectData.ClearProjectError();
        }
    }
        // *** Create new Task from Contact.
    public static void DoCreateTaskFromContactContextMenu() {
        try {
            Folder outputTaskFolder = OutlookLib.GetTasksFolder();
            if (outputTaskFolder != null) {
                ContactItem contactItem = GlobalLists.g_Outlook.ActiveExplorer().Selection[1] as ContactItem;
                if (contactItem != null) {
                    TaskItem taskItem = (TaskItem)outputTaskFolder.Items.Add(Missing.Value);
                    string Subj = OutlookObjLib.SafeSubject(contactItem);
                    string CompName = contactItem.CompanyName;
                    if (StringLib.IsNotNullOrEmpty(ref CompName)) {
                        Subj = Subj + ", " + CompName;
                    }
                    taskItem.Subject = Subj;
                    taskItem.TotalWork = TalnenoSetting.DefTotalWork;
                    taskItem.Categories = contactItem.Categories;
                    taskItem.Attachments.Add(contactItem, OlAttachmentType.olEmbeddeditem, 1, contactItem.FullNameAndCompany);
                    Links links = taskItem.Links;
                    if (links != null) {
                        links.Add(contactItem);
                    }
                    TalnenoTask TT = new TalnenoTask(taskItem, TalnenoTask.CreateID.CID_16);
                    TT.SetScheduleTask(true, SetUDFcaller.SetUDF_124);
                    TT.SetWorkRemaining(taskItem.TotalWork, SetUDFcaller.SetUDF_125);
                    if (contactItem.IsMarkedAsTask) {
                        DateTime tempDate = contactItem.TaskDueDate;
                        if (OutlookLib.DateInTalnenoRange(tempDate)) {
                            TT.SetConstraint(OutlookLib.ConstraintString(OutlookLib.TASK_CONSTRAINT.FINISH_ON_OR_BEFORE), SetUDFcaller.SetUDF_126);
                            TT.SetConstraintDate(tempDate, SetUDFcaller.SetUDF_127);
                        }
                    }
                    TT.Destruct(TalnenoTask.DestructID.DID_16);
                    TT = null;
                    if (TalnenoSetting.OpenTaskAfterCreateTask)
                        taskItem.Display(Missing.Value);
                    else
                        taskItem.Save();
                }
            }
            
            GC.Collect();
        } catch (Exception ex) {
            ProjectData.SetProjectError(ex);
            Exception e = ex;
            string module = "DoCreateTaskFromContactContextMenu";
            string extra = "";
            MsgBoxFuncs.MsgBoxEx(ref module, ref extra, e);
            ProjectData.ClearProjectError();
        }
    }

    // Creates a new Task from an Appointment (or change) containing UDFs updated appropriately, and links the new Task to the App.
    public static void DoCreateTaskFromAppContextMenu(bool pinned) {
            // Task
        TaskItem taskItem = null;
        AppointmentItem app = null;
        bool appInCalFolder = true;
        try {
            app = GlobalLists.g_Outlook.ActiveExplorer().Selection[1] as AppointmentItem;
            if (app != null) {
                appInCalFolder = !OutlookLib.DifferentFolders(OutlookLib.GetOutputCalFolder(), RuntimeHelpers.GetObjectValue(app.Parent));
                if (appInCalFolder)
                    CREATE_TASK_INFO.DontTellMeOK();

                if ((app.Attachments.Count > 0) && (MsgBoxFuncs.MsgBox(app.Subject + Environment.NewLine + Environment.NewLine + ("You will need to manually copy over attachments from the appointment to the task, otherwise they will be lost when you next reschedule your tasks."), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)) {
                    app = null;
                }
            }
            if (app != null) {
                Folder outputTaskFolder = OutlookLib.GetTasksFolder();
                if (outputTaskFolder != null) {
                    TalnenoSetting.CTE_FORM outputFormat=TalnenoSetting.CTE_FORM.AS_APPOINTMENTS;
                    DateTime appStart = app.Start;
                    DateTime appEnd = app.End;
                    TimeSpan appDuration = appEnd - appStart;
                    string SourceCategories= app.Categories;
                    taskItem = (TaskItem)outputTaskFolder.Items.Add(Missing.Value);
                    taskItem.Subject = app.Subject;
                    taskItem.Importance = app.Importance;
                    if (!TalnenoSetting.SetCTEcategoryFromTask) {
                        if (StringLib.IsBlank(SourceCategories)) {
                            SourceCategories = TalnenoSetting.CalCategory;
                        } else {
                            SourceCategories = SourceCategories + "," + TalnenoSetting.CalCategory;
                        }
                    }

                    taskItem.Categories = SourceCategories;
                    OutlookLib.CopyBody(taskItem, app);
                    if (app.Links != null) {
                        foreach (Link ll in app.Links) {
                            if (ll != null) {
                                object tempItem = RuntimeHelpers.GetObjectValue(ll.Item);
                                if (tempItem != null)
                                    taskItem.Links.Add(RuntimeHelpers.GetObjectValue(tempItem));
                            }
                        }
                    }
                    if (app.AllDayEvent) {
                        outputFormat = TalnenoSetting.CTE_FORM.AS_ADE_BOTH;
                        taskItem.TotalWork = checked((int)Math.Round((appDuration.TotalDays * OutlookSetting.GetMinsPerDay())));
                    } else
                        taskItem.TotalWork = checked((int)Math.Round(appDuration.TotalMinutes));

                    if (TalnenoSetting.UpdateStartAndDue) {
                        taskItem.StartDate = appStart;
                        taskItem.DueDate = appEnd;
                    }
                    taskItem.Save();
                    TalnenoTask TT = new TalnenoTask(taskItem, TalnenoTask.CreateID.CID_13);
                    if (appDuration.TotalMinutes > 0.0) {
                        TT.SetScheduleTask(true, SetUDFcaller.SetUDF_103);
                    }
                    TT.SetWorkRemaining(taskItem.TotalWork, SetUDFcaller.SetUDF_59);
                    TT.SetCTEas(outputFormat, SetUDFcaller.SetUDF_116);
                    TT.SetTaskEntryID(taskItem.EntryID, SetUDFcaller.SetUDF_117);
                    TalnenoApp tempApp = new TalnenoApp(app, false);
                    string tempProject = tempApp.Project;
                    if (StringLib.IsNotNullOrEmpty(ref tempProject)) {
                        TT.SetProjectBoth(tempApp.Project, SetUDFcaller.SetUDF_110);
                    }
                    if (appInCalFolder) {
                        TT.SetScheduledStart(appStart, SetUDFcaller.SetUDF_101);
                        TT.SetScheduledEnd(appEnd, SetUDFcaller.SetUDF_102);
                        AddCTE_UDFs(tempApp, TT, outputTaskFolder.StoreID, pinned);
                        app.Categories = SourceCategories;
                        ChangeTrackerHelperLib.UpdateCteSubjectColorBusyStatus(TT, tempApp, ChangeTrackerHelperLib.TaskStatus.EXISTING_TASK, AppLabel.SetLabelUpdate.ONLY_UPDATE_IF_LABEL_DEFNS, AppLabel.SetLabelDelete.DO_NOT_DELETE_CTE);
                        ChangeTrackerHelperLib.SetCtePinnedPrefix(tempApp);
                        app.Save();
                    }
                    tempApp.Destruct();
                    

                    taskItem.Save();
                    TT.Destruct(TalnenoTask.DestructID.DID_13);
                    TT = null;
                    if (TalnenoSetting.OpenTaskAfterCreateTask)
                        taskItem.Display(Missing.Value);
                }

            }
        } catch (Exception ex) {
            ProjectData.SetProjectError(ex);
            Exception e = ex;
            string extra = "";
            if (taskItem == null) {
                extra = "Task is Nothing.  ";
            } else {
                extra = "Task is set.  ";
            }
            if (app == null) {
                extra += "App is Nothing.  ";
            } else {
                extra += "App is set.  ";
            }
            string module = "DoCreateTaskFromAppContextMenu";
            MsgBoxFuncs.MsgBoxEx(ref module, ref extra, e);
            ProjectData.ClearProjectError();
        }

        taskItem = null;
        app = null;
        GC.Collect();
    }

    // Adds UDFs settings to a newly-created Task object.
    private static void AddCTE_UDFs(TalnenoApp CTEprops, TalnenoTask TT, string tasksStoreID, bool pinned) {
        TaskItem task = TT.Task;
        AppointmentItem app = CTEprops.Appointment;
        CTEprops.AddUDFsToFolder();
        CTEprops.AddUDFsToItem(true);
        CTEprops.SetCreatedByTalneno(CTE_STATUS.CTE_NOT_STARTED,SetUDFcaller.SetUDF_104);
        CTEprops.SetTaskEntryID(task.EntryID, SetUDFcaller.SetUDF_105);
        CTEprops.SetTaskStoreID(tasksStoreID, SetUDFcaller.SetUDF_106);
        CTEprops.SetCompleted(false, SetUDFcaller.SetUDF_107);
        CTEprops.SetPrevCompleted(false, SetUDFcaller.SetUDF_108);
        CTEprops.SetPinned(pinned, SetUDFcaller.SetUDF_109);
            // set copy of app start and end, so we know whether person has changed them later on.
        CTEprops.SetPrevAppStart(app.Start, SetUDFcaller.SetUDF_111);
        CTEprops.SetPrevAppEnd(app.End, SetUDFcaller.SetUDF_112);

        if (app.AllDayEvent) {
            CTEprops.SetAppWork(task.TotalWork, SetUDFcaller.SetUDF_113);
            CTEprops.SetTaskStart(TT.ScheduledStart, SetUDFcaller.SetUDF_114);
            CTEprops.SetTaskEnd(TT.ScheduledEnd, SetUDFcaller.SetUDF_115);
        }
    }
    // Opens any Task(s) associated with Appointment(s) (actually, CTE) that have been selected.
    public static void DoOpenTasksContextMenu() {
        int stage = 2;
        try {
            List<TalnenoApp> CTElist = new List<TalnenoApp>();
            stage = 3;
            CreateSelectedCTEList(ref CTElist);
            stage = 4;
            OpenTasks(ref CTElist);
            stage = 5;
            DestructCTEList(ref CTElist);
        } catch (Exception ex) {
            ProjectData.SetProjectError(ex);
            Exception e = ex;
            string module = "DoOpenTasksContextMenu";
            string extra = "" + stage;
            MsgBoxFuncs.MsgBoxEx(ref module, ref extra, e);
            ProjectData.ClearProjectError();
        }
    }
    // Opens any Task(s) associated with Appointment(s) (actually, CTE) that have been selected
    public static void OpenTasks(ref List<TalnenoApp> CTElist) {
        foreach (TalnenoApp CTE in CTElist) {
            TalnenoApp currentCTE = CTE;
            OpenTask(ref currentCTE);
        }
    }
    // Opens any Task(s) associated with an Appointment (actually, CTE)
    public static void OpenTask(ref TalnenoApp CTE) {
        try {
            TaskItem CTE_Task = ChangeTrackerHelperLib.GetTask(CTE, ChangeTrackerHelperLib.FindTaskID.FT6);
            if (CTE_Task != null) {
                CTE_Task.Display(Missing.Value);
            }
        } catch (Exception ex) {
            ProjectData.SetProjectError(ex);
            Exception e = ex;
            string module = "ContextMenuHelper::OpenTask";
            string extra = "";
            MsgBoxFuncs.MsgBoxEx(ref module, ref extra, e);
            ProjectData.ClearProjectError();
        }
    }
    // Actually does Complete for either CTEs or Tasks.
    public static void DoCompleteContextMenu(WhichCompleteItem itemType) {
        string completedWhichCTEs = "";
        SelectionInfo selInfo = new SelectionInfo();
        var CTElist = new List<TalnenoApp>();
        CreateSelectedCTEList(ref CTElist, ref selInfo);
        if (selInfo.completedCTEs && selInfo.notStartedCTEs) {
            completedWhichCTEs = "M";
        } else if (selInfo.completedCTEs) {
            completedWhichCTEs = "A";
        } else if (selInfo.notStartedCTEs) {
            completedWhichCTEs = "N";
        }

        if (itemType == WhichCompleteItem.CTEcomplete) {
            ProcessComplete_Click(ref CTElist, completedWhichCTEs);
        } else {
            ProcessTaskComplete_Click(ref CTElist, completedWhichCTEs);
        }
        DestructCTEList(ref CTElist);
    }

    // Processes "Completed" context menu click.
    public static void ProcessComplete_Click(ref List<TalnenoApp> CTElist, string parameter) {
        bool isComplete;
        try {
            int n = CTElist.Count;
            isComplete = false;
            if (((Operators.CompareString(parameter, "N", TextCompare: false) == 0) | (Operators.CompareString(parameter, "M", TextCompare: false) == 0)) | string.IsNullOrEmpty(parameter)) {
                isComplete = true;
            }
            GlobalLists.g_eventMgr.CancelIgnoreEvents(UI_EVENT.CTE_RIBBON_CMD);

            foreach (TalnenoApp CTE in CTElist) {
                TalnenoApp currentCTE = CTE;
                currentCTE.SetCompleted(isComplete, SetUDFcaller.SetUDF_68);
                currentCTE.Save();
                string debugStr = "ProcessComplete_Click";
                CTEChangeTracker.ProcessCTEchange(ref currentCTE, ref debugStr);
            }
        } catch (Exception ex) {
            ProjectData.SetProjectError(ex);
            Exception e = ex;
            string debugStr = "ProcessComplete_Click";
            string extra = "";
            MsgBoxFuncs.MsgBoxEx(ref debugStr, ref extra, e);
            ProjectData.ClearProjectError();
        }
    }

    // Marks selected Task(s) as Complete and which have been selected.
    public static void ProcessTaskComplete_Click(ref List<TalnenoApp> CTElist, string parameter) {
        try {
            MAPIFolder fldCal = null;
            string tempEntryID;
            HashSet<string> taskList = new HashSet<string>();
            bool isComplete = false;
            if (((Operators.CompareString(parameter, "N", TextCompare: false) == 0) | (Operators.CompareString(parameter, "M", TextCompare: false) == 0)) | string.IsNullOrEmpty(parameter)) {
                isComplete = true;
            }
            GlobalLists.g_eventMgr.CancelIgnoreEvents(UI_EVENT.CTE_RIBBON_CMD);

            foreach (TalnenoApp CTE in CTElist) {
                if (fldCal == null) {
                    fldCal = OutlookObjLib.GetParent(CTE.Appointment);
                }
                tempEntryID = CTE.TaskEntryID;
                if (StringLib.IsNotNullOrEmpty(ref tempEntryID)) {
                    tempEntryID = tempEntryID + "/" + CTE.TaskStoreID;
                    if (!taskList.Contains(tempEntryID)) {
                        taskList.Add(tempEntryID);
                    }
                }
            }
            foreach (string TaskStr in taskList) {
                string[] tempStrs = TaskStr.Split(new char[] { '/' });
                string taskID = tempStrs[0];
                TaskItem tempTask = ChangeTrackerHelperLib.GetTask(taskID, tempStrs[1], ChangeTrackerHelperLib.FindTaskID.FT7);
                if (tempTask != null) {
                    if (isComplete) {
                        // Get Duration of Remaining NotStarted CTEs.
                        TimeSpan remainder = ChangeTrackerHelperLib.DurationOfRemainingNotStartedCTEs(taskID, fldCal);
                        tempTask.ActualWork = checked(tempTask.ActualWork + Convert.ToInt32(remainder.TotalMinutes));
                    } else {
                        tempTask.ActualWork = 0;
                    }
                    tempTask.Complete = isComplete;

                        // Set Task Status if not Deferred.
                    if ((tempTask.Status != OlTaskStatus.olTaskDeferred) && (tempTask.Status != OlTaskStatus.olTaskWaiting)) {
                        if (isComplete) {
                            tempTask.Status = OlTaskStatus.olTaskComplete;
                        } else if (tempTask.ActualWork == 0) {
                            tempTask.Status = OlTaskStatus.olTaskNotStarted;
                        }
                    }

                        // Stop continuing recurrence.
                    if (isComplete & tempTask.IsRecurring) {
                        GlobalLists.g_ignoreNextTaskItemChangeEventID = taskID;
                        GlobalLists.g_ignoreNextTaskItemChangeEventTime = DateTime.Now;
                    }
                    tempTask.Save();
                    tempTask = null;
                }
            }
            GC.Collect();
        } catch (Exception ex) {
            ProjectData.SetProjectError(ex);
            Exception e = ex;
            string debugStr = "ProcessTaskComplete_Click";
            string extra = "";
            MsgBoxFuncs.MsgBoxEx(ref debugStr, ref extra, e);
            ProjectData.ClearProjectError();
        }
    }

    // Pins unpinned CTEs, and unpins pinned ones, changing this status accordingly.
    public static void DoPinnedContextMenu() {
        string pinnedWhichCTEs = "";
        SelectionInfo selInfo = new SelectionInfo();
        var CTElist = new List<TalnenoApp>();
        CreateSelectedCTEList(ref CTElist, ref selInfo);
        if (selInfo.pinnedCTEs && selInfo.unpinnedCTEs) {
            pinnedWhichCTEs = "M";
        } else if (selInfo.pinnedCTEs) {
            pinnedWhichCTEs = "A";
        } else if (selInfo.unpinnedCTEs) {
            pinnedWhichCTEs = "N";
        }
        ProcessPinned_Click(ref CTElist, pinnedWhichCTEs);
        DestructCTEList(ref CTElist);
    }
    // Changes pinned status of any CTEs passed in based on input parameter.
    public static void ProcessPinned_Click(ref List<TalnenoApp> CTElist, string parameter) {
        bool isPinned;
        try {
            int n = CTElist.Count;
            isPinned = false;
            if (((Operators.CompareString(parameter, "N", TextCompare: false) == 0) | (Operators.CompareString(parameter, "M", TextCompare: false) == 0)) | string.IsNullOrEmpty(parameter)) {
                isPinned = true;
            }
            GlobalLists.g_eventMgr.CancelIgnoreEvents(UI_EVENT.CTE_RIBBON_CMD);

            foreach (TalnenoApp CTE in CTElist) {
                bool Process = true;
                        // Check task Status.
                TaskItem task = ChangeTrackerHelperLib.GetTask(CTE, ChangeTrackerHelperLib.FindTaskID.FT10);
                if ((task != null) && (task.Status == OlTaskStatus.olTaskWaiting)) {
                    Process = false;
                }
                if (Process) {
                    CTE.SetPinned(isPinned, SetUDFcaller.SetUDF_85);
                    ChangeTrackerHelperLib.SetCtePinnedPrefixAndColor(CTE);
                    CTE.Save();
                }
            }
        } catch (Exception ex) {
            ProjectData.SetProjectError(ex);
            Exception e = ex;
            string debugStr = "ProcessPinned_Click";
            string extra = "";
            MsgBoxFuncs.MsgBoxEx(ref debugStr, ref extra, e);
            ProjectData.ClearProjectError();
        }
    }

        // Populates list of selected (only CTE if passed as parameter) objects, and/or collects information about them.
    public static void CreateSelectedCTEList(ref List<TalnenoApp> CTElist, ref SelectionInfo sInfo) {
        bool waitingCTE = false;
        foreach (object oItem in GlobalLists.g_Outlook.ActiveExplorer().Selection) {
            object tempItem = RuntimeHelpers.GetObjectValue(oItem);
            Microsoft.Office.Interop.Outlook.OlObjectClass itemClass = OutlookObjLib.OutlookItemClass(RuntimeHelpers.GetObjectValue(tempItem));
            if (OutlookLib.IsAppointment(itemClass)) {
                bool differentFolders = false;
                AppointmentItem app = null;
                try {
                    app = (AppointmentItem)tempItem;
                    OutlookLib.DifferentFolders(RuntimeHelpers.GetObjectValue(app.Parent), TalnenoSetting.OutputCalFolder, ref differentFolders);
                } catch (Exception ex) {
                    ProjectData.SetProjectError(ex);
                    Exception e = ex;
                    app = null;
                    ProjectData.ClearProjectError();
                }
                if (app != null) {
                    sInfo.CTEfolder = !differentFolders;
                    TalnenoApp CTEprops = new TalnenoApp(app, false);
                    if (CTEprops.IsNotCTE()) { // If not a CTE.
                        if (sInfo.oneAppointment() || sInfo.severalAppointments) { // If previous selections had been normal apps.
                            sInfo.oneRecurringAppointment = false;
                            sInfo.oneNonRecurringAppointment = false;
                            sInfo.severalAppointments = true; // Means we've seen two appointments
                        } else if (app.IsRecurring) {
                            sInfo.oneRecurringAppointment = true;
                        } else {
                            sInfo.oneNonRecurringAppointment = true;
                        }
                        CTEprops.Destruct();
                    } else { // If it is a CTE.
                        sInfo.nCTEs += 1;
                        if (sInfo.nCTEs > 1) { // This is not the first CTE we have seen
                            sInfo.oneCTE = false;
                            sInfo.severalCTEs = true;
                        } else { // This is the first CTE we have seen
                            sInfo.oneCTE = true;
                        }
                        if (CTElist != null) {
                            CTElist.Add(CTEprops);
                        }
                        if (CTEprops.Completed) {
                            sInfo.completedCTEs = true;
                        } else {
                            sInfo.notStartedCTEs = true;
                        }
                        if (CTEprops.Pinned) {
                            sInfo.pinnedCTEs = true;
                        } else {
                            sInfo.unpinnedCTEs = true;
                        }

                        TaskItem task = ChangeTrackerHelperLib.GetTask(CTEprops, ChangeTrackerHelperLib.FindTaskID.FT5);
                        if (task != null) {
                            long PercentComplete = task.PercentComplete;
                            if (task.Status == OlTaskStatus.olTaskWaiting) {
                                waitingCTE = true;
                            }
                            if (PercentComplete >= 100L) {
                                sInfo.completedTasks = true;
                            } else if (PercentComplete <= 0L) {
                                sInfo.notStartedTasks = true;
                            } else {
                                sInfo.partCompletedTasks = true;
                            }
                        }
                        task = null;
                    }
                    CTEprops = null;
                }
            } else if (OutlookLib.IsEmail(itemClass)) {
                if (sInfo.oneEmail || sInfo.severalEmails) {
                    sInfo.oneEmail = false;
                    sInfo.severalEmails = true;
                } else {
                    sInfo.oneEmail = true;
                }
            } else if (OutlookLib.IsNote(itemClass)) {
                if (sInfo.oneNote || sInfo.severalNotes) {
                    sInfo.oneNote = false;
                    sInfo.severalNotes = true;
                } else {
                    sInfo.oneNote = true;
                }
            } else if (OutlookLib.IsContact(itemClass)) {
                if (sInfo.oneContact || sInfo.severalContacts) {
                    sInfo.oneContact = false;
                    sInfo.severalContacts = true;
                } else {
                    sInfo.oneContact = true;
                }
            }
        }
        if (sInfo.oneCTE) {
            if (waitingCTE) {
                sInfo.oneWaitingCTE = true;
            }
        }
        GC.Collect();
    }

        // Populates list of selected (only CTE if passed as parameter) objects, and/or collects information about them.
    public static void CreateSelectedCTEList(ref List<TalnenoApp> CTElist) {
        foreach (object oItem in GlobalLists.g_Outlook.ActiveExplorer().Selection) {
            object tempItem = RuntimeHelpers.GetObjectValue(oItem);
            if (OutlookObjLib.IsAppointment(RuntimeHelpers.GetObjectValue(tempItem))) {
                var CTEprops = new TalnenoApp((AppointmentItem)tempItem, false);
                if (CTEprops.IsNotCTE()) { // If not a CTE.
                    CTEprops.Destruct();
                } else { // If it is a CTE.
                    CTElist.Add(CTEprops);
                }
                CTEprops = null;
            }
        }
    }

        // Destructs CTEs in list
    public static void DestructCTEList(ref List<TalnenoApp> CTElist) {
        if (CTElist.Count > 0) {
            foreach (TalnenoApp CTE in CTElist)
                CTE.Destruct();
            CTElist.Clear();
            GC.Collect();
        }
    }
    public enum WhichCompleteItem {
        TaskComplete = 1,
        CTEcomplete = 2,
    }
}
}
