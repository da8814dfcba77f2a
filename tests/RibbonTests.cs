using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IxteTix;
using Microsoft.Office.Interop.Outlook;
using Xunit;
using Assert = Xunit.Assert;

namespace IxteTixTests
{
    // The context-menu commands, pressed by id in the explorer on a real selection, and their one-time notices.
    public class RibbonTests
    {
        private const ulong Notices = (ulong)(DONT_TELL_ME.AS_APP_WILL_MOVE | DONT_TELL_ME.AS_CREATE_TASK_INFO | DONT_TELL_ME.AS_RIGHT_CLICK_CRASH | DONT_TELL_ME.AS_UNBLOCK_HELP);
        private static readonly DateTime Tuesday = DateTime.Today.AddDays(9 - (int)DateTime.Today.DayOfWeek).AddHours(9);
        private readonly OutlookHost m_host = OutlookHost.Instance.Reset();

        public RibbonTests()
        {
            m_host.Run(() => m_host.Settings(m_host.FixtureSettings + "[Options]\r\nAlertStatus64=" + Notices.ToString("X") + "\r\n"));
        }

        private Explorer Select(MAPIFolder folder, params object[] items)
        {
            Explorer explorer = m_host.Outlook.ActiveExplorer();
            explorer.CurrentFolder = folder;
            foreach (object item in items) explorer.AddToSelection(item);
            return explorer;
        }

        // The created task opens in an inspector; the user saves it.
        private TaskItem SavedNewTask()
        {
            Inspector inspector = m_host.Outlook.ActiveInspector();
            var task = (TaskItem)inspector.CurrentItem;
            inspector.Close(OlInspectorClose.olSave);
            Assert.Null(m_host.Outlook.ActiveInspector());
            return task;
        }

        [Fact]
        public void ATaskIsCreatedFromAMail()
        {
            m_host.Run(() =>
            {
                MAPIFolder inbox = m_host.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
                var mail = (MailItem)inbox.Items.Add();
                mail.Subject = "RE: Budget for 2027";
                mail.Importance = OlImportance.olImportanceHigh;
                mail.MarkAsTask(OlMarkInterval.olMarkTomorrow);
                mail.Save();

                Select(inbox, mail).PressControl("ctxCreateTaskFromMail");

                TaskItem task = SavedNewTask();
                Assert.Equal("Budget for 2027", task.Subject);
                Assert.Equal(OlImportance.olImportanceHigh, task.Importance);
                Assert.Equal(OlAttachmentType.olEmbeddeditem, task.Attachments[1].Type);
                Assert.Equal("Finish on or before", OutlookHost.Field(task, "Constraint"));
                Assert.Equal(DateTime.Today.AddDays(1), OutlookHost.Field(task, "Constraint Date"));
                Assert.Same(m_host.Tasks, task.Parent);
                Assert.Empty(m_host.Dialogs);
            });
        }

        [Fact]
        public void ATaskIsCreatedFromANoteAndFromAContact()
        {
            m_host.Run(() =>
            {
                MAPIFolder notes = m_host.Session.GetDefaultFolder(OlDefaultFolders.olFolderNotes);
                var note = (NoteItem)notes.Items.Add();
                note.Body = "Call the plumber\r\nabout the leak";
                note.Save();
                Select(notes, note).PressControl("ctxCreateTaskFromNote");
                TaskItem fromNote = SavedNewTask();
                Assert.Equal("Call the plumber", fromNote.Subject);
                Assert.Equal(note.Body, fromNote.Body);

                MAPIFolder contacts = m_host.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
                var contact = (ContactItem)contacts.Items.Add();
                contact.FullName = "Ann Lee";
                contact.CompanyName = "Acme";
                contact.Save();
                Select(contacts, contact).PressControl("ctxCreateTaskFromContact");
                TaskItem fromContact = SavedNewTask();
                Assert.Equal("Ann Lee, Acme", fromContact.Subject);
                Assert.Same(contact, fromContact.Links[1].Item);
                Assert.Equal(true, OutlookHost.Field(fromContact, "Schedule Task"));
                Assert.Empty(m_host.Dialogs);
            });
        }

        [Fact]
        public void AnAppointmentInTheOutputCalendarBecomesAPinnedEntryOfItsNewTask()
        {
            m_host.Run(() =>
            {
                var app = (AppointmentItem)m_host.Calendar.Items.Add();
                app.Subject = "Draft the report";
                app.Start = Tuesday;
                app.End = Tuesday.AddMinutes(90);
                app.Save();

                Select(m_host.Calendar, app).PressControl("ctxCreateTaskFromAppPinned");

                TaskItem task = SavedNewTask();
                Assert.Equal(90, task.TotalWork);
                Assert.Equal(task.EntryID, OutlookHost.Field(app, "@TaskEntryID"));
                Assert.Equal(true, OutlookHost.Field(app, "@Pinned"));
                Assert.StartsWith("^", app.Subject);
                Assert.Equal(Tuesday, OutlookHost.Field(task, "Scheduled Start"));
            });
        }

        [Fact]
        public void AnAppointmentElsewhereGivesATaskButStaysAnAppointment()
        {
            m_host.Run(() =>
            {
                MAPIFolder other = m_host.Calendar.Folders.Add("Ribbon other calendar");
                var app = (AppointmentItem)other.Items.Add();
                app.Subject = "Dentist";
                app.Save();
                Explorer explorer = Select(other, app);
                Assert.False(explorer.IsControlVisible("ctxCreateTaskFromAppPinned"));

                explorer.PressControl("ctxCreateTaskFromApp");

                Assert.Equal("Dentist", SavedNewTask().Subject);
                Assert.Null(OutlookHost.Field(app, "@TaskEntryID"));
            });
        }

