// Does Outlook's part and no more: starts the stand-in Outlook, loads IxteTix through the VSTO lifecycle
// (so ThisAddIn_Startup runs), opens a task in an inspector so that the Talneno page shows, and when that
// window is closed, exits Outlook, which shuts the add-in down.
using System;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools;

static class Program
{
    [STAThread]
    static void Main()
    {
        var outlook = new Application();
        VstoRuntime.Load<IxteTix.ThisAddIn>(outlook, "IxteTix");

        var tasks = outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderTasks);
        var task = (TaskItem)tasks.Items.Add(OlItemType.olTaskItem);
        task.Subject = "Write the project plan";
        task.TotalWork = 240;
        task.Save();

        task.Display();
        System.Windows.Forms.Application.Run(outlook.ActiveInspector().Window);
        outlook.Quit();
    }
}
