using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;
using Microsoft.VisualBasic;


namespace IxteTix
{
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.Outlook.OutlookAddInBase
    {

        private Outlook.Inspectors _m_Inspectors;
        private Outlook.Explorers _m_Explorers;
        private Outlook.Inspector _m_currentTaskInspector;
        private Outlook.Items _m_calItems1;
        private Outlook.Items _m_calItems2;
        private AddInUtilities m_COMutils;
        private Outlook.TaskItem m_currentTask;
        private List<CTEChangeTracker> m_CTEChangeTrackerList;
        private List<TaskChangeTracker> m_taskChangeTrackerList;
        private List<TalnenoTaskFolders> m_folderChangeTrackerList;

        private Outlook.Inspectors m_Inspectors { get => _m_Inspectors; set { if (_m_Inspectors != null) _m_Inspectors.NewInspector -= m_Inspectors_NewInspector; _m_Inspectors = value; if (_m_Inspectors != null) _m_Inspectors.NewInspector += m_Inspectors_NewInspector; } }
        private Outlook.Explorers m_Explorers { get => _m_Explorers; set { if (_m_Explorers != null) _m_Explorers.NewExplorer -= m_Explorers_NewExplorer; _m_Explorers = value; if (_m_Explorers != null) _m_Explorers.NewExplorer += m_Explorers_NewExplorer; } }
        private Outlook.Inspector m_currentTaskInspector { get => _m_currentTaskInspector; set { if (_m_currentTaskInspector != null) ((Outlook.InspectorEvents_10_Event)_m_currentTaskInspector).Activate -= m_currentTaskInspector_Activate; _m_currentTaskInspector = value; if (_m_currentTaskInspector != null) ((Outlook.InspectorEvents_10_Event)_m_currentTaskInspector).Activate += m_currentTaskInspector_Activate; } }
        private Outlook.Items m_calItems1 { get => _m_calItems1; set { if (_m_calItems1 != null) _m_calItems1.ItemChange -= m_calItems1_ItemChange; _m_calItems1 = value; if (_m_calItems1 != null) _m_calItems1.ItemChange += m_calItems1_ItemChange; } }
        private Outlook.Items m_calItems2 { get => _m_calItems2; set { if (_m_calItems2 != null) _m_calItems2.ItemChange -= m_calItems2_ItemChange; _m_calItems2 = value; if (_m_calItems2 != null) _m_calItems2.ItemChange += m_calItems2_ItemChange; } }


        protected override object RequestComAddInAutomationService()
        {
            if (m_COMutils == null) m_COMutils = new AddInUtilities(this);
            return m_COMutils;
        }

        public AddInUtilities ComAddInUtils()
        {
            return (AddInUtilities)RequestComAddInAutomationService();
        }

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            try
            {
                GlobalLists.g_ThisAddIn = this;
                GlobalLists.g_Outlook = this.Application;
                GlobalLists.g_nameSpace = this.Application.GetNamespace("MAPI");
                VBMath.Randomize();
                GlobalLists.g_ignoreNextAddFolderEvent = false;
                GlobalLists.g_ignoreNextTaskItemChangeEventTime = DateTime.Now;

                if (GlobalLists.g_nameSpace == null)
                {
                    MsgBoxFuncs.MsgBox("Unable to open MAPI namespace. Talneno Add-In initialisation failure.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    OutlookSetting.Init(Application);
                    GlobalLists.g_explorerList = new ExplorerList(Application);
                    GlobalLists.g_openTaskList = new OpenTaskList();

                    m_Inspectors = this.Application.Inspectors;
                    m_Explorers = this.Application.Explorers;

                    GlobalLists.g_openFormRegionList = new OpenFormRegionList();

                    SetupItemsEventHandlers();

                    if (this.Application.ActiveExplorer() != null)
                    {
                        GlobalLists.g_explorerList.AddExplorer(this.Application.ActiveExplorer());
                    }
                }

                GlobalFuncs.StartAddInHelper();
                GlobalLists.g_AddInIsHealthy = true;
            }
            catch (Exception ex)
            {
                string caller = "ThisAddIn_Startup";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref caller, ref message, ex);
            }
        }

        private void ThisAddIn_Shutdown()
        {
        }

