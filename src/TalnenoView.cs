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

			string udfFieldName;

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

				udfFieldName = "Icon";
				fields.Add(ref udfFieldName);

				udfFieldName = "Complete";
				fields.Add(ref udfFieldName);
				udfFieldName = "Subject";
				fields.Add(ref udfFieldName, 16);

				udfFieldName = "A1";
				fields.Add(ref udfFieldName, 3);

				udfFieldName = "TotalWork";
				fields.Add(ref udfFieldName, 7);
				udfFieldName = "Work Remaining";
				fields.Add(ref udfFieldName, 7);

				udfFieldName = "PercentComplete";
				string percLabel = "%";
				fields.Add(ref udfFieldName, ref percLabel, 2);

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
				string msg = "View " + viewName + " not found!";
				MsgBoxFuncs.MsgBoxOK(msg, MessageBoxIcon.Asterisk);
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
