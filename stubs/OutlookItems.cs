// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), part 2: the items (task,
// appointment, mail, note, contact, hidden storage item), their user-defined fields, MAPI properties,
// attachments and links, kept in memory. Saving, deleting, moving and copying put the item in its folder
// and queue the folder's ItemAdd / ItemChange / ItemRemove, as Outlook does. Written from the add-in's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>What every Outlook item shares (no such class in Outlook's own library).</summary>
    public abstract class ItemBase : ItemEvents_10_Event
    {
        internal static readonly DateTime NoDate = new DateTime(4501, 1, 1);

        internal readonly Application m_app;
        internal MAPIFolder m_folder;
        internal bool m_stored;
        internal bool m_dirty = true;
        private bool m_writing;
        private string m_entryID = "";
        private string m_subject = "", m_body = "", m_categories = "";
        private OlImportance m_importance = OlImportance.olImportanceNormal;
        private OlSensitivity m_sensitivity = OlSensitivity.olNormal;
        internal Dictionary<string, object> m_mapiProps = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        protected ItemBase(Application app, MAPIFolder folder, string messageClass)
        {
            m_app = app;
            m_folder = folder;
            MessageClass = messageClass;
            UserProperties = new UserProperties(this);
            PropertyAccessor = new PropertyAccessor(this);
            Attachments = new Attachments(this);
            Links = new Links(this);
            CreationTime = LastModificationTime = DateTime.Now;
        }

        public event ItemEvents_10_PropertyChangeEventHandler PropertyChange;
        public event ItemEvents_10_CustomPropertyChangeEventHandler CustomPropertyChange;
        public event ItemEvents_10_WriteEventHandler Write;
        public event ItemEvents_10_OpenEventHandler Open;
        private event ItemEvents_10_CloseEventHandler m_close;
        event ItemEvents_10_CloseEventHandler ItemEvents_10_Event.Close { add { m_close += value; } remove { m_close -= value; } }

        public abstract OlObjectClass Class { get; }
        public Application Application => m_app;
        public NameSpace Session => m_app.Session;
        public object Parent => m_folder;
        public string EntryID => m_entryID;
        public string MessageClass { get; set; }
        public DateTime CreationTime { get; private set; }
        public DateTime LastModificationTime { get; private set; }
        public bool Saved => m_stored && !m_dirty;
        public UserProperties UserProperties { get; private set; }
        public PropertyAccessor PropertyAccessor { get; private set; }
        public Attachments Attachments { get; private set; }
        public Links Links { get; private set; }

        public virtual string Subject { get => m_subject; set => Set(ref m_subject, value ?? "", nameof(Subject)); }
        public string Body { get => m_body; set => Set(ref m_body, value ?? "", nameof(Body)); }
        public string Categories { get => m_categories; set => Set(ref m_categories, value ?? "", nameof(Categories)); }
        public OlImportance Importance { get => m_importance; set => Set(ref m_importance, value, nameof(Importance)); }
        public OlSensitivity Sensitivity { get => m_sensitivity; set => Set(ref m_sensitivity, value, nameof(Sensitivity)); }

        /// <summary>Sets a built-in property: the item becomes unsaved, and PropertyChange is raised if the value changed.</summary>
        internal void Set<T>(ref T field, T value, string name)
        {
            m_dirty = true;
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            Changed(name);
        }

        internal void Changed(string name)
        {
            m_dirty = true;
            PropertyChange?.Invoke(name);
        }

        /// <summary>The due date a follow-up flag gives.</summary>
        internal static DateTime DueFor(OlMarkInterval interval)
        {
            DateTime today = DateTime.Today;
            int toFriday = ((int)DayOfWeek.Friday - (int)today.DayOfWeek + 7) % 7;
            switch (interval)
            {
                case OlMarkInterval.olMarkToday: return today;
                case OlMarkInterval.olMarkTomorrow: return today.AddDays(1);
                case OlMarkInterval.olMarkThisWeek: return today.AddDays(toFriday);
                case OlMarkInterval.olMarkNextWeek: return today.AddDays(toFriday + 7);
                default: return NoDate;
            }
        }

        internal void RaiseCustomPropertyChange(string name)
        {
            m_dirty = true;
            CustomPropertyChange?.Invoke(name);
        }

        internal bool RaiseOpen()
        {
            bool cancel = false;
            Open?.Invoke(ref cancel);
            return !cancel;
        }

        internal bool RaiseClose()
        {
            bool cancel = false;
            m_close?.Invoke(ref cancel);
            return !cancel;
        }

        /// <summary>Writes the item to its folder: Write first (which may cancel), then ItemAdd or ItemChange.
        /// A Save from inside the item's own Write is part of the save under way.</summary>
        public void Save() => SaveItem();

        /// <summary>False when Write cancelled the save.</summary>
        internal bool SaveItem()
        {
            if (Saved || m_writing) return true;
            using (m_app.Operation())
            {
                bool cancel = false;
                m_writing = true;
                try { Write?.Invoke(ref cancel); }
                finally { m_writing = false; }
                if (cancel) return false;
                LastModificationTime = DateTime.Now;
                m_dirty = false;
                if (!m_stored)
                {
                    m_entryID = NameSpace.NewID();
                    CreationTime = LastModificationTime;
                    m_folder.StoreItem(this);
                }
                else
                {
                    m_folder.QueueItemChange(this);
                }
            }
            return true;
        }

        /// <summary>Moves the item to Deleted Items; deleting it there removes it for good.</summary>
        public void Delete()
        {
            using (m_app.Operation())
            {
                MAPIFolder deleted = m_folder.Store.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
                if (!m_stored) { m_folder = null; return; }
                if (m_folder == deleted)
                {
                    deleted.UnstoreItem(this);
                    m_stored = false;
                }
                else
                {
                    Move(deleted);
                }
            }
        }

        public object Move(MAPIFolder DestFldr)
        {
            using (m_app.Operation())
            {
                if (!m_stored) { m_folder = DestFldr; Save(); return this; }
                m_folder.UnstoreItem(this);
                m_folder = DestFldr;
                DestFldr.StoreItem(this);
            }
            return this;
        }

        /// <summary>A copy in the same folder, with its own EntryID.</summary>
        public object Copy()
        {
            ItemBase copy = (ItemBase)MemberwiseClone();
            copy.ClearEvents();
            copy.m_entryID = "";
            copy.m_stored = false;
            copy.m_dirty = true;
            copy.m_mapiProps = new Dictionary<string, object>(m_mapiProps, StringComparer.OrdinalIgnoreCase);
            copy.UserProperties = UserProperties.CopyFor(copy);
            copy.PropertyAccessor = new PropertyAccessor(copy);
            copy.Attachments = Attachments.CopyFor(copy);
            copy.Links = Links.CopyFor(copy);
            copy.Save();
            return copy;
        }

        private void ClearEvents()
        {
            PropertyChange = null; CustomPropertyChange = null; Write = null; Open = null; m_close = null;
        }

        /// <summary>Opens the item in an inspector window (or brings its inspector forward).</summary>
        public void Display(object Modal = null) => m_app.Inspectors.Open(this);

        /// <summary>Closes the item's inspector.</summary>
        public void Close(OlInspectorClose SaveMode)
        {
            Inspector insp = m_app.Inspectors.FindFor(this);
            if (insp != null) insp.Close(SaveMode);
            else if (SaveMode == OlInspectorClose.olSave) Save();
        }

        /// <summary>The value of a field by its Outlook name (a built-in property, else a user-defined field), for filters and tables.</summary>
        internal bool TryGetField(string name, out object value)
        {
            var prop = GetType().GetProperty(name);
            if (prop != null && prop.GetIndexParameters().Length == 0)
            {
                value = prop.GetValue(this);
                return true;
            }
            UserProperty udf = UserProperties.Find(name);
            value = udf?.Value;
            return udf != null;
        }
    }

    public class _TaskItem : ItemBase
    {
        private OlTaskStatus m_status = OlTaskStatus.olTaskNotStarted;
        private int m_percent, m_totalWork, m_actualWork;
        private DateTime m_start = NoDate, m_due = NoDate, m_reminderTime = NoDate, m_dateCompleted = NoDate;
        private bool m_reminderSet;
        private string m_role = "", m_companies = "", m_contactNames = "";

        internal _TaskItem(Application app, MAPIFolder folder) : base(app, folder, "IPM.Task") { }

        public override OlObjectClass Class => OlObjectClass.olTask;
        public bool IsRecurring { get; private set; }
        public OlTaskOwnership Ownership => OlTaskOwnership.olOwnTask;
        public int TotalWork { get => m_totalWork; set => Set(ref m_totalWork, value, nameof(TotalWork)); }
        public int ActualWork { get => m_actualWork; set => Set(ref m_actualWork, value, nameof(ActualWork)); }
        public DateTime StartDate { get => m_start; set => SetDates(value, m_due, nameof(StartDate)); }
        public DateTime DueDate { get => m_due; set => SetDates(m_start, value, nameof(DueDate)); }
        public DateTime DateCompleted => m_dateCompleted;
        public bool ReminderSet { get => m_reminderSet; set => Set(ref m_reminderSet, value, nameof(ReminderSet)); }
        public DateTime ReminderTime { get => m_reminderTime; set => Set(ref m_reminderTime, value, nameof(ReminderTime)); }
        public string Role { get => m_role; set => Set(ref m_role, value ?? "", nameof(Role)); }
        public string Companies { get => m_companies; set => Set(ref m_companies, value ?? "", nameof(Companies)); }
        public string ContactNames { get => m_contactNames; set => Set(ref m_contactNames, value ?? "", nameof(ContactNames)); }

        // Outlook keeps Status, PercentComplete and Complete consistent with one another.
        public OlTaskStatus Status
        {
            get => m_status;
            set
            {
                int percent = value == OlTaskStatus.olTaskComplete ? 100
                    : (value == OlTaskStatus.olTaskNotStarted || m_percent == 100) ? 0 : m_percent;
                SetProgress(value, percent);
            }
        }

        public int PercentComplete
        {
            get => m_percent;
            set
            {
                int percent = Math.Max(0, Math.Min(100, value));
                OlTaskStatus status = m_status;
                if (percent == 100) status = OlTaskStatus.olTaskComplete;
                else if (percent == 0 && (status == OlTaskStatus.olTaskComplete || status == OlTaskStatus.olTaskInProgress)) status = OlTaskStatus.olTaskNotStarted;
                else if (percent > 0 && (status == OlTaskStatus.olTaskComplete || status == OlTaskStatus.olTaskNotStarted)) status = OlTaskStatus.olTaskInProgress;
                SetProgress(status, percent);
            }
        }

        public bool Complete
        {
            get => m_status == OlTaskStatus.olTaskComplete;
            set
            {
                if (value) Status = OlTaskStatus.olTaskComplete;
                else if (Complete) Status = OlTaskStatus.olTaskNotStarted;
                else m_dirty = true;
            }
        }

        /// <summary>What a user does to make the task recurring.</summary>
        public RecurrencePattern GetRecurrencePattern()
        {
            if (!IsRecurring) { IsRecurring = true; Changed(nameof(IsRecurring)); }
            return m_pattern ?? (m_pattern = new RecurrencePattern());
        }
        private RecurrencePattern m_pattern;

        // All fields are set before PropertyChange is raised for each that changed.
        private void SetProgress(OlTaskStatus status, int percent)
        {
            var changed = new List<string>();
            if (status != m_status) { m_status = status; changed.Add(nameof(Status)); }
            if (percent != m_percent) { m_percent = percent; changed.Add(nameof(PercentComplete)); }
            DateTime completed = status != OlTaskStatus.olTaskComplete ? NoDate : m_dateCompleted == NoDate ? DateTime.Today : m_dateCompleted;
            if (completed != m_dateCompleted) { m_dateCompleted = completed; changed.Add(nameof(Complete)); }
            m_dirty = true;
            foreach (string name in changed) Changed(name);
        }

        // A start after the due date moves the due date, and a due date before the start moves the start.
        private void SetDates(DateTime start, DateTime due, string changed)
        {
            start = start == NoDate ? start : start.Date;
            due = due == NoDate ? due : due.Date;
            if (start != NoDate && due != NoDate && start > due)
            {
                if (changed == nameof(StartDate)) due = start; else start = due;
            }
            Set(ref m_start, start, nameof(StartDate));
            Set(ref m_due, due, nameof(DueDate));
        }
    }

    public class TaskItem : _TaskItem, ItemEvents_10_Event
    {
        internal TaskItem(Application app, MAPIFolder folder) : base(app, folder) { }
    }

    public class _AppointmentItem : ItemBase
    {
        private DateTime m_start, m_end;
        private bool m_allDay, m_reminderSet = true;
        private int m_reminderMinutes = 15;
        private OlBusyStatus m_busy = OlBusyStatus.olBusy;

        internal _AppointmentItem(Application app, MAPIFolder folder) : base(app, folder, "IPM.Appointment")
        {
            m_start = DateTime.Today.AddHours(DateTime.Now.Hour + 1);
            m_end = m_start.AddMinutes(30);
        }

        public override OlObjectClass Class => OlObjectClass.olAppointment;
        public bool IsRecurring { get; private set; }
        public int Duration => (int)Math.Round((m_end - m_start).TotalMinutes);
        public OlBusyStatus BusyStatus { get => m_busy; set => Set(ref m_busy, value, nameof(BusyStatus)); }
        public bool ReminderSet { get => m_reminderSet; set => Set(ref m_reminderSet, value, nameof(ReminderSet)); }
        public int ReminderMinutesBeforeStart { get => m_reminderMinutes; set => Set(ref m_reminderMinutes, value, nameof(ReminderMinutesBeforeStart)); }

        /// <summary>Moving the start keeps the duration, as in Outlook.</summary>
        public DateTime Start
        {
            get => m_start;
            set
            {
                TimeSpan duration = m_end - m_start;
                Set(ref m_start, value, nameof(Start));
                Set(ref m_end, value + duration, nameof(End));
            }
        }

        public DateTime End
        {
            get => m_end;
            set
            {
                if (value < m_start) throw new COMException("The end date you entered occurs before the start date.");
                Set(ref m_end, value, nameof(End));
            }
        }

        /// <summary>An all-day event runs from midnight to midnight.</summary>
        public bool AllDayEvent
        {
            get => m_allDay;
            set
            {
                Set(ref m_allDay, value, nameof(AllDayEvent));
                if (!value) return;
                DateTime start = m_start.Date, end = m_end.TimeOfDay == TimeSpan.Zero ? m_end : m_end.Date.AddDays(1);
                Set(ref m_start, start, nameof(Start));
                Set(ref m_end, end > start ? end : start.AddDays(1), nameof(End));
            }
        }

        /// <summary>Makes the appointment recurring, as Outlook does when it is first asked for its pattern.</summary>
        public RecurrencePattern GetRecurrencePattern()
        {
            if (!IsRecurring) { IsRecurring = true; Changed(nameof(IsRecurring)); }
            return m_pattern ?? (m_pattern = new RecurrencePattern());
        }
        private RecurrencePattern m_pattern;
    }

    public class AppointmentItem : _AppointmentItem, ItemEvents_10_Event
    {
        internal AppointmentItem(Application app, MAPIFolder folder) : base(app, folder) { }
    }

    public class MailItem : ItemBase, ItemEvents_10_Event
    {
        private DateTime m_taskDue = NoDate;

        internal MailItem(Application app, MAPIFolder folder) : base(app, folder, "IPM.Note") { }

        public override OlObjectClass Class => OlObjectClass.olMail;
        public bool IsMarkedAsTask { get; private set; }
        public DateTime TaskDueDate { get => m_taskDue; set => Set(ref m_taskDue, value, nameof(TaskDueDate)); }

        /// <summary>The subject without its reply and forward prefixes.</summary>
        public string ConversationTopic
        {
            get
            {
                string topic = Subject;
                foreach (string prefix in new[] { "RE:", "FW:", "FWD:" })
                    if (topic.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) return topic.Substring(prefix.Length).Trim();
                return topic;
            }
        }

        /// <summary>What a user does to flag the mail for follow-up.</summary>
        public void MarkAsTask(OlMarkInterval MarkInterval)
        {
            IsMarkedAsTask = true;
            TaskDueDate = DueFor(MarkInterval);
        }
    }

    public class NoteItem : ItemBase, ItemEvents_10_Event
    {
        internal NoteItem(Application app, MAPIFolder folder) : base(app, folder, "IPM.StickyNote") { }

        public override OlObjectClass Class => OlObjectClass.olNote;

        /// <summary>A note's subject is the first line of its text.</summary>
        public override string Subject
        {
            get => (Body ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)[0];
            set => throw new COMException("The property Subject of a note is read-only.");
        }
    }

    public class ContactItem : ItemBase, ItemEvents_10_Event
    {
        private string m_fullName = "", m_company = "";
        private DateTime m_taskDue = NoDate;

        internal ContactItem(Application app, MAPIFolder folder) : base(app, folder, "IPM.Contact") { }

        public override OlObjectClass Class => OlObjectClass.olContact;
        public string FullName { get => m_fullName; set => Set(ref m_fullName, value ?? "", nameof(FullName)); }
        public string CompanyName { get => m_company; set => Set(ref m_company, value ?? "", nameof(CompanyName)); }
        public override string Subject { get => FullName; set => FullName = value; }
        public string FullNameAndCompany => m_company.Length == 0 ? m_fullName : m_fullName + "\r\n" + m_company;
        public bool IsMarkedAsTask { get; private set; }
        public DateTime TaskDueDate { get => m_taskDue; set => Set(ref m_taskDue, value, nameof(TaskDueDate)); }

        /// <summary>What a user does to flag the contact for follow-up.</summary>
        public void MarkAsTask(OlMarkInterval MarkInterval)
        {
            IsMarkedAsTask = true;
            TaskDueDate = DueFor(MarkInterval);
        }
    }

    /// <summary>A hidden item of a folder (GetStorage): not in the folder's Items.</summary>
    public class StorageItem
    {
        private readonly MAPIFolder m_folder;

        internal StorageItem(MAPIFolder folder, string subject) { m_folder = folder; Subject = subject; }

        public string Subject { get; set; }
        public string Body { get; set; } = "";
        public string EntryID { get; private set; } = "";

        public void Save()
        {
            if (EntryID.Length > 0) return;
            EntryID = NameSpace.NewID();
            m_folder.m_hidden.Add(this);
        }

    }

    public class RecurrencePattern
    {
        public Exceptions Exceptions { get; } = new Exceptions();
    }

    public class Exceptions : IEnumerable
    {
        internal readonly List<Exception> m_list = new List<Exception>();
        public int Count => m_list.Count;
        public Exception this[object Index] => m_list[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => m_list.GetEnumerator();
    }

    /// <summary>One changed or deleted occurrence of a recurring appointment.</summary>
    public class Exception
    {
        public bool Deleted { get; set; }
        public AppointmentItem AppointmentItem { get; set; }
    }

    public class UserProperties : IEnumerable
    {
        private readonly ItemBase m_item;
        private readonly List<UserProperty> m_list = new List<UserProperty>();

        internal UserProperties(ItemBase item) { m_item = item; }

        public int Count => m_list.Count;

        /// <summary>By name (null when the item has no such field) or by 1-based position.</summary>
        public UserProperty this[object Index] => Index is string name ? Find(name) : m_list[Convert.ToInt32(Index) - 1];

        public UserProperty Find(string Name, object Custom = null) =>
            m_list.FirstOrDefault(p => string.Equals(p.Name, Name, StringComparison.OrdinalIgnoreCase));

        /// <summary>Adds a field to the item (and by default to the folder's fields); an existing field of the same type is returned,
        /// one of another type is an error, as in Outlook.</summary>
        public UserProperty Add(string Name, OlUserPropertyType Type, object AddToFolderFields = null, object DisplayFormat = null)
        {
            UserProperty prop = Find(Name);
            if (prop != null)
            {
                if (prop.Type != Type) throw new COMException("A field named \"" + Name + "\" of another type already exists.");
                return prop;
            }
            if (!(AddToFolderFields is bool toFolder) || toFolder)
                m_item.m_folder?.UserDefinedProperties.Add(Name, Type);
            prop = new UserProperty(m_item, Name, Type);
            m_list.Add(prop);
            m_item.RaiseCustomPropertyChange(Name);
            return prop;
        }

        public IEnumerator GetEnumerator() => m_list.GetEnumerator();

        internal UserProperties CopyFor(ItemBase item)
        {
            var copy = new UserProperties(item);
            foreach (UserProperty p in m_list) copy.m_list.Add(new UserProperty(item, p.Name, p.Type) { m_value = p.m_value });
            return copy;
        }
    }

    /// <summary>A user-defined field of an item; its Value keeps the field's type.</summary>
    public class UserProperty
    {
        private readonly ItemBase m_item;
        internal object m_value;

        internal UserProperty(ItemBase item, string name, OlUserPropertyType type)
        {
            m_item = item;
            Name = name;
            Type = type;
            m_value = DefaultValue(type);
        }

        public string Name { get; }
        public OlUserPropertyType Type { get; }

        public object Value
        {
            get => m_value;
            set
            {
                object converted = Convert(value, Type);
                if (Equals(converted, m_value)) { m_item.m_dirty = true; return; }
                m_value = converted;
                m_item.RaiseCustomPropertyChange(Name);
            }
        }

        internal static object DefaultValue(OlUserPropertyType type)
        {
            switch (type)
            {
                case OlUserPropertyType.olText: return "";
                case OlUserPropertyType.olNumber: return 0.0;
                case OlUserPropertyType.olDateTime: return ItemBase.NoDate;
                case OlUserPropertyType.olYesNo: return false;
                default: return 0;
            }
        }

        private static object Convert(object value, OlUserPropertyType type)
        {
            if (value == null) return DefaultValue(type);
            try
            {
                switch (type)
                {
                    case OlUserPropertyType.olText: return System.Convert.ToString(value);
                    case OlUserPropertyType.olNumber: return System.Convert.ToDouble(value);
                    case OlUserPropertyType.olDateTime: return System.Convert.ToDateTime(value);
                    case OlUserPropertyType.olYesNo: return System.Convert.ToBoolean(value);
                    default: return (int)Math.Round(System.Convert.ToDouble(value));
                }
            }
            catch (System.Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                throw new COMException("Type mismatch: cannot store \"" + value + "\" in a field of type " + type + ".");
            }
        }
    }

    /// <summary>Reads and writes MAPI properties by their schema name.</summary>
    public class PropertyAccessor
    {
        private readonly ItemBase m_item;

        internal PropertyAccessor(ItemBase item) { m_item = item; }

        public object GetProperty(string SchemaName)
        {
            if (m_item.m_mapiProps.TryGetValue(SchemaName, out object value)) return value;
            throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.", NameSpace.MAPI_E_NOT_FOUND);
        }

        public void SetProperty(string SchemaName, object Value)
        {
            m_item.m_mapiProps[SchemaName] = Value;
            m_item.m_dirty = true;
        }
    }

    public class Attachments : IEnumerable
    {
        private readonly ItemBase m_item;
        private readonly List<Attachment> m_list = new List<Attachment>();

        internal Attachments(ItemBase item) { m_item = item; }

        public int Count => m_list.Count;
        public Attachment this[object Index] => m_list[System.Convert.ToInt32(Index) - 1];

        /// <summary>Attaches a file (by path) or an Outlook item.</summary>
        public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            var attachment = new Attachment
            {
                Type = Type is OlAttachmentType t ? t : (Source is ItemBase ? OlAttachmentType.olEmbeddeditem : OlAttachmentType.olByValue),
                DisplayName = DisplayName as string ?? (Source as ItemBase)?.Subject ?? System.IO.Path.GetFileName(Source as string ?? ""),
            };
            m_list.Add(attachment);
            m_item.m_dirty = true;
            return attachment;
        }

        public IEnumerator GetEnumerator() => m_list.GetEnumerator();

        internal Attachments CopyFor(ItemBase item)
        {
            var copy = new Attachments(item);
            copy.m_list.AddRange(m_list);
            return copy;
        }
    }

    public class Attachment
    {
        public string DisplayName { get; set; }
        public OlAttachmentType Type { get; internal set; }
    }

    /// <summary>An item's links to contacts.</summary>
    public class Links : IEnumerable
    {
        private readonly ItemBase m_item;
        private readonly List<Link> m_list = new List<Link>();

        internal Links(ItemBase item) { m_item = item; }

        public int Count => m_list.Count;
        public Link this[object Index] => m_list[System.Convert.ToInt32(Index) - 1];

        public Link Add(object Item)
        {
            var link = new Link { Item = Item, Name = (Item as ItemBase)?.Subject };
            m_list.Add(link);
            m_item.m_dirty = true;
            return link;
        }

        public IEnumerator GetEnumerator() => m_list.GetEnumerator();

        internal Links CopyFor(ItemBase item)
        {
            var copy = new Links(item);
            copy.m_list.AddRange(m_list);
            return copy;
        }
    }

    public class Link
    {
        public string Name { get; internal set; }
        public object Item { get; internal set; }
    }
}
