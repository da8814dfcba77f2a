using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Office = Microsoft.Office.Core;

namespace IxteTix
{
    // The explorer's Talneno buttons and the context menu commands (Ribbon_and_Context_Menu.xml); the commands are ContextMenuHelper's.
    [ComVisible(true)]
    public class Ribbon_and_Context_Menu : Office.IRibbonExtensibility
    {
        private Office.IRibbonUI ribbon;

        public Ribbon_and_Context_Menu()
        {
        }

        #region IRibbonExtensibility Members

        public string GetCustomUI(string ribbonID)
        {
            return ribbonID == "Microsoft.Outlook.Explorer" ? GetResourceText("IxteTix.Ribbon_and_Context_Menu.xml") : null;
        }

        #endregion

        #region Ribbon Callbacks

        public void Ribbon_Load(Office.IRibbonUI ribbonUI)
        {
            this.ribbon = ribbonUI;
        }

        public bool GetVisible(Office.IRibbonControl control)
        {
            SelectionInfo selInfo = ContextMenuHelper.GetSelectionInfo();
            bool anyCTEs = selInfo.nCTEs > 0;
            switch (control.Id)
            {
                case "ctxCreateTaskFromMail": return selInfo.oneEmail;
                case "ctxCreateTaskFromNote": return selInfo.oneNote;
                case "ctxCreateTaskFromContact": return selInfo.oneContact;
                case "ctxCreateTaskFromApp": return selInfo.OneNonRecurringAppNoCTEs();
                case "ctxCreateTaskFromAppPinned": return selInfo.OneNonRecurringAppNoCTEs() && selInfo.CTEfolder;
                case "ctxPinned":
                case "ctxPinnedMany": return anyCTEs && !selInfo.oneWaitingCTE;
                default: return anyCTEs;   // open task(s), CTE completed, task completed
            }
        }

        public string GetLabel(Office.IRibbonControl control)
        {
            switch (control.Id)
            {
                case "ctxCreateTaskFromAppPinned": return TranslatableStrings.strCreateTaskPin;
                case "ctxOpenTask":
                case "ctxOpenTasks": return TranslatableStrings.strOpenTask;
                case "ctxCTEComplete":
                case "ctxCTEsComplete": return TranslatableStrings.strComplete;
                case "ctxTaskComplete":
                case "ctxTasksComplete": return TranslatableStrings.strTaskComplete;
                case "ctxPinned":
                case "ctxPinnedMany":
                    SelectionInfo selInfo = ContextMenuHelper.GetSelectionInfo();
                    return (selInfo.pinnedCTEs && !selInfo.unpinnedCTEs) ? My.Resources.Talneno_AddIn.Pinned : My.Resources.Talneno_AddIn.Pin;
                default: return TranslatableStrings.strCreateTask;
            }
        }

        public stdole.IPictureDisp GetImage(Office.IRibbonControl control)
        {
            Bitmap image;
            switch (control.Id)
            {
                case "btnStartTalneno": image = My.Resources.Talneno_AddIn.TalnenoIconBlue16x16; break;
                case "btnTalnenoHelp": image = My.Resources.Talneno_AddIn.TalnenoHelp16; break;
                case "ctxCreateTaskFromAppPinned": image = My.Resources.Talneno_AddIn.createTaskContextPin; break;
                case "ctxOpenTask":
                case "ctxOpenTasks": image = My.Resources.Talneno_AddIn.openTaskContext; break;
                case "ctxCTEComplete":
                case "ctxCTEsComplete":
                case "ctxTaskComplete":
                case "ctxTasksComplete": image = CheckBoxImage(control.Id.StartsWith("ctxTask")); break;
                case "ctxPinned":
                case "ctxPinnedMany":
                    SelectionInfo selInfo = ContextMenuHelper.GetSelectionInfo();
                    image = (selInfo.pinnedCTEs && selInfo.unpinnedCTEs) ? My.Resources.Talneno_AddIn.pinMixContext
                        : selInfo.pinnedCTEs ? My.Resources.Talneno_AddIn.pinnedContext : My.Resources.Talneno_AddIn.pinContext;
                    break;
                default: image = My.Resources.Talneno_AddIn.createTaskContext; break;
            }
            return PictureConverter.ImageToPictureDisp(image);
        }