        [Fact]
        public void TheTasksBehindSelectedEntriesOpen()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Ribbon open task", 60);
                AppointmentItem cte = m_host.Schedule(task, (Tuesday, 60))[0];

                Select(m_host.Calendar, cte).PressControl("ctxOpenTask");

                Assert.Same(task, m_host.Outlook.ActiveInspector().CurrentItem);
                m_host.Outlook.ActiveInspector().Close(OlInspectorClose.olDiscard);
            });
        }

        [Fact]
        public void EntryCompletedAndTaskCompletedToggle()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Ribbon completes", 120);
                AppointmentItem[] ctes = m_host.Schedule(task, (Tuesday, 60), (Tuesday.AddHours(2), 60));

                Explorer explorer = Select(m_host.Calendar, ctes[0]);
                Assert.Equal("&Complete", explorer.ControlLabel("ctxCTEComplete"));
                explorer.PressControl("ctxCTEComplete");
                Assert.Equal(true, OutlookHost.Field(ctes[0], "Completed"));
                Assert.Equal(60, task.ActualWork);

                explorer.PressControl("ctxCTEComplete");    // all selected entries completed: toggled back
                Assert.Equal(false, OutlookHost.Field(ctes[0], "Completed"));
                Assert.Equal(0, task.ActualWork);

                explorer.PressControl("ctxTaskComplete");   // the task's entries not started count as done
                Assert.True(task.Complete);
                Assert.Equal(120, task.ActualWork);
                Assert.Equal(new object[] { true, true }, ctes.Select(c => OutlookHost.Field(c, "Completed")));
                Assert.Empty(m_host.Dialogs);
            });
        }

        [Fact]
        public void PinnedTogglesAndUnpinningAsksFirst()
        {
            m_host.Run(() =>
            {
                TaskItem task = m_host.NewTask(m_host.Tasks, "Ribbon pins", 60);
                AppointmentItem cte = m_host.Schedule(task, (Tuesday.AddHours(5), 60))[0];
                Explorer explorer = Select(m_host.Calendar, cte);

                Assert.Equal("Pin     ", explorer.ControlLabel("ctxPinned"));
                explorer.PressControl("ctxPinned");
                Assert.Equal(true, OutlookHost.Field(cte, "@Pinned"));
                Assert.StartsWith("^", cte.Subject);
                Assert.Equal("Pinned", explorer.ControlLabel("ctxPinned"));

                m_host.Settings(m_host.FixtureSettings);   // notices on again
                m_host.Answer = form => DialogResult.Cancel;
                explorer.PressControl("ctxPinned");
                Assert.Equal(true, OutlookHost.Field(cte, "@Pinned"));
                Assert.Contains(m_host.Dialogs, d => d.Contains("move them within the calendar \"Calendar\""));

                m_host.Answer = null;
                explorer.PressControl("ctxPinned");
                Assert.Equal(false, OutlookHost.Field(cte, "@Pinned"));
                Assert.DoesNotContain("^", cte.Subject);
            });
        }

        [Fact]
        public void ACommandForEntriesIsNotOfferedForAMail()
        {
            m_host.Run(() =>
            {
                MAPIFolder inbox = m_host.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
                var mail = (MailItem)inbox.Items.Add();
                mail.Subject = "Hello";
                mail.Save();
                Explorer explorer = Select(inbox, mail);

                Assert.False(explorer.IsControlVisible("ctxCTEComplete"));
                Assert.Throws<COMException>(() => explorer.PressControl("ctxCTEComplete"));
                Assert.True(explorer.IsControlVisible("ctxCreateTaskFromMail"));
            });
        }

        [Fact]
        public void TheTalnenoButtonStartsTalnenoExeOnlyWhereItIsInstalled()
        {
            m_host.Run(() =>
            {
                m_host.Outlook.ActiveExplorer().PressControl("btnStartTalneno");

                Assert.Contains("The registry entry for the Talneno EXE is missing", Assert.Single(m_host.Dialogs));
            });
        }

        [Fact]
        public void NoticesShowOnceAndDontTellMeAgainIsKept()
        {
            m_host.Run(() =>
            {
                m_host.Settings(m_host.FixtureSettings);
                m_host.Answer = form =>
                {
                    if (form.Controls.Find("chkDontTell", true).FirstOrDefault() is CheckBox dontTell) dontTell.Checked = true;
                    return DialogResult.OK;
                };
                var app = (AppointmentItem)m_host.Calendar.Items.Add();
                app.Subject = "Notices";
                app.Save();
                Explorer explorer = Select(m_host.Calendar, app);

                explorer.PressControl("ctxCreateTaskFromApp");
                SavedNewTask();
                Assert.Equal(2, m_host.Dialogs.Count);   // the right-click warning, then the calendar task entry notice
                Assert.Contains("calendar task entry", m_host.Dialogs[1]);
                ulong stored = TalnenoSetting.AlertStatus;
                Assert.Equal((ulong)(DONT_TELL_ME.AS_RIGHT_CLICK_CRASH | DONT_TELL_ME.AS_CREATE_TASK_INFO), stored);
                Assert.Contains("AlertStatus64=\"" + stored.ToString("X") + "\"", m_host.SettingsText);
            });
        }
    }
}
