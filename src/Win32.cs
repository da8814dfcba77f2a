using System;
using System.Runtime.InteropServices;

namespace IxteTix
{
public static class Win32
{
  // Messages posted to the Talneno Outlook AddIn Helper window: WM_USER, with the request in wParam
  private const int WM_USER = 0x0400;

  [DllImport("user32.dll", CharSet = CharSet.Unicode)]
  public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

  [DllImport("user32.dll")]
  [return: MarshalAs(UnmanagedType.Bool)]
  public static extern bool SetForegroundWindow(IntPtr hWnd);

  [DllImport("user32.dll")]
  [return: MarshalAs(UnmanagedType.Bool)]
  private static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

  public static bool PostUserMessage(IntPtr hWnd, int wParam, IntPtr lParam) => PostMessage(hWnd, WM_USER, (IntPtr)wParam, lParam);
}
}