        // Empty, mixed or ticked, as the selected CTEs (or their tasks) are completed.
        private static Bitmap CheckBoxImage(bool wholeTask)
        {
            SelectionInfo selInfo = ContextMenuHelper.GetSelectionInfo();
            bool all = wholeTask ? selInfo.completedTasks && !selInfo.notStartedTasks && !selInfo.partCompletedTasks : selInfo.completedCTEs && !selInfo.notStartedCTEs;
            bool some = wholeTask ? selInfo.completedTasks || selInfo.partCompletedTasks : selInfo.completedCTEs;
            if (all) return wholeTask ? My.Resources.Talneno_AddIn.Check_Box_Selected_Task : My.Resources.Talneno_AddIn.Check_Box_Selected;
            if (some) return wholeTask ? My.Resources.Talneno_AddIn.Check_Box_Mixed_Task : My.Resources.Talneno_AddIn.Check_Box_Mixed;
            return wholeTask ? My.Resources.Talneno_AddIn.Check_Box_Empty_Task : My.Resources.Talneno_AddIn.Check_Box_Empty;
        }

        public void OnAction(Office.IRibbonControl control)
        {
            try
            {
                if (control.Context is Microsoft.Office.Interop.Outlook.Selection)
                {
                    RIGHT_CLICK_CRASH.DontTellMeOK();
                }
                switch (control.Id)
                {
                    case "btnStartTalneno": GlobalFuncs.StartTalneno(); break;
                    case "btnTalnenoHelp": UNBLOCK_HELP.DontTellMeOK(); GlobalFuncs.ShowHelp(); break;
                    case "ctxCreateTaskFromMail": ContextMenuHelper.DoCreateTaskFromMailContextMenu(); break;
                    case "ctxCreateTaskFromNote": ContextMenuHelper.DoCreateTaskFromNoteContextMenu(); break;
                    case "ctxCreateTaskFromContact": ContextMenuHelper.DoCreateTaskFromContactContextMenu(); break;
                    case "ctxCreateTaskFromApp": ContextMenuHelper.DoCreateTaskFromAppContextMenu(false); break;
                    case "ctxCreateTaskFromAppPinned": ContextMenuHelper.DoCreateTaskFromAppContextMenu(true); break;
                    case "ctxOpenTask":
                    case "ctxOpenTasks": ContextMenuHelper.DoOpenTasksContextMenu(); break;
                    case "ctxCTEComplete":
                    case "ctxCTEsComplete": ContextMenuHelper.DoCompleteContextMenu(ContextMenuHelper.WhichCompleteItem.CTEcomplete); break;
                    case "ctxTaskComplete":
                    case "ctxTasksComplete": ContextMenuHelper.DoCompleteContextMenu(ContextMenuHelper.WhichCompleteItem.TaskComplete); break;
                    case "ctxPinned":
                    case "ctxPinnedMany":
                        // Unpinned entries are moved by Talneno when it next reschedules
                        SelectionInfo selInfo = ContextMenuHelper.GetSelectionInfo();
                        if (!(selInfo.pinnedCTEs && !selInfo.unpinnedCTEs) || APP_WILL_MOVE.DontTellMeOKCancel(OutlookLib.GetOutputCalFolder().Name) == System.Windows.Forms.DialogResult.OK)
                        {
                            ContextMenuHelper.DoPinnedContextMenu();
                        }
                        break;
                }
                ribbon?.Invalidate();
            }
            catch (Exception ex)
            {
                string procName = "Ribbon_and_Context_Menu::OnAction";
                string info = control.Id;
                MsgBoxFuncs.MsgBoxEx(ref procName, ref info, ex);
            }
        }

        #endregion

        #region Helpers

        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceName)))
            {
                return resourceReader.ReadToEnd();
            }
        }

        #endregion
    }
}
