using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

namespace IxteTix
{
public static class CREATE_TASK_INFO
{

  public static void DontTellMeOK()
  {
    ulong dontTellMask = 0x04000000;
    if (((TalnenoSetting.AlertStatus & dontTellMask) == 0))
    {
      var DIALOG = new CreateTaskInfo();
      DIALOG.Init();
      DIALOG.Text = "IxteTix";
      DIALOG.pictIcon.Image = (Image)SystemIcons.Information.ToBitmap();
      DIALOG.ShowDialog();
      if (DIALOG.chkDontTell.Checked) DONT_TELL.OrAlertStatus(dontTellMask);
    }
  }
}
}
