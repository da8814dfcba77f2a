using System;
using IxteTix;
using Microsoft.Office.Interop.Outlook;
using Xunit;
using Assert = Xunit.Assert;

namespace IxteTixTests
{
    // The user-defined fields behind TalnenoTask and TalnenoApp (OutlookUDF), on items of the stand-in Outlook.
    public class UdfTests
    {
        private readonly OutlookHost m_host = OutlookHost.Instance.Reset();

        private MAPIFolder NewTaskFolder(string name) =>
            m_host.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Folders.Add(name, OlDefaultFolders.olFolderTasks);

        [Fact]
        public void TaskFieldsAreWrittenAndReadWithTheirTypes()
        {
            m_host.Run(() =>
            {
                var task = (TaskItem)NewTaskFolder("UDF types").Items.Add(OlItemType.olTaskItem);
                var TT = new TalnenoTask(task, TalnenoTask.CreateID.CID_1);
                DateTime start = new DateTime(2026, 3, 2, 9, 30, 0);

                Assert.Null(task.UserProperties.Find("Actual Start"));
                Assert.True(TT.SetActualStart(start, SetUDFcaller.SetUDF_1));
                Assert.False(TT.SetActualStart(start, SetUDFcaller.SetUDF_1));
                TT.SetWorkRemaining(90, SetUDFcaller.SetUDF_2);
                TT.SetHoursRemaining(1.5, SetUDFcaller.SetUDF_3);
                TT.SetCanSplit(true, SetUDFcaller.SetUDF_4);
                TT.SetTaskType(TalnenoTask.TALNENO_TASK_TYPE.TTT_FOLDER_TASK, SetUDFcaller.SetUDF_5);
                TT.SetTaskInit(TalnenoTask.TASK_INIT.TI_SPLIT_DONE, SetUDFcaller.SetUDF_6);
                TT.SetTaskInit(TalnenoTask.TASK_INIT.TI_SCHED_TASK_DONE, SetUDFcaller.SetUDF_7);

                Assert.Equal(start, TT.ActualStart);
                Assert.Equal(OlUserPropertyType.olDateTime, task.UserProperties.Find("Actual Start").Type);
                Assert.Equal(90, TT.WorkRemaining);
                Assert.Equal(1.5, TT.HoursRemaining);
                Assert.True(TT.CanSplit);
                Assert.True(TT.IsFolderTask());
                Assert.Equal(TalnenoTask.TASK_INIT.TI_SPLIT_DONE | TalnenoTask.TASK_INIT.TI_SCHED_TASK_DONE, TT.TaskInit);
                Assert.Equal(new DateTime(4501, 1, 1), TT.ConstraintDate);   // an unset date reads as Outlook's "none"
                Assert.Equal("", TT.Constraint);
            });
        }

        [Fact]
        public void AFieldOfTheWrongTypeStopsTheTaskOnce()
        {
            m_host.Run(() =>
            {
                MAPIFolder folder = NewTaskFolder("UDF clash");
                var task = (TaskItem)folder.Items.Add(OlItemType.olTaskItem);
                task.Subject = "Clashing";
                task.UserProperties.Add("Constraint", OlUserPropertyType.olNumber, false);
                var other = (TaskItem)folder.Items.Add(OlItemType.olTaskItem);
                other.UserProperties.Add("Constraint", OlUserPropertyType.olNumber, false);

                Assert.False(new TalnenoTask(task, TalnenoTask.CreateID.CID_1).CheckOrAddUDFs());
                Assert.False(new TalnenoTask(other, TalnenoTask.CreateID.CID_1).CheckOrAddUDFs());

                string message = Assert.Single(m_host.Dialogs);
                Assert.Contains("clash with the user defined field \"Constraint\"", message);
                Assert.Contains("with a type of olNumber", message);
            });
        }

        [Fact]
        public void AFolderFieldOfAnotherTypeCannotBeAdded()
        {
            m_host.Run(() =>
            {
                MAPIFolder folder = NewTaskFolder("UDF folder clash");
                folder.UserDefinedProperties.Add("Remind Minutes", OlUserPropertyType.olText);
                var task = (TaskItem)folder.Items.Add(OlItemType.olTaskItem);

                Assert.False(new TalnenoTask(task, TalnenoTask.CreateID.CID_1).CheckOrAddUDFs());
                Assert.Contains("a field of the same name and a different type already exists in this folder", Assert.Single(m_host.Dialogs));
                Assert.Null(task.UserProperties.Find("Remind Minutes"));
            });
        }

        [Fact]
        public void EntryFieldsAreWrittenReadAndChecked()
        {
            m_host.Run(() =>
            {
                var app = (AppointmentItem)m_host.Calendar.Items.Add(OlItemType.olAppointmentItem);
                var plain = new TalnenoApp(app, false);
                plain.SetCompleted(true, SetUDFcaller.SetUDF_1);   // not a CTE: its fields are not added
                Assert.Null(app.UserProperties.Find("Completed"));
                Assert.True(plain.IsNotCTE());
                Assert.Equal(-1, plain.Label);

                var CTE = new TalnenoApp(app, true);
                CTE.AddUDFsToNewItem(false);
                Assert.True(CTE.UDFsOK());
                CTE.SetCreatedByTalneno(CTE_STATUS.CTE_NOT_STARTED, SetUDFcaller.SetUDF_400);
                CTE.SetPrevAppEnd(new DateTime(2026, 3, 2, 11, 0, 0), SetUDFcaller.SetUDF_400);
                CTE.SetPinned(true, SetUDFcaller.SetUDF_400);
                CTE.SetAppWork(150, SetUDFcaller.SetUDF_400);
                CTE.SetLabel(4);

                Assert.True(CTE.IsCTE());
                Assert.Equal(new DateTime(2026, 3, 2, 11, 0, 0), CTE.PrevAppEnd);
                Assert.True(CTE.Pinned && CTE.NotStarted);
                Assert.Equal(TimeSpan.FromMinutes(150), CTE.AppWorkTS);
                Assert.Equal(4, CTE.Label);

                app.AllDayEvent = true;   // an all-day CTE also needs its work and task dates
                Assert.False(CTE.UDFsOK());
                Assert.Empty(m_host.Dialogs);
            });
        }
    }
}
