using System.Linq;
using IxteTix;
using Microsoft.Office.Interop.Outlook;
using Xunit;
using Assert = Xunit.Assert;

namespace IxteTixTests
{
    // Outlook loads and starts the add-in.
    public class StartupTests
    {
        private readonly OutlookHost m_host = OutlookHost.Instance.Reset();

        [Fact]
        public void StartupServesTalnenoAndTracksTheTaskSubfoldersItFinds()
        {
            m_host.Run(() =>
            {
                Assert.Equal(typeof(ThisAddIn).Assembly.GetName().Version.ToString(), m_host.Utilities.Version);

                // the task in the subfolder that was there before start-up is tracked: its progress is recorded
                MAPIFolder projects = m_host.Tasks.Folders["Projects"];
                var task = (TaskItem)projects.Items["Plan the garden"];
                task.PercentComplete = 50;
                task.Save();

                Assert.Equal(50, OutlookHost.Field(task, "@PrevPCx"));
                Assert.Empty(m_host.Dialogs);
            });
        }
    }
}
