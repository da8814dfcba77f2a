using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Tools.Outlook;

namespace IxteTix
{
    public class CTEChangeTracker
    {
        [AccessedThroughProperty("m_calendarItems")]
        private Items _m_calendarItems;
        private Folder m_calFolder;
        private string m_thisFolderEntryID;
        private string m_deletedItemsFolderEntryID_useAccessor;

        Items m_calendarItems
        {

            get
            {
                return this._m_calendarItems;
            }
            set
            {
                ItemsEvents_ItemChangeEventHandler handler = this.m_calendarItems_ItemChange;
                if (this._m_calendarItems != null)
                {
                    this._m_calendarItems.ItemChange -= handler;
                }
                this._m_calendarItems = value;
                if (this._m_calendarItems != null)
                {
                    this._m_calendarItems.ItemChange += handler;
                }
            }
        }

        string deletedItemsFolderEntryID
        {
            get
            {
                Assert.AssertTrue(this.m_calFolder != null, Assert.AssertIDs.ASSERT_753);
                if (string.IsNullOrEmpty(this.m_deletedItemsFolderEntryID_useAccessor))
                {
                    this.m_deletedItemsFolderEntryID_useAccessor = OutlookLib.GetDeletedItemsFolderEntryID(this.m_calFolder);
                }
                return this.m_deletedItemsFolderEntryID_useAccessor;
            }
        }

        public CTEChangeTracker(Folder calFolder)
        {
            this.m_calFolder = calFolder;
            this.m_calendarItems = calFolder.Items;
            this.m_thisFolderEntryID = calFolder.EntryID;
        }

        public bool EntryIDEquals(ref string folderID)
        {
            return OutlookLib.IsSameItem(ref this.m_thisFolderEntryID, ref folderID);
        }

        private void m_calendarItems_ItemChange(object Item)
        {
            int stage = 1;
            try
            {
                // Stage 1
                // If there's an event in the Outlook calendar being edited
                // and this is the calendar folder where such events reside

                if (GlobalLists.g_eventMgr.EventProcessingIsOn())
                {
                    AppointmentItem appt = (Item as AppointmentItem);
                    stage = 2;
                    if (appt != null)
                    {
                        stage = 3;
                        // Stage 2
                        // If it's a CTE
                        string folderID = this.deletedItemsFolderEntryID;
                        if (OutlookObjLib.ItemNotInDeletedItemsFolder(appt, ref folderID))
                        {
                            TalnenoApp CTEprops = new TalnenoApp(appt, false);
                            stage = 4;
                            if (CTEprops.IsCTE())
                            {
                                stage = 5;
                                // Stage 3
                                string caller = "m_calendarItems_ItemChange";
                                if (ProcessCTEchange(ref CTEprops, ref caller))
                                {
                                    stage = 6;
                                    // Stage 4:
                                    // Find the associated task - if there is one.
                                    TaskItem task = ChangeTrackerHelperLib.GetTask(CTEprops, ChangeTrackerHelperLib.FindTaskID.FT1);
                                    stage = 7;
                                    // This will fail if not enough is in the CTE to identify the task
                                    // Stage 5:
                                    // Merge this CTE with its neighbours, if they are adjacent and its neighbours
                                    // are also CTEs.
                                    if (task != null)
                                    {
                                        stage = 8;
                                        TalnenoTask TT = new TalnenoTask(task, TalnenoTask.CreateID.CID_1);
                                        stage = 9;
                                        ChangeTrackerHelperLib.MergeTouchingEntries(OutlookObjLib.GetParent(appt), TT);
                                        stage = 10;
                                        TT.Destruct(TalnenoTask.DestructID.DID_1);
                                    }
                                    task = null;
                                }
                                stage = 11;
                                CTEprops.Destruct();
                                stage = 12;
                            }
                        }
                    }
                }
            }
            catch (COMException ex)
            {
                ProjectData.SetProjectError(ex);
                COMException comex = ex;
                if (!OutlookLib.ObjectNotFound(comex))
                {
                    string extra = OutlookObjLib.SafeSubject(Item) + ": Stage " + stage.ToString();
                    string caller = "m_calendarItems_ItemChange";
                    MsgBoxFuncs.MsgBoxEx(ref caller, ref extra, comex);
                }
                ProjectData.ClearProjectError();
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                System.Exception ex2 = ex;
                string extra = OutlookObjLib.SafeSubject(Item) + ": Stage " + stage.ToString();
                string caller = "m_calendarItems_ItemChange";
                MsgBoxFuncs.MsgBoxEx(ref caller, ref extra, ex2);
                ProjectData.ClearProjectError();
            }

        }

