using Microsoft.Office.Interop.Outlook;
using Microsoft.VisualBasic;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace IxteTix
{
    public class CTE_CREATOR
    {
        // creates multiple CTEs from singled text (for import)
        private Folder m_outputCalFolder;
        private SETTINGS m_rootSettings;
        private TokenProcessor m_tokenEngine;


        public CTE_CREATOR()
        {
            // Constructor
        }

        public int CreateCTEs(ref string CTEsAsText)
        {
            // Creates CTEs from a text input. Returns the number of CTE that are created (hopefully the same as
            // was attempted, but just in case they should not be...)

            int numCreated = 0;
            m_outputCalFolder = OutlookLib.GetOutputCalFolder();
            m_tokenEngine = new TokenProcessor(); // for creating the subject line, if one is not supplied

            try
            {
                SECTION_SETTINGS CTEs = new SECTION_SETTINGS(ref CTEsAsText);
                CTEs.ParseTextIntoSettings();
                m_rootSettings = CTEs.GetUnnamedSection();
                SETTINGS CTEsettings = CTEs.GetFirst();
                while (CTEsettings != null)
                {
                    CreateCTE(ref CTEsettings);
                    CTEsettings = CTEs.GetNext();
                    numCreated += 1;
                }
            }
            catch (SettingsException ex2)
            {
                MsgBoxFuncs.MsgBoxOK("CTE_CREATOR::CreateCTEs::SettingsException\r\nError creating Calendar Task Entry\r\n" + ex2.ExInfo, MessageBoxIcon.Asterisk);
            }
            catch (System.Exception ex)
            {
                string strMethodName = "CTE_CREATOR::CreateCTEs";
                string strMsg = "Error creating Calendar Task Entry";
                MsgBoxFuncs.MsgBoxEx(ref strMethodName, ref strMsg, ex);
            }

            m_tokenEngine.Destruct();

            return numCreated;
        }

        private void CreateCTE(ref SETTINGS CTEsettings)
        {
            // Create a calendar task entry from the collection of supplied settings
            string strVal = "";

            bool isAllDayEvent = CTEsettings.ReadSettingBool("ADE");

            AppointmentItem cte = (AppointmentItem)m_outputCalFolder.Items.Add(Missing.Value);
            TalnenoApp CTEprops = new TalnenoApp(cte, true);
            CTEprops.AddUDFsToNewItem(isAllDayEvent);

            DateTime taskStart = CTEsettings.ReadSettingDate("Start");
            DateTime taskEnd = CTEsettings.ReadSettingDate("End");

            cte.Start = taskStart;
            cte.End = taskEnd;
            cte.BusyStatus = (OlBusyStatus)CTEsettings.ReadSettingInt("BusyStatus");

            // Importance (1 = normal) and Sensitivity (0 = normal)

            int iImportance = CTEsettings.ReadSettingInt("Imp", (int)OlImportance.olImportanceNormal);
            if (iImportance != (int)OlImportance.olImportanceNormal)
            {
                cte.Importance = (OlImportance)iImportance;
            }

            int iSensitivity = CTEsettings.ReadSettingInt("Sens", (int)OlSensitivity.olNormal);
            if (iSensitivity != (int)OlSensitivity.olNormal)
            {
                cte.Sensitivity = (OlSensitivity)iSensitivity;
            }

            strVal = CTEsettings["Cats"];
            if (StringLib.IsNotNullOrEmpty(ref strVal))
            {
                cte.Categories = strVal;
            }

            strVal = CTEsettings["Body"];
            if (StringLib.IsNotNullOrEmpty(ref strVal))
            {
                cte.Body = strVal;
            }

            bool reminderSet = CTEsettings.ReadSettingBool("ReminderSet");
            if (reminderSet)
            {
                int remMins = CTEsettings.ReadSettingInt("RemMins");
                cte.ReminderSet = reminderSet;
                cte.ReminderMinutesBeforeStart = remMins;
            }
            else
            {
                cte.ReminderSet = false;
            }

            // Read the IDs ...

            // Set the UDF values

            CTEprops.SetCreatedByTalneno(CTE_STATUS.CTE_NOT_STARTED, SetUDFcaller.SetUDF_400);                 // MUST ALWAYS SET THIS FIRST
            CTEprops.SetPrevAppStart(taskStart, SetUDFcaller.SetUDF_400);                                       // Always before we ever call AssignTaskSource()
            CTEprops.SetPrevAppEnd(taskEnd, SetUDFcaller.SetUDF_400);
            CTEprops.SetCompleted(false, SetUDFcaller.SetUDF_400);
            CTEprops.SetPrevCompleted(false, SetUDFcaller.SetUDF_400);
            CTEprops.SetPinned(false, SetUDFcaller.SetUDF_400);

            string strIDName = "TaskID" + CTEsettings["TaskID"];
            CTEprops.SetTaskEntryID(m_rootSettings[strIDName], SetUDFcaller.SetUDF_400);

            strIDName = "FolderID" + CTEsettings["FolderID"];
            CTEprops.SetTaskStoreID(m_rootSettings[strIDName], SetUDFcaller.SetUDF_400);

            string settingName = "Project";
            if (CTEsettings.ReadOptionalSettingString(ref settingName, ref strVal, ""))
            {
                CTEprops.SetProject(strVal, SetUDFcaller.SetUDF_400);
            }
            if (isAllDayEvent)
            {
                cte.AllDayEvent = true;
                CTEprops.SetTaskStart(CTEsettings.ReadSettingDate("@TaskStart"), SetUDFcaller.SetUDF_400);
                CTEprops.SetTaskEnd(CTEsettings.ReadSettingDate("@TaskEnd"), SetUDFcaller.SetUDF_400);
                settingName = "Work";
                if (CTEsettings.SettingExists(ref settingName))
                {
                    CTEprops.SetAppWork(CTEsettings.ReadSettingInt("Work"), SetUDFcaller.SetUDF_400);
                }
            }

            // Calculate the subject, if needed
            string strSubject;
            strSubject = CTEsettings["Subject"];
            if (string.IsNullOrEmpty(strSubject))
            {
                TaskItem task = ChangeTrackerHelperLib.GetTask(CTEprops, ChangeTrackerHelperLib.FindTaskID.FT_NO_ALERT_IF_TASK_NOT_FOUND);
                if (task != null)
                {
                    TalnenoTask TT = new TalnenoTask(task, TalnenoTask.CreateID.CID_17);
                    m_tokenEngine.CalcCTEsubject(ref TT, ref CTEprops, ref strSubject);
                    TT.Destruct(TalnenoTask.DestructID.DID_17);
                }
                task = null;
            }
            cte.Subject = strSubject;

            AppLabelProperty.SetAppLabel(cte, CTEsettings.ReadSettingInt("Color")); // only works in Outlook 2010+

            cte.Save();
            cte = null;
        }
    }
}
