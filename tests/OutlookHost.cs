using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using IxteTix;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools;
using Xunit;
using Assert = Xunit.Assert;
using Application = Microsoft.Office.Interop.Outlook.Application;
using Exception = System.Exception;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxteTixTests
{
    // Outlook's part for the tests: one stand-in Outlook with IxteTix loaded through the VSTO lifecycle, run on one UI
    // thread. Modal message boxes and dialogs are answered (by the test's Answer, else No / OK) and their texts kept.
    public sealed class OutlookHost
    {
        public const string SettingsSubject = "Talneno Settings";
        // Talneno's settings for the tests: task subfolders included, and the default calendar as the output calendar.
        public string FixtureSettings => "[Tasks]\r\nInclTaskSubfolders=1\r\n[CTE]\r\nOutputCalFolder=" + Calendar.EntryID + "/" + Calendar.StoreID + "\r\n";
        private static readonly Lazy<OutlookHost> s_instance = new Lazy<OutlookHost>(() => new OutlookHost());
        private readonly HashSet<Form> m_answered = new HashSet<Form>();
        private Form m_marshal;
        private Exception m_uiError;   // thrown by a window's event outside a test's Run, e.g. while it closes

        public static OutlookHost Instance => s_instance.Value;

        public Application Outlook { get; private set; }
        public ThisAddIn AddIn { get; private set; }
        public List<string> Dialogs { get; } = new List<string>();
        public Func<Form, DialogResult> Answer { get; set; }

        // Before the add-in starts: its settings item and a task subfolder with a scheduled task.
        private OutlookHost()
        {
            var ready = new ManualResetEventSlim();
            var ui = new Thread(() =>
            {
                m_marshal = new Form();
                IntPtr handle = m_marshal.Handle;
                System.Windows.Forms.Application.ThreadException += (s, e) => m_uiError = e.Exception;
                var timer = new System.Windows.Forms.Timer { Interval = 20 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                ready.Set();
                System.Windows.Forms.Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.Wait();
            Run(() =>
            {
                Outlook = new Application();
                MAPIFolder tasks = Tasks;
                StorageItem settings = tasks.GetStorage(SettingsSubject, OlStorageIdentifierType.olIdentifyBySubject);
                settings.Body = FixtureSettings;
                settings.Save();
                MAPIFolder projects = tasks.Folders.Add("Projects", OlDefaultFolders.olFolderTasks);
                TaskItem garden = NewTask(projects, "Plan the garden", 120);
                garden.UserProperties.Add("Schedule Task", OlUserPropertyType.olYesNo).Value = true;
                garden.Save();
                AddIn = VstoRuntime.Load<ThisAddIn>(Outlook, "IxteTix");
            });
        }

        public NameSpace Session => Outlook.Session;
        public MAPIFolder Tasks => Session.GetDefaultFolder(OlDefaultFolders.olFolderTasks);
        public MAPIFolder Calendar => Session.GetDefaultFolder(OlDefaultFolders.olFolderCalendar);
        public IAddInUtilities Utilities => (IAddInUtilities)Outlook.COMAddIns.Item("IxteTix").Object;

        /// <summary>Runs on the UI thread, as Outlook runs the add-in; exceptions come back to the test.</summary>
        public void Run(Action action)
        {
            Exception error = null;
            m_marshal.Invoke((MethodInvoker)(() => { try { action(); } catch (Exception e) { error = e; } }));
            error = error ?? m_uiError;
            m_uiError = null;
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        /// <summary>A fresh start for a test: no dialog texts kept, default answers.</summary>
        public OutlookHost Reset()
        {
            Dialogs.Clear();
            Answer = null;
            return this;
        }

        public TaskItem NewTask(MAPIFolder folder, string subject, int totalWork)
        {
            var task = (TaskItem)folder.Items.Add(OlItemType.olTaskItem);
            task.Subject = subject;
            task.TotalWork = totalWork;
            task.Save();
            return task;
        }

        /// <summary>What Talneno.exe does when it has scheduled a task: its schedule and CTE form on the task (UpdateTasks),
        /// then one calendar task entry in the output calendar for each (start, minutes) given (CreateCTEs).</summary>
        public AppointmentItem[] Schedule(TaskItem task, params (DateTime start, int minutes)[] entries)
        {
            DateTime start = entries[0].start, end = entries[entries.Length - 1].start.AddMinutes(entries[entries.Length - 1].minutes);
            Utilities.UpdateTasks("[" + task.EntryID + "]\r\nScheduled Start=" + Stamp(start) + "\r\nScheduled End=" + Stamp(end) + "\r\n@CTEs=1\r\n");
            string text = "TaskID1=" + task.EntryID + "\r\nFolderID1=" + Tasks.StoreID + "\r\n";
            for (int i = 0; i < entries.Length; i++)
                text += "[CTE" + i + "]\r\nTaskID=1\r\nFolderID=1\r\nStart=" + Stamp(entries[i].start) + "\r\nEnd=" + Stamp(entries[i].start.AddMinutes(entries[i].minutes)) + "\r\nBusyStatus=2\r\n";
            Assert.Equal(entries.Length, Utilities.CreateCTEs(text));
            return CTEs(task);
        }

        public AppointmentItem[] CTEs(TaskItem task) => Calendar.Items.Cast<AppointmentItem>()
            .Where(a => (string)Field(a, "@TaskEntryID") == task.EntryID).OrderBy(a => a.Start).ToArray();

        public static string Stamp(DateTime time) => time.ToString("yyyyMMddHHmm");

        /// <summary>What Talneno.exe does: rewrites the settings item, then asks the add-in to reload its options.</summary>
        public void Settings(string text)
        {
            StorageItem settings = Tasks.GetStorage(SettingsSubject, OlStorageIdentifierType.olIdentifyBySubject);
            settings.Body = text;
            settings.Save();
            Utilities.ReloadOptions();
        }

        public string SettingsText => Tasks.GetStorage(SettingsSubject, OlStorageIdentifierType.olIdentifyBySubject).Body;

        public static object Field(object item, string name) => ((ItemBase)item).UserProperties.Find(name)?.Value;

        private void AnswerDialogs()
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || !m_answered.Add(form)) continue;
                Dialogs.Add(TextOf(form));
                form.DialogResult = (Answer ?? DefaultAnswer)(form);
            }
        }

        private static DialogResult DefaultAnswer(Form form)
        {
            var offered = new HashSet<DialogResult>(Buttons(form).Select(b => b.DialogResult));
            foreach (var answer in new[] { DialogResult.No, DialogResult.OK, DialogResult.Cancel })
                if (offered.Contains(answer)) return answer;
            return DialogResult.OK;
        }

        public static IEnumerable<Button> Buttons(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => (c is Button b ? new[] { b } : new Button[0]).Concat(Buttons(c)));

        // A message box's text (Mono draws it itself), else the dialog's labels.
        private static string TextOf(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text != null) return (string)text.GetValue(form);
            return string.Join("\n", form.Controls.Cast<Control>().OfType<Label>().Select(l => l.Text));
        }
    }
}
