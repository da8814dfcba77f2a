using System;
using VBExt = Microsoft.VisualBasic.CompilerServices;
using Interop = Microsoft.Office.Interop;

namespace IxteTix
{
    public static class OutlookSetting
    {
        // ********************
        // OUTLOOK VERSION
        // ********************
        public const int OUTLOOK_2007 = 12;
        public const int OUTLOOK_2010 = 14;
        public const int OUTLOOK_2013 = 15;
        public const int OUTLOOK_2016 = 16;

#pragma warning disable
        private static string m_OutlookRegKey;
        private static string m_strVersion;
        private static int m_version;
        private static int m_UItheme;

        private static bool m_initialised = false;
        /// <summary>
        /// interface to outlook , needed to access options for outlook versions >  Outlook 2007 because the actual registry value has changed.
        /// </summary>
        /// <param name="OL"></param>
        public static void Init(Interop.Outlook.Application OL)
        {
            if (!m_initialised)
            {
                m_initialised = true;
                m_strVersion = OL.Version;
                m_version = -1;// set this in with the actual version number
                m_UItheme = -1;
            }
        }


        public static int OutlookVersionNo
        {
            get
            {
                if (m_version == -1)
                {
                    Assert.AssertTrue(StringLib.IsNotNullOrEmpty(ref m_strVersion), Assert.AssertIDs.ASSERT_919);
                    m_version = Convert.ToInt32(StringLib.IntegerStartOfString(m_strVersion));
                }
                // the second digit is the minor version number. For clarity I have removed that. This allows us (at least in the case of Outlook 2013, to avoid multiple versions
                // of the TFlag OL specific code. 

                Assert.AssertTrue(m_version >= OUTLOOK_2010, Assert.AssertIDs.ASSERT_920);
                return m_version;
            }
        }

        private static string RegKeyStringVersionRoot
        {
            get
            {
                if (string.IsNullOrEmpty(m_OutlookRegKey))
                {
                    m_OutlookRegKey = @"Software\Microsoft\Office\" + OutlookVersionNo + ".0";
                }
                // should leave clean string in subsequent calls
                return m_OutlookRegKey;
            }
        }

        private static string RegKeyStringRoot
        {
            get
            {
                return RegKeyStringVersionRoot + @"\Outlook";
            }
        }

        private static string TaskOptionsRegKey
        {
            get
            {
                return RegKeyStringRoot + @"\Options\Tasks";

            }
        }

        private static string CalOptionsRegKey
        {
            get
            {
                return RegKeyStringRoot + @"\Options\Calendar";

            }
        }
        private static string CommonOptionsRegKey
        {
            get
            {
                return RegKeyStringVersionRoot + @"\Common";
            }
        }

        /// <summary>
        /// UI theme stored in the common Office options.
        /// </summary>
        /// <returns></returns>
        public static int GetUItheme()
        {
            if (m_UItheme < 0)
            {
                m_UItheme = GetOutlookSettingInteger(CommonOptionsRegKey, "UI Theme", 0);
            }
            return m_UItheme;
        }


        /// <summary>
    /// value stored in OUtlook options. Used so if useful for calculating the length of a task
    /// </summary>
    /// <returns></returns>
        public static void GetMinsPerDayWeek(ref int minsPerDay, ref int minsPerWeek)
        {
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(TaskOptionsRegKey);
            minsPerDay = 8 * 60;
            minsPerWeek = 5 * minsPerDay;
            if (regKey != null)
            {
                // default is 8 hrs = 480 mins
                minsPerDay = VBExt.Conversions.ToInteger(regKey.GetValue("UnitsPerDay", 480));
                // default is 5 days
                minsPerWeek = VBExt.Conversions.ToInteger(regKey.GetValue("UnitsPerWeek", 2400));
                if (minsPerDay == -858993460)
                    minsPerDay = 480;
                if (minsPerWeek == -858993460)
                    minsPerWeek = 2400;
                regKey.Close();
            }
        }

        /// <summary>
        /// value stored in OUtlook options. Used so if useful for calculating the length of a task
        /// </summary>
        /// <returns></returns>
        public static int GetMinsPerDay()
        {
            int minsPerDay = 0, minsPerWeek = 0;
            GetMinsPerDayWeek(ref minsPerDay, ref minsPerWeek);
            return minsPerDay;
        }

        public static int GetCalRemindDefault()
        {
            return GetOutlookSettingInteger(CalOptionsRegKey, "RemindDefault", 15);
        }
        private static int GetOutlookSettingInteger(string regKey, string regValueName, int defaultVal)
        {
            int retVal = defaultVal;

            Microsoft.Win32.RegistryKey oReg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regKey);
            if (oReg != null)
            {
                retVal = VBExt.Conversions.ToInteger(oReg.GetValue(regValueName, defaultVal));
                if (retVal == -858993460) { retVal = defaultVal; }
                oReg.Close();
            }
            return retVal;
        }

        public static void SaveSetting(string name, long data)
        {
            Microsoft.Win32.RegistryKey oReg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(CalOptionsRegKey, true);

            if (oReg != null)
            {
                oReg.SetValue(name, data, Microsoft.Win32.RegistryValueKind.DWord);
                oReg.Close();
            }
        }
    }
}
