using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Outlook = Microsoft.Office.Interop.Outlook;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace IxteTix
{
    public  class TalnenoTaskFolders
    {
        private Outlook.Folders _m_taskFolders;
        private Outlook.Folders m_taskFolders
        {
            get
            {
                return _m_taskFolders;
            }
            set
            {
                if (_m_taskFolders != null)
                {
                    _m_taskFolders.FolderAdd -= m_taskFolders_FolderAdd;
                    _m_taskFolders.FolderRemove -= m_taskFolders_FolderRemove;
                }
                _m_taskFolders = value;
                if (_m_taskFolders != null)
                {
                    _m_taskFolders.FolderAdd += m_taskFolders_FolderAdd;
                    _m_taskFolders.FolderRemove += m_taskFolders_FolderRemove;
                }
            }
        }
        private string m_folderEntryID;


        public TalnenoTaskFolders(Outlook.Folder taskFolder)
        {
            m_folderEntryID = taskFolder.EntryID;
            m_taskFolders = taskFolder.Folders;
        }

        public string FolderEntryID
        {
           get { return m_folderEntryID; }
        }

        public void NullTaskFolders()
        {
            m_taskFolders = null;
        }

        private string FolderTaskSearchString()
        {
             // [@TaskType] = TTT_FOLDER_TASK (16)
             //  Based on EmailModule.m_moveAttachments.FolderSearchString();
             return "[" + TaskUDFs.UDFTaskType + "] = " + (int)TalnenoTask.TALNENO_TASK_TYPE.TTT_FOLDER_TASK;
        }


        // Recusrively search subfolders of folderToSearch for existing folder task (i.e. a UDF value for FolderID)
        private string SearchForFolderTask(Outlook.Folder folderToSearch, ref string folderEntryID)
        {
            string entryIDfound = "";
            
            try
            {

            // Search subfolders at this level for a folder task with a Folder ID 
            if (folderToSearch != null)
            {
                Outlook.Table tasksInFolder = folderToSearch.GetTable(FolderTaskSearchString());

            if ( tasksInFolder != null  && tasksInFolder.GetRowCount() > 0)
            {
                    Outlook.Columns cols = tasksInFolder.Columns;
                    cols.RemoveAll();
                    cols.Add("EntryID");
                    cols.Add("@FolderID");

                    while ( !tasksInFolder.EndOfTable)
                    {
                        object[] itemRow = ((object[])(tasksInFolder.GetNextRow().GetValues()));
                        string folderID = Conversions.ToString(itemRow[1]);

                        if (OutlookLib.IsSameItem(ref folderID, ref folderEntryID))  // folderID = entryID of task folder - e.g if value found is empty Strings.Compare() != 0
                        {
                            entryIDfound = Conversions.ToString(itemRow[0]);
                            break;
                        }
                    }

            }
            }


                // If not found on this level, drill into next level down here
                if (string.IsNullOrEmpty(entryIDfound))
                {
                    Outlook.Folders subfolders = folderToSearch.Folders;

                    foreach (Outlook.Folder SubFolder in subfolders)   // GetEnumerator used
                    {
                        if(SubFolder.DefaultItemType == Outlook.OlItemType.olTaskItem)
                        {
                            entryIDfound =  SearchForFolderTask(SubFolder,  ref folderEntryID);
                            if (StringLib.IsNotNullOrEmpty(ref entryIDfound)) break;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            return entryIDfound;

        }  // end SearchForTask(Folder folderToSearch, ref string folderEntryID)


        // Search entire folder task folder for folder task matching folder in unmovableFolderList
        // When moving a folder and its subfolders to inside another folder that already has a PCx folder, then the PCx is not appearing due to this folder's event's getting detached
        // On moving and inbox with subfolders into a task PCx folder: 
        // no initial add event on moving inbox (the folder and folder task both created with this event)
        // add event on moving sub-subfolder (this also adds the folder task, as sub-subfolder at top level)
        // add event on moving sub-folder (this finds folder task (did not at top-level as the sub-subfolder has not been moved yet), and so does not move folder task, leaving the ssub-ubfolder one out of place.
        private bool SearchForAndMoveExistsingFolderTask(Outlook.MAPIFolder destinationFolder)
        {
            // the destination folder moves from inbox tasks folder, to pcx folder tasks folder
 
            bool returnVal = false;

            try
            {
                string folderEntryID = destinationFolder.EntryID;

                string folderTaskEntryID = SearchForFolderTask(OutlookLib.GetTasksFolder(), ref folderEntryID);
                if (StringLib.IsNotNullOrEmpty(ref folderTaskEntryID))
                {

                    Outlook.TaskItem folderTask = (Outlook.TaskItem)GlobalLists.g_nameSpace.GetItemFromID(folderTaskEntryID);
                    if (folderTask != null)
                    {
                        Outlook.Folder parentFolder  =  (Outlook.Folder) destinationFolder.Parent;
                        if (OutlookLib.DifferentFolders(parentFolder, folderTask.Parent))
                        {
                            folderTask.Move(parentFolder);
                            returnVal = true;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                string procedure = "SearchForAndMoveExistsingFolderTask";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
                ProjectData.ClearProjectError();
            }

            GC.Collect();

            return returnVal;

        }  // end SearchForExistsingFolderTask


        public void m_taskFolders_FolderAdd(Outlook.MAPIFolder Mfolder)
        {

            Outlook.Folder folder;
            try
            {
                if (GlobalLists.g_ignoreNextAddFolderEvent)
                {
                    GlobalLists.g_ignoreNextAddFolderEvent = false;
                    return;
                }

                if (Mfolder.DefaultItemType == Outlook.OlItemType.olTaskItem)
                {
                    folder = (Outlook.Folder)Mfolder;

                    TalnenoTask.AddUDFsToFolder(folder);   // Sets the stickyUDFs, including: Project folder name, and UDFs inc. required UDFs

                    if (!SearchForAndMoveExistsingFolderTask(folder))   // Move folder task from search folder if found, and reset flag.
                    {

                        if (TalnenoSetting.IncludeTaskSubfolders == true)
                        {
                            // Search to see if folder task already exists
                            string folderEntryID = folder.EntryID;
                            string folderTaskEntryID = SearchForFolderTask(OutlookLib.GetTasksFolder(), ref folderEntryID);

                            if (string.IsNullOrEmpty(folderTaskEntryID))
                            {
                                OutlookLib.CreateFolderTask(folder);
                                Globals.ThisAddIn.AddTaskFoldersEventHandler(folder);
                                Globals.ThisAddIn.AddTasksEventHandler(folder, "m_taskFolders_FolderAdd");
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError( ex);
                string procedure = "m_taskFolders_FolderAdd";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
                ProjectData.ClearProjectError();
            }
        }



        private void m_taskFolders_FolderRemove()
        {
            try
            {
                Outlook.Folder parentFolder = (Outlook.Folder)m_taskFolders.Parent;   // the tasks folder the folder is being removed from
                if ((parentFolder != null))
                {
                    Outlook.Table foldersInFolderTasks = parentFolder.GetTable(FolderTaskSearchString());
                    if (foldersInFolderTasks != null && foldersInFolderTasks.GetRowCount() > 0)
                    {
                        Outlook.Columns cols = foldersInFolderTasks.Columns;
                        cols.RemoveAll();
                        cols.Add("EntryID");
                        cols.Add("@FolderID");


                        while (!foldersInFolderTasks.EndOfTable)
                        {
                            object[] itemRow = ((object[])(foldersInFolderTasks.GetNextRow().GetValues()));
                            string linkedTaskFolderID = Conversions.ToString(itemRow[1]);

                            bool ToBeDeleted = false;

                            if (StringLib.IsNotNullOrEmpty(ref linkedTaskFolderID))
                            {
                                Outlook.Folder linkedFolder = null;
                                try { linkedFolder = (Outlook.Folder)GlobalLists.g_nameSpace.GetFolderFromID(linkedTaskFolderID); }
                                catch (Exception) { }   // not found: the folder is gone
                                if ( linkedFolder  ==  null )
                                {
                                    ToBeDeleted = true;
                                }
                                else
                                {
                                    if (OutlookLib.IsInDeletedItemsFolder(linkedFolder)) ToBeDeleted = true;

                                }
                            }

                            if (ToBeDeleted)
                            {
                                string linkedTaskEntryID = Conversions.ToString(itemRow[0]);
                                ((Outlook.TaskItem)GlobalLists.g_nameSpace.GetItemFromID(linkedTaskEntryID)).Delete();
                                Globals.ThisAddIn.RemoveTaskFoldersEventHandler(ref linkedTaskFolderID);

                            }
                        }
                    }
                }

                GC.Collect();
            }


            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                string procedure = "m_taskFolders_FolderRemove";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
                ProjectData.ClearProjectError();
            }
        }


    }  // end Class
}  // end namespace
