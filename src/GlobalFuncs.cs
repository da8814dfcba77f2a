using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.IO;

namespace IxteTix
{
public static class GlobalFuncs
{


    // The window class in the TalnenoMessenger that we must send messages to
    private const string TALNENO_WND_CLASS = "STATIC";

    // The window name in the TalnenoMessenger that we must send messages to
    private const string TALNENO_WND_TITLE = "@Talneno@";

    // Window class of Talneno Outlook AddIn Helper message window
    private const string ADDIN_HELPER_WINDOW_CLASS = "@TALNENOADDINHELPERCLASS@";

    // Window title of Talneno Outlook AddIn Helper message window
    private const string ADDIN_HELPER_COMMS_WINDOW_TITLE = "@TALNENOADDINHELPERTITLE@";

    // value of the WParam to be posted to the Talneno Outlook AddIn Helper
    private const int MSG_FORM_PAGE = 1;

    // value of the WParam to be posted to the Talneno Outlook AddIn Helper
    private const int MSG_SET_EXP_FOLDER = 2;

    // Talneno Outlook AddIn Helper window handle
    private static IntPtr AddInHelperHWnd = IntPtr.Zero;


    // Tests x for zero with tolerance against floating point rounding errors
    public static bool DblEqZero(double x) => (x >= -0.00000000005) & (x <= 0.00000000005);

    public static bool DblNotEqZero(double x) => !DblEqZero(x);

    // Tests vals for tolerance against floating point rounding errors
    public static bool DblEqual(object val1, object val2) => DblEqZero(Conversions.ToDouble(val1) - Conversions.ToDouble(val2));

    public static bool IsOdd(int x) => ((x % 2) == 1);

    public static bool IsEven(int x) => ((x % 2) == 0);

    public static DateTime RoundToNearest(DateTime dateToRound, int minutes)
    {
        Assert.AssertTrue((minutes > 0) & (minutes <= 60), Assert.AssertIDs.ASSERT_534);
        var nMinutes = dateToRound.Minute;
        dateToRound = dateToRound.AddMinutes(0 - nMinutes);
        dateToRound = dateToRound.AddMinutes(minutes * DivRound(nMinutes, minutes));
        return dateToRound;
    }

    public static int DivRound(int operand, int divisor) => (operand + (divisor / 2)) / divisor;

    public static string DurationAsWorkingString(int duration, bool roundToWholeHours, int minsPerDay, int minsPerWeek)
    {
        var strResult = "";
        if (duration == 1)
        {
            strResult = DATETIME_STRINGS.m_1min;
        }
        else if (duration < 60)
        {
            strResult = duration.ToString() + " " + DATETIME_STRINGS.m_mins;
        }
        else if (duration == 60)
        {
            strResult = DATETIME_STRINGS.m_1hr;
        }
        else
        {
            if (roundToWholeHours)
            {
                duration = DivRound(duration, 60) * 60;
            }

            if (!CheckTimeUnit(ref strResult, duration, minsPerWeek, DATETIME_STRINGS.m_1week, DATETIME_STRINGS.m_weeks) 
                && !CheckTimeUnit(ref strResult, duration, minsPerDay, DATETIME_STRINGS.m_1day, DATETIME_STRINGS.m_days))
            {
                strResult = StrMinsAsHours(duration) + " " + DATETIME_STRINGS.m_hrs;
            }
        }

        return strResult;
    }

    private static bool CheckTimeUnit(ref string strResult, int duration, int minsPerUnit, string strOneUnit, string strUnits)
    {
        var checkPassed = false;
        if (duration >= minsPerUnit & ((duration * 2) % minsPerUnit == 0))
        {
            int nUnits = duration / minsPerUnit;
            checkPassed = true;
            if (nUnits == 1)
            {
                strResult = strOneUnit;
            }
            else
            {
                string decPart = "";
                if (duration % minsPerUnit != 0)
                {
                    decPart = RegionalSettings.g_decimalSeparator + "5";
                }
                strResult = nUnits + decPart + " " + strUnits;
            }
        }
        return checkPassed;
    }

    private static string StrMinsAsHours(int nMinutes)
    {
        string strHours;
        var nHours = nMinutes / 60;
        var remMins = nMinutes % 60;

        if (remMins == 0)
        {
            strHours = nHours.ToString();
        }
        else
        {
            var tenthParts = DivRound(remMins * 100, 60);
            strHours = nHours + RegionalSettings.g_decimalSeparator;
            if (tenthParts % 10 == 0)
            {
                strHours += Conversions.ToString(tenthParts / 10);
            }
            else
            {
                strHours += tenthParts.ToString("d2");
            }
        }
        return strHours;
    }

