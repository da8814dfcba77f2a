using Microsoft.Office.Interop.Outlook;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using static IxteTix.AppLabelProperty;
using static IxteTix.Assert.AssertIDs;

namespace IxteTix
{
    [StandardModule()]
    internal sealed class AppLabelProperty
    {
        private const string MAPI_NAMED_APP_PROP = "00062002-0000-0000-C000-000000000046";
        private const string MAPI_APP_LABEL = "8214";
        private const string MAPI_PT_LONG_TYPE = "0003";
        private const string PROPERTY_ID_SCHEMA_ROOT = "http://schemas.microsoft.com/mapi/id/{";

        private static string PropertyIdSchema(ref string GUID, ref string propID, ref string propType)
        {
            return PROPERTY_ID_SCHEMA_ROOT + GUID + "}/" + propID + propType;
        }

        private static string LabelPropertySchema()
        {
            string guid = MAPI_NAMED_APP_PROP;
            string propID = MAPI_APP_LABEL;
            string propType = MAPI_PT_LONG_TYPE;
            return PropertyIdSchema(ref guid, ref propID, ref propType);
        }


        public static int GetAppLabel(AppointmentItem app)
        {
            // library function for version compatability
            // - see SetAppLabel() for version history

            int label = -1;
            object propValue = app.PropertyAccessor.GetProperty(LabelPropertySchema());
            if (propValue != null && propValue.GetType() == typeof(int))
            {
                label = Conversions.ToInteger(propValue);
            }

            return label;
        }

        public static void SetAppLabel(AppointmentItem app, int label)
        {
            // label = 0-10; you can't delete labels manually in Outlook, so we don't have to
            // label = -1 is used to set any settings to the 'default value' but this function
            // throws an error if used, so we don't need to do the setting

            // VERSION COMPATABILITY
            // Use of 8214 works in Outlook 2010 onwards only
            // ... however, in the testing phase our user base was using 2003, 2007 and 2010.
            // The function gracefully fails for any earlier version.
            // GetAppLabel and SetAppLabel are used directly and indirectly in many places, 
            // but only to change the *colour* of the CTE (i.e. to see them in the Calendar)
            // We accepted this damage; the application still works fine (with respect to Calendar Task Entries!).
            // For this reason this function must behave correctly. This was a major headache.

            if (label != -1)
            {
                Assert.AssertTrue((label >= LabelConstants.MIN_LABEL) & (label <= LabelConstants.MAX_LABEL_EXCL_NO_CTE), ASSERT_726);
                app.PropertyAccessor.SetProperty(LabelPropertySchema(), label);
            }
        }
    }

    public class AppLabel
    {
        public enum SetLabelResult
        {
            SL_NO_CHANGES,
            SL_CHANGES,
            SL_CTE_DELETED
        }
        public enum SetLabelUpdate  // UPDATE EVEN IF
        {
            UPDATE_EVEN_IF_NO_LABEL_DEFNS,
            ONLY_UPDATE_IF_LABEL_DEFNS
        }
        public enum SetLabelDelete // DELETE CTE IF LABEL IS 11
        {
            OK_TO_DELETE_CTE,
            DO_NOT_DELETE_CTE
        }

        /////////////////////////////////////////////////////

        private string[] m_taskAtts;
        private string[] m_catMap;
        private int[] m_labelMap;
        private string m_catPrefix;
        private string m_hrsPrefix;
        private string m_projectPrefix;
        private string m_folderPrefix;
        private string m_priPrefix;
        private string m_outputCalStoreID;


        public AppLabel()
        {
            m_catPrefix = "[Cat] ";
            m_hrsPrefix = "[Hours] ";
            m_projectPrefix = "[Project] ";
            m_priPrefix = "[Priority] ";
            m_folderPrefix = "[Folder] ";

            m_taskAtts = "<Not Started>;<Completed>;<Low Priority>;<Normal Priority>;<High Priority>;<Milestones>;<Overdue>;<Pinned>;<Waiting>;<Recurring>".ToLowerInvariant().Split(Conversions.ToChar(";")); // DO NOT CHANGE THESE WITHOUT CHANGING GetLabel() AS WELL

            ParseLabelMap(TalnenoSetting.LabelMap);
        }

