// Stand-in for Office's shared library (Microsoft.Office.Core): the ribbon interfaces, the COM add-ins collection,
// and Outlook's part of the ribbon: it reads the add-in's customUI XML (GetCustomUI), finds a control by its id and
// calls its named callbacks (onLoad, getVisible, getLabel, onAction) with an IRibbonControl whose Context is the
// explorer's selection (context menus) or the explorer (ribbon tabs). It draws nothing, so it asks for no images.
// Written from the add-in's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonControl
    {
        string Id { get; }
        object Context { get; }
        string Tag { get; }
    }

    public interface IRibbonUI
    {
        void Invalidate();
        void InvalidateControl(string ControlID);
    }

    public class COMAddIns : IEnumerable
    {
        private readonly List<COMAddIn> m_list = new List<COMAddIn>();

        public int Count => m_list.Count;

        /// <summary>By ProgID or 1-based position.</summary>
        public COMAddIn Item(object Index) => Index is string progId
            ? m_list.FirstOrDefault(a => a.ProgId == progId) ?? throw new COMException("No COM add-in " + progId + ".")
            : m_list[Convert.ToInt32(Index) - 1];

        internal void Register(string progId, object automationObject) =>
            m_list.Add(new COMAddIn { ProgId = progId, Object = automationObject, Connect = true });

        public IEnumerator GetEnumerator() => m_list.GetEnumerator();
    }

    public class COMAddIn
    {
        public string ProgId { get; internal set; }
        public object Object { get; set; }
        public bool Connect { get; set; }
    }

    /// <summary>Outlook's part of an add-in's ribbon (no such class in Office's library).</summary>
    public sealed class RibbonHost : IRibbonUI
    {
        private readonly IRibbonExtensibility m_ribbon;
        private readonly XDocument m_ui;

        internal RibbonHost(IRibbonExtensibility ribbon, string ribbonId)
        {
            m_ribbon = ribbon;
            m_ui = XDocument.Parse(ribbon.GetCustomUI(ribbonId));
            string onLoad = (string)m_ui.Root.Attribute("onLoad");
            if (onLoad != null) Call(onLoad, this);
        }

        public void Invalidate() { }
        public void InvalidateControl(string ControlID) { }

        internal bool HasControl(string id) => Find(id) != null;

        internal bool IsVisible(string id, Interop.Outlook.Explorer explorer)
        {
            XElement control = Find(id);
            string getVisible = (string)control.Attribute("getVisible");
            if (getVisible != null) return (bool)Call(getVisible, Control(control, explorer));
            return (string)control.Attribute("visible") != "false";
        }

        internal string GetLabel(string id, Interop.Outlook.Explorer explorer)
        {
            XElement control = Find(id);
            string getLabel = (string)control.Attribute("getLabel");
            return getLabel != null ? (string)Call(getLabel, Control(control, explorer)) : (string)control.Attribute("label");
        }

        /// <summary>A click: a hidden control can't be pressed.</summary>
        internal void Press(string id, Interop.Outlook.Explorer explorer)
        {
            XElement control = Find(id);
            if (!IsVisible(id, explorer)) throw new COMException("The control " + id + " is not shown.");
            string onAction = (string)control.Attribute("onAction") ?? throw new COMException("The control " + id + " has no action.");
            Call(onAction, Control(control, explorer));
        }

        private XElement Find(string id) => m_ui.Descendants().FirstOrDefault(e => (string)e.Attribute("id") == id);

        private static IRibbonControl Control(XElement control, Interop.Outlook.Explorer explorer)
        {
            bool inContextMenu = control.Ancestors().Any(a => a.Name.LocalName == "contextMenu");
            return new RibbonControl((string)control.Attribute("id"), (string)control.Attribute("tag"),
                inContextMenu ? (object)explorer.Selection : explorer);
        }

        private object Call(string callback, object argument)
        {
            MethodInfo method = m_ribbon.GetType().GetMethod(callback, BindingFlags.Instance | BindingFlags.Public)
                ?? throw new COMException("The add-in has no callback " + callback + ".");
            try
            {
                return method.Invoke(m_ribbon, new[] { argument });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        private sealed class RibbonControl : IRibbonControl
        {
            public RibbonControl(string id, string tag, object context) { Id = id; Tag = tag; Context = context; }
            public string Id { get; }
            public object Context { get; }
            public string Tag { get; }
        }
    }
}
