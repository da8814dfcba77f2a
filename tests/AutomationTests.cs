using System;
using System.Linq;
using IxteTix;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using Xunit;
using Assert = Xunit.Assert;

namespace IxteTixTests
{
    // Talneno.exe's calls on the automation object, the settings item, and the task view.
    public class AutomationTests
    {
        private static readonly DateTime Wednesday = DateTime.Today.AddDays(10 - (int)DateTime.Today.DayOfWeek).AddHours(9);
        private readonly OutlookHost m_host = OutlookHost.Instance.Reset();

        private IAddInUtilities Talneno => m_host.Utilities;

        private string CTEtext(TaskItem task, string entries) =>
            "TaskID1=" + task.EntryID + "\r\nFolderID1=" + m_host.Tasks.StoreID + "\r\n" + entries;

        [Fact]
        public void CreateCTEsWritesEachEntryWithItsFields()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Create", 480);
                string text = CTEtext(task, "[a]\r\nTaskID=1\r\nFolderID=1\r\nStart=" + OutlookHost.Stamp(Wednesday) + "\r\nEnd=" + OutlookHost.Stamp(Wednesday.AddHours(2))
                    + "\r\nBusyStatus=3\r\nImp=2\r\nCats=Red Category\r\nReminderSet=1\r\nRemMins=10\r\nColor=4\r\nProject=Garden\r\n"
                    + "[b]\r\nTaskID=1\r\nFolderID=1\r\nADE=1\r\nStart=" + OutlookHost.Stamp(Wednesday.Date.AddDays(1)) + "\r\nEnd=" + OutlookHost.Stamp(Wednesday.Date.AddDays(2))
                    + "\r\n@TaskStart=" + OutlookHost.Stamp(Wednesday) + "\r\n@TaskEnd=" + OutlookHost.Stamp(Wednesday.AddDays(2)) + "\r\nWork=360\r\nSubject=All day work\r\n");

                Assert.Equal(2, Talneno.CreateCTEs(text));

