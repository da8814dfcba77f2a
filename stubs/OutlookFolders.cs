// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), part 3: the MAPI namespace with
// one default store (Inbox, Calendar, Tasks, Notes, Contacts, Deleted Items), folders and their Items
// (Add, indexers, Find / FindNext / Restrict evaluating Outlook filter strings, Sort), the folders' own
// fields, hidden storage items, tables and views, and the folder and item events. Written from the add-in's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public class NameSpace
    {
        internal const int MAPI_E_NOT_FOUND = unchecked((int)0x8004010F);
        private readonly Application m_app;
        private readonly Store m_store;

        internal NameSpace(Application app)
        {
            m_app = app;
            m_store = new Store(app, "Outlook Data File");
            Categories = new Categories();
            foreach (string colour in new[] { "Red", "Orange", "Yellow", "Green", "Blue", "Purple" })
                Categories.Add(colour + " Category");
        }

        internal static string NewID() => "00000000" + Guid.NewGuid().ToString("N").ToUpperInvariant() + "0700";

        internal static COMException NotFound(string what) =>
            new COMException("The attempted operation failed. An object could not be found. (" + what + ")", MAPI_E_NOT_FOUND);

        public Application Application => m_app;
        public Categories Categories { get; }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType) => m_store.GetDefaultFolder(FolderType);

        public MAPIFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore = null)
        {
            CheckStore(EntryIDStore);
            return m_store.AllFolders().FirstOrDefault(f => CompareEntryIDs(f.EntryID, EntryIDFolder)) ?? throw NotFound(EntryIDFolder);
        }

        public object GetItemFromID(string EntryIDItem, object EntryIDStore = null)
        {
            CheckStore(EntryIDStore);
            if (string.IsNullOrEmpty(EntryIDItem)) throw NotFound("empty ID");
            foreach (MAPIFolder folder in m_store.AllFolders())
                foreach (ItemBase item in folder.m_items)
                    if (CompareEntryIDs(item.EntryID, EntryIDItem)) return item;
            throw NotFound(EntryIDItem);
        }

        private void CheckStore(object storeID)
        {
            if (storeID is string id && id.Length > 0 && !CompareEntryIDs(id, m_store.StoreID)) throw NotFound(id);
        }

        public bool CompareEntryIDs(string FirstEntryID, string SecondEntryID) =>
            string.Equals(FirstEntryID, SecondEntryID, StringComparison.OrdinalIgnoreCase);

        /// <summary>Outlook's "Select Folder" dialog: the user picks a folder, or cancels (null).</summary>
        public MAPIFolder PickFolder()
        {
            using (var dialog = new System.Windows.Forms.Form { Text = "Select Folder", Width = 360, Height = 320 })
            {
                var list = new System.Windows.Forms.ListBox { Dock = System.Windows.Forms.DockStyle.Fill };
                var ok = new System.Windows.Forms.Button { Text = "OK", Dock = System.Windows.Forms.DockStyle.Bottom, DialogResult = System.Windows.Forms.DialogResult.OK };
                List<MAPIFolder> folders = m_store.AllFolders().ToList();
                list.Items.AddRange(folders.Select(f => f.FolderPath).ToArray());
                dialog.Controls.Add(list);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && list.SelectedIndex >= 0 ? folders[list.SelectedIndex] : null;
            }
        }
    }

    public class Store
    {
        private readonly Dictionary<OlDefaultFolders, MAPIFolder> m_defaults = new Dictionary<OlDefaultFolders, MAPIFolder>();
        private readonly Folder m_root;

        internal Store(Application app, string name)
        {
            DisplayName = name;
            StoreID = "0000000038A1BB1005E5101AA1BB08002B2A56C2" + Guid.NewGuid().ToString("N").ToUpperInvariant();
            m_root = new Folder(app, this, null, name, OlItemType.olMailItem);
            Add(app, OlDefaultFolders.olFolderInbox, "Inbox", OlItemType.olMailItem);
            Add(app, OlDefaultFolders.olFolderCalendar, "Calendar", OlItemType.olAppointmentItem);
            Add(app, OlDefaultFolders.olFolderContacts, "Contacts", OlItemType.olContactItem);
            Add(app, OlDefaultFolders.olFolderTasks, "Tasks", OlItemType.olTaskItem);
            Add(app, OlDefaultFolders.olFolderNotes, "Notes", OlItemType.olNoteItem);
            Add(app, OlDefaultFolders.olFolderDeletedItems, "Deleted Items", OlItemType.olMailItem);
        }

        private void Add(Application app, OlDefaultFolders type, string name, OlItemType itemType)
        {
            var folder = new Folder(app, this, m_root, name, itemType);
            m_root.m_subfolders.Add(folder);
            m_defaults[type] = folder;
        }

        public string StoreID { get; }
        public string DisplayName { get; }
        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType) => m_defaults[FolderType];

        internal IEnumerable<MAPIFolder> AllFolders() => m_root.Branch();
    }

    public class MAPIFolder
    {
        internal readonly Application m_app;
        internal readonly List<ItemBase> m_items = new List<ItemBase>();
        internal readonly List<StorageItem> m_hidden = new List<StorageItem>();
        internal readonly List<Folder> m_subfolders = new List<Folder>();
        internal MAPIFolder m_parent;
        internal ItemsEvents_ItemAddEventHandler m_itemAdd;
        internal ItemsEvents_ItemChangeEventHandler m_itemChange;
        internal ItemsEvents_ItemRemoveEventHandler m_itemRemove;

        internal MAPIFolder(Application app, Store store, MAPIFolder parent, string name, OlItemType itemType)
        {
            m_app = app;
            Store = store;
            m_parent = parent;
            Name = name;
            DefaultItemType = itemType;
            EntryID = NameSpace.NewID();
            Folders = new Folders(this);
            UserDefinedProperties = new UserDefinedProperties();
            Views = new Views(this);
            CurrentView = itemType == OlItemType.olAppointmentItem
                ? new View("Calendar", OlViewType.olCalendarView)
                : new TableView("Simple List", itemType);
        }

        public string Name { get; set; }
        public string EntryID { get; }
        public string StoreID => Store.StoreID;
        public Store Store { get; }
        public OlItemType DefaultItemType { get; }
        public string FolderPath => m_parent == null ? "\\\\" + Name : m_parent.FolderPath + "\\" + Name;

        /// <summary>The parent folder, or the namespace for a store's root folder.</summary>
        public object Parent => (object)m_parent ?? m_app.Session;

        public Folders Folders { get; }
        public Items Items => new Items(this, null);
        public UserDefinedProperties UserDefinedProperties { get; }
        public Views Views { get; }
        public View CurrentView { get; }

        /// <summary>The folder's hidden item with this subject; Outlook makes a new one (saved when Save is called) when there is none.</summary>
        public StorageItem GetStorage(string StorageIdentifier, OlStorageIdentifierType StorageIdentifierType)
        {
            if (StorageIdentifierType != OlStorageIdentifierType.olIdentifyBySubject)
                return m_hidden.FirstOrDefault(s => s.EntryID == StorageIdentifier) ?? throw NameSpace.NotFound(StorageIdentifier);
            return m_hidden.FirstOrDefault(s => string.Equals(s.Subject, StorageIdentifier, StringComparison.OrdinalIgnoreCase))
                ?? new StorageItem(this, StorageIdentifier);
        }

        public Table GetTable(object Filter = null, object TableContents = null) =>
            new Table(Filter is string filter && filter.Length > 0 ? m_items.Where(OutlookFilter.Compile(filter, this)).ToList() : m_items.ToList());

        /// <summary>Moves the folder to Deleted Items; deleting it there removes it for good.</summary>
        public void Delete() => Delete(false);

        /// <summary>What Shift+Delete on the folder does (the stand-in's own): removes it for good, wherever it is.</summary>
        public void ShiftDelete() => Delete(true);

        private void Delete(bool forGood)
        {
            using (m_app.Operation())
            {
                MAPIFolder deleted = Store.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
                MAPIFolder oldParent = m_parent;
                oldParent.m_subfolders.Remove((Folder)this);
                oldParent.Folders.QueueRemove();
                if (forGood || oldParent == deleted) return;
                m_parent = deleted;
                deleted.m_subfolders.Add((Folder)this);
                deleted.Folders.QueueAdd(this);
            }
        }

        internal IEnumerable<MAPIFolder> Branch() => new[] { this }.Concat(m_subfolders.SelectMany(f => f.Branch()));

        internal void StoreItem(ItemBase item)
        {
            item.m_stored = true;
            m_items.Add(item);
            m_app.Post(() => m_itemAdd?.Invoke(item));
        }

        internal void UnstoreItem(ItemBase item)
        {
            m_items.Remove(item);
            m_app.Post(() => m_itemRemove?.Invoke());
        }

        internal void QueueItemChange(ItemBase item) => m_app.Post(() => m_itemChange?.Invoke(item));

        internal ItemBase NewItem(OlItemType type)
        {
            switch (type)
            {
                case OlItemType.olTaskItem: return new TaskItem(m_app, this);
                case OlItemType.olAppointmentItem: return new AppointmentItem(m_app, this);
                case OlItemType.olContactItem: return new ContactItem(m_app, this);
                case OlItemType.olNoteItem: return new NoteItem(m_app, this);
                default: return new MailItem(m_app, this);
            }
        }
    }

    public class Folder : MAPIFolder
    {
        internal Folder(Application app, Store store, MAPIFolder parent, string name, OlItemType itemType)
            : base(app, store, parent, name, itemType) { }
    }

    public class Folders : IEnumerable
    {
        private readonly MAPIFolder m_owner;
        private FoldersEvents_FolderAddEventHandler m_folderAdd;
        private FoldersEvents_FolderRemoveEventHandler m_folderRemove;

        internal Folders(MAPIFolder owner) { m_owner = owner; }

        public event FoldersEvents_FolderAddEventHandler FolderAdd { add { m_folderAdd += value; } remove { m_folderAdd -= value; } }
        public event FoldersEvents_FolderRemoveEventHandler FolderRemove { add { m_folderRemove += value; } remove { m_folderRemove -= value; } }

        public object Parent => m_owner;
        public int Count => m_owner.m_subfolders.Count;

        public MAPIFolder this[object Index] => Index is string name
            ? m_owner.m_subfolders.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw NameSpace.NotFound(name)
            : m_owner.m_subfolders[Convert.ToInt32(Index) - 1];

        /// <summary>A new subfolder; Type is an OlDefaultFolders value (tasks, calendar ...), else the parent's kind.</summary>
        public MAPIFolder Add(string Name, object Type = null)
        {
            if (m_owner.m_subfolders.Any(f => string.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase)))
                throw new COMException("Cannot create the folder: a folder named " + Name + " already exists.");
            OlItemType itemType = m_owner.DefaultItemType;
            if (Type is OlDefaultFolders kind) itemType = m_owner.Store.GetDefaultFolder(kind).DefaultItemType;
            var folder = new Folder(m_owner.m_app, m_owner.Store, m_owner, Name, itemType);
            using (m_owner.m_app.Operation())
            {
                m_owner.m_subfolders.Add(folder);
                QueueAdd(folder);
            }
            return folder;
        }

        internal void QueueAdd(MAPIFolder folder) => m_owner.m_app.Post(() => m_folderAdd?.Invoke(folder));
        internal void QueueRemove() => m_owner.m_app.Post(() => m_folderRemove?.Invoke());

        public IEnumerator GetEnumerator() => m_owner.m_subfolders.ToList().GetEnumerator();
    }

    /// <summary>A folder's items: live, or the fixed result of Restrict; Sort orders them.</summary>
    public class Items : IEnumerable
    {
        private readonly MAPIFolder m_folder;
        private readonly List<ItemBase> m_restricted;
        private string m_sortField;
        private bool m_descending;
        private List<ItemBase> m_found;
        private int m_foundPos;

        internal Items(MAPIFolder folder, List<ItemBase> restricted)
        {
            m_folder = folder;
            m_restricted = restricted;
        }

        public event ItemsEvents_ItemAddEventHandler ItemAdd { add { m_folder.m_itemAdd += value; } remove { m_folder.m_itemAdd -= value; } }
        public event ItemsEvents_ItemChangeEventHandler ItemChange { add { m_folder.m_itemChange += value; } remove { m_folder.m_itemChange -= value; } }
        public event ItemsEvents_ItemRemoveEventHandler ItemRemove { add { m_folder.m_itemRemove += value; } remove { m_folder.m_itemRemove -= value; } }

        public object Parent => m_folder;
        public int Count => Current().Count;

        /// <summary>By 1-based position, or the first item with that subject.</summary>
        public object this[object Index]
        {
            get
            {
                List<ItemBase> items = Current();
                if (Index is string subject)
                    return items.FirstOrDefault(i => string.Equals(i.Subject, subject, StringComparison.OrdinalIgnoreCase)) ?? throw NameSpace.NotFound(subject);
                int pos = Convert.ToInt32(Index);
                if (pos < 1 || pos > items.Count) throw new COMException("Array index out of bounds.");
                return items[pos - 1];
            }
        }

        /// <summary>A new, unsaved item of the folder (Type: an OlItemType; by default the folder's kind).</summary>
        public object Add(object Type = null) =>
            m_folder.NewItem(Type is OlItemType type ? type : m_folder.DefaultItemType);

        public object Find(string Filter)
        {
            m_found = Current().Where(OutlookFilter.Compile(Filter, m_folder)).ToList();
            m_foundPos = 0;
            return FindNext();
        }

        public object FindNext() => m_found != null && m_foundPos < m_found.Count ? m_found[m_foundPos++] : null;

        public Items Restrict(string Filter) => new Items(m_folder, Current().Where(OutlookFilter.Compile(Filter, m_folder)).ToList());

        public void Sort(string Property, object Descending = null)
        {
            m_sortField = Property.Trim('[', ']');
            m_descending = Descending is bool d && d;
        }

        public IEnumerator GetEnumerator() => Current().GetEnumerator();

        private List<ItemBase> Current()
        {
            List<ItemBase> items = (m_restricted ?? m_folder.m_items).ToList();
            if (m_sortField == null) return items;
            Func<ItemBase, object> key = i => i.TryGetField(m_sortField, out object v) ? v : null;
            return (m_descending ? items.OrderByDescending(key) : items.OrderBy(key)).ToList();
        }
    }

    /// <summary>Evaluates the filters of Find, Restrict and GetTable: [Field] op value, joined by And / Or / Not and parentheses.</summary>
    internal static class OutlookFilter
    {
        public static Func<ItemBase, bool> Compile(string filter, MAPIFolder folder)
        {
            var parser = new Parser(filter, folder);
            Func<ItemBase, bool> result = parser.Or();
            if (parser.More()) throw parser.Invalid();
            return result;
        }

        private sealed class Parser
        {
            private readonly string m_text;
            private readonly MAPIFolder m_folder;
            private int m_pos;

            public Parser(string text, MAPIFolder folder) { m_text = text; m_folder = folder; }

            public COMException Invalid() => new COMException("Cannot parse condition. Error at \"" + m_text.Substring(Math.Min(m_pos, m_text.Length)) + "\".");

            public bool More() { Skip(); return m_pos < m_text.Length; }

            private void Skip() { while (m_pos < m_text.Length && char.IsWhiteSpace(m_text[m_pos])) m_pos++; }

            private bool Word(string word)
            {
                Skip();
                if (string.Compare(m_text, m_pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
                int end = m_pos + word.Length;
                if (end < m_text.Length && char.IsLetterOrDigit(m_text[end])) return false;
                m_pos = end;
                return true;
            }

            public Func<ItemBase, bool> Or()
            {
                Func<ItemBase, bool> left = And();
                while (Word("Or")) { Func<ItemBase, bool> l = left, r = And(); left = i => l(i) || r(i); }
                return left;
            }

            private Func<ItemBase, bool> And()
            {
                Func<ItemBase, bool> left = Term();
                while (Word("And")) { Func<ItemBase, bool> l = left, r = Term(); left = i => l(i) && r(i); }
                return left;
            }

            private Func<ItemBase, bool> Term()
            {
                if (Word("Not")) { Func<ItemBase, bool> t = Term(); return i => !t(i); }
                Skip();
                if (m_pos < m_text.Length && m_text[m_pos] == '(')
                {
                    m_pos++;
                    Func<ItemBase, bool> inner = Or();
                    Skip();
                    if (m_pos >= m_text.Length || m_text[m_pos] != ')') throw Invalid();
                    m_pos++;
                    return inner;
                }
                if (m_pos >= m_text.Length || m_text[m_pos] != '[') throw Invalid();
                int close = m_text.IndexOf(']', m_pos);
                if (close < 0) throw Invalid();
                string field = m_text.Substring(m_pos + 1, close - m_pos - 1);
                m_pos = close + 1;
                CheckField(field);
                string op = Operator();
                string literal = Literal();
                return item => item.TryGetField(field, out object value) && Compare(value, op, literal);
            }

            // A user-defined field must be one of the folder's fields, as in Outlook.
            private void CheckField(string field)
            {
                bool builtIn = typeof(ItemBase).Assembly.GetTypes().Any(t => typeof(ItemBase).IsAssignableFrom(t) && t.GetProperty(field) != null);
                if (!builtIn && m_folder.UserDefinedProperties.Find(field) == null)
                    throw new COMException("The property \"" + field + "\" in the condition is not valid.");
            }

            private string Operator()
            {
                Skip();
                foreach (string op in new[] { "<>", "<=", ">=", "=", "<", ">" })
                    if (string.CompareOrdinal(m_text, m_pos, op, 0, op.Length) == 0) { m_pos += op.Length; return op; }
                throw Invalid();
            }

            private string Literal()
            {
                Skip();
                if (m_pos < m_text.Length && (m_text[m_pos] == '"' || m_text[m_pos] == '\''))
                {
                    char quote = m_text[m_pos++];
                    var sb = new System.Text.StringBuilder();
                    while (m_pos < m_text.Length)
                    {
                        char c = m_text[m_pos++];
                        if (c != quote) { sb.Append(c); continue; }
                        if (m_pos < m_text.Length && m_text[m_pos] == quote) { sb.Append(quote); m_pos++; continue; }
                        return sb.ToString();
                    }
                    throw Invalid();
                }
                int start = m_pos;
                while (m_pos < m_text.Length && !char.IsWhiteSpace(m_text[m_pos]) && m_text[m_pos] != ')') m_pos++;
                if (m_pos == start) throw Invalid();
                return m_text.Substring(start, m_pos - start);
            }

            private static bool Compare(object value, string op, string literal)
            {
                int cmp;
                if (value == null) return false;
                if (value is bool b)
                {
                    bool want = string.Equals(literal, "True", StringComparison.OrdinalIgnoreCase) || literal == "1" || literal == "-1";
                    cmp = b == want ? 0 : 1;
                }
                else if (value is DateTime dt)
                {
                    if (!DateTime.TryParse(literal, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime want)) return false;
                    cmp = dt.CompareTo(want);
                }
                else if (value is string s)
                {
                    cmp = string.Compare(s, literal, StringComparison.OrdinalIgnoreCase);
                }
                else
                {
                    if (!double.TryParse(literal, NumberStyles.Float, CultureInfo.InvariantCulture, out double want)) return false;
                    cmp = Convert.ToDouble(value).CompareTo(want);
                }
                switch (op)
                {
                    case "=": return cmp == 0;
                    case "<>": return cmp != 0;
                    case "<": return cmp < 0;
                    case ">": return cmp > 0;
                    case "<=": return cmp <= 0;
                    default: return cmp >= 0;
                }
            }
        }
    }

    /// <summary>The definitions of a folder's user-defined fields.</summary>
    public class UserDefinedProperties : IEnumerable
    {
        private readonly List<UserDefinedProperty> m_list = new List<UserDefinedProperty>();

        public int Count => m_list.Count;
        public UserDefinedProperty this[object Index] => Index is string name ? Find(name) : m_list[Convert.ToInt32(Index) - 1];

        public UserDefinedProperty Find(string Name) =>
            m_list.FirstOrDefault(p => string.Equals(p.Name, Name, StringComparison.OrdinalIgnoreCase));

        /// <summary>An existing field of the same type is returned; one of another type is an error.</summary>
        public UserDefinedProperty Add(string Name, OlUserPropertyType Type, object DisplayFormat = null, object Formula = null)
        {
            UserDefinedProperty prop = Find(Name);
            if (prop != null)
            {
                if (prop.Type != Type) throw new COMException("A field named \"" + Name + "\" of another type already exists in this folder.");
                return prop;
            }
            prop = new UserDefinedProperty(Name, Type);
            m_list.Add(prop);
            return prop;
        }

        public IEnumerator GetEnumerator() => m_list.GetEnumerator();
    }

    public class UserDefinedProperty
    {
        internal UserDefinedProperty(string name, OlUserPropertyType type) { Name = name; Type = type; }
        public string Name { get; }
        public OlUserPropertyType Type { get; }
    }

    /// <summary>Rows of a folder's items, with the columns asked for.</summary>
    public class Table
    {
        private readonly List<ItemBase> m_rows;
        private int m_next;

        internal Table(List<ItemBase> rows) { m_rows = rows; }

        public Columns Columns { get; } = new Columns();
        public bool EndOfTable => m_next >= m_rows.Count;
        public int GetRowCount() => m_rows.Count;

        public Row GetNextRow() => EndOfTable ? null : new Row(m_rows[m_next++], Columns.m_names.ToArray());
    }

    public class Columns
    {
        internal readonly List<string> m_names = new List<string> { "EntryID", "Subject", "CreationTime", "LastModificationTime", "MessageClass" };

        public int Count => m_names.Count;
        public void RemoveAll() => m_names.Clear();
        public void Add(string Name) => m_names.Add(Name);
    }

    public class Row
    {
        private readonly ItemBase m_item;
        private readonly string[] m_columns;

        internal Row(ItemBase item, string[] columns) { m_item = item; m_columns = columns; }

        public object[] GetValues() => m_columns.Select(c => m_item.TryGetField(c, out object v) ? v : null).ToArray();
    }

    public class Categories : IEnumerable
    {
        private readonly List<Category> m_list = new List<Category>();

        public int Count => m_list.Count;
        public Category this[object Index] => Index is string name
            ? m_list.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
            : m_list[Convert.ToInt32(Index) - 1];

        public Category Add(string Name, object Color = null, object ShortcutKey = null)
        {
            var category = new Category { Name = Name };
            m_list.Add(category);
            return category;
        }

        public IEnumerator GetEnumerator() => m_list.GetEnumerator();
    }

    public class Category
    {
        public string Name { get; set; }
    }

    public class Views : IEnumerable
    {
        private readonly MAPIFolder m_folder;
        private readonly List<View> m_list = new List<View>();

        internal Views(MAPIFolder folder) { m_folder = folder; }

        public int Count => m_list.Count;

        /// <summary>By name (null when there is none) or 1-based position.</summary>
        public View this[object Index] => Index is string name
            ? m_list.FirstOrDefault(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase))
            : m_list[Convert.ToInt32(Index) - 1];

        public View Add(string Name, OlViewType ViewType, OlViewSaveOption SaveOption = OlViewSaveOption.olViewSaveOptionThisFolderEveryone)
        {
            View view = ViewType == OlViewType.olTableView ? new TableView(Name, m_folder.DefaultItemType) : new View(Name, ViewType);
            view.SaveOption = SaveOption;
            m_list.Add(view);
            return view;
        }

        /// <summary>A view that is not there is an error, as in Outlook.</summary>
        public void Remove(object Index)
        {
            View view = this[Index];
            if (view == null) throw new COMException("The view \"" + Index + "\" is not in the folder.");
            m_list.Remove(view);
        }

        public IEnumerator GetEnumerator() => m_list.GetEnumerator();
    }

    public class View
    {
        internal View(string name, OlViewType type) { Name = name; ViewType = type; }

        public string Name { get; set; }
        public OlViewType ViewType { get; }
        public OlViewSaveOption SaveOption { get; internal set; }
        public bool Saved { get; private set; }
        public virtual string XML => "<view type=\"" + ViewType + "\"><viewname>" + Name + "</viewname></view>";
        public void Save() => Saved = true;
    }

    public class TableView : View
    {
        internal TableView(string name, OlItemType itemType) : base(name, OlViewType.olTableView)
        {
            foreach (string field in itemType == OlItemType.olTaskItem ? new[] { "Icon", "Complete", "Subject", "DueDate" } : new[] { "Icon", "Subject" })
                ViewFields.Add(field);
        }

        public ViewFields ViewFields { get; } = new ViewFields();
        public OrderFields SortFields { get; } = new OrderFields();
        public OrderFields GroupByFields { get; } = new OrderFields();
        public AutoFormatRules AutoFormatRules { get; } = new AutoFormatRules();

        public override string XML => "<view type=\"table\"><viewname>" + Name + "</viewname>"
            + string.Concat(ViewFields.Cast<ViewField>().Select(f => "<column><prop>" + f.ViewXMLSchemaName + "</prop>"
                + (f.ColumnFormat.Label != null ? "<heading>" + f.ColumnFormat.Label + "</heading>" : "")
                + (f.ColumnFormat.Width > 0 ? "<width>" + f.ColumnFormat.Width + "</width>" : "") + "</column>"))
            + "</view>";
    }

    public class ViewFields : IEnumerable
    {
        private readonly List<ViewField> m_list = new List<ViewField>();

        public int Count => m_list.Count;
        public ViewField this[object Index] => Find(Index);

        public ViewField Add(string PropertyName)
        {
            var field = new ViewField(PropertyName);
            m_list.Add(field);
            return field;
        }

        /// <summary>By 1-based position or by name.</summary>
        public void Remove(object Index)
        {
            ViewField field = Find(Index);
            if (field == null) throw new COMException("The field \"" + Index + "\" is not in the view.");
            m_list.Remove(field);
        }

        private ViewField Find(object Index) => Index is string name
            ? m_list.FirstOrDefault(f => string.Equals(f.ViewXMLSchemaName, name, StringComparison.OrdinalIgnoreCase))
            : m_list[Convert.ToInt32(Index) - 1];

        public IEnumerator GetEnumerator() => m_list.GetEnumerator();
    }

    public class ViewField
    {
        internal ViewField(string name) { ViewXMLSchemaName = name; }
        public string ViewXMLSchemaName { get; }
        public ColumnFormat ColumnFormat { get; } = new ColumnFormat();
    }

    public class ColumnFormat
    {
        public int Width { get; set; }
        public string Label { get; set; }
    }

    public class OrderFields : IEnumerable
    {
        private readonly List<string> m_list = new List<string>();
        public int Count => m_list.Count;
        public void RemoveAll() => m_list.Clear();
        public IEnumerator GetEnumerator() => m_list.GetEnumerator();
    }

    public class AutoFormatRules : IEnumerable
    {
        private readonly List<AutoFormatRule> m_list = new List<AutoFormatRule>();
        public int Count => m_list.Count;
        public AutoFormatRule this[object Index] => Index is string name
            ? m_list.FirstOrDefault(r => r.Name == name) : m_list[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => m_list.GetEnumerator();
    }

    public class AutoFormatRule
    {
        public string Name { get; set; }
        public string Filter { get; set; } = "";
    }
}
