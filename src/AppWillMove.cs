using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

namespace IxteTix
{
public static class APP_WILL_MOVE
{

  public static DialogResult DontTellMeOKCancel(string folderName)
  {
    var result = DialogResult.OK;
    ulong dontTellMask = (ulong)DONT_TELL_ME.AS_APP_WILL_MOVE;
    if (((TalnenoSetting.AlertStatus & dontTellMask) == 0))
    {
      var DIALOG = new AppWillMove();
      DIALOG.Init(folderName);
      DIALOG.Text = "IxteTix";
      DIALOG.pictIcon.Image = SystemIcons.Question.ToBitmap();
      DIALOG.ShowDialog();
      result = DIALOG.DialogResult;
      if (result == DialogResult.OK & DIALOG.chkDontTell.Checked)
      {
        DONT_TELL.OrAlertStatus(dontTellMask);
      }
    }
    return result;
  }
}
}
