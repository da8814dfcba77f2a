using Microsoft.Office.Interop.Outlook;
using System;
using System.Windows.Forms;
using Exception = System.Exception;

namespace IxteTix
{
    // Wraps a calendar task entry (CTE): an appointment in the output calendar that stands for scheduled work on a task,
    // and its Talneno fields (AppointmentUDFs). Setters don't save; callers save.
    public class TalnenoApp : OutlookUDF
    {
        private AppointmentItem m_app;
        private UserProperties m_UDFs;
        private bool m_createIfNotPresent;

        private static int m_justTwo = 0;

        public TalnenoApp(AppointmentItem CTE, bool createIfNotPresent)
        {
            m_createIfNotPresent = createIfNotPresent;
            SetAppointment(CTE);
        }

        public void SetAppointment(AppointmentItem CTE)
        {
            Assert.AssertTrue(CTE != null, Assert.AssertIDs.ASSERT_707);
            m_app = CTE;
            m_UDFs = CTE.UserProperties;
        }

        public void Destruct()
        {
            m_UDFs = null;
            m_app = null;
        }

        public AppointmentItem Appointment
        {
            get { return m_app; }
        }

        public void Save()
        {
            m_app.Save();
        }

        public bool IsCTE()
        {
            CTE_STATUS status = (CTE_STATUS)ReadIntegerUDF(m_UDFs, AppointmentUDFs.UDFCreatedByTalneno, GetUDFcaller.GetUDF_1);
            return status == CTE_STATUS.CTE_NOT_STARTED || status == CTE_STATUS.CTE_COMPLETED;
        }

        public bool IsNotCTE()
        {
            return !IsCTE();
        }

        // A CTE's fields are all there, with their types (the all-day ones too on an all-day CTE).
        public bool UDFsOK()
        {
            bool ok = true;
            foreach (var udf in CTEudfs(m_app.AllDayEvent))
            {
                CheckOrAddUDFresult result = CheckOrAddUDFresult.UDFok;
                string UDFname = udf.Key;
                ok &= CheckOrAddUDF(ref result, ref m_UDFs, ref UDFname, udf.Value, false) != null && result == CheckOrAddUDFresult.UDFok;
            }
            return ok;
        }

