using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

namespace IxteTix
{
public static class CREATE_TASK_INFO
{

  public static void DontTellMeOK()
  {
    ulong dontTellMask = (ulong)DONT_TELL_ME.AS_CREATE_TASK_INFO;
    if (((TalnenoSetting.AlertStatus & dontTellMask) == 0))
    {
      var DIALOG = new CreateTaskInfo();
      DIALOG.Init();
      DIALOG.Text = "IxteTix";
      DIALOG.pictIcon.Image = SystemIcons.Information.ToBitmap();
      DIALOG.ShowDialog();
      if (DIALOG.chkDontTell.Checked) DONT_TELL.OrAlertStatus(dontTellMask);
    }
  }
}
}
