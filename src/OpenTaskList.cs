#pragma warning disable CS0114 // 'XXXXX' hides inherited member 'XXXXXX'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword.  

using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using VBExt = Microsoft.VisualBasic.CompilerServices;
using Interop = Microsoft.Office.Interop;
using System.Diagnostics.Contracts;

namespace IxteTix
{
    public class OpenTaskList
    {
        // ************************
        // *** CLASS IMPLEMENTATION
        // ************************


        // **********************
        // MAINTAINING OPEN TASKS
        // **********************
        private Dictionary<string, OpenTask> m_openTaskList;

        private static string m_TalnenoTaskFolderEntryID;
        private static string m_CompletedTaskFolderEntryID;
        private static bool m_useToDoList;


        private static long sm_ID = 1;

        public OpenTaskList()
        {
            m_openTaskList = new Dictionary<string, OpenTask>();

            SetFolders(); // note: only reads settings, doesn't connect to outlook

        }



        public void SetFolders()
        {
            string strStoreID = "";
            OutlookLib.FolderIDsFromString(TalnenoSetting.TasksFolder, ref m_TalnenoTaskFolderEntryID, ref strStoreID);
            OutlookLib.FolderIDsFromString(TalnenoSetting.CompTasksFolder, ref m_CompletedTaskFolderEntryID, ref strStoreID);
            m_useToDoList = TalnenoSetting.ToDoList;
        }

        // *********************************
        //  -- public properties of the list
        // *********************************

        public int Count => m_openTaskList.Count;

        // *******************************
        //  -- public methods to manage list
        // *******************************

        public OpenTask LookupTask(string taskEntryID)
        {
            OpenTask openTask = null;
            if (StringLib.IsNotNullOrEmpty(ref taskEntryID))
            {
                m_openTaskList.TryGetValue(taskEntryID, value: out openTask);
            }
            return openTask;
        }

        public enum AddTaskCallerID
        {
            AddTask1 = 1,
            AddTask2 = 2,
            AddTask3 = 3,
            AddTask4 = 4,
            AddTask5 = 5
        }

        public OpenTask AddTask(ref Interop.Outlook.TaskItem task, AddTaskCallerID AddID, Interop.Outlook.Inspector inspector = null)
        {
            Assert.AssertFalse(task is null, Assert.AssertIDs.ASSERT_758);
            OpenTask openTask = null;
            var stage = 0;
            {
                try
                {
                    // OUTLOOK 2007 EntryID and Empty tasks fails, but I haven't noticed this in Outlook 2010 
                    // when we are trying to open a new task we get the entry ID as empty.
                    // temporarily put in an id which we will change after the save. 
                    string entryID = task.EntryID;
                    stage = 2;
                    if (string.IsNullOrEmpty(entryID))
                    {
                        entryID = OpenTask.m_prefixNoTaskID + sm_ID;
                        sm_ID += 1L;
                    }
                    stage = 3;
                    openTask = LookupTask(entryID);
                    stage = 4;
                    if (openTask is object)
                    {
                        stage = 5;
                        if (inspector is object)
                        {
                            openTask.Inspector = inspector;
                        }
                    }
                    else
                    {
                        // this is reached when a new task is opened.
                        stage = 7;
                        openTask = new OpenTask(task, inspector, entryID, newTask: false, caller: "OpenTaskList::AddTask");
                        stage = 8;
                        if (openTask.isValid)
                        {
                            m_openTaskList.Add(entryID, openTask);
                        }
                        else
                        {
                            openTask = null;
                        }
                    }
                }
                catch (ArgumentException ex)
                {
                    VBExt.ProjectData.SetProjectError(ex);
                    var errMsg = ex;
                    VBExt.ProjectData.ClearProjectError();
                }
                catch (Exception ex1)
                {
                    VBExt.ProjectData.SetProjectError(ex1);
                    Exception errMsg = ex1;
                    string procedure, message;
                    procedure = "OpenTaskList::AddTask";
                    message = "Stage: " + Conversions.ToString(stage) + ", CallerID: " + AddID.ToString();
                    MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, errMsg);
                    VBExt.ProjectData.ClearProjectError();
                }
            }

            return openTask;
        }


