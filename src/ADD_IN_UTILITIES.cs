using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook.Extensions;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;

namespace IxteTix
{
    // Interface for subroutine calls from sibling Application rather than functions returning an object
    [Guid("3E376397-F1A3-432C-8EB7-A1F2DB8D9AF3")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAddInUtilities
    {
        void ReloadOptions();
        void TalnenoUpdateStart();
        void TalnenoUpdateEnd();
        void ClearOpenTaskList();
        void RegenerateList();
        void UpdateCTElabels(bool updateEvenIfNoColorDefinitions);
        void ClearDBWin();
        void DisplayDBWin();
        void SetFormPage();
        void SetFolderID(ref string folderID);
        void SetExplorerFolder();
        void CopyStringToNote(ref string subj, ref string body);
        int CreateCTEs(string CTEsAsText);
        int DeleteCTEs(string CTEIdlist);
        int UpdateTasks(string taskList);
        int GetSelectionInfo();   // returns an Integer, but can be decoded into a ContextMenuHelper.SelectionInfo with Decode
        string GetTaskInfo(int whichInfo); // returns a string, but defined as a function here as could not find a way to return a string to sibiling without crashing if no return value defined
        string Version { get;  } // returns a string
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class AddInUtilities : IAddInUtilities
    {

        private string m_folderID;
        private ThisAddIn m_thisAddIn;
        public AddInUtilities(ThisAddIn thisAddIn)
        {
            this.m_thisAddIn = thisAddIn;
        }



        public void ReloadOptions()
        {
            try
            {
                TalnenoSettingsTask.ReloadSettings();
                Globals.ThisAddIn.ClearAllFolderRelatedEventHandles();
                Globals.ThisAddIn.SetupItemsEventHandlers();
                ChangeTrackerHelperLib.ReloadAppLabel();
                GlobalLists.g_openTaskList.SetFolders();    // show or clear the UI talnenos
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public void TalnenoUpdateStart()
        {
            GlobalLists.g_eventMgr.RescheduleStarted();
        }

        public void TalnenoUpdateEnd()
        {
            GlobalLists.g_eventMgr.RescheduleFinished();
        }


        public void ClearOpenTaskList()
        {
            GlobalLists.g_openTaskList.ClearOpenTaskList();
        }

        public void RegenerateList()
        {
            GlobalLists.g_openTaskList.RegenerateList(GlobalLists.g_Outlook);
        }

        public void UpdateCTElabels(bool updateEvenIfNoColorDefinitions)
        {
           Globals.ThisAddIn.UpdateCTElabels(updateEvenIfNoColorDefinitions);
        }


        public void ClearDBWin()
        {
        }

        public void DisplayDBWin()
        {
        }

        void IAddInUtilities.SetFormPage()
        {

            try
            {
                Outlook.Inspector insp = GlobalLists.g_Outlook.ActiveInspector();

                if (insp != null)
                {
                    Outlook.Pages pages = (Outlook.Pages)insp.ModifiedFormPages;

                    Outlook._TaskItem itm = insp.CurrentItem as Outlook.TaskItem;
                    if (itm != null)
                    {
                        insp.SetCurrentFormPage("TalnenoFormRegion");
                    }
                }
                insp = null;
            }

            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            GC.Collect();
        }


        public void SetFolderID(ref string folderID)
        {
            m_folderID = folderID;
        }

        void IAddInUtilities.SetExplorerFolder()
        {

            try
            {
                if ((GlobalLists.g_Outlook.ActiveExplorer() != null) && (StringLib.IsNotNullOrEmpty(ref m_folderID)))
                {
                    Outlook.Folder targetFolder =   (Outlook.Folder) GlobalLists.g_nameSpace.GetFolderFromID(m_folderID); 
                    if ((targetFolder != null)) GlobalLists.g_Outlook.ActiveExplorer().CurrentFolder = targetFolder;
                    targetFolder = null;
                }
            }

            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            GC.Collect();
        }


        public void CopyStringToNote(ref string subj, ref string body)
        {

        }




        public int CreateCTEs(string CTEsAsText)
        {
            string errCaller = "CreateCTEs";
            CopyStringToNote(ref errCaller,  ref CTEsAsText);
            return new CTE_CREATOR().CreateCTEs(ref CTEsAsText);
        }


        public int DeleteCTEs(string CTEIDlist)
        {
            int deletedCount = 0;
            string errCaller = "DeleteCTEs";
            CopyStringToNote(ref errCaller, ref CTEIDlist);

            try
            {
                if (StringLib.IsNotNullOrEmpty(ref CTEIDlist))
                {
                    int notDeletedCount = 0;
                    string[] allIDs = CTEIDlist.Split('\n');

                    if (allIDs.Length > 0)
                    {
                        string id;
                        Outlook.AppointmentItem appt;

                        string outputStoreID = TalnenoSetting.OutputCalFolderStoreID;
                        string oldOutputStoreID = TalnenoSetting.PreviousOutputCalFolderStoreID;
                        foreach (var CTE_entryID in allIDs)
                        {
                            id = CTE_entryID;
                            notDeletedCount += 1;
                            string storeID = outputStoreID;

                            appt = OutlookLib.SafeAppFromID(ref id, ref storeID);
                            if (appt == null)
                            {
                                storeID = oldOutputStoreID;   // if setting has been changed, check old setting for appointment
                                appt = OutlookLib.SafeAppFromID(ref id, ref storeID);
                            }


                            if (appt != null)
                            {
                                if (OutlookLib.PermanentlyDelete(appt, ref id, storeID))
                                {
                                  notDeletedCount -= 1;
                                  deletedCount += 1;
                                }
                            }
                        }
                    }



                    if (notDeletedCount > 0)
                    {
                         MsgBoxFuncs.MsgBoxOK("Unable to delete the previous task entries from Outlook's calendar folder. Check that:\\n\\n1. You have Delete permission for this folder.\\n2. Only one instance of Outlook is running.\\n3. No task entries are open, either on this or a different computer.\\n4. There are no synchronization conflicts in your calendar. If there are, these need to be resolved before running Talneno.\\n\\nIf the problem persists, it may be a one-off issue. Try deleting the calendar task entries manually, then restarting Outlook, and then running Talneno again.", MessageBoxIcon.Asterisk);
                    }
                }
            }

            catch (SettingsException ex)
            {
                ProjectData.SetProjectError(ex);
                var SettingsEx = ex;
                MsgBoxFuncs.MsgBoxOK("DeleteCTEs::SettingsException\r\nError deleting Calendar Task Entries\r\n" + SettingsEx.ExInfo, MessageBoxIcon.Asterisk);
                ProjectData.ClearProjectError();
            }


            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                string procedure = "DeleteCTEs";
                string message = "Error deleting Calendar Task Entries";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
                ProjectData.ClearProjectError();
            }

            return deletedCount;

        } // end DeleteCTEs

        public int UpdateTasks(string taskList)
        {
            string errCaller = "UpdateTasks";
            CopyStringToNote(ref errCaller, ref taskList);

            return  ChangeTrackerHelperLib.UpdateTasks(taskList);   // Returns taskChangeCount = -1 if error , or 0 or greater when all ok
        }


        public int GetSelectionInfo()
        {
            return ContextMenuHelper.GetSelectionInfo().Encode();
        }

        public string GetTaskInfo(int whichInfo)
        {
            string  retVal = ""; // annoying that this function has to return a value now that int and string types allowed in COM AddInUtilities
            switch (whichInfo)
            {
                case 1:
                     retVal = OutlookLib.GetTaskCategories();
                     break;
                case 2:
                     retVal = OutlookLib.GetTaskProjects();
                     break;
                 case 3:
                     retVal = OutlookLib.GetTaskPriorityLetters();
                     break;

                 default:
                     MsgBoxFuncs.MsgBoxOK("GetTaskInfo invalid whichInfo: " + whichInfo, MessageBoxIcon.Asterisk);
                     break;
            }
            return retVal;

        }


        public string  Version
        {
           get
            {
                string retVal;
                try
                {
                    retVal = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                catch (System.Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    retVal = "5.0";
                    ProjectData.ClearProjectError();
                }
                return retVal;
            }

        }


    } // end Class AddInUtilities

}// end Namespace
