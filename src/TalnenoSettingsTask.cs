using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace IxteTix {

    [StandardModule]
    public static class TalnenoSettingsTask {

        private const string TALNENO_OPTIONS_REG_KEY = "HKEY_CURRENT_USER\\Software\\DalreTo\\Talneno\\";
        private const string regSettingsFolder = "SettingsFolder";
        private const string regSettingsFolderSet = "SettingsFolderSet";
        private const string regSettingsFolderType = "SettingsFolderType";
        private const string SETTINGS_TASK_SUBJECT = "Talneno Settings";
        private const int MAPI_E_NOT_FOUND = -2147221233;

        private static SECTION_SETTINGS m_settings;
        private static SETTINGS_TASK_VISIBILITY m_defaultSettingsTaskVisibility;

        static TalnenoSettingsTask() {
            m_settings = new SECTION_SETTINGS();
            m_defaultSettingsTaskVisibility = SETTINGS_TASK_VISIBILITY.TASK_HIDDEN;
            ReadSettingsTask();
        }

        public static void ReloadSettings() {
            string previousOutputCalFolder = TalnenoSetting.OutputCalFolder;
            m_settings.Clear();
            m_settings.ClearRawText();
            m_settings = new SECTION_SETTINGS();
            TalnenoSetting.InvalidateSettingsCache();
            ReadSettingsTask();
            if (Operators.CompareString(TalnenoSetting.OutputCalFolder, previousOutputCalFolder, false) != 0) {
                m_settings.UpdateSingleSetting("CTE", "PreviousOutputCalFolder", previousOutputCalFolder);
            }
        }

        public static string GetTalnenoOptionString(ref string sectionName, ref string settingName, string defaultVal) {
            string value = defaultVal;
            SETTINGS section = m_settings.GetNamedSection(ref sectionName);
            if (section != null) {
                section.ReadOptionalSettingString(ref settingName, ref value, defaultVal);
            }
            return value;
        }

        public static int GetTalnenoOptionInt(ref string sectionName, ref string settingName, int defaultVal) {
            return m_settings.ReadSettingInt(ref sectionName, ref settingName, defaultVal);
        }

        public static ulong GetTalnenoOptionUInt64(ref string sectionName, ref string settingName, uint defaultVal) {
            return m_settings.ReadSettingUintHex64(ref sectionName, ref settingName, defaultVal);
        }

        public static bool GetTalnenoOptionBool(ref string sectionName, ref string settingName, bool defaultVal) {
            return m_settings.ReadSettingBool(ref sectionName, ref settingName, defaultVal);
        }

        public static void SaveTalnenoOptionInt32(ref string sectionName, ref string settingName, int newValue) {
            if (m_settings.UpdateSingleSetting(sectionName, settingName, newValue)) {
                WriteSettingsTask();
            }
        }

        public static void SaveTalnenoOptionUInt64(ref string sectionName, ref string settingName, ulong newValue) {
            if (m_settings.UpdateSingleSetting(sectionName, settingName, newValue)) {
                WriteSettingsTask();
            }
        }

        public static void SaveTalnenoOptionBool(ref string sectionName, ref string settingName, bool newValue) {
            if (m_settings.UpdateSingleSetting(sectionName, settingName, newValue)) {
                WriteSettingsTask();
            }
        }

        public static void SaveTalnenoOptionString(ref string sectionName, ref string settingName, string newValue) {
            if (m_settings.UpdateSingleSetting(sectionName, settingName, newValue)) {
                WriteSettingsTask();
            }
        }

        public static bool WriteSettingsTask() {
            return ProcessSettingsTask(SETTINGS_TASK_FUNCTION.ST_WRITE, m_defaultSettingsTaskVisibility);
        }

        public static bool ReadSettingsTask() {
            SETTINGS_TASK_VISIBILITY visibility;
            if (m_defaultSettingsTaskVisibility == SETTINGS_TASK_VISIBILITY.TASK_HIDDEN) {
                visibility = SETTINGS_TASK_VISIBILITY.TASK_HIDDEN;
            } else {
                visibility = SETTINGS_TASK_VISIBILITY.TASK_VISIBLE;
            }
            return ProcessSettingsTask(SETTINGS_TASK_FUNCTION.ST_READ, visibility);
        }

        private static bool ProcessSettingsTask(SETTINGS_TASK_FUNCTION func, SETTINGS_TASK_VISIBILITY visibility) {
            bool success = true;
            Outlook.MAPIFolder folder = null;
            Outlook.StorageItem storage = null;
            try {
                if (Conversions.ToBoolean(Registry.GetValue(TALNENO_OPTIONS_REG_KEY, regSettingsFolderSet, false))) {
                    string folderIds = Conversions.ToString(Registry.GetValue(TALNENO_OPTIONS_REG_KEY, regSettingsFolder, ""));
                    if (StringLib.IsNotNullOrEmpty(ref folderIds)) {
                        try {
                            folder = OutlookLib.FolderFromFolderIDs(folderIds);
                            if (Conversions.ToInteger(Registry.GetValue(TALNENO_OPTIONS_REG_KEY, regSettingsFolderType, SETTINGS_FOLDER_TYPE.SFT_NOT_SET)) == (int)SETTINGS_FOLDER_TYPE.SFT_VISIBLE) {
                                visibility = SETTINGS_TASK_VISIBILITY.TASK_VISIBLE;
                            }
                        } catch (Exception) {
                        }
                    }
                }

                if (folder == null) {
                    folder = GlobalLists.g_nameSpace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderTasks);
                }

                if (visibility == SETTINGS_TASK_VISIBILITY.TASK_HIDDEN) {
                    try {
                        storage = folder.GetStorage(SETTINGS_TASK_SUBJECT, Outlook.OlStorageIdentifierType.olIdentifyBySubject);
                    } catch (Exception) {
                    }
                }

                if (visibility == SETTINGS_TASK_VISIBILITY.TASK_HIDDEN && storage == null) {
                    success = false;
                } else if (func == SETTINGS_TASK_FUNCTION.ST_WRITE) {
                    if (m_settings != null) {
                        if (visibility == SETTINGS_TASK_VISIBILITY.TASK_HIDDEN) {
                            storage.Body = m_settings.RawText();
                            storage.Save();
                        } else {
                            Outlook.TaskItem task;
                            try {
                                task = (Outlook.TaskItem)folder.Items[SETTINGS_TASK_SUBJECT];
                            } catch (COMException ex) {
                                if (ex.ErrorCode != MAPI_E_NOT_FOUND) {
                                    throw;
                                }
                                task = (Outlook.TaskItem)folder.Items.Add(Outlook.OlItemType.olTaskItem);
                                task.Subject = SETTINGS_TASK_SUBJECT;
                            }
                            task.Body = m_settings.RawText();
                            task.Save();
                        }
                    }
                } else {
                    string rawText = "";
                    if (visibility == SETTINGS_TASK_VISIBILITY.TASK_HIDDEN) {
                        rawText = storage.Body;
                    } else {
                        try {
                            rawText = ((Outlook.TaskItem)folder.Items[SETTINGS_TASK_SUBJECT]).Body;
                        } catch (COMException ex) {
                            if (ex.ErrorCode != MAPI_E_NOT_FOUND) {
                                throw;
                            }
                        }
                    }
                    if (StringLib.IsBlank(rawText)) {
                        success = false;
                    } else {
                        m_settings.SetRawText(ref rawText);
                        m_settings.ParseTextIntoSettings();
                    }
                }
            } catch (Exception ex) {
                success = false;
                if (func == SETTINGS_TASK_FUNCTION.ST_WRITE) {
                    string procName = "WriteSettingsTask";
                    string info = SETTINGS_TASK_SUBJECT;
                    MsgBoxFuncs.MsgBoxEx(ref procName, ref info, ex);
                }
            }
            storage = null;
            folder = null;
            GC.Collect();
            return success;
        }

        public enum SETTINGS_FOLDER_TYPE {
            SFT_NOT_SET,
            SFT_HIDDEN,
            SFT_VISIBLE
        }

        public enum SETTINGS_TASK_FUNCTION {
            ST_READ,
            ST_WRITE
        }

        public enum SETTINGS_TASK_VISIBILITY {
            TASK_HIDDEN,
            TASK_VISIBLE
        }

    }
}