        public bool RemoveTask(OpenTask openTask)
        {
            bool retval;
            openTask.Destruct();

            retval = m_openTaskList.Remove(openTask.TaskID);
            Assert.AssertTrue(retval, Assert.AssertIDs.ASSERT_701);

            return retval;
        }

        public void SubtractSets(ref HashSet<string> result, ref HashSet<string> source, ref HashSet<string> itemsToSubtract)
        {
            foreach (string key in source)
            {
                if (itemsToSubtract.Contains(key) == false)
                {
                    result.Add(key);
                }
            }
        }

        // REFLECTS WHAT IS IN oldList AND WHAT IS IN newList - so that the to do list is updated to shows new system tasks
        public void DetermineNewAndDeleted(HashSet<string> oldList, HashSet<string> newList, HashSet<string> IDsAdded, HashSet<string> IDsDeleted)
        {
            var involvedInBoth = new HashSet<string>();

            foreach (var key in oldList)
            {
                if (newList.Contains(key))
                {
                    involvedInBoth.Add(key);
                }
            }

            SubtractSets(ref IDsAdded, ref newList, ref involvedInBoth);
            SubtractSets(ref IDsDeleted, ref oldList, ref involvedInBoth);
        }

        private void AddToListIfTaskHasEntryID(Interop.Outlook.TaskItem task, HashSet<string> activeTasks)
        {
            if (task is object)
            {
                string entryID = task.EntryID;
                if (StringLib.IsNotBlank(entryID))
                {
                    activeTasks.Add(entryID);
                }
            }
        }

