using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

namespace IxteTix
{
public static class RIGHT_CLICK_CRASH
{

  // Returns True if the warning has already been shown before, False if it is shown now.
  public static bool DontTellMeOK()
  {
    bool result = true;
    ulong dontTellMask = (ulong)DONT_TELL_ME.AS_RIGHT_CLICK_CRASH;
    if (((TalnenoSetting.AlertStatus & dontTellMask) == 0))
    {
      result = false;
      var DIALOG = new RightClickCrash();
      DIALOG.PictureBox1.Image = SystemIcons.Warning.ToBitmap();
      DIALOG.Text = "IxteTix";
      DIALOG.ShowDialog();
      DONT_TELL.OrAlertStatus(dontTellMask);
    }
    return result;
  }

}
}