    // Talneno has its own version of this formatting function that can return just hours 
    // instead of hours and minutes when roundToWholeHours is True.
    // If the fractional part of the number of hours is .25, .5 or .75, it can show "x.25" "x.5" or "x.75"
    // instead of that part of the time being shown in minutes.
    // It has an option to show the time in minutes only, when the fraction of an hour is not a multiple of 15.
    // The ambiguity between 22h = 22 hours or 22 minutes is addressed by instead
    // showing "22m" where appropriate.

    public static string StrHoursAndMins(int nMinutes, bool roundToWholeHours, bool oddHoursFractionsAsAllMinutes)
    {
        Assert.AssertTrue(StringLib.IsNotNullOrEmpty(ref DATETIME_STRINGS.m_m), Assert.AssertIDs.ASSERT_528);
        Assert.AssertTrue(StringLib.IsNotNullOrEmpty(ref RegionalSettings.g_decimalSeparator), Assert.AssertIDs.ASSERT_531);

        var strHours = DATETIME_STRINGS.m_h;
        var strMins = DATETIME_STRINGS.m_m;
        var nHours = nMinutes / 60;
        var remMins = nMinutes % 60;
        string strResult;

        if (remMins == 0)
        {
            strResult = nHours + " " + strHours;
        }
        else if (nHours == 0)
        {
            strResult = remMins + " " + strMins;
        }
        else if (roundToWholeHours)
        {
            strResult = DivRound(nMinutes, 60) + " " + strHours;
        }
        else
        {
            var tenthParts = DivRound(remMins * 100, 60);
            if (tenthParts % 10 == 0)
            {
                // Only rounded to tenths, not to 15 minute increments.
                // This happens when the duration has been changed manually to something
                // other than a multiple of 15 minutes.
                // It also happens when the manual date/time/duration editor has been used.
                strResult = nHours + RegionalSettings.g_decimalSeparator + Conversions.ToString(tenthParts / 10) + " " + strHours;
            }
            else if (remMins == 15 | remMins == 30 | remMins == 45)
            {
                // to 15 minute multiples, we'll use fractions
                strResult = nHours + RegionalSettings.g_decimalSeparator + tenthParts.ToString("d2") + " " + strHours;
            }
            else if (oddHoursFractionsAsAllMinutes)
            {
                // With oddHoursFractionsAsAllMinutes=True, 2hr 13m is shown as 133 m
                strResult = nMinutes + " " + strMins;
            }
            else
            {
                // With oddHoursFractionsAsAllMinutes=False, 2hr 13m is shown as 2h 13m
                strResult = nHours + strHours + " " + remMins + strMins;
            }
        }

        return strResult;
    }

    public static string StrHoursAndMins(TimeSpan duration, bool roundToWholeHours, bool oddHoursFractionsAsAllMinutes) => StrHoursAndMins(Convert.ToInt32(duration.TotalMinutes), roundToWholeHours, oddHoursFractionsAsAllMinutes);

    // -------------------------------------------------------------
    public static void StartAddInHelper()
    {
        try
        {
            var hwnd = Win32.FindWindow(ADDIN_HELPER_WINDOW_CLASS, ADDIN_HELPER_COMMS_WINDOW_TITLE);
            if (hwnd == IntPtr.Zero)
            {
                var pathname = TalnenoSetting.TalnenoExePath;
                if (StringLib.IsNotNullOrEmpty(ref pathname))
                {
                    pathname = StringLib.ReplaceString(pathname, "Talneno.exe", "TalnenoAddInHelper.exe");
                    StartEXE(ref pathname, noErrMsg: true);
                }
            }

        }
        catch (Exception ex)
        {
            var procName = "StartAddInHelper";
            var info = "";
            MsgBoxFuncs.MsgBoxEx(ref procName, ref info, ex);
        }
    }

    private static void GetAddInHelperHWnd()
    {
        if (AddInHelperHWnd == IntPtr.Zero)
        {
            AddInHelperHWnd = Win32.FindWindow(ADDIN_HELPER_WINDOW_CLASS, ADDIN_HELPER_COMMS_WINDOW_TITLE);
        }
    }

