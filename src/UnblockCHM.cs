using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

namespace IxteTix
{
public static class UNBLOCK_HELP
{

  public static void DontTellMeOK()
  {
    ulong dontTellMask = (ulong)DONT_TELL_ME.AS_UNBLOCK_HELP;
    if (((TalnenoSetting.AlertStatus & dontTellMask) == 0))
    {
      var DIALOG = new UnblockCHM();
      DIALOG.PictIcon.Image = SystemIcons.Information.ToBitmap();
      DIALOG.ShowDialog();
      if (DIALOG.chkDontTell.Checked) DONT_TELL.OrAlertStatus(dontTellMask);
    }
  }
}
}