        public void SetupItemsEventHandlers()
        {
            Outlook.Folder folder = null;

            m_calItems1 = null;
            m_calItems2 = null;

            try
            {
                folder = OutlookLib.GetOutputCalFolder();
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                if (e.ErrorCode == -2147221231)
                {
                    MsgBoxFuncs.MsgBoxOK(e.Message, MessageBoxIcon.Hand);
                }
                else
                {
                    throw e;
                }
            }

            if (folder != null)
            {
                AddAppointmentsEventHandler(folder, "SetupItemsEventHandlers");
                AddAllTaskFolderRelatedEventHandles();

                folder = OutlookLib.GetCalFolder1();
                if (folder != null)
                {
                    m_calItems1 = folder.Items;
                }

                if (StringLib.IsNotBlank(TalnenoSetting.CalendarFolder2))
                {
                    try
                    {
                        folder = OutlookLib.GetCalFolder2();
                        if (folder != null)
                        {
                            m_calItems2 = folder.Items;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }    
            }

            folder = null;
            GC.Collect();
        }

        private void AddAllTaskFolderRelatedEventHandles()
        {
            Outlook.Folder defaultTasksFolder = OutlookLib.GetTasksFolder();
            Outlook.Folder completedTasksFolder = null;

            if (TalnenoSetting.MoveCompletedTasks)
            {
                completedTasksFolder = OutlookLib.FolderFromFolderIDs(TalnenoSetting.CompTasksFolder, Outlook.OlDefaultFolders.olFolderTasks);
            }

            if (completedTasksFolder == null)
            {
                completedTasksFolder = defaultTasksFolder; //** Again this shouldn't happen... but just in case.
            }

            AddTasksEventHandler(completedTasksFolder, "AddAllTaskFolderRelatedEventHandles");

            AddTasksEventHandlersBranch(defaultTasksFolder);     //Add Handlers for task items in Default and task folders and subfolders.
            AddTaskFoldersEventHandlersBranch(defaultTasksFolder);  //Add Handlers for adding/deleting folders in Default and task folders and subfolders.

            defaultTasksFolder = null;
            completedTasksFolder = null;
        }

        public void ClearAllFolderRelatedEventHandles()
        {
            m_taskChangeTrackerList.Clear(); //** Clears all eventing.
            m_folderChangeTrackerList.Clear();//** Clears all eventing.
            m_CTEChangeTrackerList.Clear(); //** Clears all eventing.
        }

        public void AddTasksEventHandlersBranch(Outlook.Folder tasksFolder)
        {
            AddTasksEventHandler(tasksFolder, "AddTasksEventHandlersBranch");

            if (TalnenoSetting.IncludeTaskSubfolders)
            {
                Outlook.Folders outlookFolders = tasksFolder.Folders;
                foreach (Outlook.Folder Folder in outlookFolders)
                {
                    if (Folder.DefaultItemType == Outlook.OlItemType.olTaskItem)
                    {
                        AddTasksEventHandlersBranch(Folder);
                    }
                }
            }
        }

        private void AddTaskFoldersEventHandlersBranch(Outlook.Folder tasksFolder)
        {
            AddTaskFoldersEventHandler(tasksFolder);

            if (TalnenoSetting.IncludeTaskSubfolders)
            {
                Outlook.Folders outlookFolders = tasksFolder.Folders;
                foreach (Outlook.Folder Folder in outlookFolders)
                {
                    if (Folder.DefaultItemType == Outlook.OlItemType.olTaskItem)
                    {
                        AddTaskFoldersEventHandlersBranch(Folder);
                    }
                }
            }
        }

        public void AddTaskFoldersEventHandler(Outlook.Folder tasksFolder)
        {
            if (tasksFolder != null)
            {
                if (OutlookLib.IsDeletedItemsFolder(tasksFolder)) return;

                Assert.AssertTrue(tasksFolder.DefaultItemType == Outlook.OlItemType.olTaskItem, $"{tasksFolder.DefaultItemType.ToString()} {OutlookLib.SafeName(tasksFolder)}", Assert.AssertIDs.ASSERT_741);

                bool alreadyAdded = false;
                string folderEntryID = tasksFolder.EntryID;
                foreach (TalnenoTaskFolders TTF in m_folderChangeTrackerList)
                {
                    if (OutlookLib.SameFolders(TTF.FolderEntryID, folderEntryID))
                    {
                        alreadyAdded = true;
                        break;
                    }
                }

                if (alreadyAdded == false)
                {
                    m_folderChangeTrackerList.Add(new TalnenoTaskFolders(tasksFolder));
                }
            }
        }

        public bool RemoveTaskFoldersEventHandler(ref string folderEntryID)
        {
            bool IsRemoved = false;

            foreach (TalnenoTaskFolders TTF in m_folderChangeTrackerList)
            {
                string TFEntryID = TTF.FolderEntryID;
                if (OutlookLib.IsSameItem(ref TFEntryID, ref folderEntryID))
                {
                    TTF.NullTaskFolders();
                    IsRemoved = true;
                    break;
                }
            }

            return IsRemoved;
        }

        public void AddAppointmentsEventHandler(Outlook.Folder calFolder, string caller)
        {
            if (calFolder != null)
            {
                if (OutlookLib.IsDeletedItemsFolder(calFolder)) return;

                if (calFolder.DefaultItemType != Outlook.OlItemType.olAppointmentItem)
                {
                    MsgBoxFuncs.MsgBoxOK("AddAppointmentsEventHandler: " + caller + "\r\nUnexpected DefaultItemType: " +
                        calFolder.DefaultItemType.ToString() + "\r\n" +
                        OutlookLib.SafeName(calFolder), MessageBoxIcon.Information);
                }

                bool alreadyAdded = false;
                string calFolderEntryID = calFolder.EntryID;
                foreach (CTEChangeTracker CTEtracker in m_CTEChangeTrackerList)
                {
                    if (CTEtracker.EntryIDEquals(ref calFolderEntryID))
                    {
                        alreadyAdded = true;
                        break;
                    }
                }

                if (alreadyAdded == false)
                {
                    m_CTEChangeTrackerList.Add(new CTEChangeTracker(calFolder));
                }
            }
        }

        public void AddTasksEventHandler(Outlook.Folder tasksFolder, string caller)
        {
            if (tasksFolder != null)
            {
                if (OutlookLib.IsDeletedItemsFolder(tasksFolder)) return;

                if (tasksFolder.DefaultItemType != Outlook.OlItemType.olTaskItem)
                {
                    MsgBoxFuncs.MsgBoxOK("AddTasksEventHandler::" + caller + "\r\nUnexpected DefaultItemType: " +
                        tasksFolder.DefaultItemType.ToString() + "\r\n" +
                        OutlookLib.SafeName(tasksFolder), MessageBoxIcon.Information);
                }

                bool alreadyAdded = false;
                string tasksFolderEntryID = tasksFolder.EntryID;
                foreach (TaskChangeTracker taskTracker in m_taskChangeTrackerList)
                {
                    if (taskTracker.EntryIDEquals(ref tasksFolderEntryID))
                    {
                        alreadyAdded = true;
                        break;
                    }
                }

                if (alreadyAdded == false)
                {
                    m_taskChangeTrackerList.Add(new TaskChangeTracker(tasksFolder));
                }
            }
        }

        public void AddItemsEventHandler(Outlook.Folder folder, Outlook.OlItemType itemType)
        {
            switch (itemType)
            {
                case Outlook.OlItemType.olAppointmentItem:
                    AddAppointmentsEventHandler(folder, "AddItemsEventHandler");
                    break;

                case Outlook.OlItemType.olTaskItem:
                    AddTasksEventHandler(folder, "AddItemsEventHandler");
                    break;

                default:
                    Assert.Unreachable(Assert.AssertIDs.ASSERT_736);
                    break;
            }
        }

        public void UpdateCTElabels(bool updateEvenIfNoColorDefinitions)
        {
            AppLabel.SetLabelUpdate updateMode = AppLabel.SetLabelUpdate.ONLY_UPDATE_IF_LABEL_DEFNS;
            AppLabel.SetLabelResult result = default;

            try
            {
                //** bool To restrict the update to only talneno CTE's
                if (updateEvenIfNoColorDefinitions == true || ChangeTrackerHelperLib.LabelsDefined() == true)
                {
                    if (updateEvenIfNoColorDefinitions == true)
                    {
                        updateMode = AppLabel.SetLabelUpdate.UPDATE_EVEN_IF_NO_LABEL_DEFNS;
                    }

                    Outlook.Items outputCalItems = OutlookLib.GetOutputCalFolder().Items;
                    Outlook.AppointmentItem AI = outputCalItems.Find("[@CreatedByTalneno] = 1") as Outlook.AppointmentItem;

                    while (AI != null)
                    {
                        result = AppLabel.SetLabelResult.SL_NO_CHANGES;
                        TalnenoApp CTEprops = new TalnenoApp(AI, false);
                        Outlook.TaskItem outlookTask = ChangeTrackerHelperLib.GetTask(CTEprops, ChangeTrackerHelperLib.FindTaskID.FT_NO_ALERT_IF_TASK_NOT_FOUND);

                        if (outlookTask != null) //** No need to check the time field, is the task is specified, then it is existing task or a tasklist CTE.
                        {
                            TalnenoTask TT = new TalnenoTask(outlookTask, TalnenoTask.CreateID.CID_10);

                            result = ChangeTrackerHelperLib.UpdateCteSubjectColorBusyStatus(TT, CTEprops, ChangeTrackerHelperLib.TaskStatus.EXISTING_TASK, updateMode, AppLabel.SetLabelDelete.OK_TO_DELETE_CTE);

                            TT.Destruct(TalnenoTask.DestructID.DID_10);
                        }

                        if (result == AppLabel.SetLabelResult.SL_CHANGES)
                        {
                            AI.Save();
                        }

                        CTEprops.Destruct();
                        AI = outputCalItems.FindNext() as Outlook.AppointmentItem;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void m_Inspectors_NewInspector(Outlook.Inspector itemInspector)
        {
            try
            {
                string itemClass = null;
                object currentItem = itemInspector.CurrentItem;

                Outlook.TaskItem taskI = OpenTaskList.TaskOfInterest(currentItem, OpenTaskList.TOI_CALLER_ID.TOI_1, OutlookLib.ActiveExplorerFolder(), OpenTaskList.FolderTasksTreatment.IncludeFolderTasks, ref itemClass);

                if (taskI != null) //** Inspection of Task
                {
                    GlobalLists.g_openTaskList.AddTask(ref taskI, OpenTaskList.AddTaskCallerID.AddTask5, itemInspector); //** Opened for an inspection, add the task.
                    m_currentTask = taskI;
                    m_currentTaskInspector = itemInspector;
                }
                else if (Strings.StrComp(itemClass, "IPM.Appointment", Microsoft.VisualBasic.CompareMethod.Text) == 0)
                {
                    Outlook.AppointmentItem appItem = (Outlook.AppointmentItem)(currentItem);

                    TalnenoApp CTEprops = new TalnenoApp(appItem, false);
                    if (CTEprops.IsCTE() == true)
                    {
                        AddAppointmentsEventHandler(OutlookObjLib.GetParent(currentItem), "m_Inspectors_NewInspector");
                    }
                    CTEprops.Destruct();
                    appItem = null;

                    GlobalLists.g_eventMgr.CancelIgnoreEvents(UI_EVENT.CTE_OPEN);
                }

                currentItem = null;
                itemInspector = null;
                taskI = null;
            }
            catch (Exception e)
            {
            }

            GC.Collect();
        }

        private void m_currentTaskInspector_Activate()
        {
            try
            {
                if (!(m_currentTask == null) && !(m_currentTaskInspector == null)) //** This test seems to prevent the back form being displayed if the notes field is empty.
                {
                    bool schedTask = false;

                    if (m_currentTask != null)
                    {
                        try
                        {
                            TalnenoTask TT = new TalnenoTask(m_currentTask, TalnenoTask.CreateID.CID_11);
                            schedTask = TT.ScheduleTask;
                            TT.Destruct(TalnenoTask.DestructID.DID_11);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    if (schedTask == true)
                    {
                        bool doit = false;
                        TalnenoSetting.INITIAL_TOP_PAGE initialPage = TalnenoSetting.InitialPage;
                        bool isNewTask = false;

                        if (string.IsNullOrWhiteSpace(m_currentTask.EntryID) && m_currentTask.Attachments.Count == 0)
                        {
                            isNewTask = true;
                        }

                        if (isNewTask == false)
                        {
                            if (initialPage == TalnenoSetting.INITIAL_TOP_PAGE.TP_TALNENO)
                            {
                                doit = true;
                            }
                            else if (initialPage == TalnenoSetting.INITIAL_TOP_PAGE.TP_TASK_IF_NOTES && (m_currentTask.Attachments.Count == 0 && string.IsNullOrWhiteSpace(m_currentTask.Body)))
                            {
                                doit = true;
                            }

                            if (doit == true)
                            {
                                GlobalFuncs.SetCurrentFormPage();
                            }
                        }
                    }

                    m_currentTask = null;
                    m_currentTaskInspector = null;
                }
            }
            catch (Exception e)
            {
                string caller = "m_currentTaskInspector_Activate";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref caller, ref message, e);
            }
        }

        private void m_Explorers_NewExplorer(Outlook.Explorer Explorer)
        {
            try
            {
                GlobalLists.g_explorerList.AddExplorer(Explorer);
            }
            catch (Exception ex)
            {
                string caller = "m_Explorers_NewExplorer";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref caller, ref message, ex);
            }
        }

        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new Ribbon_and_Context_Menu();
        }

        bool IsFreeRecurringApp(Outlook.AppointmentItem app)
        {
            const bool ignore_Deleted_exceptions = true;
            bool retFlag = false;

            if (app.IsRecurring == true)
            {
                retFlag = (app.BusyStatus == Outlook.OlBusyStatus.olFree);

                if (retFlag == true)
                {
                    Outlook.RecurrencePattern RP = app.GetRecurrencePattern();

                    if (RP != null)
                    {
                        int Count = RP.Exceptions.Count;

                        for (int i = 1; i <= Count; i++)
                        {
                            Outlook.Exception ER = RP.Exceptions[i];

                            if (!(ignore_Deleted_exceptions == true && ER.Deleted == true))
                            {
                                Outlook.AppointmentItem exceptionApp = ER.AppointmentItem;

                                if (!(exceptionApp == null))
                                {
                                    if (exceptionApp.BusyStatus != Outlook.OlBusyStatus.olFree)
                                    {
                                        retFlag = false;
                                        break;
                                    }
                                }

                                exceptionApp = null;
                            }

                            ER = null;
                        }
                    }

                    RP = null;
                }
            }

            return retFlag;
        }

        void CheckAppChangeAgainstRecAppList(object Item)
        {
            Outlook.AppointmentItem app;
            
            try
            {
                app = (Outlook.AppointmentItem)Item;

                _ = app.Subject;
                string itemID = app.EntryID;

                if (TalnenoSetting.FreeRecAppListContains(ref itemID))
                {
                    if (!IsFreeRecurringApp(app)) { TalnenoSetting.FreeRecAppListDelete(ref itemID); }
                }
            }
            catch (Exception e)
            {
            }

            app = null;
            GC.Collect();
        }

        private void m_calItems1_ItemChange(object Item)
        {
            CheckAppChangeAgainstRecAppList(Item);
        }

        private void m_calItems2_ItemChange(object Item)
        {
            CheckAppChangeAgainstRecAppList(Item);
        }


        #region VSTO generated code

        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes { get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set; }
        
        internal Microsoft.Office.Interop.Outlook.Application Application { get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]set; }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ThisAddIn(Microsoft.Office.Tools.Outlook.Factory factory, System.IServiceProvider serviceProvider) : base(factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            this.Startup += new System.EventHandler(this.ThisAddIn_Startup);
            this.Shutdown += (sender, e) => ThisAddIn_Shutdown();
            this.m_CTEChangeTrackerList = new System.Collections.Generic.List<IxteTix.CTEChangeTracker>();
            this.m_taskChangeTrackerList = new System.Collections.Generic.List<IxteTix.TaskChangeTracker>();
            this.m_folderChangeTrackerList = new System.Collections.Generic.List<TalnenoTaskFolders>();
            Globals.Factory = factory;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize()
        {
            base.Initialize();
            Application = base.GetHostItem<Microsoft.Office.Interop.Outlook.Application>(typeof(Microsoft.Office.Interop.Outlook.Application), "Application");
            IxteTix.Globals.ThisAddIn = this;
            global::System.Windows.Forms.Application.EnableVisualStyles();
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization()
        {
            this.OnStartup();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void InitializeDataBindings()
        {
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeCachedData()
        {
            if (((this.DataHost != null) 
                        && this.DataHost.IsCacheInitialized))
            {
                this.DataHost.FillCachedData(this);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeData()
        {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void BindToData()
        {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StartCaching(string MemberName)
        {
            this.DataHost.StartCaching(this, MemberName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StopCaching(string MemberName)
        {
            this.DataHost.StopCaching(this, MemberName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool IsCached(string MemberName)
        {
            return this.DataHost.IsCached(this, MemberName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void BeginInitialization()
        {
            ((Microsoft.Office.Tools.AddInBase)(this)).BeginInit();
            this.CustomTaskPanes.BeginInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void EndInitialization()
        {
            this.CustomTaskPanes.EndInit();
            ((Microsoft.Office.Tools.AddInBase)(this)).EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeControls()
        {
            this.CustomTaskPanes = ((Microsoft.Office.Tools.Outlook.Factory)(IxteTix.Globals.Factory)).CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeComponents()
        {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool NeedsFill(string MemberName)
        {
            return this.DataHost.NeedsFill(this, MemberName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnShutdown()
        {
                this.CustomTaskPanes.Dispose();
            base.OnShutdown();
        }

        #endregion


    }
}
