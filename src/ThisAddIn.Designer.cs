using System;
using System.Collections.Generic;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools.Outlook;

namespace IxteTix
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal sealed partial class Globals
	{
		#region Designer Instance

		private static ThisAddIn _ThisAddIn;

		private static Microsoft.Office.Tools.Outlook.Factory _factory;

		private Globals()
		{
		}

		internal static ThisAddIn ThisAddIn
		{
			get
			{
				return _ThisAddIn;
			}
			set
			{
				if ((_ThisAddIn == null))
				{
					_ThisAddIn = value;
					return;
				}
				throw new System.NotSupportedException();
			}
		}



		internal static Microsoft.Office.Tools.Outlook.Factory Factory
		{
			get
			{
				return _factory;
			}
			set
			{
				if ((_factory == null))
				{
					_factory = value;
					return;
				}
				throw new System.NotSupportedException();
			}
		}

		#endregion

		#region Ribbon Instances

		private static ThisRibbonCollection _ThisRibbonCollection;

		internal static ThisRibbonCollection Ribbons
		{
			get
			{
				if ((_ThisRibbonCollection == null))
				{
					_ThisRibbonCollection = new ThisRibbonCollection(Factory.GetRibbonFactory());
				}
				return _ThisRibbonCollection;
			}
		}

		#endregion

		#region Form Region Instances

		private static ThisFormRegionCollection _ThisFormRegionCollection;

		internal static ThisFormRegionCollection FormRegions
		{
			get
			{
				if ((_ThisFormRegionCollection == null))
				{
					_ThisFormRegionCollection = new ThisFormRegionCollection(ThisAddIn.GetFormRegions());
				}
				return _ThisFormRegionCollection;
			}
		}

		#endregion
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
	{
		internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory)
			:
			base(factory)
		{
		}

		internal ThisRibbonCollection this[Microsoft.Office.Interop.Outlook.Inspector inspector]
		{
			get
			{
				return this.GetRibbonContextCollection<ThisRibbonCollection>(inspector);
			}
		}

		internal ThisRibbonCollection this[Microsoft.Office.Interop.Outlook.Explorer explorer]
		{
			get
			{
				return this.GetRibbonContextCollection<ThisRibbonCollection>(explorer);
			}
		}
	}

	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal sealed class ThisFormRegionCollection : Microsoft.Office.Tools.Outlook.FormRegionCollectionBase
	{
		public ThisFormRegionCollection(IList<Microsoft.Office.Tools.Outlook.IFormRegion> list) : 
				base(list)
		{
		}

		internal WindowFormRegionCollection this[Outlook.Explorer explorer]
		{
			get
			{

				return ((WindowFormRegionCollection)(Globals.ThisAddIn.GetFormRegions(explorer, typeof(WindowFormRegionCollection))));
			}
		}

		internal WindowFormRegionCollection this[Outlook.Inspector inspector]
		{
			get
			{

				return ((WindowFormRegionCollection)(Globals.ThisAddIn.GetFormRegions(inspector, typeof(WindowFormRegionCollection))));
			}
		}
	}
}

namespace IxteTix
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
	{

		private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));

		public MySettings()
		{
		}

		public static MySettings Default
		{
			get
			{
				return defaultInstance;
			}
		}
	}
}