                AppointmentItem[] ctes = m_host.CTEs(task);
                Assert.Equal("09:00-11:00 Create [2 h]", ctes[0].Subject);
                Assert.Equal(OlBusyStatus.olOutOfOffice, ctes[0].BusyStatus);
                Assert.Equal(OlImportance.olImportanceHigh, ctes[0].Importance);
                Assert.Equal(10, ctes[0].ReminderMinutesBeforeStart);
                Assert.Equal("Garden", OutlookHost.Field(ctes[0], "Project"));
                Assert.Equal(4, new TalnenoApp(ctes[0], false).Label);
                Assert.Equal(1, OutlookHost.Field(ctes[0], "@CreatedByTalneno"));
                Assert.True(ctes[1].AllDayEvent);
                Assert.Equal("All day work", ctes[1].Subject);
                Assert.Equal(360, OutlookHost.Field(ctes[1], "Work"));
                Assert.Empty(m_host.Dialogs);
            });
        }

        [Fact]
        public void ACTEWithoutStartStopsTheImport()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "No start", 60);

                Assert.Equal(0, Talneno.CreateCTEs(CTEtext(task, "[a]\r\nTaskID=1\r\nFolderID=1\r\nEnd=" + OutlookHost.Stamp(Wednesday) + "\r\n")));

                Assert.Contains("Error creating Calendar Task Entry", Assert.Single(m_host.Dialogs));
                Assert.Empty(m_host.CTEs(task));
            });
        }

        [Fact]
        public void DeleteCTEsRemovesThemForGoodAndReportsAnUnknownID()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Delete", 120);
                AppointmentItem[] ctes = m_host.Schedule(task, (Wednesday, 60), (Wednesday.AddHours(2), 60));

                Assert.Equal(2, Talneno.DeleteCTEs(ctes[0].EntryID + "\n" + ctes[1].EntryID));
                Assert.Empty(m_host.CTEs(task));
                Assert.Throws<System.Runtime.InteropServices.COMException>(() => m_host.Session.GetItemFromID(ctes[0].EntryID));
                Assert.Empty(m_host.Dialogs);

                Assert.Equal(0, Talneno.DeleteCTEs("00000000DEADBEEF"));
                Assert.Contains("Unable to delete the previous task entries", Assert.Single(m_host.Dialogs));

                // after an ID found nowhere, the next is looked for in the output calendar again
                m_host.Settings(m_host.FixtureSettings + "PreviousOutputCalFolder=00000000/00000000DEADBEEF\r\n");
                ctes = m_host.Schedule(task, (Wednesday, 60));
                Assert.Equal(1, Talneno.DeleteCTEs("00000000DEADBEEF\n" + ctes[0].EntryID));
                Assert.Empty(m_host.CTEs(task));
                m_host.Settings(m_host.FixtureSettings);
            });
        }

        [Fact]
        public void UpdateTasksWritesTheScheduleIntoEachTask()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Update", 60);
                string id = task.EntryID;

                Assert.Equal(1, Talneno.UpdateTasks("[" + id + "]\r\nDueDate=" + OutlookHost.Stamp(Wednesday.AddDays(2)) + "\r\nStartDate=" + OutlookHost.Stamp(Wednesday)
                    + "\r\nScheduled Start=" + OutlookHost.Stamp(Wednesday) + "\r\nWork Remaining=45\r\nStatus=1\r\n@Prefix=~ \r\nWorking Hours=Evenings\r\n"));

                Assert.Equal(Wednesday.Date, task.StartDate);
                Assert.Equal(Wednesday.Date.AddDays(2), task.DueDate);
                Assert.Equal(Wednesday, OutlookHost.Field(task, "Scheduled Start"));
                Assert.Equal(45, OutlookHost.Field(task, "Work Remaining"));
                Assert.Equal(OlTaskStatus.olTaskInProgress, task.Status);
                Assert.Equal(id, OutlookHost.Field(task, "@TaskEntryID"));
                Assert.Empty(m_host.Dialogs);

                Assert.Equal(0, Talneno.UpdateTasks("[" + id + "]\r\nSubject=One\r\nSubject=Two\r\n"));
                Assert.Contains("UpdateTasks::SettingsException", Assert.Single(m_host.Dialogs));
                Assert.Equal("Update", task.Subject);
            });
        }

        [Fact]
        public void GetTaskInfoListsCategoriesProjectsAndPriorityLetters()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Info", 60);
                task.Categories = "Blue Category, Green Category";
                task.UserProperties.Find("Project").Value = "The \"Big\" One";
                task.UserProperties.Find("ABC").Value = "C";
                task.Save();

                Assert.Contains("Green Category", Talneno.GetTaskInfo(1).Split(','));
                Assert.Contains("\"The \"\"Big\"\" One\"", Talneno.GetTaskInfo(2));
                Assert.Contains("C", Talneno.GetTaskInfo(3).Split(','));
                Assert.Empty(m_host.Dialogs);

                Assert.Equal("", Talneno.GetTaskInfo(4));
                Assert.Contains("GetTaskInfo invalid whichInfo: 4", Assert.Single(m_host.Dialogs));
            });
        }

        [Fact]
        public void GetSelectionInfoDescribesTheExplorersSelection()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Selection", 60);
                AppointmentItem cte = m_host.Schedule(task, (Wednesday.AddHours(5), 60))[0];
                Explorer explorer = m_host.Outlook.ActiveExplorer();
                explorer.CurrentFolder = m_host.Calendar;
                explorer.AddToSelection(cte);

                var info = new SelectionInfo();
                info.Decode(Talneno.GetSelectionInfo());

                Assert.True(info.oneCTE && info.notStartedCTEs && info.unpinnedCTEs && info.notStartedTasks && info.CTEfolder);
                Assert.False(info.severalCTEs || info.completedCTEs || info.oneEmail);
            });
        }

        [Fact]
        public void UpdateCTElabelsColoursEntriesByTheLabelMap()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Labels", 120);
                task.Categories = "Purple Category";
                task.Save();
                AppointmentItem[] ctes = m_host.Schedule(task, (Wednesday.AddHours(6), 60), (Wednesday.AddHours(8), 60));
                m_host.Settings(m_host.FixtureSettings + "LabelMap=\"[Cat] Purple Category\",8,<Completed>,2\r\n");

                Talneno.UpdateCTElabels(true);

                Assert.Equal(new[] { 8, 8 }, ctes.Select(c => new TalnenoApp(c, false).Label));
                Assert.True(ctes.All(c => c.Saved));
                m_host.Settings(m_host.FixtureSettings);
            });
        }

        [Fact]
        public void EventsAreIgnoredDuringAnUpdateUntilTheUserActsAgain()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Update events", 120);
                AppointmentItem cte = m_host.Schedule(task, (Wednesday.AddHours(3), 60))[0];

                Talneno.TalnenoUpdateStart();
                cte.UserProperties.Find("Completed").Value = true;
                cte.Save();
                Talneno.TalnenoUpdateEnd();
                Assert.Equal(0, task.ActualWork);

                Explorer explorer = m_host.Outlook.ActiveExplorer();
                explorer.CurrentFolder = m_host.Calendar;
                explorer.Paste(null);   // a user action in the calendar: events count again
                cte.UserProperties.Find("Completed").Value = false;
                cte.Save();
                cte.UserProperties.Find("Completed").Value = true;
                cte.Save();
                Assert.Equal(60, task.ActualWork);
            });
        }

        [Fact]
        public void TheFormPageAndTheExplorerFolderAreSetForTalneno()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Pages", 60);
                task.Display();
                Talneno.SetFormPage();
                Inspector inspector = m_host.Outlook.ActiveInspector();
                Assert.Equal("TalnenoFormRegion", ((System.Windows.Forms.TabControl)inspector.Window.Controls[0]).SelectedTab.Name);
                inspector.Close(OlInspectorClose.olDiscard);

                string folderID = m_host.Tasks.Folders["Projects"].EntryID;
                Talneno.SetFolderID(ref folderID);
                Talneno.SetExplorerFolder();
                Assert.Same(m_host.Tasks.Folders["Projects"], m_host.Outlook.ActiveExplorer().CurrentFolder);
            });
        }

        [Fact]
        public void AClearedOpenTaskListStopsFollowingEditsUntilRegenerated()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Open list", 100);
                task.Display();

                Talneno.ClearOpenTaskList();
                task.PercentComplete = 50;
                Assert.Equal(100, OutlookHost.Field(task, "Work Remaining"));

                Talneno.RegenerateList();
                task.PercentComplete = 40;
                Assert.Equal(60, OutlookHost.Field(task, "Work Remaining"));
                task.Close(OlInspectorClose.olDiscard);
            });
        }

        [Fact]
        public void SettingsComeFromTheFolderTheRegistryNames()
        {
            const string key = @"HKEY_CURRENT_USER\Software\DalreTo\Talneno\";
            m_host.Run(() =>
            {
                MAPIFolder elsewhere = m_host.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Folders.Add("Settings elsewhere", OlDefaultFolders.olFolderTasks);
                StorageItem settings = elsewhere.GetStorage(OutlookHost.SettingsSubject, OlStorageIdentifierType.olIdentifyBySubject);
                settings.Body = m_host.FixtureSettings + "[Projects]\r\nProjects3=\"\"\"Kitchen\"\",\"\"Roof\"\"\"\r\n";
                settings.Save();
                try
                {
                    Registry.SetValue(key, "SettingsFolderSet", 1);
                    Registry.SetValue(key, "SettingsFolder", elsewhere.EntryID + "/" + elsewhere.StoreID);
                    Talneno.ReloadOptions();

                    Assert.Equal("\"Kitchen\",\"Roof\"", TalnenoSetting.Projects);
                    TalnenoSetting.ShowProjects = true;
                    Assert.Contains("ShowProjects=\"1\"", settings.Body);
                }
                finally
                {
                    Registry.SetValue(key, "SettingsFolderSet", 0);
                    Talneno.ReloadOptions();
                }
                Assert.Equal("", TalnenoSetting.Projects);
            });
        }

        [Fact]
        public void ReloadedOptionsAreReadAndAMissingSectionGivesTheDefaults()
        {
            m_host.Run(() =>
            {
                try
                {
                    m_host.Settings(m_host.FixtureSettings + "CTEas=2\r\n[Options]\r\nMatchHours=3\r\n");
                    Assert.Equal(TalnenoSetting.WKING_HRS_MATCH.MATCH_CAT_ONLY, TalnenoSetting.MatchHours);
                    Assert.Equal(TalnenoSetting.CTE_FORM.AS_ADE_BOTH, TalnenoSetting.CTEas);

                    m_host.Settings("[Tasks]\r\nInclTaskSubfolders=1\r\n");
                    m_host.Settings("[Tasks]\r\nInclTaskSubfolders=1\r\n");   // again, with no output calendar before it either: no [CTE] at all
                    Assert.Equal("<AlignStartEndTime><TaskSubject> [<Work>]", TalnenoSetting.SubjectTemplate);
                }
                finally { m_host.Settings(m_host.FixtureSettings); }
            });
        }

        [Fact]
        public void TheTalnenoViewShowsTheTaskFieldsInOrder()
        {
            m_host.Run(() =>
            {
                TalnenoView.CreateTalnenoView();
                TalnenoView.CreateTalnenoView();

                var view = (TableView)m_host.Tasks.Views["TLX Nat Order"];
                Assert.Equal(1, m_host.Tasks.Views.Cast<View>().Count(v => v.Name == "TLX Nat Order"));
                Assert.Equal(new[] { "Icon", "Complete", "Subject", "A1", "TotalWork", "Work Remaining", "PercentComplete", "Scheduled Start", "Scheduled End", "Categories", "Project" },
                    view.ViewFields.Cast<ViewField>().Select(f => f.ViewXMLSchemaName));
                Assert.Equal("%", view.ViewFields["PercentComplete"].ColumnFormat.Label);
                Assert.Equal(OlViewSaveOption.olViewSaveOptionAllFoldersOfType, view.SaveOption);
                Assert.True(view.Saved);
                Assert.Empty(m_host.Dialogs);
            });
        }
    }
}
