using System.Windows.Forms;

namespace IxteTix
{
public static class DONT_TELL
{
  public static void OrAlertStatus(ulong dontTellMask) => TalnenoSetting.AlertStatus = TalnenoSetting.AlertStatus | dontTellMask;
}
}