        /////////////////////////////////////////////////////

        public bool IsEmpty()
        {
            return m_labelMap == null || m_labelMap.Length == 0;
        }
        public bool IsNotEmpty()
        {
            return !IsEmpty();
        }

        /////////////////////////////////////////////////////

        private void ParseLabelMap(string strLabelMap)
        {
            string[] labels = null;

            try
            {
                int numLabels = StringLib.CSVparse(strLabelMap, ref labels, ',');
                if (numLabels > 0)
                {
                    Assert.AssertTrue(GlobalFuncs.IsEven(numLabels), ASSERT_721);

                    if (GlobalFuncs.IsOdd(numLabels))
                    {
                        numLabels = numLabels - 1;
                    }

                    m_catMap = new string[numLabels / 2];
                    m_labelMap = new int[numLabels / 2];

                    for (int i = numLabels - 2, n = 0; n <= i; n += 2)
                    {
                        if (int.TryParse(labels[n + 1], out int labelNum))
                        {
                            Assert.AssertTrue((labelNum >= LabelConstants.MIN_LABEL) & (labelNum <= LabelConstants.MAX_LABEL_INCL_NO_CTE), ASSERT_723);
                            m_catMap[n / 2] = labels[n].ToLowerInvariant();
                            m_labelMap[n / 2] = labelNum;

                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                string strMethodName = nameof(ParseLabelMap);
                MsgBoxFuncs.MsgBoxEx(ref strMethodName, ref strLabelMap, ex);
            }
        }

        public int GetLabel(TalnenoTask TT, TalnenoApp CTEprops)
        {
            // derive the label from the current settings
            int label = -1;
            if (m_labelMap != null)
            {
                int defColors = m_labelMap.Length;
                TaskItem task = TT.Task;
                string taskCategories = OutlookLib.GetTaskCategories(task).ToLowerInvariant() + RegionalSettings.g_listSep;

                for (int i = defColors - 1, n = 0; n <= i; n++)
                {
                    string mapLabel = m_catMap[n];
                    label = m_labelMap[n];

                    // 1.	Categories
                    if (((Strings.StrComp(Strings.Left(mapLabel, m_catPrefix.Length), m_catPrefix, CompareMethod.Text) == 0) && taskCategories.IndexOf(mapLabel.Substring(m_catPrefix.Length) + RegionalSettings.g_listSep) >= 0)
                        || ((Strings.StrComp(Strings.Left(mapLabel, m_hrsPrefix.Length), m_hrsPrefix, CompareMethod.Text) == 0) && Strings.StrComp(TT.WorkingHours, mapLabel.Substring(m_hrsPrefix.Length), CompareMethod.Text) == 0))
                    {
                        break;
                    }

                    // 2. Project 
                    string taskProject = TT.TaskProject;
                    if (StringLib.IsNotNullOrEmpty(ref taskProject) && (Strings.StrComp(Strings.Left(mapLabel, m_projectPrefix.Length), m_projectPrefix, CompareMethod.Text) == 0) && (Strings.StrComp(taskProject, mapLabel.Substring(m_projectPrefix.Length), CompareMethod.Text) == 0))
                    {
                        break;
                    }

                    // 3. Folder
                    string fName = TT.FolderName;
                    if ((Strings.StrComp(Strings.Left(mapLabel, m_folderPrefix.Length), m_folderPrefix, CompareMethod.Text) == 0) && (Strings.StrComp(fName, mapLabel.Substring(m_folderPrefix.Length), CompareMethod.Text) == 0))
                    {
                        break;
                    }

                    // 4. Priority
                    else if ((Strings.StrComp(Strings.Left(mapLabel, m_priPrefix.Length), m_priPrefix, CompareMethod.Text) == 0) && (Strings.StrComp(TT.ABC, mapLabel.Substring(m_priPrefix.Length), CompareMethod.Text) == 0))
                    {
                        break;
                    }

                    // 5. Standard Attributes INDEX CORRESPONDS TO m_taskAtts
                    else if ((mapLabel == m_taskAtts[0]) && !CTEprops.Completed ||
                        (mapLabel == m_taskAtts[1]) && CTEprops.Completed ||
                        (mapLabel == m_taskAtts[2]) && (task.Importance == OlImportance.olImportanceLow) ||
                        (mapLabel == m_taskAtts[3]) && (task.Importance == OlImportance.olImportanceNormal) ||
                        (mapLabel == m_taskAtts[4]) && (task.Importance == OlImportance.olImportanceHigh) ||
                        (mapLabel == m_taskAtts[5]) && OutlookLib.IsMilestone(task) ||
                        (mapLabel == m_taskAtts[6]) && OutlookLib.IsOverdue(ref TT) ||
                        (mapLabel == m_taskAtts[7]) && CTEprops.Pinned ||
                        (mapLabel == m_taskAtts[8]) && task.Status == OlTaskStatus.olTaskWaiting)
                    {
                        break;
                    }
                    else
                    {
                        label = 0;
                    }
                }
                Assert.AssertTrue((label >= LabelConstants.MIN_LABEL) & (label <= LabelConstants.MAX_LABEL_INCL_NO_CTE), ASSERT_724);
            }

            return label;
        }

        public int GetLabel(TalnenoApp CTEprops)
        {
            // derive the label from the current settings (for a non-task)
            int label = -1;
            if (m_labelMap != null)
            {

                int defColors = m_labelMap.Length;
                bool completed = CTEprops.Completed;
                for (int i = defColors - 1, n = 0; n <= i; n++)
                {
                    string mapLabel = m_catMap[n];
                    label = m_labelMap[n];

                    // Standard Attributes 
                    // You CANNOT change the order here either
                    if (mapLabel == m_taskAtts[0] && !completed ||
                        mapLabel == m_taskAtts[1] && completed == true ||
                        mapLabel == m_taskAtts[7] && CTEprops.Pinned)
                    {
                        break;
                    }
                    else
                    {
                        label = 0;
                    }
                }
                Assert.AssertTrue((label >= LabelConstants.MIN_LABEL) & (label <= LabelConstants.MAX_LABEL_INCL_NO_CTE), ASSERT_725);
            }

            return label;
        }

        public int GetAppLabel(TalnenoTask TT, TalnenoApp CTEprops)
        {
            int theLabel;
            if (TT.IsInitialised())
            {
                theLabel = GetLabel(TT, CTEprops);
            }
            else
            {
                theLabel = GetLabel(CTEprops);
            }
            return theLabel;
        }

        public SetLabelResult SetAppLabel(TalnenoTask TT, TalnenoApp CTEprops, SetLabelUpdate updateMode, SetLabelDelete deleteMode)
        {
            SetLabelResult result = SetLabelResult.SL_NO_CHANGES;
            int stage = 1;
            try
            {
                int originalLabel = CTEprops.Label;
                int appLabel = GetAppLabel(TT, CTEprops);

                stage = 2;
                if (updateMode == SetLabelUpdate.UPDATE_EVEN_IF_NO_LABEL_DEFNS && appLabel == -1)
                {
                    appLabel = 0;
                }


                if (appLabel == LabelConstants.MAX_LABEL_INCL_NO_CTE) // delete it
                {
                    if (deleteMode == SetLabelDelete.OK_TO_DELETE_CTE)
                    {
                        stage = 3;
                        AppointmentItem app = CTEprops.Appointment;
                        CTEprops.Destruct();
                        OutlookLib.PermanentlyDelete(app);
                        result = SetLabelResult.SL_CTE_DELETED;
                    }
                }
                else if (appLabel >= 0)
                {
                    if (appLabel != originalLabel)
                    {
                        stage = 4;
                        CTEprops.SetLabel(appLabel);
                        result = SetLabelResult.SL_CHANGES;
                    }
                }
            }
            catch (System.Exception ex)
            {
                string strMethodName = "SetAppLabel";
                string strMsg2 = "Stage: " + stage.ToString();
                MsgBoxFuncs.MsgBoxEx(ref strMethodName, ref strMsg2, ex);
            }

            return result;
        }
    }
}