    public static void SetCurrentFormPage()
    {
        GetAddInHelperHWnd();
        if (AddInHelperHWnd != IntPtr.Zero)
        {
            Win32.PostUserMessage(AddInHelperHWnd, MSG_FORM_PAGE, IntPtr.Zero);
        }
    }

    public static void SetExplorerFolder(string folderID)
    {
        GetAddInHelperHWnd();
        if (AddInHelperHWnd != IntPtr.Zero)
        {
            Globals.ThisAddIn.ComAddInUtils().SetFolderID(ref folderID);
            Win32.PostUserMessage(AddInHelperHWnd, MSG_SET_EXP_FOLDER, IntPtr.Zero);
        }
    }

    // -------------------------------------------------------------
    // Test if the messaging window exists
    public static bool TalnenoIsAlive()
    {
        bool running = true;
        if (Win32.FindWindow(TALNENO_WND_CLASS, TALNENO_WND_TITLE) == IntPtr.Zero)
        {
            running = false;
        }
        return running;
    }

    public static void StartTalneno(string cmdLineParams = "")
    {
        var hMsgWnd = Win32.FindWindow(TALNENO_WND_CLASS, TALNENO_WND_TITLE);
        if (hMsgWnd == IntPtr.Zero)
        {
            StartTalnenoExe(cmdLineParams);
        }
        else
        {
            Win32.SetForegroundWindow(hMsgWnd);
            MsgBoxFuncs.MsgBoxOK("Talneno is already running.", MessageBoxIcon.Information);
        }
    }

    public static void StartEXE(ref string EXEpathname, bool noErrMsg, string cmdLineParams = "")
    {
        try
        {
            var exceptionMsg = "";
            Process proc = null;
            try
            {
                proc = Process.Start(EXEpathname, cmdLineParams);
            }
            catch (Exception ex)
            {
                exceptionMsg = ex.ToString();
            }
            if (!noErrMsg && proc is null)
            {
                MsgBoxFuncs.MsgBoxOK(StringLib.ReplaceString(StringLib.ReplaceString("Unable to start <exe>.\\n<msg>", "<exe>", EXEpathname), "<msg>", exceptionMsg), MessageBoxIcon.Error);
            }
            proc?.Dispose();

        }
        catch (Exception ex)
        {
            var procName = "StartExe";
            MsgBoxFuncs.MsgBoxEx(ref procName, ref EXEpathname, ex);
        }
    }
    // -------------------------------------------------------------
    public static void StartTalnenoExe(string cmdLineParams = "")
    {
        var pathname = "";
        try
        {
            pathname = TalnenoSetting.TalnenoExePath;
            if (string.IsNullOrWhiteSpace(pathname))
            {
                MsgBoxFuncs.MsgBoxOK("The registry entry for the Talneno EXE is missing.\\nTalneno may need re-installing.\\nYou can also start Talneno using the Windows Start menu or Desktop icon.", MessageBoxIcon.Error);
            }
            else if (!File.Exists(pathname))
            {
                MsgBoxFuncs.MsgBoxOK("The registry indicates that Talneno should be located at:\\n\\n<exe>\\n\\nBut either the registry is set incorrectly, or the Talneno EXE is missing.\\nTalneno may need re-installing.", "<exe>", pathname, MessageBoxIcon.Error);
            }
            else
            {
                StartEXE(ref pathname, noErrMsg: false, cmdLineParams);
            }
        }
        catch (Exception ex)
        {
            var procName = "StartTalnenoExe";
            MsgBoxFuncs.MsgBoxEx(ref procName, ref pathname, ex);
        }
    }
    // -------------------------------------------------------------
    public static void ShowHelp(string topic = "")
    {
        if (Strings.Len(topic) > 0)
        {
            Process.Start("hh.exe", TalnenoSetting.HelpFilePathname + "::/" + topic);
        }
        else
        {
            Process.Start("hh.exe", TalnenoSetting.HelpFilePathname);
        }
    }

    public static object GetRegistryValueLM(string subKey, string valueName, object defaultVal)
    {
        object regValue = null;
        Microsoft.Win32.RegistryKey regKey = default;
        regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(subKey);
        if (regKey != null)
        {
            regValue = regKey.GetValue(valueName);
            regKey.Close();
        }
        if (regValue is null)
        {
            regValue = defaultVal;
        }

        return regValue;
    }

    public static bool FileDoesNotExist(ref string pathname) => !File.Exists(pathname);
}
}
