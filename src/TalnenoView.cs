using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace IxteTix
{
	[StandardModule]
	public sealed class TalnenoView
	{
		public static void CreateTalnenoView()
		{
			string TLX_ORDER_VIEW_NAME = "TLX Nat Order";

			string fieldName;

			TableView tasksView;

			try
			{
				Folder tasksFolder = OutlookLib.GetTasksFolder();

				// Remove any old versions of the view
				if (tasksFolder.Views[TLX_ORDER_VIEW_NAME] != null)
					tasksFolder.Views.Remove(TLX_ORDER_VIEW_NAME);

				tasksView = (TableView)tasksFolder.Views.Add(TLX_ORDER_VIEW_NAME,
												OlViewType.olTableView, OlViewSaveOption.olViewSaveOptionAllFoldersOfType);

				ViewLib.ClearView(tasksView);
				ViewFieldsHelper fields = new ViewFieldsHelper(tasksView);

				fieldName = "Icon";
				fields.Add(ref fieldName);

				fieldName = "Complete";
				fields.Add(ref fieldName);
				fieldName = "Subject";
				fields.Add(ref fieldName, 16);

				fieldName = "A1";
				fields.Add(ref fieldName, 3);

				fieldName = "TotalWork";
				fields.Add(ref fieldName, 7);
				fieldName = "Work Remaining";
				fields.Add(ref fieldName, 7);

				fieldName = "PercentComplete";
				string percLabel = "%";
				fields.Add(ref fieldName, ref percLabel, 2);

				string clmName = "Scheduled Start";
				fields.Add(ref clmName);
				clmName = "Scheduled End";
				fields.Add(ref clmName);
				clmName = "Categories";
				fields.Add(ref clmName, 15);

				clmName = TaskUDFs.ProjectUDF();
				fields.Add(ref clmName, 15);
		
				tasksView.ViewFields.Remove("Mileage");

				tasksView.Save();
				tasksView = null;
			}
			catch (COMException ex)
			{
				ProjectData.SetProjectError(ex);
				COMException COMEx = ex;
				string title = "CreateTalnenoView";
				MsgBoxFuncs.MsgBoxEx(ref title, ref TLX_ORDER_VIEW_NAME, COMEx);
				ProjectData.ClearProjectError();
			}
			GC.Collect();
		}

		public static string GetViewXML(string viewName)
		{
			string xml = "";
			Outlook.View TLXView = OutlookLib.DefaultFolder(OlDefaultFolders.olFolderTasks).Views[viewName];
			if (TLXView == null)
			{
				MsgBoxFuncs.MsgBoxOK("View " + viewName + " not found!", MessageBoxIcon.Asterisk);
			}
			else
			{
				xml = TLXView.XML;
			}
			return xml;
		}

		public static void DumpView(string viewName)
		{
			string filter = ((TableView)OutlookLib.DefaultFolder(OlDefaultFolders.olFolderTasks).Views[viewName]).AutoFormatRules["Sub Folder"].Filter.ToString();
			StringLib.CopyToClipboard(ref filter);
		}
	}
}
