using Microsoft.Office.Interop.Outlook;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace IxteTix
{

    public class ExplorerTracker
    {
        //  Monitors current explorer events to choose what to do above CTE and Talneno refresh and tracking/highlighting

        private Microsoft.Office.Interop.Outlook.Application m_Outlook;
        private Microsoft.Office.Interop.Outlook.Explorer _m_explorer;
        private Microsoft.Office.Interop.Outlook.Explorer m_explorer
        {
            get
            {
                return _m_explorer;
            }
            set
            {
                if (_m_explorer != null)
                {
                    ((ExplorerEvents_10_Event)_m_explorer).Close -= m_Explorer_Close;
                    ((ExplorerEvents_10_Event)_m_explorer).FolderSwitch -= m_Explorer_FolderSwitch;
                    ((ExplorerEvents_10_Event)_m_explorer).SelectionChange -= m_Explorer_SelectionChange;
                    ((ExplorerEvents_10_Event)_m_explorer).BeforeItemPaste -= m_explorer_BeforeItemPaste;
                }
                _m_explorer = value;
                if (_m_explorer != null)
                {
                    ((ExplorerEvents_10_Event)_m_explorer).Close += m_Explorer_Close;
                    ((ExplorerEvents_10_Event)_m_explorer).FolderSwitch += m_Explorer_FolderSwitch;
                    ((ExplorerEvents_10_Event)_m_explorer).SelectionChange += m_Explorer_SelectionChange;
                    ((ExplorerEvents_10_Event)_m_explorer).BeforeItemPaste += m_explorer_BeforeItemPaste;
                }
            }
        }
        private int m_ID;  // used in case closed while event is running

        private bool m_taskTrackingOn;  // currenntly displaying Task items
        private bool m_CTEtrackingOn;   // currenntly displaying Appointment items


        public ExplorerTracker(Microsoft.Office.Interop.Outlook.Application OL, Microsoft.Office.Interop.Outlook.Explorer Explorer, int ID)
        {
            m_Outlook = OL;
            m_explorer = Explorer;
            m_ID = ID;

            m_taskTrackingOn = false;
            m_CTEtrackingOn = false;

            if(Explorer != null) CheckTracking(Explorer.CurrentFolder);

        }


        private void CheckTracking(MAPIFolder currentFolder)
        {
            if (currentFolder != null)
            {
                Microsoft.Office.Interop.Outlook.OlItemType itemType = currentFolder.DefaultItemType;

                m_taskTrackingOn = (itemType == OlItemType.olTaskItem);
                m_CTEtrackingOn = (itemType == OlItemType.olAppointmentItem);
            }
        }


        private void m_Explorer_Close()
        {
            try
            {
                GlobalLists.g_explorerList.Remove(m_ID);
                m_explorer = null;
                m_Outlook = null;

            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                string procedure = "m_Explorer_Close";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
                ProjectData.ClearProjectError();
            }
        }

#pragma warning restore 0168

        private void m_Explorer_FolderSwitch()
        {
            try
            {
                CheckTracking(m_explorer.CurrentFolder);
                GlobalLists.g_openTaskList.RegenerateList(m_Outlook);
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                string procedure = "m_Explorer_FolderSwitch";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
                ProjectData.ClearProjectError();
            }
       }

#pragma warning restore 0168


        // Changing from one Task item to another causes m_explorer_SelectionChange to be triggered, but doesn't trigger OpenFormRegion_PageClose.
        // If a form region is open the menu should be refreshed upon changing from one Task item to another.
        private void m_Explorer_SelectionChange()
        {

            int lineSeg = 2;    // for debugging
            try
            {
                // for changeTracker and TalnenoReschedule buttons
                if (this.m_taskTrackingOn == true)
                {
                    GlobalLists.g_openTaskList.RegenerateList(m_Outlook);
                    lineSeg = 4;    // for debugging
                } 

                // CTE window exception events - Does this also trigger if a task form region clearsFlag - does that matter as the event handlers look for a period from which they ignore events?
                else if (this.m_CTEtrackingOn  == true)
                {

                    object viewObj = this.m_explorer.CurrentView;
                    lineSeg = 5;    // for debugging
                    if ((viewObj != null))
                    {
                        Microsoft.Office.Interop.Outlook.View cView = (Microsoft.Office.Interop.Outlook.View)viewObj;
                        lineSeg = 7;    // for debugging
                        if (cView.ViewType == OlViewType.olTableView)
                        {
                            lineSeg = 8;    // for debugging
                            GlobalLists.g_eventMgr.CancelIgnoreEvents(UI_EVENT.CTE_CHANGE_SELECTION);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                string procedure = "m_Explorer_SelectionChange";
                string message = lineSeg.ToString();
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
                ProjectData.ClearProjectError();
            }
        }


#pragma warning restore 0168

        // Setting any Talneno CTE event handlers to ignore state doesn't stop the ctrl+v paste event.  Could add a pastedAppointmentItem event handler and delete item and show warning.
        private void m_explorer_BeforeItemPaste(ref object ClipboardContent, MAPIFolder Target, ref bool Cancel)
        {
            if (this.m_CTEtrackingOn == true) GlobalLists.g_eventMgr.CancelIgnoreEvents(UI_EVENT.CTE_PASTE);
        }

    }

    public class ExplorerList
    {
        //  Holds the state of open explorers (Task items/CTE tracking states)

        // assert for duplicate explorer ? I think each instance has a unique key, which does not change in any operation (from Microsoft's docs on the Outlook Explorers collection)
        // I think that the unique key is the getHashCode value

        private Microsoft.Office.Interop.Outlook.Application m_Outlook;  // needed to regenerate list when reset
        private Dictionary<int, ExplorerTracker> m_expList;

        private static int sm_expID = 1;

        public ExplorerList(Microsoft.Office.Interop.Outlook.Application OL)
        {
            m_expList = new Dictionary<int, ExplorerTracker>();
            m_Outlook = OL;
        }
  
        public void AddExplorer(Microsoft.Office.Interop.Outlook.Explorer Explorer)
        {
           m_expList.Add(sm_expID, new ExplorerTracker(this.m_Outlook, Explorer, sm_expID));
           sm_expID += 1;
        }

        public void Remove(int expID)
        {
            Assert.AssertTrue( m_expList.Remove(expID), Assert.AssertIDs.ASSERT_702);
        }

    }


} // end Namespace