        public static void UpdateCTEBusyStatus(ref TalnenoTask TT, AppointmentItem CTE, bool complete)
        {
            TalnenoSetting.BUSY_STATUS bs = TalnenoSetting.BUSY_STATUS.BS_INVALID;
            if (complete)
            {
                bs = TalnenoSetting.CTECompletedBusyStatus;
            }
            else
            {
                if (TT != null && TT.IsInitialised())
                {
                    if (TT.ShowAsBS != TalnenoSetting.BUSY_STATUS.BS_INVALID)
                    {
                        bs = TT.ShowAsBS;
                    }
                    else
                    {
                        bs = TalnenoSetting.CTENotStartedBusyStatus;
                    }
                }
                else
                {
                    bs = TalnenoSetting.CTENotStartedBusyStatus;
                }
            }
            if (bs != TalnenoSetting.BUSY_STATUS.BS_INVALID)
            {
                CTE.BusyStatus = (OlBusyStatus)bs;
            }
        }

        public static bool ProcessCTEchange(ref TalnenoApp CTEprops, ref string caller)
        {
            bool returnVal = false;
            TaskItem task = null;
            TalnenoTask TT = new TalnenoTask(TalnenoTask.CreateID.CID_2);
            AppointmentItem CTE = CTEprops.Appointment;
            if (CTEprops.UDFsOK())
            {
                string subj = "";
                DateTime CTEstart = CTE.Start;
                DateTime CTEend = CTE.End;
                bool completed = CTEprops.Completed;
                bool prevCompleted = CTEprops.PrevCompleted;
                DateTime prevStart = CTEprops.PrevAppStart;
                DateTime prevEnd = CTEprops.PrevAppEnd;
                TimeSpan prevDuration = prevEnd - prevStart;
                TimeSpan cteDuration = CTEend - CTEstart;
                bool allDay = CTE.AllDayEvent;
                bool durationChanged = (prevDuration != cteDuration);
                bool cteChanged = false;
                if (completed != prevCompleted)
                {
                    // Update the % complete of the task
                    task = ChangeTrackerHelperLib.GetTask(CTEprops, ChangeTrackerHelperLib.FindTaskID.FT2);
                    if (task != null)
                    {
                        TT.SetTask(task);

                        // When a "Don't care about changes" task is marked as complete or uncompleted, the task changes.
                        // We should ignore these changes in the "ItemChange" event handler.
                        if (task.IsRecurring)
                        {
                            GlobalLists.g_ignoreNextTaskItemChangeEventID = CTEprops.TaskEntryID;
                            GlobalLists.g_ignoreNextTaskItemChangeEventTime = DateTime.Now;
                        }

                        GlobalLists.g_openTaskList.AddTask(ref task, OpenTaskList.AddTaskCallerID.AddTask1, null);

                        if (allDay)
                        {
                            // Set the status of the task to Not Started or Complete
                            // ... and the percent complete and the actual start
                            OlTaskStatus newStatus = OlTaskStatus.olTaskNotStarted;
                            int newPC = 0;
                            if (completed)
                            {
                                if (OutlookLib.DateIsUnset(TT.ActualStart))
                                {
                                    TT.SetActualStart(CTEstart, SetUDFcaller.SetUDF_25);
                                }
                                newPC = 100;
                                newStatus = OlTaskStatus.olTaskComplete;
                            }
                            TT.SetPrevPC(newPC, SetUDFcaller.SetUDF_26);
                            task.Status = newStatus;
                            ChangeTrackerHelperLib.SaveTask(task, ChangeTrackerHelperLib.SaveTaskID.ST1);
                        }
                        else
                        {
                            TimeSpan timeChange;
                            if (durationChanged)
                            {
                                timeChange = cteDuration;
                            }
                            else
                            {
                                timeChange = (CTE.End - CTE.Start);
                            }
                            if (!completed)
                            {
                                timeChange = -timeChange;
                            }
                            AdjustTaskProgress(ref TT, ref CTEprops, timeChange, ChangeTrackerHelperLib.SaveTaskID.ST8);
                        }
                    }
                    UpdateCTEBusyStatus(ref TT, CTE, completed);

                    CTE_STATUS newStatus2 = CTE_STATUS.CTE_NOT_STARTED;
                    if ((completed & TalnenoSetting.KeepProgressRecord))
                    {
                        newStatus2 = CTE_STATUS.CTE_COMPLETED;
                    }
                    CTEprops.SetCreatedByTalneno(newStatus2, SetUDFcaller.SetUDF_27);
                    CTEprops.SetPrevCompleted(completed, SetUDFcaller.SetUDF_28);
                    cteChanged = true;
                    returnVal = true;
                }
                else if ((completed & durationChanged) && !(allDay))
                {
                    returnVal = true;

                    // The CTE has been completed and the activity been changed since the activity was completed.
                    // Hence, the "Prev progress" values do not refer to the same amount of activity and
                    // The "prev values" used to calculate progress are now unreliable.
                    // Update the task progress using this inconsistent set of values.
                    task = ChangeTrackerHelperLib.GetTask(CTEprops, ChangeTrackerHelperLib.FindTaskID.FT3);
                    if (task != null)
                    {
                        GlobalLists.g_openTaskList.AddTask(ref task, OpenTaskList.AddTaskCallerID.AddTask2, null);
                        TT.SetTask(task);

                        AdjustTaskProgress(ref TT, ref CTEprops, cteDuration - prevDuration, ChangeTrackerHelperLib.SaveTaskID.ST9);
                    }
                }
                if (returnVal)
                {
                    if (durationChanged)
                    {
                        CTEprops.SetPrevAppStart(CTEstart, SetUDFcaller.SetUDF_29);
                        CTEprops.SetPrevAppEnd(CTEend, SetUDFcaller.SetUDF_30);
                        cteChanged = true;
                    }
                    if (task == null)
                    {
                        // Before now a task was useful even when it is missing
                        // (it allows us to say what label is on the task)
                        // but this following code warns the user that the
                        // "relationship" between the selected task and the
                        // calendar events that represent its progress have been
                        // broken. From now on the user will have to take greater
                        // care to correctly associate tasks and activities.
                        bool brokenLink = true;
                        string key = CTEprops.TaskEntryID;
                        if (StringLib.IsNotNullOrEmpty(ref key))
                        {
                            brokenLink = false;
                        }
                        if (brokenLink)
                        {
                            MsgBoxFuncs.MsgBoxOK("Unable to update the task. Progress on the task may now be incorrect.", MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        // Calc a new subject for the CTE using the tokens in the Token box.
                        // Write the new subject.
                        TokenProcessor processor = new TokenProcessor();
                        TT.SetTaskIfNecessary(task);
                        if (processor.CalcCTEsubject(ref TT, ref CTEprops, ref subj))
                        {
                            CTE.Subject = subj;
                            cteChanged = true;
                        }
                        processor.Destruct();
                    }

                    // Set the label
                    if (ChangeTrackerHelperLib.SetLabel(TT, CTEprops, AppLabel.SetLabelUpdate.UPDATE_EVEN_IF_NO_LABEL_DEFNS, AppLabel.SetLabelDelete.DO_NOT_DELETE_CTE) == AppLabel.SetLabelResult.SL_CHANGES)
                    {
                        cteChanged = true;
                    }

                    if (cteChanged)
                    {
                        CTE.Save();
                    }
                }
                else
                {
                    // If the CTE just changed time
                    if ((System.DateTime.Compare(CTEstart, prevStart) != 0 | System.DateTime.Compare(CTEend, prevEnd) != 0))
                    {
                        if (task == null)
                        {
                            task = ChangeTrackerHelperLib.GetTask(CTEprops, ChangeTrackerHelperLib.FindTaskID.FT4);
                        }
                        MoveCTE(task, CTEprops, CTEstart, CTEend, prevStart, prevEnd);
                        if (task != null)
                        {
                            // Recalc the subject
                            TokenProcessor processor = new TokenProcessor();
                            TT.SetTaskIfNecessary(task);
                            if (processor.CalcCTEsubject(ref TT, ref CTEprops, ref subj))
                            {
                                CTE.Subject = subj;
                            }
                            processor.Destruct();
                        }
                        CTE.Save();
                    }
                }
            }
            TT.Destruct(TalnenoTask.DestructID.DID_2);
            task = null;
            CTE = null;

            // Regenerate the task list because its stats might be stale.
            // This is because CTEs have changed.
            GlobalLists.g_openTaskList.RegenerateList(GlobalLists.g_Outlook);

            return returnVal;
        }

        private static void MoveCTE(TaskItem task, TalnenoApp CTEprops, DateTime CTEstart, DateTime CTEend, DateTime prevStart, DateTime prevEnd)
        {
            CTEprops.SetPrevAppStart(CTEstart, SetUDFcaller.SetUDF_39);
            CTEprops.SetPrevAppEnd(CTEend, SetUDFcaller.SetUDF_40);
            if (task == null)
            {
                CTEprops.SetPinned(true, SetUDFcaller.SetUDF_131);
            }
            else
            {
                // Only pin if the task is not waiting.
                if (task.Status != OlTaskStatus.olTaskWaiting)
                {
                    CTEprops.SetPinned(true, SetUDFcaller.SetUDF_86);
                }
            }
        }

        private static void AdjustTaskProgress(ref TalnenoTask TT, ref TalnenoApp CTEprops, TimeSpan workDone, ChangeTrackerHelperLib.SaveTaskID SID)
        {
            TaskItem task = TT.Task;
            AppointmentItem CTE = CTEprops.Appointment;
            OlTaskStatus oldStat;
            OlTaskStatus? newStat = null;
            int actualWork = task.ActualWork;
            int totalWork = task.TotalWork;
            int workRemaining = TT.WorkRemaining;
            double percCompl = task.PercentComplete;
            double actualRatio = 100.0 * actualWork / totalWork;
            // If the difference between the task's percent complete and its actual ratio
            // is negligible, assume that percent complete is set to actual ratio.
            if (Math.Abs(percCompl - actualRatio) < 0.6)
            {
                percCompl = actualRatio;
            }
            double deltaPC = totalWork == 0 ? 0.0 : 100.0 * workDone.TotalMinutes / Convert.ToDouble(totalWork);
            int newPC = Convert.ToInt32(percCompl);
            if (newPC < 100)
            {
                newPC = Convert.ToInt32(percCompl + deltaPC);
            }
            bool updatePC = true;
            bool updateActual = true;
            if (percCompl <= 0 && actualWork <= 0)
            {
                if (OutlookLib.DateIsUnset(TT.ActualStart))
                {
                    TT.SetActualStart(CTE.Start, SetUDFcaller.SetUDF_33);
                }
            }
            else
            {
                if (percCompl <= 0)
                {
                    updatePC = false;
                }
                if (actualWork <= 0)
                {
                    updateActual = false;
                }
            }
            if (newPC < 0)
            {
                newPC = 0;
            }
            else if (newPC > 100)
            {
                newPC = 100;
            }
            if (checked(actualWork + workRemaining) == totalWork)
            {
                // As long as work adds up, update the actual work.
                actualWork = checked(actualWork + Convert.ToInt32(workDone.TotalMinutes));
            }
            else
            {
                updateActual = false;
            }
            if (actualWork < 0)
            {
                actualWork = 0;
            }
            if (updatePC)
            {
                task.PercentComplete = newPC;
                TT.SetPrevPC(newPC, SetUDFcaller.SetUDF_34);
            }
            if (updateActual)
            {
                task.ActualWork = actualWork;
                TT.SetPrevActualWork(actualWork, SetUDFcaller.SetUDF_35);
                TT.SetCTEeditedAW(true, SetUDFcaller.SetUDF_36);
            }
            oldStat = task.Status;
            if (actualWork <= 0 && newPC <= 0)
            {
                newStat = OlTaskStatus.olTaskNotStarted;
            }
            else if (workDone.Ticks < 0L)
            {
                // Some CTE was deleted, causing actualWork to become negative - respond as below. 
                if (totalWork != 0 && Convert.ToDouble(actualWork) / Convert.ToDouble(totalWork) <= 0.01 & newPC <= 2)
                {
                    // Revert task to "Not started" as the deletion has caused its % to drop to virtually nothing
                    newStat = OlTaskStatus.olTaskNotStarted;
                }
                else
                {
                    // Don't alter the task status, whatever it is; "In Progress" might be generally
                    // appropriate - e.g. if CTEs for the task exists in another calendar -
                    // but "Not started" is never appropriate.
                    newStat = oldStat;
                }
            }
            else if (actualWork >= totalWork | newPC == 100)
            {
                newStat = OlTaskStatus.olTaskComplete;
            }
            else if (totalWork != 0 & (Convert.ToDouble(actualWork) / Convert.ToDouble(totalWork) >= 0.99 | newPC >= 99))
            {
                newStat = OlTaskStatus.olTaskComplete;
            }
            else if (workDone.Ticks > 0L)
            {
                if (ChangeTrackerHelperLib.DurationOfRemainingNotStartedCTEs(CTEprops).Ticks == 0L && MsgBoxFuncs.MsgBox("Is task \"<subj>\" now complete?".Replace("<subj>", TT.Subject), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    newStat = OlTaskStatus.olTaskComplete;
                }
            }
            if (!newStat.HasValue)
            {
                if (actualWork > 0 | newPC > 0)
                {
                    newStat = OlTaskStatus.olTaskInProgress;
                }
                else
                {
                    newStat = OlTaskStatus.olTaskNotStarted;
                }
            }
            if (!(oldStat == OlTaskStatus.olTaskWaiting) & !(oldStat == OlTaskStatus.olTaskDeferred))
            {
                // If the task has not been "waited" or deferred
                // put the new status onto the task
                task.Status = newStat.Value;
            }

            ChangeTrackerHelperLib.SaveTask(task, SID);
        }
    }
}
