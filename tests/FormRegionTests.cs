using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IxteTix;
using Microsoft.Office.Interop.Outlook;
using Xunit;
using Assert = Xunit.Assert;

namespace IxteTixTests
{
    // The Talneno page on the task inspector, through its controls as the stand-in inspector shows them.
    public class FormRegionTests
    {
        private readonly OutlookHost m_host = OutlookHost.Instance.Reset();
        private static readonly DateTime Monday = DateTime.Today.AddDays(8 - (int)DateTime.Today.DayOfWeek);
        private static readonly DateTime NoDate = new DateTime(4501, 1, 1);

        [Fact]
        public void ATalnenoTaskOpensWithItsPageFilledFromIt()
        {
            m_host.Run(() =>
            {
                string settings = m_host.SettingsText;
                TaskItem task = m_host.NewTask(m_host.Tasks, "Filled", 240);
                task.ActualWork = 60;
                task.PercentComplete = 25;
                Set(task, "Actual Start", OlUserPropertyType.olDateTime, Monday.AddHours(9));
                Set(task, "Remind Minutes", OlUserPropertyType.olDuration, 30);
                Set(task, "Min Split", OlUserPropertyType.olDuration, 60);
                Set(task, "Show as", OlUserPropertyType.olText, "Tentative");
                Set(task, "Project", OlUserPropertyType.olText, "Garden");
                Set(task, "A1", OlUserPropertyType.olText, "B07");
                Set(task, "Constraint", OlUserPropertyType.olText, "Start on or after");
                Set(task, "Constraint Date", OlUserPropertyType.olDateTime, Monday);
                Set(task, "@ConTime", OlUserPropertyType.olDateTime, Monday.AddHours(10));
                task.Save();
                try
                {
                    Inspector inspector = Open(task);

                    Assert.Equal(new[] { "0.5 days", "1 hour", "3 hours", "25%", "In Progress", At(9), "30 minutes", "Tentative", "1 hour", "Garden", "B07", "Start on or after", At(10) },
                        new[] { "fmTxtTotalWork", "fmTxtActualWork", "fmTxtWorkRem", "fmCboPcComplete", "fmCboStatus", "cboActualStartTP", "fmCboRemindMinutes", "fmCboShowAs",
                            "fmTxtMinSplit", "fmCboProject", "fmTxtA1", "fmCboConstraint", "cboConTime" }.Select(name => Get<Control>(inspector, name).Text));
                    Assert.Equal(Monday.AddHours(9), Get<DateTimePicker>(inspector, "fmActualStartDateDTP").Value);
                    Assert.Equal(Monday, Get<DateTimePicker>(inspector, "fmConstraintDateDTP").Value.Date);
                    Assert.True(Get<CheckBox>(inspector, "fmChkSchedTask").Checked);
                    Assert.True(Get<CheckBox>(inspector, "fmChkSplit").Checked);
                    Assert.Equal("None", Get<TextBox>(inspector, "fmTxtSchedStart").Text);
                    // the Standard edition: no working hours and no max time per day or week; not the demo: no demo notice
                    Assert.True(Get<Control>(inspector, "fmTxtA1").Visible);
                    Assert.DoesNotContain(new[] { "fmCboWkingHours", "fmLabel_WkHrs", "fmTxtMaxHrs", "fmTxtMaxWeek", "labelMxHrs", "lblMaxMsg1" }, name => Get<Control>(inspector, name).Visible);
                    Close(inspector, OlInspectorClose.olDiscard);

                    // a task outside Talneno's task folders has no Talneno page
                    MAPIFolder todo = m_host.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Folders.Add("Errands", OlDefaultFolders.olFolderTasks);
                    TaskItem other = m_host.NewTask(todo, "Errand", 60);
                    other.Display();
                    Assert.Equal(new[] { "Task" }, m_host.Outlook.ActiveInspector().Window.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Name));
                    // nor has a Talneno task in Deleted Items
                    task.Delete();
                    task.Display();
                    Assert.Equal(new[] { "Task" }, m_host.Outlook.ActiveInspector().Window.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Name));
                    Assert.Empty(m_host.Dialogs);
                }
                finally { CloseAll(settings); }
            });
        }

        [Fact]
        public void WorkAndProgressControlsWriteTheTask()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Work", 240);
                try
                {
                    Inspector inspector = Open(task);

                    Type(inspector, "fmTxtTotalWork", "1 d");
                    Assert.Equal(480, task.TotalWork);
                    Assert.Equal("1 day", Get<TextBox>(inspector, "fmTxtTotalWork").Text);
                    Assert.Equal("(8 hours)", Get<Label>(inspector, "fmLabelTW").Text);
                    Assert.Equal("1 day", Get<TextBox>(inspector, "fmTxtWorkRem").Text);

                    Type(inspector, "fmTxtActualWork", "2 h");
                    Assert.Equal(120, task.ActualWork);
                    Assert.Equal("In Progress", Get<ComboBox>(inspector, "fmCboStatus").Text);

                    Get<ComboBox>(inspector, "fmCboPcComplete").Text = "50%";
                    Assert.Equal(50, task.PercentComplete);

                    Get<ComboBox>(inspector, "fmCboStatus").SelectedItem = "Completed";
                    Assert.Equal(OlTaskStatus.olTaskComplete, task.Status);
                    Assert.Equal("100%", Get<ComboBox>(inspector, "fmCboPcComplete").Text);
                    Assert.Empty(m_host.Dialogs);
                }
                finally { CloseAll(); }
            });
        }

        [Fact]
        public void ActualStartDateAndTimeAreWrittenAndCleared()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Actual start", 240);
                try
                {
                    Inspector inspector = Open(task);
                    var date = Get<DateTimePicker>(inspector, "fmActualStartDateDTP");
                    var time = Get<ComboBox>(inspector, "cboActualStartTP");
                    Assert.False(time.Enabled);

                    date.Checked = true;
                    date.Value = Monday;
                    Assert.Equal(Monday, OutlookHost.Field(task, "Actual Start"));
                    Assert.True(time.Enabled);
                    time.Text = At(10.5);
                    Assert.Equal(Monday.AddHours(10.5), OutlookHost.Field(task, "Actual Start"));

                    // opened again, the saved date is ticked, and picking another day keeps the time
                    Close(inspector, OlInspectorClose.olSave);
                    inspector = Open(task);
                    date = Get<DateTimePicker>(inspector, "fmActualStartDateDTP");
                    time = Get<ComboBox>(inspector, "cboActualStartTP");
                    Assert.True(date.Checked);
                    date.Value = Monday.AddDays(1);
                    Assert.Equal(Monday.AddDays(1).AddHours(10.5), OutlookHost.Field(task, "Actual Start"));

                    date.Checked = false;
                    date.Value = Monday.AddDays(2);
                    Assert.Equal(NoDate, OutlookHost.Field(task, "Actual Start"));
                    Assert.Equal("None", date.CustomFormat);
                    Assert.Equal("None", time.Text);
                    Assert.False(time.Enabled);
                }
                finally { CloseAll(); }
            });
        }

        [Fact]
        public void ReminderAndItsMinutesAreWritten()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Reminder", 240);
                try
                {
                    Inspector inspector = Open(task);
                    var minutes = Get<ComboBox>(inspector, "fmCboRemindMinutes");
                    Assert.False(minutes.Enabled);

                    Get<CheckBox>(inspector, "fmChkReminder").Checked = true;
                    Assert.Equal(true, OutlookHost.Field(task, "Remind"));
                    Assert.Equal("15 minutes", minutes.Text);   // the calendar's default, set by the open task
                    Assert.True(minutes.Enabled);

                    Type(inspector, "fmCboRemindMinutes", "2 h");
                    Assert.Equal(120, OutlookHost.Field(task, "Remind Minutes"));
                    Assert.Equal("2 hours", minutes.Text);
                    minutes.SelectedItem = "1 day";
                    Assert.Equal(480, OutlookHost.Field(task, "Remind Minutes"));

                    Get<CheckBox>(inspector, "fmChkReminder").Checked = false;
                    Assert.Equal(false, OutlookHost.Field(task, "Remind"));
                    Assert.Equal(0, OutlookHost.Field(task, "Remind Minutes"));
                    Assert.Equal("", minutes.Text);
                    Assert.False(minutes.Enabled);
                    Assert.Empty(m_host.Dialogs);
                }
                finally { CloseAll(); }
            });
        }

        [Fact]
        public void SchedulingControlsWriteTheTaskAndFollowScheduleTask()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Scheduling", 240);
                try
                {
                    Inspector inspector = Open(task);

                    Get<ComboBox>(inspector, "fmCboShowAs").SelectedItem = "Out of Office";
                    Assert.Equal("Out of Office", OutlookHost.Field(task, "Show as"));
                    Type(inspector, "fmTxtMinSplit", "30 m");
                    Assert.Equal(30, OutlookHost.Field(task, "Min Split"));
                    Assert.Equal("30 minutes", Get<TextBox>(inspector, "fmTxtMinSplit").Text);

                    Get<CheckBox>(inspector, "fmChkSplit").Checked = false;
                    Assert.Equal(false, OutlookHost.Field(task, "Split"));
                    Assert.False(Get<TextBox>(inspector, "fmTxtMinSplit").Enabled);

                    string[] scheduling = { "fmCboShowAs", "fmCboConstraint", "fmChkReminder", "fmChkSplit" };
                    Get<CheckBox>(inspector, "fmChkSchedTask").Checked = false;
                    Assert.Equal(false, OutlookHost.Field(task, "Schedule Task"));
                    Assert.DoesNotContain(scheduling, name => Get<Control>(inspector, name).Enabled);
                    Get<CheckBox>(inspector, "fmChkSchedTask").Checked = true;
                    Assert.Equal(true, OutlookHost.Field(task, "Schedule Task"));
                    Assert.All(scheduling, name => Assert.True(Get<Control>(inspector, name).Enabled));
                }
                finally { CloseAll(); }
            });
        }

        [Fact]
        public void ProjectAndPriorityAreWrittenAndANewProjectJoinsTheListOnClose()
        {
            m_host.Run(() =>
            {
                string settings = m_host.SettingsText;
                m_host.Settings(With(settings, "Projects", "Projects3=\"\"\"Roses\"\",3,\"\"Garden\"\",3\""));
                TaskItem task = m_host.NewTask(m_host.Tasks, "Project", 240);
                try
                {
                    Inspector inspector = Open(task);
                    var project = Get<ComboBox>(inspector, "fmCboProject");
                    Assert.Equal(new[] { "Garden", "Roses" }, project.Items.Cast<string>());

                    project.Text = "Orchard";
                    Assert.Equal("Orchard", OutlookHost.Field(task, "Project"));

                    Type(inspector, "fmTxtA1", "b7");
                    Assert.Equal("B07", OutlookHost.Field(task, "A1"));
                    Assert.Equal("B", OutlookHost.Field(task, "ABC"));
                    Assert.Equal("B07", Get<TextBox>(inspector, "fmTxtA1").Text);
                    Type(inspector, "fmTxtA1", "zz");   // not a priority: not written, and the page shows the task's again
                    Assert.Equal("B07", OutlookHost.Field(task, "A1"));
                    Assert.Equal("B07", Get<TextBox>(inspector, "fmTxtA1").Text);

                    Close(inspector, OlInspectorClose.olSave);
                    Assert.Null(m_host.Outlook.ActiveInspector());
                    Assert.Contains("Orchard", m_host.SettingsText);
                    Assert.Empty(m_host.Dialogs);
                }
                finally { CloseAll(settings); }
            });
        }

        [Fact]
        public void ConstraintTypeDatesAndTimesAreWrittenAndJoinedOnSave()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Constraint", 240);
                task.StartDate = Monday;
                task.DueDate = Monday.AddDays(4);
                task.Save();
                try
                {
                    Inspector inspector = Open(task);
                    var type = Get<ComboBox>(inspector, "fmCboConstraint");
                    var date = Get<DateTimePicker>(inspector, "fmConstraintDateDTP");
                    Assert.False(date.Enabled);

                    type.SelectedItem = "Start on or after";
                    Assert.Equal("Start on or after", OutlookHost.Field(task, "Constraint"));
                    Assert.Equal(Monday, OutlookHost.Field(task, "Constraint Date"));   // the start date, set by the open task
                    Assert.Equal(Monday, date.Value);
                    Assert.True(date.Enabled);
                    Assert.StartsWith("Select any tasks that should start after", Get<CheckBox>(inspector, "fmChkSelectTasks").Text);

                    date.Value = Monday.AddDays(1);
                    Assert.Equal(Monday.AddDays(1), OutlookHost.Field(task, "Constraint Date"));
                    Get<ComboBox>(inspector, "cboConTime").Text = At(10);
                    Assert.Equal(At(10), ((DateTime)OutlookHost.Field(task, "@ConTime")).ToShortTimeString());

                    var workTo = Get<DateTimePicker>(inspector, "fmWorkToDTP");
                    Assert.False(workTo.Visible);
                    type.SelectedItem = "Work between";
                    Assert.Equal("Work between", OutlookHost.Field(task, "Constraint"));
                    Assert.True(workTo.Visible);
                    Assert.True(Get<ComboBox>(inspector, "cboWorkToTime").Visible);
                    workTo.Value = Monday.AddDays(3);
                    Assert.Equal(Monday.AddDays(3), OutlookHost.Field(task, "Work To"));
                    Get<ComboBox>(inspector, "cboWorkToTime").Text = At(16);
                    Assert.Equal(At(16), ((DateTime)OutlookHost.Field(task, "@WorkToTime")).ToShortTimeString());

                    Close(inspector, OlInspectorClose.olSave);
                    Assert.Null(m_host.Outlook.ActiveInspector());
                    Assert.Equal(Monday.AddDays(1).AddHours(10), OutlookHost.Field(task, "Constraint Date"));
                    Assert.Equal(Monday.AddDays(3).AddHours(16), OutlookHost.Field(task, "Work To"));
                    Assert.Empty(m_host.Dialogs);
                }
                finally { CloseAll(); }
            });
        }

        [Fact]
        public void ChosenDependentTasksGetTheTasksSequenceOnSave()
        {
            m_host.Run(() =>
            {
                string settings = m_host.SettingsText;
                MAPIFolder folder = m_host.Tasks.Folders.Add("Plan", OlDefaultFolders.olFolderTasks);
                TaskItem dig = m_host.NewTask(folder, "Dig", 60);
                Set(dig, "Project", OlUserPropertyType.olText, "Roses");
                dig.Save();
                TaskItem sow = m_host.NewTask(folder, "Sow", 60);
                TaskItem task = m_host.NewTask(folder, "First", 240);
                task.StartDate = Monday;
                task.Save();
                try
                {
                    Inspector inspector = Open(task);
                    var select = Get<CheckBox>(inspector, "fmChkSelectTasks");
                    Assert.False(select.Enabled);   // no constraint, no dependent tasks
                    Get<ComboBox>(inspector, "fmCboConstraint").SelectedItem = "Start on";
                    Assert.True(select.Enabled);

                    select.Checked = true;
                    Assert.Equal(new[] { "Dig", "Sow" }, Rows(inspector));
                    Assert.True(Get<TextBox>(inspector, "fmTxtComment").Visible);
                    Get<CheckBox>(inspector, "fmChkShowProject").Checked = true;
                    Assert.Equal(new[] { "[Roses] Dig", "Sow" }, Rows(inspector));
                    Assert.Matches("ShowProjects=\"?1", m_host.SettingsText);

                    Get<ListBox>(inspector, "fmLstTasks").SetSelected(1, true);
                    Close(inspector, OlInspectorClose.olSave);
                    Assert.Null(m_host.Outlook.ActiveInspector());
                    string sequence = (string)OutlookHost.Field(task, "@Sequence");
                    Assert.NotEmpty(sequence);
                    Assert.Equal(sequence, OutlookHost.Field(sow, "@Sequence"));
                    Assert.Equal("", OutlookHost.Field(dig, "@Sequence"));

                    // opened again, the page shows the chosen task first and chosen; unchosen and saved, it is no longer dependent
                    inspector = Open(task);
                    Assert.True(Get<CheckBox>(inspector, "fmChkSelectTasks").Checked);
                    var list = Get<ListBox>(inspector, "fmLstTasks");
                    Assert.True(list.Enabled);
                    Assert.Equal(new[] { "Sow", "[Roses] Dig" }, Rows(inspector));
                    Assert.Equal(new[] { 0 }, list.SelectedIndices.Cast<int>());
                    list.SetSelected(0, false);
                    Close(inspector, OlInspectorClose.olSave);
                    Assert.Equal("", OutlookHost.Field(sow, "@Sequence"));
                    Assert.Equal("", OutlookHost.Field(task, "@Sequence"));
                    Assert.Empty(m_host.Dialogs);
                }
                finally { CloseAll(settings); }
            });
        }

        [Fact]
        public void TheTasksOwnChangesRefreshThePage()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Events", 240);
                try
                {
                    Inspector inspector = Open(task);

                    task.Status = OlTaskStatus.olTaskWaiting;
                    Assert.Equal("Waiting on someone else", Get<ComboBox>(inspector, "fmCboStatus").Text);
                    task.TotalWork = 480;
                    Assert.Equal("1 day", Get<TextBox>(inspector, "fmTxtWorkRem").Text);
                    task.UserProperties.Find("Remind Minutes").Value = 45;
                    Assert.Equal("45 minutes", Get<ComboBox>(inspector, "fmCboRemindMinutes").Text);
                    task.UserProperties.Find("Split").Value = false;
                    Assert.False(Get<TextBox>(inspector, "fmTxtMinSplit").Enabled);
                    task.UserProperties.Find("Constraint").Value = "Work between";
                    Assert.True(Get<DateTimePicker>(inspector, "fmWorkToDTP").Visible);

                    task.GetRecurrencePattern();
                    Assert.Equal("External constraints are not supported on recurring tasks.", Get<TextBox>(inspector, "fmTxtComment").Text);
                    Assert.False(Get<ComboBox>(inspector, "fmCboConstraint").Enabled);

                    task.UserProperties.Find("Schedule Task").Value = false;
                    Assert.False(Get<CheckBox>(inspector, "fmChkSchedTask").Checked);
                    Assert.False(Get<TextBox>(inspector, "fmTxtComment").Visible);
                    Assert.False(Get<ComboBox>(inspector, "fmCboShowAs").Enabled);
                }
                finally { CloseAll(); }
            });
        }

        [Fact]
        public void AnUnparsableDurationIsRefusedWithAMessage()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Bad duration", 240);
                try
                {
                    Inspector inspector = Open(task);

                    Type(inspector, "fmTxtTotalWork", "three hours");
                    Assert.Equal(240, task.TotalWork);
                    Assert.StartsWith("The value entered for Total work is not a valid duration.", m_host.Dialogs.Single());

                    Get<CheckBox>(inspector, "fmChkReminder").Checked = true;
                    Type(inspector, "fmCboRemindMinutes", "soon");
                    Assert.Equal(15, OutlookHost.Field(task, "Remind Minutes"));
                    Assert.StartsWith("The value entered for Remind Minutes is not a valid duration.", m_host.Dialogs.Last());
                }
                finally { CloseAll(); }
            });
        }

        [Fact]
        public void ASaveRefusedBeforeThePageStaysRefusedAndIsToldOnce()
        {
            m_host.Run(() =>
            {
                string settings = m_host.SettingsText;
                TaskItem saved = m_host.NewTask(m_host.Tasks, "Saved", 60);
                m_host.Settings(With(settings, "Tasks", "ForceCategory=1"));
                var task = (TaskItem)m_host.Tasks.Items.Add(OlItemType.olTaskItem);
                task.Subject = "New";
                try
                {
                    // a new task: the category asked for is not given, so it is not saved
                    Inspector inspector = Open(task);
                    m_host.Answer = form => DialogResult.Cancel;
                    Close(inspector, OlInspectorClose.olSave);
                    Assert.Same(inspector, m_host.Outlook.ActiveInspector());
                    Assert.Equal("", task.EntryID);
                    Assert.Single(m_host.Dialogs);
                    Close(inspector, OlInspectorClose.olDiscard);

                    // a saved task with a priority that is none: told once, not saved
                    m_host.Reset();
                    inspector = Open(saved);
                    saved.UserProperties.Find("A1").Value = "7";
                    Close(inspector, OlInspectorClose.olSave);
                    Assert.Same(inspector, m_host.Outlook.ActiveInspector());
                    Assert.False(saved.Saved);
                    Assert.StartsWith("Please check the value you have entered for 'Priority (A1)'", m_host.Dialogs.Single());
                }
                finally { CloseAll(settings); }
            });
        }

        [Fact]
        public void TheDemoRefusesWorkBetweenAndMaxTimes()
        {
            m_host.Run(() =>
            {
                string settings = m_host.SettingsText;
                m_host.Settings(With(settings, "Licence", "Demo=1"));
                TaskItem task = m_host.NewTask(m_host.Tasks, "Demo", 240);
                try
                {
                    Inspector inspector = Open(task);
                    Assert.True(Get<Label>(inspector, "lblMaxMsg1").Visible);
                    Assert.False(Get<TextBox>(inspector, "fmTxtMaxHrs").Enabled);
                    Assert.False(Get<TextBox>(inspector, "fmTxtMaxWeek").Enabled);

                    var type = Get<ComboBox>(inspector, "fmCboConstraint");
                    type.SelectedItem = "Work between";
                    Assert.Equal("", OutlookHost.Field(task, "Constraint"));
                    Assert.Equal("", type.Text);
                    Assert.Equal("It is a limitation of this evaluation version of Talneno that Work Between task constraints are not supported.", m_host.Dialogs.Single());
                }
                finally { CloseAll(settings); }
            });
        }

        // The task opened in the stand-in inspector, its Talneno page in front.
        private Inspector Open(TaskItem task)
        {
            task.Display();
            Inspector inspector = m_host.Outlook.ActiveInspector();
            inspector.SetCurrentFormPage("TalnenoFormRegion");
            return inspector;
        }

        // What a user does to leave the window: the focus goes to its Save & Close button, then the inspector closes.
        private static void Close(Inspector inspector, OlInspectorClose mode)
        {
            OutlookHost.Buttons(inspector.Window).Single().Focus();
            inspector.Close(mode);
        }

        // No window left open; the settings as they were.
        private void CloseAll(string settings = null)
        {
            foreach (Inspector inspector in m_host.Outlook.Inspectors) Close(inspector, OlInspectorClose.olDiscard);
            if (settings != null) m_host.Settings(settings);
        }

        private static T Get<T>(Inspector inspector, string name) where T : Control => (T)inspector.Window.Controls.Find(name, true).Single();

        // What a user does in a text field: goes in, types, and leaves it for the next field.
        private static void Type(Inspector inspector, string name, string text)
        {
            Control field = Get<Control>(inspector, name);
            field.Focus();
            field.Text = text;
            Get<Control>(inspector, "fmCboStatus").Focus();
        }

        // The subjects the dependent-task list shows (its entry ID and chosen columns are pushed out of sight by tabs).
        private static string[] Rows(Inspector inspector) =>
            Get<ListBox>(inspector, "fmLstTasks").Items.Cast<string>().Select(row => row.Split('\t')[0]).ToArray();

        private static string At(double hours) => DateTime.Today.AddHours(hours).ToShortTimeString();

        private static void Set(TaskItem task, string name, OlUserPropertyType type, object value) =>
            (task.UserProperties.Find(name) ?? task.UserProperties.Add(name, type)).Value = value;

        // The settings text with one more setting in its section, as Talneno.exe would write it.
        private static string With(string settings, string section, string setting)
        {
            var header = new Regex(@"^\[" + section + @"\]\r?$", RegexOptions.Multiline);
            return header.IsMatch(settings) ? header.Replace(settings, "$0\n" + setting, 1) : settings + "\r\n[" + section + "]\r\n" + setting + "\r\n";
        }
    }
}
