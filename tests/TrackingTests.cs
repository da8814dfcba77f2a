using System;
using System.Linq;
using IxteTix;
using Microsoft.Office.Interop.Outlook;
using Xunit;
using Assert = Xunit.Assert;

namespace IxteTixTests
{
    // The add-in keeps tasks and their calendar task entries in step as Outlook's events arrive.
    public class TrackingTests
    {
        private readonly OutlookHost m_host = OutlookHost.Instance.Reset();
        private static readonly DateTime Monday = DateTime.Today.AddDays(8 - (int)DateTime.Today.DayOfWeek).AddHours(9);

        [Fact]
        public void ANewTaskIsScheduledWithItsWorkRemaining()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "New task", 90);

                Assert.Equal(true, OutlookHost.Field(task, "Schedule Task"));
                Assert.Equal(3.0, OutlookHost.Field(task, "@Init"));   // split default and schedule-task default done
                Assert.Equal(90, OutlookHost.Field(task, "Work Remaining"));
                Assert.Empty(m_host.Dialogs);
            });
        }

        [Fact]
        public void ProgressOnATaskCompletesAndSplitsItsEntries()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Progress", 240);
                m_host.Schedule(task, (Monday, 120), (Monday.AddHours(3), 120));

                task.PercentComplete = 75;
                task.Save();

                AppointmentItem[] ctes = m_host.CTEs(task);
                Assert.Equal(new[] { 120, 60, 60 }, ctes.Select(c => c.Duration));
                Assert.Equal(new object[] { true, true, false }, ctes.Select(c => OutlookHost.Field(c, "Completed")));
                Assert.StartsWith("[X]", ctes[0].Subject);
                Assert.Equal(Monday, OutlookHost.Field(task, "Actual Start"));
                Assert.Empty(m_host.Dialogs);
            });
        }

        [Fact]
        public void ATaskNoLongerScheduledLosesItsScheduleDates()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Unscheduled", 60);
                m_host.Schedule(task, (Monday, 60));

                task.UserProperties.Find("Schedule Task").Value = false;
                task.Save();

                Assert.Equal(new DateTime(4501, 1, 1), OutlookHost.Field(task, "Scheduled Start"));
                Assert.Equal(new DateTime(4501, 1, 1), OutlookHost.Field(task, "Week Commencing"));
            });
        }

        [Fact]
        public void AWaitingTaskLosesItsPrefixAndIsSaved()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Waiting", 60);
                m_host.Utilities.UpdateTasks("[" + task.EntryID + "]\r\nSubject=!Waiting\r\n@Prefix=!\r\n");
                Assert.Equal("!Waiting", task.Subject);

                task.Status = OlTaskStatus.olTaskWaiting;
                task.Save();

                Assert.Equal("Waiting", task.Subject);
                Assert.True(task.Saved);
            });
        }

        [Fact]
        public void ACompletedEntryIsWorkDoneOnItsTask()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Completed entry", 120);
                AppointmentItem cte = m_host.Schedule(task, (Monday, 60), (Monday.AddHours(2), 60))[0];

                cte.UserProperties.Find("Completed").Value = true;
                cte.Save();

                Assert.Equal(60, task.ActualWork);
                Assert.Equal(50, task.PercentComplete);
                Assert.Equal(OlTaskStatus.olTaskInProgress, task.Status);
                Assert.Equal(true, OutlookHost.Field(cte, "@Completed"));
                Assert.StartsWith("[X] ", cte.Subject);
                Assert.Empty(m_host.Dialogs);

                // a task with no total work is complete once its entry is
                TaskItem milestone = m_host.NewTask(m_host.Tasks, "No work", 0);
                AppointmentItem entry = m_host.Schedule(milestone, (Monday.AddHours(4), 30))[0];
                entry.UserProperties.Find("Completed").Value = true;
                entry.Save();
                Assert.Equal(OlTaskStatus.olTaskComplete, milestone.Status);
                Assert.Empty(m_host.Dialogs);
            });
        }

        [Fact]
        public void TouchingEntriesOfAStateMergeAndAResizedCompletedEntryChangesTheWorkDone()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Merge and resize", 240);
                AppointmentItem[] ctes = m_host.Schedule(task, (Monday.AddHours(5), 60), (Monday.AddHours(6), 60), (Monday.AddHours(7), 60));

                ctes[0].UserProperties.Find("Completed").Value = true;
                ctes[0].Save();
                AppointmentItem[] left = m_host.CTEs(task);
                Assert.Equal(new[] { 60, 120 }, left.Select(c => c.Duration));
                Assert.Equal(Monday.AddHours(6), left[1].Start);

                ctes[0].End = ctes[0].End.AddMinutes(-30);
                ctes[0].Save();
                Assert.Equal(30, task.ActualWork);
                Assert.Empty(m_host.Dialogs);
            });
        }

        [Fact]
        public void AMovedEntryIsPinnedAndKeepsItsTimes()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Moved entry", 60);
                AppointmentItem cte = m_host.Schedule(task, (Monday, 60))[0];

                cte.Start = Monday.AddHours(4);
                cte.Save();

                Assert.Equal(true, OutlookHost.Field(cte, "@Pinned"));
                Assert.Equal(Monday.AddHours(4), OutlookHost.Field(cte, "@Start"));
                Assert.StartsWith("^", cte.Subject);
            });
        }

        [Fact]
        public void ATaskSubfolderGetsAFolderTaskThatGoesWithIt()
        {
            m_host.Run(() =>
            {
                MAPIFolder garden = m_host.Tasks.Folders.Add("Garden", OlDefaultFolders.olFolderTasks);
                TaskItem folderTask = FolderTask(garden);
                Assert.Equal("   GARDEN", folderTask.Subject);
                Assert.Equal((int)TalnenoTask.TALNENO_TASK_TYPE.TTT_FOLDER_TASK, OutlookHost.Field(folderTask, "@TaskType"));

                garden.Delete();

                MAPIFolder deletedItems = m_host.Session.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
                Assert.Same(deletedItems, folderTask.Parent);

                // a subfolder deleted for good (Shift+Delete): its folder task goes too
                MAPIFolder shed = m_host.Tasks.Folders.Add("Shed", OlDefaultFolders.olFolderTasks);
                TaskItem shedTask = FolderTask(shed);
                shed.ShiftDelete();
                Assert.Same(deletedItems, shedTask.Parent);
                Assert.Empty(m_host.Dialogs);
            });
        }

        [Fact]
        public void AnOpenedTaskGetsTalnenoFieldsAndAnOpenedEntryItsCalendarTracked()
        {
            m_host.Run(() =>
            {
                var task = (TaskItem)m_host.Tasks.Items.Add(OlItemType.olTaskItem);
                task.Subject = "Opened";
                task.Display();
                Assert.Equal(true, OutlookHost.Field(task, "Split"));
                task.Close(OlInspectorClose.olDiscard);
                Assert.Empty(m_host.Dialogs);

                // an entry in a calendar the add-in doesn't track yet: opening it tracks its calendar
                TaskItem worked = m_host.NewTask(m_host.Tasks, "Entry elsewhere", 60);
                AppointmentItem cte = m_host.Schedule(worked, (Monday, 60))[0];
                MAPIFolder other = m_host.Calendar.Folders.Add("Other calendar");
                cte = (AppointmentItem)cte.Move(other);
                cte.Display();
                cte.Close(OlInspectorClose.olDiscard);
                cte.UserProperties.Find("Completed").Value = true;
                cte.Save();

                Assert.Equal(100, worked.PercentComplete);
            });
        }

        [Fact]
        public void AnOpenTaskFollowsItsEditsAndItsSaveIsChecked()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Edited", 120);
                task.Display();

                task.PercentComplete = 25;
                Assert.Equal(90, OutlookHost.Field(task, "Work Remaining"));
                task.UserProperties.Find("A1").Value = "b7";
                Assert.Equal("B", OutlookHost.Field(task, "ABC"));
                Assert.Equal(7.0, OutlookHost.Field(task, "@99"));

                task.UserProperties.Find("Constraint").Value = "Start on";
                task.UserProperties.Find("Constraint Date").Value = new DateTime(4501, 1, 1);
                Inspector inspector = m_host.Outlook.ActiveInspector();
                inspector.Close(OlInspectorClose.olSave);
                Assert.Same(inspector, m_host.Outlook.ActiveInspector());
                Assert.Contains("Please enter a valid Constraint Date", string.Join("|", m_host.Dialogs));

                task.UserProperties.Find("Constraint Date").Value = Monday.Date;
                inspector.Close(OlInspectorClose.olSave);
                Assert.Null(m_host.Outlook.ActiveInspector());
                Assert.Equal(Monday.Date, task.StartDate);

                // a folder task made recurring is refused, with a word
                MAPIFolder beds = m_host.Tasks.Folders.Add("Beds", OlDefaultFolders.olFolderTasks);
                TaskItem folderTask = FolderTask(beds);
                folderTask.Display();
                folderTask.GetRecurrencePattern();
                inspector = m_host.Outlook.ActiveInspector();
                inspector.Close(OlInspectorClose.olSave);
                Assert.Same(inspector, m_host.Outlook.ActiveInspector());
                Assert.Contains("Recurring Folder Tasks are not supported. Please remove the recurrence.", m_host.Dialogs.Last());
                inspector.Close(OlInspectorClose.olDiscard);
            });
        }

        [Fact]
        public void ATaskWhoseFieldClashesIsLeftAloneAndNotListedWhenOpened()
        {
            m_host.Run(() =>
            {
                var task = (TaskItem)m_host.Tasks.Items.Add(OlItemType.olTaskItem);
                task.Subject = "Clash";
                task.UserProperties.Add("Work Remaining", OlUserPropertyType.olText, false).Value = "lots";
                task.Save();
                Assert.Contains("clash with the user defined field \"Work Remaining\"", m_host.Dialogs.First());

                m_host.Reset();
                task.Display();
                Inspector inspector = m_host.Outlook.ActiveInspector();
                task.PercentComplete = 50;
                inspector.Close(OlInspectorClose.olSave);
                Assert.Null(m_host.Outlook.ActiveInspector());
            });
        }

        [Fact]
        public void AnExplorerThatSelectsATaskFolderGetsItTracked()
        {
            m_host.Run(() =>
            {
                MAPIFolder todo = m_host.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Folders.Add("To do", OlDefaultFolders.olFolderTasks);
                TaskItem task = m_host.NewTask(todo, "Elsewhere", 60);
                task.UserProperties.Add("Split", OlUserPropertyType.olYesNo).Value = true;
                task.UserProperties.Add("Schedule Task", OlUserPropertyType.olYesNo).Value = true;
                task.Save();

                Explorer explorer = m_host.Outlook.Explorers.Add(m_host.Calendar);
                explorer.CurrentFolder = todo;
                explorer.AddToSelection(task);
                task.PercentComplete = 50;
                task.Save();
                explorer.Close();

                Assert.Equal(50, OutlookHost.Field(task, "@PrevPCx"));
                Assert.Empty(m_host.Dialogs);
            });
        }

        [Fact]
        public void AFreeRecurringAppointmentThatIsNoLongerFreeLeavesTheSettingsList()
        {
            m_host.Run(() =>
            {
                var app = (AppointmentItem)m_host.Calendar.Items.Add(OlItemType.olAppointmentItem);
                app.Subject = "Lunch";
                app.BusyStatus = OlBusyStatus.olFree;
                app.GetRecurrencePattern();
                app.Save();
                m_host.Settings(m_host.FixtureSettings + "[Calendar]\r\nFreeRecApps=" + app.EntryID + "," + app.EntryID + "\r\n");   // a set: once or twice is the same

                app.BusyStatus = OlBusyStatus.olBusy;
                app.Save();

                Assert.DoesNotContain(app.EntryID, m_host.SettingsText);
                Assert.Empty(m_host.Dialogs);
            });
        }

        // The folder task that stands for a task subfolder, in the tasks folder.
        private TaskItem FolderTask(MAPIFolder folder) =>
            m_host.Tasks.Items.Cast<TaskItem>().Single(t => (string)OutlookHost.Field(t, "@FolderID") == folder.EntryID);
    }
}
