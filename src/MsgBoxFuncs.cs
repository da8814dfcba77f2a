using System;
using System.Windows.Forms;

namespace IxteTix
{

public static class MsgBoxFuncs
{

  public static DialogResult MsgBox(string msg, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Information) => MessageBox.Show(msg.Replace("\\n", Environment.NewLine), "IxteTix", buttons, icon);

  public static DialogResult MsgBoxYesNo(string msg, MessageBoxIcon icon = MessageBoxIcon.Question) => MessageBox.Show(msg.Replace("\\n", Environment.NewLine), "IxteTix", MessageBoxButtons.YesNo, icon);

  public static void MsgBoxOK(string msg, MessageBoxIcon icon = MessageBoxIcon.Information) => MessageBox.Show(msg.Replace("\\n", Environment.NewLine), "IxteTix", MessageBoxButtons.OK, icon);

  public static void MsgBoxOK(string title, string[] lines, MessageBoxIcon icon = MessageBoxIcon.Information) => MessageBox.Show(StringLib.ArrayToString(lines, Environment.NewLine), "IxteTix" + title, MessageBoxButtons.OK, icon);

  public static void MsgBoxOK(string msg, string replaceThis, string withThis, MessageBoxIcon icon = MessageBoxIcon.Information) => MsgBoxOK(msg.Replace(replaceThis, withThis), icon);


  // Popup message box into which to output exception details
  public static void MsgBoxEx(ref string procName, ref string info, Exception ex)
  {
    var msg = info;
    if (StringLib.IsBlank(msg))
    {
      msg = procName;
    }
    else
    {
      msg = msg + Environment.NewLine + Environment.NewLine + procName;
    }

    msg = msg + Environment.NewLine + ex.ToString();

    MsgBoxOK(msg, MessageBoxIcon.Error);
  }

  // Debugging hook for exception details; shows nothing
  public static void DebugMsgBoxEx(ref string procName, ref string info, Exception ex)
  {
  }
}
}