        public void RegenerateList(Interop.Outlook.Application OL)
        {
            // do not call this evertime a task is opened or inspected or worked on!!!!

            if (OL is null)
            {
                return;
            }

            try
            {

                // out test showed this takes 6 secs per 100 tasks!
                // (some were in subfolders and so when language implemented we tried to lookuup the folder path again and again!!!).
                // so here we have to call it only once and we save the results
                HashSet<string> activeTaskList = new HashSet<string>();

                // do a thorough search to recreate a new open tasklist - try to avoid closed tasks remaining in the list.
                // Outlook doesn't allow OnTaskClosed to work 
                // presumably the code gets destroyed with the inspector

                Interop.Outlook.MAPIFolder parentFolder;
                var inspectors = OL.Inspectors;
                var explorers = OL.Explorers;

                if (explorers != null)
                {
                    foreach (Interop.Outlook.Explorer explorer in explorers)
                    {
                        {
                            parentFolder = explorer.CurrentFolder;
                            if (parentFolder != null)
                            {
                                if (parentFolder.DefaultItemType == Interop.Outlook.OlItemType.olTaskItem)
                                {
                                    var selection = explorer.Selection;
                                    bool gotOne = false;
                                    if (selection != null)
                                    {
                                        foreach (var item in selection)
                                        {
                                            Interop.Outlook.TaskItem task = TaskOfInterest(item, TOI_CALLER_ID.TOI_3_RegenerateList, parentFolder, FolderTasksTreatment.ExcludeFolderTasks, explorerFolderOverridesParentFolder: true);
                                            if (task is object)
                                            {
                                                AddToListIfTaskHasEntryID(task, activeTaskList);
                                                if (!gotOne)
                                                {
                                                    gotOne = true;
                                                    Globals.ThisAddIn.AddTasksEventHandler((Interop.Outlook.Folder)parentFolder, "RegenerateList");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                parentFolder = OutlookLib.ActiveExplorerFolder();

                if (!(parentFolder is null) & !(inspectors is null))
                {
                    foreach (Interop.Outlook.Inspector inspector in inspectors)
                    {

                        AddToListIfTaskHasEntryID(TaskOfInterest(inspector.CurrentItem, TOI_CALLER_ID.TOI_4, parentFolder, FolderTasksTreatment.ExcludeFolderTasks, false), activeTaskList);
                    }
                }

                // below now takes 300millisecs vs the 6 secs for 100 task items

                // get rid of destroyed tasks which remain in the list for some reason OR haven't been deleted off the system task list
                HashSet<string> oldTaskItemKeys = new HashSet<string>();
                bool repeat;
                do
                {
                    // repetition is required since we are deleting items from the collection we are iterating over
                    repeat = false;
                    foreach (var kvp in m_openTaskList)
                    {
                        string taskEntryID = kvp.Key;

                        if (VBExt.Operators.CompareString(Strings.Left(taskEntryID, 1), OpenTask.m_prefixNoTaskID, TextCompare: false) != 0)
                        {
                            // don't process the "_no_task_id_#" entries

                            oldTaskItemKeys.Add(taskEntryID);
                        }
                        else
                        {
                            // we have a task that was created when no entry id
                            var openTask = kvp.Value;
                            if (StringLib.IsNotBlank(openTask.EntryIDFromTask) && RemoveTask(openTask))
                            {
                                repeat = true;
                                break;
                            }
                        }
                    }
                } while (repeat);

                HashSet<string> IDsAdded = new HashSet<string>();
                HashSet<string> IDsDeleted = new HashSet<string>();

                DetermineNewAndDeleted(oldTaskItemKeys, activeTaskList, IDsAdded, IDsDeleted);

                // MAKE SURE WE DELETE ANY TASKS IN THE COLLECTION WHICH ARE NOT IN THE NEW COLLECTION
                foreach (string id in IDsDeleted)
                {
                    OpenTask openTask = m_openTaskList[id];
                    if (openTask is object)
                    {
                        RemoveTask(openTask);
                    }
                }

                var MAPI = OL.GetNamespace("MAPI");

                foreach (string id in IDsAdded)
                {
                    try
                    {
                        string entryID = id;
                        object foundItem;
                        foundItem = ItemFromIDignoreNotFound(MAPI, ref entryID);
                        if (foundItem is object)
                        {
                            Interop.Outlook.TaskItem taskItem = (Interop.Outlook.TaskItem)foundItem;
                            AddTask(ref taskItem, AddTaskCallerID.AddTask3);
                        }
                    }
                    catch (System.Runtime.InteropServices.COMException ex)
                    {
                        VBExt.ProjectData.SetProjectError(ex);
                        var ex2 = ex;
                        Assert.Unreachable(ex2.ToString(), Assert.AssertIDs.ASSERT_703);
                        VBExt.ProjectData.ClearProjectError();
                    }
                    catch (Exception ex1)
                    {
                        VBExt.ProjectData.SetProjectError(ex1);
                        Exception ex2 = ex1;
                        Assert.Unreachable(ex2.ToString(), Assert.AssertIDs.ASSERT_704);
                        VBExt.ProjectData.ClearProjectError();
                    }
                }
            }
            catch (Exception ex)
            {
                VBExt.ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                VBExt.ProjectData.ClearProjectError();
            }
        }

        public void ClearOpenTaskList()
        {
            try
            {
                foreach (var kvp in m_openTaskList)
                {
                    kvp.Value.Destruct();
                }
                m_openTaskList.Clear();
            }
            catch (Exception ex)
            {
                VBExt.ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                VBExt.ProjectData.ClearProjectError();
            }
        }

        public static object SafeItemFromID(Interop.Outlook.NameSpace MAPI, ref string entryID, string storeID = "")
        {
            object item = null;
            try
            {
                if (string.IsNullOrEmpty(storeID))
                {
                    item = MAPI.GetItemFromID(entryID);
                }
                else
                {
                    item = MAPI.GetItemFromID(entryID, storeID);
                }
            }
            catch (Exception ex)
            {
                VBExt.ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                VBExt.ProjectData.ClearProjectError();
            }

            return item;
        }

        public object ItemFromIDignoreNotFound(Interop.Outlook.NameSpace MAPI, ref string entryID, string storeID = "")
        {
            object item = null;
            try
            {
                if (string.IsNullOrEmpty(storeID))
                {
                    item = MAPI.GetItemFromID(entryID);
                }
                else
                {
                    item = MAPI.GetItemFromID(entryID, storeID);
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                VBExt.ProjectData.SetProjectError(ex);
                var ex2 = ex;
                if (OutlookLib.ObjectNotFound(ex2))
                {
                    // ignore old task items which have been deleted, and no recovery is possible
                }
                else
                {
                    throw;
                }

                VBExt.ProjectData.ClearProjectError();
            }

            return item;
        }

        #region TaskOfInterest

        public static Interop.Outlook.TaskItem TaskOfInterestDontCheckForTalnenoTasksFolder(object oItem, TOI_CALLER_ID CID)
        {
            string dummymsgClass = null;
            return TaskOfInterest(oItem, CID, null, FolderTasksTreatment.IncludeFolderTasks, true, false, ref dummymsgClass);
        }

        public enum FolderTasksTreatment
        {
            ExcludeFolderTasks = 1,
            IncludeFolderTasks
        }

        public enum TOI_CALLER_ID
        {
            TOI_1 = 1,
            TOI_2,
            TOI_3_RegenerateList,
            TOI_4,
            TOI_5_m_taskItems_ItemAdd,
            TOI_6_m_taskItems_ItemChange,
            TOI_7,
            TOI_NO_ERROR_MESSAGE = 99
    }

        public static Interop.Outlook.TaskItem TaskOfInterest(object oItem, TOI_CALLER_ID CID, Interop.Outlook.MAPIFolder explorerFolder, FolderTasksTreatment folderTasks, bool explorerFolderOverridesParentFolder)
        {
            string dummy = null;
            return TaskOfInterest(oItem, CID, explorerFolder, folderTasks, TalnenoSetting.TalnenoTabAllFolders, explorerFolderOverridesParentFolder, msgClass: ref dummy);

        }

        public static Interop.Outlook.TaskItem TaskOfInterest(object oItem, TOI_CALLER_ID CID, Interop.Outlook.MAPIFolder explorerFolder, FolderTasksTreatment folderTasks, ref string msgClass)
        {
            return TaskOfInterest(oItem, CID, explorerFolder, folderTasks, TalnenoSetting.TalnenoTabAllFolders, false, ref msgClass);
        }


        public enum InterestLevel
        {
            WrongMsgClass = 1,
            NotTaskOfInterest,
            UsesTalnenoFolder,
            AnyTaskFolder,
            HasTalnenoFields,
            BeenDeleted,
            FolderTask,
            ReadError
        }

        /// <summary>
        /// For the given outlook object, returns a taskitem if and only if the taskitem is a normal task which should be on the to do bar.
        /// </summary>
        /// <param name="oItem">can be explorer or inspector</param>
        /// <param name="CID"></param>
        /// <param name="explorerFolder">optional we can pass this in because sometimes we need to read 2 levels deep into the inspector (we're looking for a parent which belongs in an explorer)</param>
        ///<dependencies>g_include_all_task_folders [TalnenoTabAllFolders], </dependencies>
        /// <returns></returns>
        private static Interop.Outlook.TaskItem TaskOfInterest(object oItem, TOI_CALLER_ID CID, Interop.Outlook.MAPIFolder explorerFolder, FolderTasksTreatment folderTasks, bool dontCheckUsesTalnenoFolder, bool explorerFolderOverridesParentFolder, ref string msgClass)
        {
            int err = 0;

            Interop.Outlook.TaskItem retval;
            retval = null;

            InterestLevel result = InterestLevel.WrongMsgClass;


            string quotedSubject = (OutlookObjLib.SafeSubject(oItem));
            if (quotedSubject.Length == 0)
            {
                quotedSubject = "(No subject)";
            }
            quotedSubject = "\"" + quotedSubject + "\"";

            msgClass = Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oItem, null, "MessageClass", new object[] { }, null, null, null));

            string entryID;
            string entryIDtest;

            try
            {
                err = 1;
                retval = oItem as Interop.Outlook.TaskItem;
                if (retval != null)
                {
                    // it is a taskitem and not the prompt dialog
                    err = 2;
                    if (VBExt.Operators.CompareString(msgClass, "IPM.Task", TextCompare: false) != 0 & VBExt.Operators.CompareString(msgClass, "IPM.Task.Talneno", TextCompare: false) != 0)
                    {
                        retval = null;
                        result = InterestLevel.WrongMsgClass;
                    }
                    else
                    {
                        Interop.Outlook.Folder defaultTasksFolder;
                        defaultTasksFolder = null;
                        err = 3;
                        result = InterestLevel.NotTaskOfInterest;
                        if (OutlookLib.IsSettingsTask(retval))
                        {
                            retval = null;
                            result = InterestLevel.NotTaskOfInterest;
                        }
                        else
                        {
                            Interop.Outlook.Folder parentFolder;
                            parentFolder = null;

                            if (explorerFolderOverridesParentFolder)
                            {
                                // we specifically want the explorer folder even if this taskitem has come from somewhere else
                                parentFolder = (Microsoft.Office.Interop.Outlook.Folder)explorerFolder;
                                if (parentFolder == null)
                                {
                                    parentFolder = OutlookObjLib.GetParent(oItem);
                                }
                            }
                            else
                            {
                                parentFolder = OutlookObjLib.GetParent(oItem);

                                if (parentFolder == null)
                                {
                                    parentFolder = (Microsoft.Office.Interop.Outlook.Folder)explorerFolder;
                                }
                            }

                            if (parentFolder == null)
                            {
                                err = 4;
                                defaultTasksFolder = (Microsoft.Office.Interop.Outlook.Folder)GlobalLists.g_nameSpace.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderTasks);

                                // can this occur?
                                err = 5;
                                parentFolder = defaultTasksFolder;
                            }

                            if (parentFolder is object)
                            {
                                if (dontCheckUsesTalnenoFolder)          // trying to speed up performance, because this is used with every context menu item!
                                {
                                    result = InterestLevel.AnyTaskFolder;
                                }
                                else
                                {
                                    err = 7;
                                    string folderID, talnenoFolderID;
                                    folderID = parentFolder.EntryID;
                                    talnenoFolderID = m_TalnenoTaskFolderEntryID;
                                    err = 8;
                                    if (string.IsNullOrEmpty(talnenoFolderID))
                                    {
                                        err = 10;
                                        if (defaultTasksFolder is null)
                                        {
                                            defaultTasksFolder = (Microsoft.Office.Interop.Outlook.Folder)GlobalLists.g_nameSpace.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderTasks);
                                        }

                                        err = 12;
                                        if (defaultTasksFolder is object)
                                        {
                                            talnenoFolderID = defaultTasksFolder.EntryID;
                                        }

                                        err = 14;
                                    }

                                    if ((Strings.StrComp(folderID, talnenoFolderID, CompareMethod.Text) == 0) || Strings.StrComp(folderID, m_CompletedTaskFolderEntryID, CompareMethod.Text) == 0)
                                    {
                                        result = InterestLevel.UsesTalnenoFolder;
                                        err = 16;
                                    }
                                    else if (TalnenoSetting.IncludeTaskSubfolders)
                                    {
                                        err = 17;
                                        // no luck yet, so search parents folders, searching for a match with the talnenoFolder
                                        Microsoft.Office.Interop.Outlook.Folder ancestorFolder = parentFolder.Parent as Microsoft.Office.Interop.Outlook.Folder;
                                        while (ancestorFolder != null)
                                        {
                                            folderID = ancestorFolder.EntryID;
                                            if (Strings.StrComp(folderID, talnenoFolderID, CompareMethod.Text) == 0)
                                            {
                                                result = InterestLevel.UsesTalnenoFolder;
                                                break;
                                            }

                                            ancestorFolder = ancestorFolder.Parent as Microsoft.Office.Interop.Outlook.Folder;
                                        }
                                    }
                                }
                            }

                            if (result == InterestLevel.AnyTaskFolder | result == InterestLevel.UsesTalnenoFolder)
                            {
                                err = 50;
                                //  -  -  - Here we do a little more work to see if it's a folder task and we ignore it
                                try
                                {
                                    Interop.Outlook.UserProperties oProps = retval.UserProperties;

                                    err = 51;
                                    if ((oProps == null))
                                    {
                                        result = InterestLevel.ReadError;
                                        retval = null;
                                    }
                                    else
                                    {
                                        Interop.Outlook.UserProperty oProp;

                                        // if it has this property then it's a folder task and we won't add it
                                        oProp = oProps["@TaskType"];

                                        err = 52;
                                        if (oProp is object)
                                        {
                                            int taskType;
                                            taskType = Conversions.ToInteger(oProp.Value);
                                            if (taskType == (int)TalnenoTask.TALNENO_TASK_TYPE.TTT_FOLDER_TASK | taskType == (int)TalnenoTask.TALNENO_TASK_TYPE.TTT_ROOT_FOLDER_TASK)
                                            {
                                                result = InterestLevel.FolderTask;
                                                if (folderTasks == FolderTasksTreatment.ExcludeFolderTasks)
                                                {
                                                    retval = null;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (System.Runtime.InteropServices.COMException ex)
                                {
                                    VBExt.ProjectData.SetProjectError(ex);
                                    var ex2 = ex;
                                    if (!((CID == TOI_CALLER_ID.TOI_3_RegenerateList | CID == TOI_CALLER_ID.TOI_6_m_taskItems_ItemChange | CID == TOI_CALLER_ID.TOI_5_m_taskItems_ItemAdd) & OutlookLib.ObjectNotFound(ex2)))
                                    {
                                        string title, msg;
                                        title = "[5] TaskOfInterest: [" + CID.ToString() + "] " + quotedSubject + " " + Conversions.ToString(err);
                                        msg = "Outlook reported an error reading User Defined Fields on this task. ";
                                        MsgBoxFuncs.MsgBoxEx(ref title, ref msg, ex2);
                                    }

                                    result = InterestLevel.ReadError;
                                    retval = null;
                                    VBExt.ProjectData.ClearProjectError();
                                }
                            }

                            if (result == InterestLevel.NotTaskOfInterest)
                            {
                                // -----------------------
                                // check if this is a task defined in outlook
                                err = 20;
                                // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
                                Interop.Outlook.UserProperties oProps_customTask = null;

                                err = 20;
                                try
                                {
                                    oProps_customTask = retval.UserProperties;
                                }
                                catch (System.Runtime.InteropServices.COMException ex)
                                {
                                    VBExt.ProjectData.SetProjectError(ex);
                                    var ex2 = ex;
                                    // m_taskItems contains tasks which have been deleted
                                    if (!OutlookLib.ObjectNotFound(ex2))
                                    {
                                        string title, msg;
                                        title = "[2] TaskOfInterest: [" + CID.ToString() + "] " + quotedSubject;
                                        msg = "Outlook reported an error reading this task. ";
                                        MsgBoxFuncs.MsgBoxEx(ref title, ref msg, ex2);
                                    }

                                    VBExt.ProjectData.ClearProjectError();
                                }

                                err = 22;
                                if ((oProps_customTask == null))
                                {
                                    // no user properties
                                    retval = null;
                                    return retval; // no point going any further
                                }
                                else
                                {
                                    err = 24;
                                    Interop.Outlook.UserProperty taskSplit = oProps_customTask["Split"];

                                    err = 25;
                                    if ((taskSplit == null))
                                    {
                                        retval = null;
                                    }
                                    else
                                    {
                                        err = 27;
                                        result = InterestLevel.HasTalnenoFields;
                                    }

                                    err = 29;
                                }


                                err = 30;
                                // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

                                // Check if this is a deleted task by looking at the task folder (m_taskItems still contains deleted tasks, for some strange reason)
                                // but not if its a folder task, when calls from regenerateglobaltasks
                                if ((retval is object) && parentFolder != null)
                                {
                                    Interop.Outlook.Store store;
                                    store = parentFolder.Store;
                                    err = 32;
                                    if ((store != null))
                                    {
                                        Interop.Outlook.Folder trashFolder;
                                        trashFolder = OutlookLib.GetDeletedItemsFolder(store);
                                        err = 34;
                                        if ((trashFolder != null))
                                        {
                                            entryID = parentFolder.EntryID;
                                            entryIDtest = trashFolder.EntryID;

                                            if (OutlookLib.IsSameItem(ref entryID, ref entryIDtest))
                                            {
                                                err = 36;
                                                // this is a deleted item, ignore it!
                                                retval = null;
                                                result = InterestLevel.BeenDeleted;
                                            }
                                        }
                                    }
                                }
                            }
                            parentFolder = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VBExt.ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                string title, msg;

                msg = result.ToString() + " : stage " + err + " [" + msgClass + "]";
                title = "[3] TaskOfInterest [" + CID.ToString() + "]";
                MsgBoxFuncs.MsgBoxEx(ref title, ref msg, ex2);

                VBExt.ProjectData.ClearProjectError();
            }

            return retval;
        }

        #endregion
    }
}