        public void AddUDFsToFolder()
        {
            Folder folder = OutlookObjLib.GetParent(m_app);
            if (folder != null)
            {
                foreach (var udf in CTEudfs(true))
                {
                    try
                    {
                        folder.UserDefinedProperties.Add(udf.Key, udf.Value);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        public void AddUDFsToItem(bool allDayEventUDFs)
        {
            foreach (var udf in CTEudfs(allDayEventUDFs))
            {
                CheckOrAddUDFresult result = CheckOrAddUDFresult.UDFok;
                string UDFname = udf.Key;
                CheckOrAddUDF(ref result, ref m_UDFs, ref UDFname, udf.Value, true);
            }
        }

        public void AddUDFsToNewItem(bool isAllDayEvent)
        {
            AddUDFsToFolder();
            AddUDFsToItem(isAllDayEvent);
        }

        private static System.Collections.Generic.Dictionary<string, OlUserPropertyType> CTEudfs(bool allDayEventUDFs)
        {
            var udfs = new System.Collections.Generic.Dictionary<string, OlUserPropertyType>
            {
                { AppointmentUDFs.UDFCreatedByTalneno, OlUserPropertyType.olInteger },
                { AppointmentUDFs.UDFTaskEntryID, OlUserPropertyType.olText },
                { AppointmentUDFs.UDFTaskStoreID, OlUserPropertyType.olText },
                { AppointmentUDFs.UDFCompleted, OlUserPropertyType.olYesNo },
                { AppointmentUDFs.UDFPrevCompleted, OlUserPropertyType.olYesNo },
                { AppointmentUDFs.UDFPinned, OlUserPropertyType.olYesNo },
                { AppointmentUDFs.UDFPrevAppStart, OlUserPropertyType.olDateTime },
                { AppointmentUDFs.UDFPrevAppEnd, OlUserPropertyType.olDateTime },
            };
            if (allDayEventUDFs)
            {
                udfs.Add(AppointmentUDFs.UDFAppWork, OlUserPropertyType.olDuration);
                udfs.Add(AppointmentUDFs.UDFAppTaskStart, OlUserPropertyType.olDateTime);
                udfs.Add(AppointmentUDFs.UDFAppTaskEnd, OlUserPropertyType.olDateTime);
            }
            return udfs;
        }

        private void SetUDF(string UDFname, OlUserPropertyType UDFtype, object newValue, SetUDFcaller caller)
        {
            CheckOrAddUDFresult udfResult = default;
            bool addUDF = m_createIfNotPresent;
            try
            {
                WriteUDF(ref udfResult, m_UDFs, UDFname, UDFtype, newValue, ref addUDF, caller);
            }
            catch (Exception ex)
            {
                if (m_justTwo < 2)
                {
                    m_justTwo++;
                    MsgBoxFuncs.MsgBoxOK("Calendar task entry: " + UDFerrMsg(m_app, ex, UDFname, caller), MessageBoxIcon.Exclamation);
                }
            }
        }

        public void SetCreatedByTalneno(CTE_STATUS value, SetUDFcaller caller)
        {
            SetUDF(AppointmentUDFs.UDFCreatedByTalneno, OlUserPropertyType.olInteger, (int)value, caller);
        }

        public string TaskEntryID
        {
            get { return ReadTextUDF(m_UDFs, AppointmentUDFs.UDFTaskEntryID, GetUDFcaller.GetUDF_2); }
        }

        public void SetTaskEntryID(string value, SetUDFcaller caller)
        {
            SetUDF(AppointmentUDFs.UDFTaskEntryID, OlUserPropertyType.olText, value, caller);
        }

        public string TaskStoreID
        {
            get { return ReadTextUDF(m_UDFs, AppointmentUDFs.UDFTaskStoreID, GetUDFcaller.GetUDF_3); }
        }

        public void SetTaskStoreID(string value, SetUDFcaller caller)
        {
            SetUDF(AppointmentUDFs.UDFTaskStoreID, OlUserPropertyType.olText, value, caller);
        }

        public bool Completed
        {
            get { return ReadBoolUDF(m_UDFs, AppointmentUDFs.UDFCompleted, GetUDFcaller.GetUDF_4); }
        }

        public bool NotStarted
        {
            get { return !Completed; }
        }

        public void SetCompleted(bool value, SetUDFcaller caller)
        {
            SetUDF(AppointmentUDFs.UDFCompleted, OlUserPropertyType.olYesNo, value, caller);
        }

        public bool PrevCompleted
        {
            get { return ReadBoolUDF(m_UDFs, AppointmentUDFs.UDFPrevCompleted, GetUDFcaller.GetUDF_5); }
        }

        public void SetPrevCompleted(bool value, SetUDFcaller caller)
        {
            SetUDF(AppointmentUDFs.UDFPrevCompleted, OlUserPropertyType.olYesNo, value, caller);
        }

        public bool Pinned
        {
            get { return ReadBoolUDF(m_UDFs, AppointmentUDFs.UDFPinned, GetUDFcaller.GetUDF_6); }
        }

        public void SetPinned(bool value, SetUDFcaller caller)
        {
            SetUDF(AppointmentUDFs.UDFPinned, OlUserPropertyType.olYesNo, value, caller);
        }

        public DateTime PrevAppStart
        {
            get { return ReadDateUDF(m_UDFs, AppointmentUDFs.UDFPrevAppStart, GetUDFcaller.GetUDF_7); }
        }

        public void SetPrevAppStart(DateTime value, SetUDFcaller caller)
        {
            SetUDF(AppointmentUDFs.UDFPrevAppStart, OlUserPropertyType.olDateTime, value, caller);
        }

        public DateTime PrevAppEnd
        {
            get { return ReadDateUDF(m_UDFs, AppointmentUDFs.UDFPrevAppEnd, GetUDFcaller.GetUDF_8); }
        }

        public void SetPrevAppEnd(DateTime value, SetUDFcaller caller)
        {
            SetUDF(AppointmentUDFs.UDFPrevAppEnd, OlUserPropertyType.olDateTime, value, caller);
        }

        public int AppWork
        {
            get { return ReadIntegerUDF(m_UDFs, AppointmentUDFs.UDFAppWork, GetUDFcaller.GetUDF_9); }
        }

        public TimeSpan AppWorkTS
        {
            get { return new TimeSpan(0, AppWork, 0); }
        }

        public void SetAppWork(int value, SetUDFcaller caller)
        {
            SetUDF(AppointmentUDFs.UDFAppWork, OlUserPropertyType.olDuration, value, caller);
        }

        public void SetTaskStart(DateTime value, SetUDFcaller caller)
        {
            SetUDF(AppointmentUDFs.UDFAppTaskStart, OlUserPropertyType.olDateTime, value, caller);
        }

        public void SetTaskEnd(DateTime value, SetUDFcaller caller)
        {
            SetUDF(AppointmentUDFs.UDFAppTaskEnd, OlUserPropertyType.olDateTime, value, caller);
        }

        public string Project
        {
            get { return ReadTextUDF(m_UDFs, AppointmentUDFs.UDFAppProject, GetUDFcaller.GetUDF_26); }
        }

        public void SetProject(string value, SetUDFcaller caller)
        {
            SetUDF(AppointmentUDFs.UDFAppProject, OlUserPropertyType.olText, value, caller);
        }

        // The calendar colour label; -1 when the CTE has none yet.
        public int Label
        {
            get
            {
                try
                {
                    return AppLabelProperty.GetAppLabel(m_app);
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    return -1;
                }
            }
        }

        public void SetLabel(int label)
        {
            AppLabelProperty.SetAppLabel(m_app, label);
        }
    }
}
