using System;
using System.Runtime.InteropServices;
using IxteTix;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace IxteTix
{
    public class OpenTask
    {
        public enum InspOpenResult
        {
            IsOpen = 1,
            IsNotOpen = 2,
            IsUnknown = 3
        }

        public enum WHICH_CONSTRAINT
        {
            CON_DATE_CHANGED = 0,
            WORK_TO_CHANGED = 1,
        }

        private bool m_valid;

        private TalnenoTask m_TT;
        private Outlook.TaskItem _m_task;
        private Outlook.TaskItem m_task
        {
            get { return _m_task; }
            set
            {
                if (_m_task != null)
                {
                    ((Outlook.ItemEvents_10_Event)_m_task).PropertyChange -= m_task_PropertyChange;
                    ((Outlook.ItemEvents_10_Event)_m_task).CustomPropertyChange -= m_task_CustomPropertyChange;
                    ((Outlook.ItemEvents_10_Event)_m_task).Write -= m_task_Write;
                }
                _m_task = value;
                if (_m_task != null)
                {
                    ((Outlook.ItemEvents_10_Event)_m_task).PropertyChange += m_task_PropertyChange;
                    ((Outlook.ItemEvents_10_Event)_m_task).CustomPropertyChange += m_task_CustomPropertyChange;
                    ((Outlook.ItemEvents_10_Event)_m_task).Write += m_task_Write;
                }
            }
        }
        private Outlook.Inspector _m_inspector;
        private Outlook.Inspector m_inspector
        {
            get { return _m_inspector; }
            set
            {
                if (_m_inspector != null)
                {
                    ((Outlook.InspectorEvents_10_Event)_m_inspector).Close -= m_inspector_Close;
                }
                _m_inspector = value;
                if (_m_inspector != null)
                {
                    ((Outlook.InspectorEvents_10_Event)_m_inspector).Close += m_inspector_Close;
                }
            }
        }
        private bool m_newItem;
        private string m_taskID;
        private bool m_inconsistentID;
        private int m_origTotalWork;
        private bool m_conDateSet;
        private DateTime m_prevConDate;
        private DateTime m_prevWorkToDate;
        private int m_currCons;
        private int m_prevCons;
        private DateTime m_originalDue;
        private DateTime m_prevStart;
        private DateTime m_prevDue;
        private string m_origConstraint;
        private string m_thisSeqID;
        private DateTime m_TotalWorkRestored;
        private DateTime m_ignoreUnset;
        private TalnenoSetting.WKING_HRS_MATCH m_matchOption;
        private string m_prevProj;
        private string m_prevCats;
        private string m_origCategories;
        private string[] m_calInfo;
        private bool m_calInfoInit;
        private int m_syncImportanceAndA1;
        private int m_FCinstalled;
        private string m_origA1;
        private bool m_UserCheckedReminder;
        private bool m_ReminderAlertGiven;
        private bool m_insideProcessConstraintDateChange;
        private bool m_DueDateAdvanced;
        private bool m_skipOccurrenceDetected;
        private bool m_missingCTEsMsgDone;

        public static string m_prefixNoTaskID = "*";

        private static readonly DateTime m_nullDate = new DateTime(4501, 1, 1);

        public TalnenoTask TT
        {
            get { return m_TT; }
        }

        public bool isValid
        {
            get { return m_valid; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public OpenTask(
            Outlook.TaskItem task, Outlook.Inspector inspector, 
            string taskID, bool newTask, string caller)
        {
            m_valid = false;
            m_newItem = false;
            m_inconsistentID = false;
            m_calInfoInit = false;
            m_syncImportanceAndA1 = -1;
            m_FCinstalled = -1;
            m_UserCheckedReminder = false;
            m_ReminderAlertGiven = false;
            m_insideProcessConstraintDateChange = false;
            m_DueDateAdvanced = false;
            m_skipOccurrenceDetected = false;
            m_missingCTEsMsgDone = false;

            int stage = 0;
            m_task = task;
            m_valid = true;
            try
            {
                GlobalLists.g_eventMgr.CancelIgnoreEvents(UI_EVENT.OPEN_TASK);
                m_TT = new TalnenoTask(task, TalnenoTask.CreateID.CID_4);
                stage = 2;
                m_taskID = taskID;
                m_inspector = inspector;
                m_newItem = newTask;
                if (m_newItem == false && StringLib.IsBlank(m_task.EntryID))
                {
                    m_newItem = true;
                }
                stage = 3;
                if (!m_TT.CheckOrAddUDFs())
                {
                    m_task = null;
                    m_inspector = null;
                    m_valid = false;
                    throw new ArgumentException(m_TT.Subject + ": UDF conflict on task [" +
                        m_TT.m_UDFname + "] " + m_TT.m_lastUDFresult + "\r\n" + m_TT.m_lastException);
                }
                if (m_newItem)
                {
                    stage = 6;
                    if (m_task.TotalWork == 0)
                    {
                        // Be careful with where the default TotalWork is being applied !
                        // The folder level (OutlookLib:OpenFolderLoop) and date card level. Also
                        // the archive process recycles \ restores a PrevTotalWork value.
                       m_task.TotalWork = TalnenoSetting.DefTotalWork;
                    }
                    if (m_TT.TaskInit.HasFlag(TalnenoTask.TASK_INIT.TI_SPLIT_DONE)==false)
                    {
                        if (TalnenoSetting.DefaultSplitTask)
                        {
                            m_TT.SetCanSplit(true,SetUDFcaller.SetUDF_79);
                        }
                        m_TT.SetTaskInit(TalnenoTask.TASK_INIT.TI_SPLIT_DONE, SetUDFcaller.SetUDF_80);
                    }
                    stage = 7;
                }

                stage = 8;
                m_origTotalWork = m_task.TotalWork;
                m_originalDue = m_task.DueDate;
                m_prevStart = m_task.StartDate;
                m_prevDue = m_originalDue;
                m_prevCons = (int)OutlookLib.TASK_CONSTRAINT.CON_NOT_SET;
                m_currCons = (int)OutlookLib.CurrentConstraint(ref m_TT, false);
                m_conDateSet = false;
                DateTime conDate = m_TT.ConstraintDate;
                DateTime workTo = m_TT.WorkTo;
                if (m_currCons >= (int)OutlookLib.TASK_CONSTRAINT.START_ON)
                {
                    m_conDateSet = OutlookLib.DateInTalnenoRange(conDate);
                }
                if (m_currCons == (int)OutlookLib.TASK_CONSTRAINT.WORK_BETWEEN)
                {
                    m_prevWorkToDate = workTo.Date;
                }
                if (m_conDateSet)
                {
                    m_prevConDate = conDate.Date;
                }
                m_origConstraint = OutlookLib.GetRawConstraint(ref m_TT);
                m_thisSeqID = m_TT.SeqID;
                m_TotalWorkRestored = m_nullDate;
                m_ignoreUnset = m_nullDate;
                m_prevProj = m_TT.TaskProject;
                stage = 9;
                m_origCategories = m_task.Categories;
                m_prevCats = m_origCategories;
                m_origA1 = m_TT.A1;
                stage = 10;
                GetCalInfo();
                SetWorkingHours(true);
                stage = 12;
                if (!m_task.IsRecurring)
                {
                    SetWorkRemaining();                    
                }
                else if (m_task.Status == Outlook.OlTaskStatus.olTaskNotStarted)
                {
                    stage = 14;
                    // Recurring tasks in the user's TaskList sometimes have TotalWork set to 0,
                    // which would mean that a recurring task never gets scheduled.
                    // This simply restores TotalWork - for recurring tasks only.
                    int currTotWork = m_task.TotalWork;
                    if (currTotWork == 0)
                    {
                        int prevTotWork = m_TT.PrevTotalWork;
                        if (prevTotWork != currTotWork)
                        {
                            m_TotalWorkRestored = DateTime.Now;
                            m_task.TotalWork = prevTotWork;
                        }
                    }
                    if (m_TT.WorkRemaining == 0)
                    {
                        SetWorkRemaining();
                    }
                }
            }
            catch(Exception ex)
            {
                string message = "Stage: " + stage.ToString() +
                    ", newTask: " + newTask.ToString() + ", caller: " + caller;
                string procedure = "OpenTask::New";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
                m_valid = false;
            }
            GC.Collect();
        }

        public void Save()
        {
            ChangeTrackerHelperLib.SaveTask(m_task, ChangeTrackerHelperLib.SaveTaskID.ST3);
        }

        public void Destruct()
        {
            m_TT.Destruct(TalnenoTask.DestructID.DID_4);
            m_task = null;
            m_inspector = null;
            GC.Collect();
        }

        public Outlook.Inspector Inspector
        {
            set
            {
                if (m_inspector != value)
                {
                    m_inspector = value;
                }
            }
        }

        public string Subject
        {
            get
            {
                return m_TT.Subject;
            }
        }

        public string TaskID
        {
            get
            {
                return m_taskID;
            }
        }

        public string EntryIDFromTask
        {
            get
            {
                return m_task.EntryID;
            }
        }

        private bool DblEqZero(double x)
        {
            const double delta = .00000005;
            return ((x >= -delta) && (x <= delta));
        }

        public int SetWorkRemaining()
        {
            int calcWR = OutlookLib.CalculatedWorkRemaining(ref m_TT);
            if (calcWR != m_TT.WorkRemaining)
            {
                m_TT.SetWorkRemaining(calcWR, SetUDFcaller.SetUDF_1);
                m_TT.SetHoursRemaining(calcWR / 60.0, SetUDFcaller.SetUDF_2);

                // This is a safety measure in case the simple reminder was accidentally left checked
                // for in progress tasks. It can be removed from a task and should only ever be
                // used for new, not in progress tasks.
                //
                if (calcWR < m_task.TotalWork)
                {
                    m_TT.SetReminder(false, SetUDFcaller.SetUDF_3);
                }
            }
            return calcWR;
        }

        private bool ClearSequence()
        {
            bool ok = true;
            if (StringLib.IsNotBlank(m_thisSeqID))
            {
                string taskEntryID = m_task.EntryID;
                Outlook.Folder parentFolder = OutlookObjLib.GetParent(m_task);
                if (parentFolder != null)
                {
                    Outlook.Items parentFolderItems = parentFolder.Items;
                    foreach (Outlook.TaskItem threadTask in parentFolderItems)
                    {
                        TalnenoTask TT = new TalnenoTask(threadTask, TalnenoTask.CreateID.CID_5);
                        if (TT.SeqIDexists())
                        {
                            if (String.Compare(TT.SeqID,m_thisSeqID)==0)
                            {
                                TT.SetSeqID("", SetUDFcaller.SetUDF_4);
                                try
                                {
                                    if (String.Compare(threadTask.EntryID, taskEntryID) != 0)
                                    {
                                        ChangeTrackerHelperLib.SaveTask(threadTask, ChangeTrackerHelperLib.SaveTaskID.ST4);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ok = false;
                                    string Msg = "There was an error trying to update the constraint information on task \"<subj>\"<Rtn>" +
                                        "Has this task been moved or deleted, or is it currently being edited in a form or in Outlook's task table view?";
                                    Msg = Msg.Replace("<Rtn>", "\r\n").Replace("<subj>", threadTask.Subject);
                                    Msg = Msg + "\r\n" + ex.ToString();
                                    MsgBoxFuncs.MsgBoxOK(Msg, MessageBoxIcon.Warning);
                                }
                            }
                        }
                        TT.Destruct(TalnenoTask.DestructID.DID_5);
                    }
                }
            }
            return ok;
        }

        /// <summary>
        /// Process Task Constraint changed event
        /// </summary>
        private void ProcessConstraintChange()
        {
            m_prevCons = m_currCons;
            m_currCons = (int)OutlookLib.CurrentConstraint(ref m_TT, true);
            if (m_currCons >= (int)OutlookLib.TASK_CONSTRAINT.START_ON)
            {
                if (! OutlookLib.DateInTalnenoRange(m_TT.ConstraintDate))
                {
                    DateTime conDate;
                    DateTime workToDate = new DateTime();
                    if (m_currCons == (int)OutlookLib.TASK_CONSTRAINT.WORK_BETWEEN)
                    {
                        conDate = m_task.StartDate;
                        workToDate = m_task.DueDate;
                        m_prevWorkToDate = workToDate;
                    }
                    else if (m_currCons <= (int)OutlookLib.TASK_CONSTRAINT.START_ON_OR_AFTER)
                    {
                        conDate = m_task.StartDate;
                    }
                    else
                    {
                        conDate = m_task.DueDate;
                    }
                    m_prevConDate = conDate;
                    m_TT.SetConstraintDate(conDate.Date, SetUDFcaller.SetUDF_5);
                    string fieldName = "Constraint Date";
                    UpdateFormRegionField(ref fieldName);
                    if (OutlookLib.DateIsSet(workToDate))
                    {
                        m_TT.SetWorkTo(workToDate.Date, SetUDFcaller.SetUDF_128);
                    }
                }
                if (OutlookLib.DateInTalnenoRange(m_TT.ConstraintDate))
                {
                    m_conDateSet = true;
                }
            }
        }

        /// <summary>
        /// Process From or To Date changed event
        /// </summary>
        /// <param name="whatChanged">Can be either the From or To Dates</param>
        private void ProcessConstraintDateChange(WHICH_CONSTRAINT whatChanged)
        {
            m_insideProcessConstraintDateChange = true;
            DateTime conDate = m_TT.ConstraintDate;
            DateTime workTo = m_TT.WorkTo;
            if (OutlookLib.DateIsSet(conDate))
            {
                bool SetStart = false;
                bool SetDue = false;
                bool SetDueOnly = false;
                if (TalnenoSetting.UpdateStartAndDue == false)
                {
                    int currConstraint = (int)OutlookLib.CurrentConstraint(ref m_TT, false);
                    if (currConstraint == (int)OutlookLib.TASK_CONSTRAINT.WORK_BETWEEN)
                    {
                        if ((DateTime.Compare(m_task.StartDate, m_prevConDate) == 0) &&
                            (DateTime.Compare(conDate, m_prevConDate) != 0))
                        {
                            SetStart = true;
                        }
                        else if (DateTime.Compare(m_task.DueDate, m_prevWorkToDate) == 0)
                        {
                            SetDueOnly = true;
                        }
                    }
                    else if (currConstraint <= (int)OutlookLib.TASK_CONSTRAINT.START_ON_OR_AFTER)
                    {
                        if (DateTime.Compare(m_task.StartDate, m_prevConDate) == 0)
                        {
                            SetStart = true;
                        }
                    }
                    else if (currConstraint >= (int)OutlookLib.TASK_CONSTRAINT.FINISH_ON)
                    {
                        if (DateTime.Compare(m_task.DueDate, m_prevConDate) == 0)
                        {
                            SetDue = true;
                        }
                    }
                    else if (m_prevCons <= (int)OutlookLib.TASK_CONSTRAINT.START_ON_OR_AFTER)
                    {
                        if (DateTime.Compare(m_task.StartDate, m_prevConDate) == 0)
                        {
                            SetStart = true;
                        }
                    }
                    else if (m_prevCons >= (int)OutlookLib.TASK_CONSTRAINT.FINISH_ON)
                    {
                        if (DateTime.Compare(m_task.DueDate, m_prevConDate) == 0)
                        {
                            SetDue = true;
                        }
                    }

                    if (m_conDateSet == false)
                    {
                        if (currConstraint == (int)OutlookLib.TASK_CONSTRAINT.WORK_BETWEEN)
                        {
                            if (OutlookLib.DateIsUnset(m_task.StartDate) & OutlookLib.DateIsUnset(m_task.DueDate))
                            {
                                SetStart = true;
                                SetDue = true;
                            }
                        }
                        else if (currConstraint <= (int)OutlookLib.TASK_CONSTRAINT.START_ON_OR_AFTER)
                        {
                            if (OutlookLib.DateIsUnset(m_task.StartDate))
                            {
                                SetStart = true;
                            }
                        }
                        else if (currConstraint >= (int)OutlookLib.TASK_CONSTRAINT.FINISH_ON)
                        {
                            if (OutlookLib.DateIsUnset(m_task.DueDate))
                            {
                                SetDue = true;
                            }
                        }
                    }
                    if (SetStart)
                    {
                        SetStartDate(conDate);
                    }
                    if (SetDue)
                    {
                        SetDueDate(conDate);
                    }
                    if (SetDueOnly)
                    {
                        SetDueDateOnly(workTo);
                    }
                }
            }
            m_conDateSet = OutlookLib.DateInTalnenoRange(conDate);
            m_prevConDate = conDate.Date;
            m_prevWorkToDate = m_TT.WorkTo.Date;
            m_insideProcessConstraintDateChange = false;
        }

        private void SetStartDate(DateTime Start)
        {
            if (DateTime.Compare(Start.Date, m_task.StartDate) != 0)
            {
                m_task.StartDate = Start;
            }
        }

        private void SetDueDate(DateTime Due)
        {
            if(OutlookLib.DateIsSet(m_task.StartDate))
            {
                if(OutlookLib.DateIsUnset(Due))
                {
                    SetStartDate(Due);
                }
                else
                {
                    TimeSpan dtDiff = m_task.DueDate - m_task.StartDate;
                    SetStartDate(Due - dtDiff);
                }
            }
            if (DateTime.Compare(Due.Date, m_task.DueDate) != 0)
            {
                m_task.DueDate = Due;
            }
        }

        private void SetDueDateOnly(DateTime Due)
        {
            if (DateTime.Compare(Due.Date, m_task.DueDate) != 0)
            {
                m_task.DueDate = Due;
            }
        }

        /// <summary>
        /// Process Start or Due Date changed event
        /// </summary>
        private void ProcessStartDueChange(OutlookLib.TASK_CONSTRAINT con1, 
            OutlookLib.TASK_CONSTRAINT con2, ref DateTime prevDate, DateTime newDate)
        {
            int currConstraint = (int)OutlookLib.CurrentConstraint(ref m_TT, false);
            if ((currConstraint == (int)con1) || (currConstraint == (int)con2))
            {
                DateTime cd = m_TT.ConstraintDate.Date;
                if ((DateTime.Compare(prevDate, cd) == 0) &&
                    (DateTime.Compare(cd, newDate) != 0) &&
                    OutlookLib.DateIsSet(newDate) &&
                    (TalnenoSetting.UpdateStartAndDue == false))
                {
                    m_TT.SetConstraintDate(newDate, SetUDFcaller.SetUDF_6);
                }
            }
            prevDate = newDate;
        }

        private void ProcessStartDateChange()
        {
            ProcessStartDueChange(OutlookLib.TASK_CONSTRAINT.START_ON, 
                OutlookLib.TASK_CONSTRAINT.START_ON_OR_AFTER, ref m_prevStart, m_task.StartDate);
        }

        private void ProcessDueDateChange()
        {
            ProcessStartDueChange(OutlookLib.TASK_CONSTRAINT.FINISH_ON, 
                OutlookLib.TASK_CONSTRAINT.FINISH_ON_OR_BEFORE, ref m_prevDue, m_task.DueDate);
        }

        private bool ProcessStartDueChangeForWB()
        {
            bool result = false;
            int currConstraint = (int)OutlookLib.CurrentConstraint(ref m_TT, false);
            if (currConstraint == (int)OutlookLib.TASK_CONSTRAINT.WORK_BETWEEN)
            {
                result = true;
                if (TalnenoSetting.UpdateStartAndDue == false)
                {
                    DateTime cd = m_TT.ConstraintDate.Date;
                    DateTime wt = m_TT.WorkTo.Date;
                    DateTime start = m_task.StartDate;
                    DateTime due = m_task.DueDate;
                    if ((DateTime.Compare(m_prevStart, m_prevConDate) == 0) &&
                        (DateTime.Compare(m_prevDue,m_prevWorkToDate)==0))
                    {
                        if (OutlookLib.DateIsSet(start) && DateTime.Compare(cd, start) != 0)
                        {
                            m_TT.SetConstraintDate(start, SetUDFcaller.SetUDF_129);
                            cd = start;
                        }
                        if (OutlookLib.DateIsSet(due) && DateTime.Compare(wt, due) != 0)
                        {
                            m_TT.SetWorkTo(due, SetUDFcaller.SetUDF_130);
                            wt = due;
                        }
                    }
                    m_prevStart = start;
                    m_prevDue = due;
                    m_prevConDate = cd;
                    m_prevWorkToDate = wt;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Process Task Progress changed event
        /// </summary>
        private void ProcessStatusChange()
        {
            Outlook.OlTaskStatus Status = m_task.Status;
            if (Status == Outlook.OlTaskStatus.olTaskNotStarted)
            {
                if (m_task.ActualWork > 0)
                {
                    m_task.ActualWork = 0;
                }
                m_TT.SetCTEeditedAW(false, SetUDFcaller.SetUDF_66);
                m_TT.ClearActualStart(SetUDFcaller.SetUDF_67);
                m_task_PropertyChange("ActualWork");
            }
            else if (Status == Outlook.OlTaskStatus.olTaskComplete)
            {
                DateTime actualStart = m_TT.ActualStart;
                if (OutlookLib.DateIsSet(actualStart))
                {
                    m_TT.SetScheduledStart(actualStart, SetUDFcaller.SetUDF_218);
                }
            }
        }

        private void SetStatusReActuals()
        {
            if ((m_task.ActualWork > 0) || OutlookLib.DateInTalnenoRange(m_TT.ActualStart))
            {
                if (m_task.Status == Outlook.OlTaskStatus.olTaskNotStarted)
                {
                    m_task.Status = Outlook.OlTaskStatus.olTaskInProgress;
                }
            }
        }

        private void CheckCompletedCTE()
        {
            if (m_TT.IsNormalTask() && OutlookLib.DateInTalnenoRange(m_TT.ScheduledEnd))
            {
                bool DoMsg = false;
                if (((m_task.ActualWork > m_TT.PrevActualWork) | (m_task.PercentComplete > m_TT.PrevPC)) &&
                    (m_TT.ScheduleTask == true && m_TT.CTEs == TalnenoSetting.CTE_FORM.AS_INVALID &&
                    TalnenoSetting.KeepProgressRecord==true))
                {
                    DoMsg = true;
                    if (m_task.TotalWork == 0 && TalnenoSetting.MSforADEs == false)
                    {
                        DoMsg = false;
                    }
                }
                if (DoMsg)
                {
                    if (m_missingCTEsMsgDone == false)
                    {
                        string msg = "You have instructed Talneno to keep a record of completed work in the calendar. " +
                            "However, no calendar task entries have been created for task \"<subj>\". This means that there are no " +
                            "appointments to mark as Complete and consequently no work record will be created for this task. If you want " +
                            "to keep a work record in the calendar for this task, abandon your task changes now. Then run Talneno to create " +
                            "calendar task entries. Finally, add progress to your task.";
                        MsgBoxFuncs.MsgBoxOK(msg.Replace("<subj>", m_TT.Subject), MessageBoxIcon.Information);
                        m_missingCTEsMsgDone = true;
                    }
                }
            }
        }

        private void m_inspector_Close()
        {
            GlobalLists.g_openTaskList.RemoveTask(this);
        }

        private bool FCinstalledV5()
        {
            // PlanPlusOutlookCOMAddInShim.ConnectProxy
            return System.Convert.ToInt32(GlobalFuncs.GetRegistryValueLM(
                "HKLM\\Software\\Microsoft\\Office\\Outlook\\Addins\\PlanPlusOutlookCOMAddInShim.ConnectProxy", "LoadBehavior", 0)) > 0;
        }

        private bool FCinstalledV6()
        {
            // PlanPlusSuiteCOMAddInShim.ConnectProxy
            return System.Convert.ToInt32(GlobalFuncs.GetRegistryValueLM(
                "HKLM\\Software\\Microsoft\\Office\\Outlook\\Addins\\PlanPlusSuiteCOMAddInShim.ConnectProxy", "LoadBehavior", 0)) > 0;
        }

        private bool FCinstalled()
        {
            if (m_FCinstalled < 0)
            {
                // cache this value - it won't change after completion of addins loading
                if (FCinstalledV6() || FCinstalledV5())
                {
                    m_FCinstalled = 1;
                }
                else
                {
                    m_FCinstalled = 0;
                }
            }
            return (m_FCinstalled > 0);
        }

        private bool CategoryIsOK()
        {
            bool result = true;
            try
            {
                if ((m_newItem == false) && (StringLib.IsBlank(m_origCategories)))
                { } // user deliberately removed cats last time
                else if (StringLib.IsNotBlank(m_task.Categories))
                { }
                else if (TalnenoSetting.ForceCategory == false)
                { }
                else if (FCinstalled())
                { }
                else
                {
                    string sTaskname = m_task.Subject;
                    if (StringLib.IsNotBlank(sTaskname))
                    {
                        CategoryCombo form = new CategoryCombo();
                        string newCat = "";
                        Outlook.Categories nameSpaceCats = GlobalLists.g_nameSpace.Categories;
                        string[] vNames = new string[nameSpaceCats.Count];
                        int iIndex = 0;
                        foreach (Outlook.Category cat in nameSpaceCats)
                        {
                            vNames[iIndex] = cat.Name;
                            ++iIndex;
                        }
                        form.lblCatCombo.Text = form.lblCatCombo.Text.Replace("<name>", sTaskname);
                        form.cboCategories.Items.AddRange(vNames);
                        form.ShowDialog();
                        if (form.cboCategories.SelectedIndex >= 0)
                        {
                            newCat = form.cboCategories.SelectedItem.ToString();
                        }
                        if (StringLib.IsBlank(newCat) || (form.DialogResult == DialogResult.Cancel))
                        {
                            result = false;
                        }
                        else
                        {
                            m_task.Categories = newCat;
                        }
                        form.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                string procedure = "CategoryIsOK";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
            }

            return result;
        }

        private void UpdateFormRegionField(ref string fieldName)
        {
            try
            {
                const bool callProcessing = false;
                if (GlobalLists.g_Outlook.ActiveExplorer() != null)
                {
                    WindowFormRegionCollection formRegions = null;
                    Outlook.Inspector activeInspector = GlobalLists.g_Outlook.ActiveInspector();
                    if (activeInspector != null)
                    {
                        formRegions = Globals.FormRegions[activeInspector];
                    }
                    if (formRegions != null)
                    {
                        formRegions.Talneno_Form_Region.m_task_CustomPropertyChange(fieldName, callProcessing);
                    }
                }
            }
            catch (Exception ex)
            {
                string funcName = "UpdateFormRegionField";
                MsgBoxFuncs.MsgBoxEx(ref funcName, ref fieldName, ex);
            }
        }

        private void ProcessTalnenoReminderChange()
        {
            if (m_TT.Reminder)
            {
                if (TaskOpenInFormRegion())
                {
                    if (m_task.ReminderSet && m_ReminderAlertGiven==false)
                    {
                        const string OLreminder = "Task \"<tname>\" has both a standard Outlook reminder and a Talneno reminder set. " +
                            "The Talneno reminder works by automatically setting up the standard Outlook reminder during the scheduling " +
                            "process. Thus be aware that the current standard Outlook reminder settings will be overwritten when you run " +
                            "Talneno. <just1>";
                        const string just_1 = "It's best to set just one of the reminders, either the Talneno reminder, which is on " +
                            "the Talneno tab, or the standard Outlook reminder, which is on the Task tab.";
                        MsgBoxFuncs.MsgBox(OLreminder.Replace("<tname>", m_task.Subject).Replace("<just1>", just_1), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_ReminderAlertGiven = true;
                    }

                    // WR = 0 means the task is in progress, and its overrides are checked.
                    // WR < TW means the task is in progress.
                    // Status IP or C is the only safety check we need really.
                    if ((m_TT.WorkRemaining < m_task.TotalWork) ||
                        (m_task.Status == Outlook.OlTaskStatus.olTaskInProgress) ||
                        (m_task.Status == Outlook.OlTaskStatus.olTaskComplete))
                    {
                        MsgBoxFuncs.MsgBox("Reminders are not supported on tasks that are In Progress or Completed.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TT.SetReminder(false, SetUDFcaller.SetUDF_76);
                    }
                }
                if (m_TT.Reminder && m_TT.RemindMinutes == 0)
                {
                    // init
                    int minsPerDay = OutlookSetting.GetMinsPerDay();
                    int calReminderDefault = OutlookSetting.GetCalRemindDefault();
                    if (calReminderDefault >= minsPerDay) // more than a day
                    {
                        calReminderDefault = System.Convert.ToInt32(calReminderDefault / 1440.0 * minsPerDay);
                    }
                    m_TT.SetRemindMinutes(calReminderDefault, SetUDFcaller.SetUDF_77);
                    string fieldName = "Remind Minutes";
                    UpdateFormRegionField(ref fieldName);
                }
            }
            else if (OutlookLib.DateIsSet(m_TT.ScheduledStart) && (m_UserCheckedReminder==false) && m_task.ReminderSet)
            {
                m_task.ReminderSet = false;
            }
        }

        private void ProcessOutlookReminderChange()
        {
            if (TaskOpenInFormRegion() && (m_insideProcessConstraintDateChange==false) &&
                m_TT.Reminder && (m_ReminderAlertGiven == false))
            {
                string OLreminder;
                if (m_task.ReminderSet) {
                    OLreminder = "Task \"<tname>\" also has a Talneno reminder set. <msg> <just1>".Replace(
                    "<tname>", m_task.Subject);
                }
                else {
                    OLreminder = "Task \"<tname>\" has a Talneno reminder set. <msg>".Replace(
                    "<tname>", m_task.Subject);
                }
                const string msg = "The Talneno reminder works by automatically setting up the standard " +
                    "Outlook reminder during the scheduling process. Thus be aware that any " +
                    "changes you make now to the standard Outlook reminder will be overwritten when you run " +
                    "Talneno.";
                const string just_1 = "It's best to set just one of the reminders, either the Talneno reminder, which is on " +
                    "the Talneno tab, or the standard Outlook reminder, which is on the Task tab.";                    
                MsgBoxFuncs.MsgBox(OLreminder.Replace("<msg>", msg).Replace("<just1>", just_1), MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_ReminderAlertGiven = true;
            }
            if (m_task.ReminderSet)
            {
                m_UserCheckedReminder = true;
            }
        }

        private int SearchPair_Array(string[] pairArray, string key)
        {
            int result;
            if (pairArray != null)
            {
                for (int i = 0; i <= Information.UBound(pairArray, 1); i += 2)
                {
                    if (Strings.StrComp(pairArray[i], key, CompareMethod.Text)==0)
                    {
                        result =  i;
                        return result;
                    }
                }
            }
            result = -1;
            return result;
        }

        private int SearchArray(string[] strArray, string key)
        {
            int result;
            if (strArray != null)
            {
                for (int i = 0; i <= Information.UBound(strArray, 1); i++)
                {
                    if (Strings.StrComp(strArray[i], key, CompareMethod.Text)==0)
                    {
                        result =  i;
                        return result;
                    }
                }
            }
            result = -1;
            return result;
        }

        private void GetCalInfo()
        {
            if (m_calInfoInit == false)
            {
                StringLib.CSVparse(TalnenoSetting.GetHoursNames(), ref m_calInfo, ',');
                m_calInfoInit = true;
            }
        }

        /// <summary>
        /// Checks the name of the working hours is in the pre-defined list
        /// </summary>
        /// <param name="possibleCalName">Working hours name to check for</param>
        /// <returns>bool; indicating if SEARCH result was successful</returns>
        private bool SetIfValidCal(string possibleCalName)
        {
            bool result = false;
            GetCalInfo();
            if (m_calInfo != null)
            {
                int calIndex = SearchArray(m_calInfo, possibleCalName);
                if (calIndex >= 0)
                {
                    m_TT.SetWorkingHours(m_calInfo[calIndex], SetUDFcaller.SetUDF_69);
                    result = true;
                }
            }
            return result;
        }

        private bool MatchHoursOnProject()
        {
            bool result = false;
            string possibleCalName = m_TT.TaskProject;
            if (SetIfValidCal(possibleCalName))
            {
                result = true;
                m_prevProj = possibleCalName;
            }
            return result;
        }

        private bool MatchHoursOnCategory()
        {
            bool result = false;
            string cats = m_task.Categories;
            string[] catList= Strings.Split(cats, RegionalSettings.g_listSep, -1, CompareMethod.Binary);
            for (int i = Information.LBound(catList, 1); i <= Information.UBound(catList, 1); ++i)
            {
                string possibleCalName = Strings.Trim(catList[i]);
                if (SetIfValidCal(possibleCalName))
                {
                    result = true;
                    m_prevCats = cats;
                    break;
                }
            }
            return result;
        }

        private void MatchWorkingHours()
        {
            TalnenoSetting.WKING_HRS_MATCH matchOption = TalnenoSetting.MatchHours;
            if (matchOption == TalnenoSetting.WKING_HRS_MATCH.MATCH_CAT_ONLY)
            {
                MatchHoursOnCategory();
            }
            else if (matchOption == TalnenoSetting.WKING_HRS_MATCH.MATCH_PROJ_ONLY)
            {
                MatchHoursOnProject();
            }
            else if (matchOption == TalnenoSetting.WKING_HRS_MATCH.MATCH_PROJ_CAT)
            {
                if (MatchHoursOnProject() == false)
                {
                    MatchHoursOnCategory();
                }
            }
            else if (matchOption == TalnenoSetting.WKING_HRS_MATCH.MATCH_CAT_PROJ)
            {
                if (MatchHoursOnCategory() == false)
                {
                    MatchHoursOnProject();
                }
            }
        }

        private void SetWorkingHours(bool onlyIfBlank)
        {
            if (TalnenoSetting.TalnenoPro)
            {
                string workHrs = m_TT.WorkingHours;
                if (StringLib.IsBlank(workHrs))
                {
                    MatchWorkingHours();
                }
                else
                {
                    if (!onlyIfBlank)
                    {
                        TalnenoSetting.WKING_HRS_MATCH matchOption = TalnenoSetting.MatchHours;
                        if (Strings.StrComp(workHrs, m_prevProj, CompareMethod.Text)==0)
                        {
                            if ((matchOption != TalnenoSetting.WKING_HRS_MATCH.MATCH_NONE) &&
                                (matchOption != TalnenoSetting.WKING_HRS_MATCH.MATCH_CAT_ONLY))
                            {
                                MatchHoursOnProject();
                            }
                        }
                        else
                        {
                            string sep = RegionalSettings.g_listSep + " ";
                            if (Strings.InStr(1, sep + m_prevCats + sep, workHrs, Microsoft.VisualBasic.CompareMethod.Text) > 0)
                            {
                                if ((matchOption != TalnenoSetting.WKING_HRS_MATCH.MATCH_NONE) &&
                                    (matchOption != TalnenoSetting.WKING_HRS_MATCH.MATCH_PROJ_ONLY))
                                {
                                    MatchHoursOnCategory();
                                }
                            }
                        }
                    }
                }
            }
        }

        public static string FormA1(string letter, int iNum)
        {
            string sNum = "";
            if (iNum >= 0 & iNum <= 99)
            {
                sNum = iNum.ToString();
            }
            if (Strings.Len(sNum) == 1)
            {
                sNum = "0" + sNum;
            }
            return letter + sNum;
        }

        private void SetA1(string letter, int iNum, SetUDFcaller caller)
        {
            m_TT.SetA1(FormA1(letter, iNum), caller);
        }

        private void SetA1(string letter, string sNum, SetUDFcaller caller)
        {
            SetA1(letter, System.Convert.ToInt32(sNum), caller);
        }

        public static bool SplitA1(string A1, ref string letter, ref int number)
        {
            bool result = true;

            letter = "";
            number = -1;
            A1 = StringLib.SafeTrim(A1);
            if (StringLib.IsNotNullOrEmpty(ref A1))
            {
                String A1_UC = A1.ToUpperInvariant();
                letter = Strings.Left(A1_UC, 1);
                if((Strings.Asc(letter) < 65) | (Strings.Asc(letter) > 90))
                {
                    result = false;
                    try
                    {
                        number = Convert.ToInt32(A1_UC);
                        letter = "";
                    }
                    catch(Exception ex)
                    { }
                }
                else if(A1_UC.Length >= 2)
                {
                    string sNum = Strings.Trim(Strings.Mid(A1_UC, 2));
                    try
                    {
                        number = Convert.ToInt32(sNum);
                        if(number < 0 | number > 99)
                        {
                            result = false;
                        }
                    }
                    catch(Exception ex)
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        private bool SplitA1(ref string letter, ref int number)
        {
            bool result = SplitA1(m_TT.A1, ref letter, ref number);
            if (result)
            {
                SetA1(letter, number, SetUDFcaller.SetUDF_220);
            }
            return result;
        }

        private void Process99Change()
        {
            string key = "";
            int inum = 0;
            SplitA1(ref key, ref inum);
            inum = m_TT.A99;
            SetA1(key, inum, SetUDFcaller.SetUDF_221);
        }

        private void ProcessABCChange()
        {
            string key = "";
            int inum = 0;
            SplitA1(ref key, ref inum);
            key = m_TT.ABC;
            key = key.ToUpperInvariant();
            m_TT.SetABC(key, SetUDFcaller.SetUDF_75);
            SetA1(key, inum, SetUDFcaller.SetUDF_222);
        }

        private bool SyncImportanceAndA1()
        {
            if (m_syncImportanceAndA1 < 0)
            {
                if (TalnenoSetting.SyncPriA1 || FCinstalled())
                {
                    m_syncImportanceAndA1 = 1;
                }
                else
                {
                    m_syncImportanceAndA1 = 0;
                }
            }
            return (m_syncImportanceAndA1 == 1);
        }

        private void ProcessA1Change()
        {
            string key = "";
            int num = -1;
            if (SplitA1(ref key, ref num) && SyncImportanceAndA1() &&
                ((String.Compare(key, "A") == 0) ||
                (String.Compare(key, "B") == 0) ||
                (String.Compare(key, "C") == 0)))
            {
                int imp = 2 - (Strings.Asc(key) - 65);
                if ((int)m_task.Importance != imp)
                {
                    m_task.Importance = (Outlook.OlImportance)imp;
                }
            }
            if (num < 0) num = 0;
            m_TT.SetABC(key, SetUDFcaller.SetUDF_72);
            m_TT.Set99(num, SetUDFcaller.SetUDF_74);
        }

        private bool ValidateA1()
        {
            string key = "";
            int num = 0;
            bool result = true;
            if(String.Compare(m_origA1, m_TT.A1) != 0)
            {
                if (SplitA1(ref key, ref num) == false)
                {
                    const string text = "Please check the value you have entered for 'Priority (A1)'. This must start with " +
                        "a letter, A-Z, optionally followed by a number in the range 0 to 99. " +
                        "For example, A05, B52, P45 etc" +
                        "\\n\\nTask: \"<task>\"\\nPriority (A1): \"<A1>\"";
                    MsgBoxFuncs.MsgBox(text.Replace("<task>", m_task.Subject).Replace("<A1>", m_TT.A1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    result = false;
                }
            }
            return result;
        }

        private void ProcessImportanceChange()
        {
            string key;
            int num = 0;
            if (SyncImportanceAndA1())
            {
                key = "";
                if (SplitA1(ref key, ref num) &&
                ((String.Compare(key, "A") == 0) ||
                (String.Compare(key, "B") == 0) ||
                (String.Compare(key, "C") == 0) ||
                (String.Compare(key, "") == 0)))
                {
                    key = Convert.ToString(Microsoft.VisualBasic.Strings.Chr(2 - (int)m_task.Importance + 65));
                    SetA1(key, num, SetUDFcaller.SetUDF_223);
                }
            }
        }

        private bool TaskOpenInFormRegion()
        {
            bool result = false;
            string entryID = m_task.EntryID;
            if (string.IsNullOrEmpty(entryID))
            {
                string origSeqID = m_TT.SeqID;
                string seqID = origSeqID;
                if(StringLib.IsBlank(seqID))
                {
                    seqID = OutlookLib.NewSequenceID(m_task);
                    m_TT.SetSeqID(seqID, SetUDFcaller.SetUDF_7);
                }
                result = GlobalLists.g_openFormRegionList.TaskInList(OpenFormRegionList.FindByIDType.USE_SEQ_ID, ref seqID);
                if(StringLib.IsBlank(origSeqID))
                {
                    m_TT.SetSeqID("", SetUDFcaller.SetUDF_8);
                }
            }
            else
            {
                result = GlobalLists.g_openFormRegionList.TaskInList(OpenFormRegionList.FindByIDType.USE_ENTRY_ID, ref entryID);
            }

            return result;
        }

        /// <summary>
        /// Process standard task property changed event
        /// </summary>
        /// <param name="Name">property name</param>
        private void m_task_PropertyChange(string Name)
        {
            if (m_skipOccurrenceDetected) return;

            bool mustSetWorkRemaining = false;

            switch (Name)
            {
                case TaskFields.TASK_FLD_TOTAL_WORK:
                    {
                        // The problem with this event and closing Outlook while editing a Talneno form: The
                        // subsequent behaviour is completely at the whim of what the Outlook tasks folder gets 
                        // up to because, this event will fire as a consequence of Outlook clicking Save.
                        mustSetWorkRemaining = true;
                        int newTotalWork = m_task.TotalWork;
                        if (newTotalWork != 0)
                        {
                            // New guardian: This is mainly for the resend backup to protect a value that may
                            // have been deliberately cleared by the user.
                            m_TT.SetPrevTotalWork(newTotalWork, SetUDFcaller.SetUDF_16);
                        }
                        else
                        {
                            // HOWEVER, the PrevTotalWork is ALSO set by the archiver and we cannot protect against it.
                            string entryID = m_task.EntryID;
                            if (TaskIsOpenInInspector(ref entryID) == OpenTask.InspOpenResult.IsOpen)
                            {
                                if (m_TT.DontScheduleTask)
                                {
                                    m_TT.SetPrevTotalWork(newTotalWork, SetUDFcaller.SetUDF_17);
                                }
                            }
                        }
                        // The only way to detect when a task is first scheduled is to check for a set
                        // TotalWork.
                        if ((m_task.TotalWork > 0) && (m_origTotalWork == 0))
                        {
                            m_origTotalWork = 1; // protect against multiple scheduling
                            if ((DateTime.Compare(m_TotalWorkRestored, m_nullDate) != 0) &&
                                ((DateTime.Now - m_TotalWorkRestored).TotalSeconds < 2))
                            {
                                // Must not recognize the sync due to resetting recurrence on a new Task.
                            }
                            else
                            {
                                m_ignoreUnset = DateTime.Now;
                                m_TT.SetScheduleTask(true, SetUDFcaller.SetUDF_18);
                                m_TT.SetTaskInit(TalnenoTask.TASK_INIT.TI_SCHED_TASK_DONE, SetUDFcaller.SetUDF_89);
                                m_TotalWorkRestored = m_nullDate;
                            }
                        }
                    }
                    break;

                case TaskFields.TASK_FLD_ACTUAL_WORK:
                    mustSetWorkRemaining = true;
                    SetStatusReActuals();
                    CheckCompletedCTE();
                    break;

                // A phantom recalc of occurrence dates on recurring tasks is detected here via
                // m_skipOccurrenceDetected; otherwise the completed cte check is done.
                case TaskFields.TASK_FLD_PC_COMPLETE:
                    if (m_DueDateAdvanced && m_task.IsRecurring && m_task.PercentComplete == 0)
                    {
                        m_skipOccurrenceDetected = true;
                    }
                    else
                    {
                        mustSetWorkRemaining = true;
                        CheckCompletedCTE();
                    }
                    break;

                case TaskFields.TASK_FLD_REMINDER:
                case TaskFields.TASK_FLD_REMINDER_TIME:
                    ProcessOutlookReminderChange();
                    break;

                case TaskFields.TASK_FLD_START:
                    ProcessStartDateChange();
                    break;

                case TaskFields.TASK_FLD_DUE:
                    if (DateTime.Compare(m_task.DueDate, m_originalDue) > 0)
                    {
                        m_DueDateAdvanced = true;
                    }
                    if (! ProcessStartDueChangeForWB())
                    {
                        ProcessDueDateChange();
                    }
                    break;

                case TaskFields.TASK_FLD_STATUS:
                    ProcessStatusChange();
                    mustSetWorkRemaining = true;
                    break;

                case TaskFields.TASK_FLD_IMPORTANCE:
                    ProcessImportanceChange();
                    break;

                case TaskFields.TASK_FLD_CATS:
                    SetWorkingHours(false);
                    if (TalnenoSetting.CopyCatsToProject > 0)
                    {
                        m_TT.SetProjectBoth(m_task.Categories, SetUDFcaller.SetUDF_70);
                    }
                    break;
            }

            if (mustSetWorkRemaining)
            {
                SetWorkRemaining();
            }
        }

        /// <summary>
        /// Process Talneno user defined field changed event
        /// </summary>
        /// <param name="Name">field name</param>
        private void m_task_CustomPropertyChange(string Name)
        {
            if (m_skipOccurrenceDetected) return;
            if (GlobalLists.g_addingUDFsToNewTask) return;

            const string UDF_workRemaining = "Work Remaining";
            const string UDF_hoursRemaining = "Hours Remaining";
            const string UDF_remind = "Remind";
            const string UDF_constraint = "Constraint";
            const string UDF_constraintDate = "Constraint Date";
            const string UDF_workTo = "Work To";
            const string UDF_schedule = "Schedule Task";
            const string UDF_A1 = "A1";
            const string UDF_ABC = "ABC";
            const string UDF_99 = "@99";
            const string UDF_project = "Project";

            switch (Name)
            {
                case UDF_workRemaining:
                    SetWorkRemaining();
                    break;
                case UDF_hoursRemaining:
                    SetWorkRemaining();
                    break;
                case UDF_remind:
                    ProcessTalnenoReminderChange();
                    break;
                case UDF_constraint:
                    ProcessConstraintChange();
                    break;
                case UDF_constraintDate:
                    ProcessConstraintDateChange(WHICH_CONSTRAINT.CON_DATE_CHANGED);
                    break;
                case UDF_workTo:
                    ProcessConstraintDateChange(WHICH_CONSTRAINT.WORK_TO_CHANGED);
                    break;
                case UDF_schedule:
                    if ((DateTime.Compare(m_ignoreUnset, m_nullDate) != 0) &&
                        (m_TT.DontScheduleTask) && ((DateTime.Now - m_ignoreUnset).TotalSeconds < 1))
                    {
                        m_ignoreUnset = m_nullDate;
                        m_TT.SetScheduleTask(true, SetUDFcaller.SetUDF_15);
                    }
                    break;
                case UDF_A1:
                    ProcessA1Change();
                    break;
                case UDF_ABC:
                    ProcessABCChange();
                    break;
                case UDF_99:
                    Process99Change();
                    break;
                case UDF_project:
                    SetWorkingHours(false);
                    break;
            }
        }

        /// <summary>
        /// Reprocesses the progress related fields after a change that could not be identified
        /// </summary>
        public void UnknownProgressRelatedChange(ref string caller)
        {
            Application.DoEvents();
            GC.Collect();
            ProcessStatusChange();
            GC.Collect();
            SetStatusReActuals();
            CheckCompletedCTE();
            SetWorkRemaining();
        }

        private DateTime MergeDateTime(DateTime dateValue, DateTime timeValue)
        {
            dateValue = dateValue.Date;
            if (OutlookLib.DateIsSet(timeValue))
            {
                dateValue = dateValue.AddHours(timeValue.Hour);
                dateValue = dateValue.AddMinutes(timeValue.Minute);
            }
            return dateValue;
        }

        public void HandleTaskWrite(ref string caller, ref bool Cancel)
        {
            string msg = "";
            bool goodToGo = true;
            OutlookLib.TASK_CONSTRAINT constraint = OutlookLib.CurrentConstraint(ref m_TT, false);
            bool isRecurring = m_task.IsRecurring;
            bool scheduleTask = m_TT.ScheduleTask;
            if ((constraint == OutlookLib.TASK_CONSTRAINT.CON_NOT_SET) || isRecurring || m_TT.IsFolderOrRootFolderTask())
            {
                m_TT.ClearConstraintDate(SetUDFcaller.SetUDF_9);
                m_TT.SetWorkTo(m_nullDate, SetUDFcaller.SetUDF_11);
                m_TT.SetWorkToTime(m_nullDate, SetUDFcaller.SetUDF_12);
                if (!isRecurring) m_TT.ClearConstraintTime(SetUDFcaller.SetUDF_13);
            }
            else if(scheduleTask)
            {
                DateTime workTo = new DateTime();
                if (constraint == OutlookLib.TASK_CONSTRAINT.INVALID_CONSTRAINT)
                {
                    msg = "The scheduling constraint \"<ConType>\" is not recognized.\\n" +
                        "Please enter one of the following supported constraints:\\n" +
                        " - Start on\\n" +
                        " - Start on or after\\n" +
                        " - Finish on\\n" +
                        " - Finish on or before\\n" +
                        " - Work between";
                }
                else if (constraint > OutlookLib.TASK_CONSTRAINT.WORK_BETWEEN)
                {                   
                    m_TT.SetConstraintDate(m_nullDate, SetUDFcaller.SetUDF_248);
                    m_TT.SetConstraintTime(m_nullDate, SetUDFcaller.SetUDF_249);
                }
                else
                {
                    DateTime conDate = m_TT.ConstraintDate;
                    if (constraint == OutlookLib.TASK_CONSTRAINT.WORK_BETWEEN)
                    {
                        workTo = m_TT.WorkTo;
                        if (OutlookLib.DateIsSet(conDate)==false) // From is required
                        {
                            msg = "Please enter a valid 'From' date for the Work Between constraint.";
                        }
                        else if (OutlookLib.DateIsSet(workTo) == false) // To is required
                        {
                            msg = "Please enter a valid 'To' date for the Work Between constraint.";
                        }
                        else if (OutlookLib.DateInTalnenoRange(conDate) == false) // From must be in date range
                        {
                            msg = "Please correct the Work Between 'From' date. Only dates in the range 1/1/1901 to 31/12/2099 are supported.";
                        }
                        else // To must be in date range
                        {
                            if (OutlookLib.DateInTalnenoRange(workTo) == false)
                            {
                                msg = "Please correct the Work Between 'To' date. Only dates in the range 1/1/1901 to 31/12/2099 are supported.";
                            }
                        }
                    }
                    else if (OutlookLib.DateIsSet(conDate) == false)
                    {
                        msg = "Please enter a valid Constraint Date for the \"<ConType>\" constraint.";
                    }
                    else if (OutlookLib.DateInTalnenoRange(conDate) == false)
                    {
                        msg = "Please correct the \"<ConType>\" date. Only dates in the range 1/1/1901 to 31/12/2099 are supported.";
                    }
                    if(Strings.Len(msg) > 0)
                    {
                        string conType = m_TT.Constraint;
                        string taskName = m_TT.Subject;
                        if (StringLib.IsBlank(taskName)) taskName = "Untitled";
                        msg += "\r\nTask \"" + taskName + "\".";
                        MsgBoxFuncs.MsgBox(msg.Replace("<ConType>", conType), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        goodToGo = false;
                    }
                    else
                    {
                        // Add embedded times
                        m_TT.SetConstraintDate(MergeDateTime(conDate, m_TT.ConstraintTime), SetUDFcaller.SetUDF_81);
                        if (constraint == OutlookLib.TASK_CONSTRAINT.WORK_BETWEEN)
                        {
                            m_TT.SetWorkTo(MergeDateTime(workTo, m_TT.WorkToTime), SetUDFcaller.SetUDF_82);
                        }
                    }
                }
            }

            if (goodToGo && isRecurring && m_TT.IsFolderOrRootFolderTask())
            {
                msg = "Recurring Folder Tasks are not supported. Please remove the recurrence.";
                MsgBoxFuncs.MsgBox(msg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goodToGo = false;
            }
            if (scheduleTask && goodToGo && (m_TT.MaxTimePerDay > 0))
            {
                string msg2 = "";
                if (m_TT.MaxTimePerDay < m_TT.MinSplit)
                {
                    msg2 = "Task \"<subj>\": Max time per day must be greater than or equal to Minimum split.";
                }
                else if ((m_TT.MaxTimePerWeek > 0) && (m_TT.MaxTimePerWeek < m_TT.MinSplit))
                {
                    msg2 = "Task \"<subj>\": Max time per week must be greater than or equal to Minimum split.";
                }
                if (StringLib.IsNotNullOrEmpty(ref msg2))
                {
                    msg2 = msg2.Replace("<subj>", m_TT.Subject);
                    MsgBoxFuncs.MsgBox(msg2, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    goodToGo = false;
                }
            }
            if (goodToGo)
            {
                goodToGo = CategoryIsOK();
            }
            if (goodToGo && scheduleTask)
            {
                goodToGo = ValidateA1();
            }
            if(goodToGo)
            {
                m_UserCheckedReminder = false;
                if (OutlookLib.DateIsSet(m_TT.ScheduledStart))
                {
                    ChangeTrackerHelperLib.UpdateCteSubjectAndColor(m_TT);
                }
                if(!TaskOpenInFormRegion())
                {
                    if ((StringLib.IsNotBlank(m_origConstraint)) && (StringLib.IsNotBlank(m_thisSeqID))
                        && ((constraint == OutlookLib.TASK_CONSTRAINT.CON_NOT_SET) || (StringLib.IsBlank(m_TT.SeqID))))
                    {
                        if (ClearSequence() == false)
                        {
                            goodToGo = false;
                        }
                    }
                    if (goodToGo)
                    {
                        if (string.Compare(Strings.Left(m_taskID, 1), m_prefixNoTaskID) == 0)
                        {
                            m_inconsistentID = true;
                        }
                        m_origCategories = m_task.Categories;
                        m_origConstraint = OutlookLib.GetRawConstraint(ref m_TT);
                        m_thisSeqID = m_TT.SeqID;
                        m_origTotalWork = m_task.TotalWork;
                        m_origA1 = m_TT.A1;
                        ProcessImportanceChange();
                        m_skipOccurrenceDetected = false;
                        m_originalDue = m_task.DueDate;
                        m_DueDateAdvanced = false;
                    }
                }
            }
            Cancel = !goodToGo;
        }

        private void m_task_Write(ref bool Cancel)
        {
            if (m_skipOccurrenceDetected == false)
            {
                GlobalLists.g_eventMgr.CancelIgnoreEvents(UI_EVENT.OPEN_TASK_WRITE);
                string caller = "OpenTask::m_task_Write";
                HandleTaskWrite(ref caller, ref Cancel);
            }
        }

        private OpenTask.InspOpenResult TaskIsOpenInInspector(ref string taskEntryID)
        {
            OpenTask.InspOpenResult iResult = OpenTask.InspOpenResult.IsNotOpen;
            int noEntryIDcount = 0;
            foreach (Outlook.Inspector inspector in m_task.Application.Inspectors)
            {
                Outlook.TaskItem inspectorTask = inspector.CurrentItem as Outlook.TaskItem;
                if(inspectorTask != null)
                {
                    string thisID = inspectorTask.EntryID;
                    if (string.IsNullOrEmpty(thisID))
                    {
                        ++noEntryIDcount;
                    }
                    else if (OutlookLib.IsSameItem(ref taskEntryID, ref thisID))
                    {
                        iResult = OpenTask.InspOpenResult.IsOpen;
                        break; // Success - quit this loop
                    }
                }
            }
            if(String.IsNullOrEmpty(taskEntryID) && (iResult == OpenTask.InspOpenResult.IsNotOpen))
            {
                switch (noEntryIDcount)
                {
                    case 0:
                        {
                            iResult = OpenTask.InspOpenResult.IsNotOpen;
                            Assert.Unreachable(Assert.AssertIDs.ASSERT_706);
                        }
                        break;

                    case 1:
                        {
                            iResult = OpenTask.InspOpenResult.IsOpen;
                        }
                        break;

                    default:
                        {
                            iResult = OpenTask.InspOpenResult.IsUnknown;
                        }
                        break;
                }
            }

            return iResult;
        }
    }
}
