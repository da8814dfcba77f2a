// Stand-in for the VSTO runtime (Microsoft.Office.Tools, Microsoft.Office.Tools.Outlook, Microsoft.Office.Tools.Ribbon,
// Microsoft.VisualStudio.Tools.Applications.Runtime): the add-in base classes with the lifecycle the runtime drives,
// the factory, and the form regions (Outlook's inspector asks the add-in's factories, found by their attributes and
// the item's message class). VstoRuntime.Load / Outlook's Quit do what the runtime does when Outlook starts and exits.
// Written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Microsoft.Office.Tools
{
    /// <summary>The document-cache host; add-ins have none (DataHost is null).</summary>
    public interface ICachedDataProvider
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostObject);
        void StartCaching(object hostObject, string memberName);
        void StopCaching(object hostObject, string memberName);
        bool IsCached(object hostObject, string memberName);
        bool NeedsFill(object hostObject, string memberName);
    }

    public class AddInBase : Component, ISupportInitialize
    {
        private readonly IServiceProvider m_services;

        protected AddInBase(IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            m_services = serviceProvider;
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        public ICachedDataProvider DataHost => null;

        public void BeginInit() { }
        public void EndInit() { }

        protected T GetHostItem<T>(Type type, string cookie) => (T)m_services.GetService(type);

        protected virtual void Initialize() { }
        protected virtual void InitializeDataBindings() { }
        protected virtual void FinishInitialization() { }
        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);
        protected virtual void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);
        protected virtual object RequestComAddInAutomationService() => null;

        // The runtime's steps when the host loads the add-in and when it exits.
        internal void RunInitialize()
        {
            Initialize();
            InitializeDataBindings();
        }

        internal object RunRequestComAddInAutomationService() => RequestComAddInAutomationService();
        internal void RunFinishInitialization() => FinishInitialization();
        internal void RunShutdown() => OnShutdown();
    }

    public class CustomTaskPaneCollection : IDisposable, ISupportInitialize
    {
        public int Count => 0;
        public void BeginInit() { }
        public void EndInit() { }
        public void Dispose() { }
    }

    /// <summary>What the VSTO runtime does for Outlook: load an add-in (constructor, Initialize, the ribbon, the
    /// automation object, the form regions, then Startup), and shut it down when Outlook quits.</summary>
    public static class VstoRuntime
    {
        public static T Load<T>(Interop.Outlook.Application outlook, string progId) where T : Microsoft.Office.Tools.Outlook.OutlookAddInBase => (T)Load(typeof(T), outlook, progId);

        public static Microsoft.Office.Tools.Outlook.OutlookAddInBase Load(Type addInType, Interop.Outlook.Application outlook, string progId)
        {
            var factory = new Microsoft.Office.Tools.Outlook.Factory();
            var addIn = (Microsoft.Office.Tools.Outlook.OutlookAddInBase)Activator.CreateInstance(addInType, factory, new HostServices(outlook));
            addIn.Connect(outlook, progId);
            return addIn;
        }

        private sealed class HostServices : IServiceProvider
        {
            private readonly Interop.Outlook.Application m_outlook;
            public HostServices(Interop.Outlook.Application outlook) { m_outlook = outlook; }
            public object GetService(Type serviceType) => serviceType.IsInstanceOfType(m_outlook) ? m_outlook : null;
        }
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public class OutlookAddInBase : AddInBase
    {
        private readonly List<KeyValuePair<Interop.Outlook.Inspector, IFormRegion>> m_regions = new List<KeyValuePair<Interop.Outlook.Inspector, IFormRegion>>();
        private List<IFormRegionFactory> m_factories;

        protected OutlookAddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
            : base(serviceProvider, primaryCookie, identifier) { }

        protected virtual Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject() => null;

        /// <summary>The form regions open in all inspectors.</summary>
        public IList<IFormRegion> GetFormRegions() => m_regions.Select(r => r.Value).ToList();

        /// <summary>The form regions open in one window, as a collection of the given type.</summary>
        public object GetFormRegions(object window, Type collectionType) =>
            Activator.CreateInstance(collectionType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { m_regions.Where(r => r.Key == window).Select(r => r.Value).ToList() }, null);

        internal void Connect(Interop.Outlook.Application outlook, string progId)
        {
            RunInitialize();
            Microsoft.Office.Core.IRibbonExtensibility ribbon = CreateRibbonExtensibilityObject();
            if (ribbon != null) outlook.m_ribbons.Add(new Microsoft.Office.Core.RibbonHost(ribbon, "Microsoft.Outlook.Explorer"));
            outlook.COMAddIns.Register(progId, RunRequestComAddInAutomationService());
            m_factories = GetType().Assembly.GetTypes()
                .Where(t => typeof(IFormRegionFactory).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract && t.GetCustomAttribute<FormRegionMessageClassAttribute>() != null)
                .Select(t => (IFormRegionFactory)Activator.CreateInstance(t)).ToList();
            outlook.m_formRegionProviders.Add(ShowFormRegions);
            ((Interop.Outlook.ApplicationEvents_11_Event)outlook).Quit += RunShutdown;
            RunFinishInitialization();
        }

        // Outlook's part when an inspector opens: each factory whose message class fits the item is asked, and shows its region.
        private void ShowFormRegions(Interop.Outlook.Inspector inspector)
        {
            var item = (Interop.Outlook.ItemBase)inspector.CurrentItem;
            foreach (IFormRegionFactory factory in m_factories)
            {
                string messageClass = factory.GetType().GetCustomAttribute<FormRegionMessageClassAttribute>().MessageClass;
                if (item.MessageClass != messageClass && !item.MessageClass.StartsWith(messageClass + ".")) continue;
                var mode = item.m_stored ? Interop.Outlook.OlFormRegionMode.olFormRegionRead : Interop.Outlook.OlFormRegionMode.olFormRegionCompose;
                if (!factory.IsDisplayedForItem(item, mode, Interop.Outlook.OlFormRegionSize.olFormRegionTypeSeparate)) continue;
                string name = factory.GetType().GetCustomAttribute<FormRegionNameAttribute>()?.Name ?? factory.Manifest.FormRegionName;
                IFormRegion region = factory.CreateFormRegion(new Interop.Outlook.FormRegion(inspector, name));
                var entry = new KeyValuePair<Interop.Outlook.Inspector, IFormRegion>(inspector, region);
                m_regions.Add(entry);
                var control = (FormRegionBase)region;
                inspector.AddRegionPage(name, factory.Manifest.FormRegionName, control, () => { m_regions.Remove(entry); control.RaiseClosed(); });
                control.RaiseShowing();
            }
        }
    }

    public class Factory
    {
        public Microsoft.Office.Tools.Ribbon.RibbonFactory GetRibbonFactory() => new Microsoft.Office.Tools.Ribbon.RibbonFactory();

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(object host, object primaryCookie, string identifier, string cookie, object owner) =>
            new CustomTaskPaneCollection();

        public FormRegionManifest CreateFormRegionManifest() => new FormRegionManifest();

        public FormRegionInitializingEventArgs CreateFormRegionInitializingEventArgs(object outlookItem, Interop.Outlook.OlFormRegionMode formRegionMode,
            Interop.Outlook.OlFormRegionSize formRegionSize, bool cancel) =>
            new FormRegionInitializingEventArgs(outlookItem, formRegionMode, formRegionSize, cancel);
    }

    public interface IFormRegion
    {
        object OutlookItem { get; }
        Interop.Outlook.FormRegion OutlookFormRegion { get; }
    }

    public enum FormRegionKindConstants { WindowsForms = 0, Ofs = 1 }

    public delegate void FormRegionInitializingEventHandler(object sender, FormRegionInitializingEventArgs e);

    public interface IFormRegionFactory
    {
        event FormRegionInitializingEventHandler FormRegionInitializing;
        IFormRegion CreateFormRegion(Interop.Outlook.FormRegion formRegion);
        byte[] GetFormRegionStorage(object outlookItem, Interop.Outlook.OlFormRegionMode formRegionMode, Interop.Outlook.OlFormRegionSize formRegionSize);
        bool IsDisplayedForItem(object outlookItem, Interop.Outlook.OlFormRegionMode formRegionMode, Interop.Outlook.OlFormRegionSize formRegionSize);
        FormRegionKindConstants Kind { get; }
        FormRegionManifest Manifest { get; }
    }

    public class FormRegionInitializingEventArgs : CancelEventArgs
    {
        internal FormRegionInitializingEventArgs(object outlookItem, Interop.Outlook.OlFormRegionMode mode, Interop.Outlook.OlFormRegionSize size, bool cancel)
            : base(cancel)
        {
            OutlookItem = outlookItem;
            FormRegionMode = mode;
            FormRegionSize = size;
        }

        public object OutlookItem { get; }
        public Interop.Outlook.OlFormRegionMode FormRegionMode { get; }
        public Interop.Outlook.OlFormRegionSize FormRegionSize { get; }
    }

    public class FormRegionManifest
    {
        public string FormRegionName { get; set; }
        public FormRegionManifestIcons Icons { get; } = new FormRegionManifestIcons();
        public string RibbonAccelerator { get; set; }
        public bool ShowReadingPane { get; set; } = true;
    }

    public class FormRegionManifestIcons
    {
        public System.Drawing.Image Page { get; set; }
    }

    /// <summary>A form region's page: a Windows Forms user control that Outlook shows in the inspector.</summary>
    public class FormRegionBase : System.Windows.Forms.UserControl, IFormRegion
    {
        public FormRegionBase(Factory factory, Interop.Outlook.FormRegion formRegion)
        {
            OutlookFormRegion = formRegion;
        }

        public event EventHandler FormRegionShowing;
        public event EventHandler FormRegionClosed;

        public IFormRegionFactory Factory { get; set; }
        public Interop.Outlook.FormRegion OutlookFormRegion { get; }
        public object OutlookItem => OutlookFormRegion.Item;

        internal void RaiseShowing() => FormRegionShowing?.Invoke(this, EventArgs.Empty);
        internal void RaiseClosed() => FormRegionClosed?.Invoke(this, EventArgs.Empty);
    }

    public class FormRegionCollectionBase : ReadOnlyCollection<IFormRegion>
    {
        public FormRegionCollectionBase(IList<IFormRegion> list) : base(list) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class FormRegionNameAttribute : Attribute
    {
        public FormRegionNameAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class FormRegionMessageClassAttribute : Attribute
    {
        public FormRegionMessageClassAttribute(string messageClass) { MessageClass = messageClass; }
        public string MessageClass { get; }
    }
}

namespace Microsoft.Office.Tools.Outlook.Extensions
{
    /// <summary>VSTO's extension methods for Outlook objects; the add-in names the namespace but calls none.</summary>
    public static class OutlookExtensions { }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonFactory { }

    /// <summary>The add-in's designer ribbons (it has none: its ribbon is customUI XML).</summary>
    public class RibbonCollectionBase
    {
        protected RibbonCollectionBase(RibbonFactory factory) { }

        protected T GetRibbonContextCollection<T>(object window) where T : RibbonCollectionBase => (T)this;
    }
}

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index) { Index = index; }
        public int Index { get; }
    }
}
