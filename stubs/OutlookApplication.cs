// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), part 4: the Application, its
// explorers (folder, selection, folder switches, paste) and inspectors (a plain Windows Forms window with
// the item's page, the add-ins' form regions and a Save & Close button), and the queue that delivers the
// folders' events after each operation, as Outlook delivers them. Written from the add-in's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application : ApplicationEvents_11_Event
    {
        private readonly Queue<Action> m_pending = new Queue<Action>();
        private int m_depth;
        private bool m_delivering;
        internal Explorer m_activeExplorer;
        internal Inspector m_activeInspector;
        private ApplicationEvents_11_QuitEventHandler m_quit;
        internal readonly List<Action<Inspector>> m_formRegionProviders = new List<Action<Inspector>>();
        internal readonly List<Microsoft.Office.Core.RibbonHost> m_ribbons = new List<Microsoft.Office.Core.RibbonHost>();

        /// <summary>Starts Outlook with its default store and one explorer on the Inbox.</summary>
        public Application()
        {
            Session = new NameSpace(this);
            Explorers = new Explorers(this);
            Inspectors = new Inspectors(this);
            COMAddIns = new Microsoft.Office.Core.COMAddIns();
            Explorers.Add(Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox));
        }

        event ApplicationEvents_11_QuitEventHandler ApplicationEvents_11_Event.Quit { add { m_quit += value; } remove { m_quit -= value; } }

        public string Name => "Outlook";
        public string Version => "16.0.0.0";
        public NameSpace Session { get; }
        public Explorers Explorers { get; }
        public Inspectors Inspectors { get; }
        public Microsoft.Office.Core.COMAddIns COMAddIns { get; }

        public NameSpace GetNamespace(string Type) =>
            Type == "MAPI" ? Session : throw new COMException("Unknown namespace type " + Type);

        public Explorer ActiveExplorer() => m_activeExplorer;
        public Inspector ActiveInspector() => m_activeInspector;

        /// <summary>Exits Outlook: open windows close, then the add-ins are told (the Quit event).</summary>
        public void Quit()
        {
            foreach (Inspector inspector in Inspectors.Cast<Inspector>().ToList()) inspector.Close(OlInspectorClose.olDiscard);
            foreach (Explorer explorer in Explorers.Cast<Explorer>().ToList()) explorer.Close();
            m_quit?.Invoke();
        }

        // Outlook delivers the folders' events (ItemAdd, ItemChange, ItemRemove, FolderAdd, FolderRemove)
        // after the operation that caused them, not from inside it.
        internal IDisposable Operation()
        {
            m_depth++;
            return new OperationEnd(this);
        }

        internal void Post(Action notification)
        {
            m_pending.Enqueue(notification);
            if (m_depth == 0) Deliver();
        }

        private void Deliver()
        {
            if (m_delivering) return;
            m_delivering = true;
            try
            {
                while (m_pending.Count > 0) m_pending.Dequeue()();
            }
            finally
            {
                m_delivering = false;
            }
        }

        private sealed class OperationEnd : IDisposable
        {
            private Application m_app;
            public OperationEnd(Application app) { m_app = app; }

            public void Dispose()
            {
                if (m_app == null) return;
                if (--m_app.m_depth == 0) m_app.Deliver();
                m_app = null;
            }
        }
    }

    public class Explorers : IEnumerable
    {
        private readonly Application m_app;
        internal readonly List<Explorer> m_list = new List<Explorer>();

        internal Explorers(Application app) { m_app = app; }

        public event ExplorersEvents_NewExplorerEventHandler NewExplorer;

        public int Count => m_list.Count;
        public Explorer this[object Index] => m_list[Convert.ToInt32(Index) - 1];

        /// <summary>Opens a new explorer window on the folder; it becomes the active one.</summary>
        public Explorer Add(object Folder, object DisplayMode = null)
        {
            var explorer = new Explorer(m_app, (MAPIFolder)Folder);
            m_list.Add(explorer);
            m_app.m_activeExplorer = explorer;
            NewExplorer?.Invoke(explorer);
            return explorer;
        }

        public IEnumerator GetEnumerator() => m_list.ToList().GetEnumerator();
    }

    public class Explorer : ExplorerEvents_10_Event
    {
        private readonly Application m_app;
        private MAPIFolder m_folder;
        private readonly List<object> m_selection = new List<object>();
        private ExplorerEvents_10_CloseEventHandler m_close;

        internal Explorer(Application app, MAPIFolder folder) { m_app = app; m_folder = folder; }

        public event ExplorerEvents_10_FolderSwitchEventHandler FolderSwitch;
        public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;
        public event ExplorerEvents_10_BeforeItemPasteEventHandler BeforeItemPaste;
        event ExplorerEvents_10_CloseEventHandler ExplorerEvents_10_Event.Close { add { m_close += value; } remove { m_close -= value; } }

        public Application Application => m_app;
        public object CurrentView => m_folder.CurrentView;
        public Selection Selection => new Selection(m_selection);

        /// <summary>Switching folders clears the selection.</summary>
        public MAPIFolder CurrentFolder
        {
            get => m_folder;
            set
            {
                m_folder = value ?? throw new COMException("A folder is required.");
                bool hadSelection = m_selection.Count > 0;
                m_selection.Clear();
                FolderSwitch?.Invoke();
                if (hadSelection) SelectionChange?.Invoke();
            }
        }

        public bool IsItemSelectableInView(object Item) => m_folder.m_items.Contains(Item as ItemBase);

        public void AddToSelection(object Item)
        {
            if (!IsItemSelectableInView(Item)) throw new COMException("The item is not in the explorer's current folder.");
            if (m_selection.Contains(Item)) return;
            m_selection.Add(Item);
            SelectionChange?.Invoke();
        }

        public void RemoveFromSelection(object Item)
        {
            if (m_selection.Remove(Item)) SelectionChange?.Invoke();
        }

        public void ClearSelection()
        {
            if (m_selection.Count == 0) return;
            m_selection.Clear();
            SelectionChange?.Invoke();
        }


        /// <summary>What a user does with Ctrl+V: BeforeItemPaste, then (unless cancelled) a copy of the item in the current folder.</summary>
        public void Paste(object ClipboardContent)
        {
            bool cancel = false;
            BeforeItemPaste?.Invoke(ref ClipboardContent, m_folder, ref cancel);
            if (cancel || !(ClipboardContent is ItemBase item)) return;
            var copy = (ItemBase)item.Copy();
            if (copy.m_folder != m_folder) copy.Move(m_folder);
        }

        // What a user sees and presses in the explorer's ribbon and context menus (the stand-in draws none):
        // the controls of the add-ins' customUI, found by id. Context menu controls get the selection as context.
        public bool IsControlVisible(string ControlId) => Ribbon(ControlId).IsVisible(ControlId, this);
        public string ControlLabel(string ControlId) => Ribbon(ControlId).GetLabel(ControlId, this);
        public void PressControl(string ControlId) => Ribbon(ControlId).Press(ControlId, this);

        private Microsoft.Office.Core.RibbonHost Ribbon(string id) =>
            m_app.m_ribbons.FirstOrDefault(r => r.HasControl(id)) ?? throw new COMException("No ribbon or context menu control has the id " + id + ".");

        public void Close()
        {
            m_close?.Invoke();
            m_app.Explorers.m_list.Remove(this);
            if (m_app.m_activeExplorer == this) m_app.m_activeExplorer = m_app.Explorers.m_list.LastOrDefault();
        }
    }

    /// <summary>The items selected in an explorer (1-based).</summary>
    public class Selection : IEnumerable
    {
        private readonly List<object> m_items;

        internal Selection(List<object> items) { m_items = items.ToList(); }

        public int Count => m_items.Count;
        public object this[object Index] => m_items[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => m_items.GetEnumerator();
    }

    public class Inspectors : IEnumerable
    {
        private readonly Application m_app;
        internal readonly List<Inspector> m_list = new List<Inspector>();

        internal Inspectors(Application app) { m_app = app; }

        public event InspectorsEvents_NewInspectorEventHandler NewInspector;

        public int Count => m_list.Count;
        public Inspector this[object Index] => m_list[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => m_list.ToList().GetEnumerator();

        internal Inspector FindFor(ItemBase item) => m_list.FirstOrDefault(i => i.CurrentItem == item);

        /// <summary>Opens the item: NewInspector, the item's Open, the add-ins' form regions, the window, then Activate.</summary>
        internal Inspector Open(ItemBase item)
        {
            Inspector inspector = FindFor(item);
            if (inspector == null)
            {
                inspector = new Inspector(m_app, item);
                m_list.Add(inspector);
                NewInspector?.Invoke(inspector);
                if (!item.RaiseOpen()) { m_list.Remove(inspector); return null; }
                inspector.ShowWindow();
            }
            inspector.Activate();
            return inspector;
        }
    }

    public class Inspector : InspectorEvents_10_Event
    {
        private readonly Application m_app;
        private readonly ItemBase m_item;
        private InspectorEvents_10_ActivateEventHandler m_activate;
        private InspectorEvents_10_CloseEventHandler m_close;
        private InspectorWindow m_window;
        private readonly List<Action> m_regionsClosed = new List<Action>();

        internal Inspector(Application app, ItemBase item) { m_app = app; m_item = item; }

        event InspectorEvents_10_ActivateEventHandler InspectorEvents_10_Event.Activate { add { m_activate += value; } remove { m_activate -= value; } }
        event InspectorEvents_10_CloseEventHandler InspectorEvents_10_Event.Close { add { m_close += value; } remove { m_close -= value; } }

        public Application Application => m_app;
        public object CurrentItem => m_item;
        public object ModifiedFormPages { get; } = new Pages();
        public string Caption => m_item.Subject + " - " + m_item.GetType().Name.Replace("Item", "");

        /// <summary>The inspector's window (the stand-in's own: Outlook's window is not a Windows Forms one).</summary>
        public Form Window => m_window;

        public void Activate()
        {
            m_app.m_activeInspector = this;
            m_window?.Activate();
            m_activate?.Invoke();
        }

        /// <summary>Shows the page of that name: the item's own ("Task", "Appointment" ...) or a form region's.</summary>
        public void SetCurrentFormPage(string PageName)
        {
            TabPage page = m_window?.Pages.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Name == PageName || p.Text == PageName);
            if (page == null) throw new COMException("The page \"" + PageName + "\" is not on this form.");
            m_window.Pages.SelectedTab = page;
        }

        /// <summary>Closes the window; olSave saves first, and a cancelled save (Write) keeps it open.</summary>
        public void Close(OlInspectorClose SaveMode)
        {
            if (SaveMode == OlInspectorClose.olSave && !m_item.SaveItem()) return;
            if (!m_item.RaiseClose()) return;
            foreach (Action closed in m_regionsClosed) closed();
            m_close?.Invoke();
            m_app.Inspectors.m_list.Remove(this);
            if (m_app.m_activeInspector == this) m_app.m_activeInspector = m_app.Inspectors.m_list.LastOrDefault();
            InspectorWindow window = m_window;
            m_window = null;
            window?.Close();
        }

        internal void ShowWindow()
        {
            m_window = new InspectorWindow(this);
            foreach (var show in m_app.m_formRegionProviders) show(this);
            m_window.Show();
        }

        /// <summary>Adds a form region's page to the window; <paramref name="closed"/> runs when the inspector closes.</summary>
        internal void AddRegionPage(string name, string title, Control region, Action closed)
        {
            var page = new TabPage(title) { Name = name };
            region.Dock = DockStyle.Fill;
            page.Controls.Add(region);
            m_window.Pages.TabPages.Add(page);
            m_regionsClosed.Add(closed);
        }

        private sealed class InspectorWindow : Form
        {
            private readonly Inspector m_inspector;
            public readonly TabControl Pages = new TabControl { Dock = DockStyle.Fill };

            public InspectorWindow(Inspector inspector)
            {
                m_inspector = inspector;
                Text = inspector.Caption;
                Width = 700;
                Height = 700;
                string kind = inspector.m_item.GetType().Name.Replace("Item", "");
                var itemPage = new TabPage(kind) { Name = kind };
                itemPage.Controls.Add(new Label { Dock = DockStyle.Fill, Text = inspector.m_item.Subject + "\r\n\r\n" + inspector.m_item.Body });
                Pages.TabPages.Add(itemPage);
                var save = new Button { Text = "Save && Close", Dock = DockStyle.Top, Height = 30 };
                save.Click += (s, e) => m_inspector.Close(OlInspectorClose.olSave);
                Controls.Add(Pages);
                Controls.Add(save);
            }

            protected override void OnFormClosing(FormClosingEventArgs e)
            {
                if (m_inspector.m_window == this) { e.Cancel = true; m_inspector.Close(OlInspectorClose.olDiscard); }
                base.OnFormClosing(e);
            }
        }
    }

    /// <summary>The pages of an inspector that have been customised.</summary>
    public class Pages : IEnumerable
    {
        private readonly List<object> m_list = new List<object>();
        public int Count => m_list.Count;
        public object Add(object Name = null) { m_list.Add(Name); return Name; }
        public IEnumerator GetEnumerator() => m_list.GetEnumerator();
    }

    /// <summary>Outlook's side of a form region shown in an inspector.</summary>
    public class FormRegion
    {
        internal FormRegion(Inspector inspector, string internalName) { Inspector = inspector; InternalName = internalName; }

        public Inspector Inspector { get; }
        public string InternalName { get; }
        public Application Application => Inspector.Application;
        public object Item => Inspector.CurrentItem;
    }
}
