using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Linq;

namespace IxteTix
{
    public class SECTION_SETTINGS
    {
        //that is all you need to do to declare a delegate - no body{}
        public delegate bool SectionSearchFunc(ref SETTINGS section);


        // because we gotta hang onto this unparsed
        protected string m_rawText = null;
        private SETTINGS m_unnamedSection = null;

        private Dictionary<String, SETTINGS> m_sections = null;
        private Dictionary<String, SETTINGS>.Enumerator m_enum;
        private string m_sectionPrefix = "";
        private int m_prefixLen = 0;
        private int m_uniqueInt = 0;

        private const char SECTION_START_C = '[';
        private const char SECTION_END_C = ']';
        private const string SECTION_START_S = "[";
        private const string SECTION_END_S = "]";


        public SECTION_SETTINGS()
        {
            m_uniqueInt = 0;
            CommonInit();
        }

        public SECTION_SETTINGS(ref string settingsText)
        {
            m_uniqueInt = 0;
            m_rawText = settingsText;
            CommonInit();
        }

        public void CommonInit()
        {
            m_sections = new Dictionary<string, SETTINGS>();
            m_unnamedSection = new SETTINGS();
        }


        public string RawText()
        {
            return m_rawText;
        }

        public void SetRawText(ref string rawText)
        {
            m_rawText = rawText;
        }

        public void ClearRawText()
        {
            m_rawText = "";
        }

        public SETTINGS GetFirst()
        {
            m_sectionPrefix = "";
            m_prefixLen = 0;
            return DoGetFirst();
        }

        public SETTINGS GetFirst(ref string prefix)
        {
            m_sectionPrefix = prefix;
            m_prefixLen = m_sectionPrefix.Length;
            return DoGetFirst();
        }

        private SETTINGS DoGetFirst()
        {
            SETTINGS sec = null;
            if (m_sections.Count > 0)
            {
                m_enum = m_sections.GetEnumerator();
                sec = GetNext();
            }

            return sec;
        }

        public SETTINGS GetNext()
        {
            SETTINGS sec = null;
            while (m_enum.MoveNext())
            {
                KeyValuePair<string, SETTINGS> kvp = m_enum.Current;
                sec = kvp.Value;
                if (m_prefixLen == 0 || Strings.StrComp(Strings.Left(sec.SectionName(), m_prefixLen), m_sectionPrefix) == 0)
                    break;
                sec = null;
            }

            return sec;
        }

        public string SectionNameNoPrefix( SETTINGS section )
        {
            return section.SectionName().Substring(m_prefixLen);
        }

        public void Clear()
        {
            m_unnamedSection.Clear();

            for (SETTINGS sec = GetFirst(); sec != null; sec = GetNext())
            {
               sec.Clear();
            }
            m_sections.Clear();
        }

        public SETTINGS GetUnnamedSection()
        {
            return m_unnamedSection;
        }

        public SETTINGS GetNamedSection( ref string sectionName )
        {
            SETTINGS section = null;
            m_sections.TryGetValue(sectionName, out section);
            return section;
        }

        public bool DeleteNamedSection(SectionSearchFunc searchFunc)
        {
            bool rc = false;
            foreach( KeyValuePair<string, SETTINGS> kvp in m_sections)
                {
                    SETTINGS section = kvp.Value;
                    if ( searchFunc(ref section) )
                    {
                        m_sections.Remove(kvp.Key);
                        rc = true;
                        break;
                    }
                }
            return rc;
        }

        public bool DeleteNamedSection(ref string sectionName)
        {
            return m_sections.Remove(sectionName); 
        }

               
        public SETTINGS FindNamedSection(SectionSearchFunc searchFunc)
        {
            SETTINGS foundSection = null;

            foreach (KeyValuePair<string, SETTINGS> kvp in m_sections)
            {
                SETTINGS section = kvp.Value;
                if ( searchFunc(ref section) )
                {
                    foundSection =  section;
                    break;
                }
            }

            return foundSection;
        }


        public bool SectionExists( ref string sectionName )
        {
            return m_sections.ContainsKey(sectionName);
        }

        public SETTINGS GetOrAddSection(ref string sectionName)
        {
            SETTINGS section = null;
            if (string.IsNullOrEmpty(sectionName))
            {
                section = GetUnnamedSection();
            }
            else
            {
                if ( ! m_sections.TryGetValue(sectionName, out section) )
                {
                    section = AddSectionNoChecks( ref sectionName, ref sectionName);
                }
            }
            return section;
        }

        public SETTINGS AddSection(string sectionName)
        {
            SETTINGS section = null;

            sectionName = sectionName.Trim(); 
            // SectionName cannot be empty or null
            if (string.IsNullOrEmpty(sectionName))
            {
                throw new SettingsException("AddSection: Section Name cannot be empty.");
            }
            
            string uniqueSectionName =  sectionName;
            if ( SectionExists( ref sectionName ) )
            {
                uniqueSectionName = uniqueSectionName + m_uniqueInt.ToString();
                m_uniqueInt++;
            }
            if (m_sections.TryGetValue(uniqueSectionName, out section))
            {
                throw new SettingsException("AddSection: Section" + sectionName +
                                               "already exists!");
            }

            section = AddSectionNoChecks(ref sectionName, ref uniqueSectionName);

            return section;
        }


        private SETTINGS AddSectionNoChecks(ref string originalSectionName, ref string uniqueSectionName)
        {
            SETTINGS section = new SETTINGS();
            m_sections.Add(uniqueSectionName, section);
            section.SetSectionName(ref originalSectionName);
            return section;
        }

        private SETTINGS PopulateSection(ref string sectionName, string[] lines, int fromIdx, int toIdx)
        { 
            SETTINGS section = null;

            if (string.IsNullOrEmpty(sectionName))
            {
                section = GetUnnamedSection();
            }
            else
            {
                section = AddSection(sectionName);
            }

            section.AddLines(ref lines, fromIdx, toIdx);

            return section;
        }


        //=================================================
        //  Real functional stuff right here
        //=================================================
        public int ParseTextIntoSettings()
        {
            int iLinesRead = 0;

            try
            {
                string sectionName = "";
                int startingLineNr = 0;
                string[] lines = null;
                iLinesRead = StringLib.CSVparse(m_rawText, ref lines, '\n');

                if (lines != null)
                    iLinesRead = lines.Length;

                for (int lineIdx = 0; lineIdx < iLinesRead; lineIdx++)
                {
                    string line = lines[lineIdx];
                    if (StringLib.IsNotNullOrEmpty(ref line))
                    {
                        if ((line.Length >= 3) && (line[0] == SECTION_START_C) && (line.Last() == SECTION_END_C))  // not [] 
                        {
                            PopulateSection(ref sectionName, lines, startingLineNr, lineIdx);
                            sectionName = line.Substring(1, line.Length - 2);
                            startingLineNr = lineIdx + 1;
                        }
                    }
                }

                // sectionName sitting there with last data, so populate it, too
                PopulateSection(ref sectionName, lines, startingLineNr, iLinesRead - 1);

            }
            catch (Exception ex)
            {
                throw new SettingsException("ParseTextIntoSettings" + Environment.NewLine + ex.Message);
            }

            return iLinesRead;
        }


        public string SettingsAsText()
        {
            string txt = m_unnamedSection.SettingsAsText();

            // Loop through all sections
            foreach (KeyValuePair<string, SETTINGS> kvp in m_sections)
            {
                if (StringLib.IsNotNullOrEmpty(ref txt))
                    txt = txt + Environment.NewLine;

                SETTINGS section = kvp.Value;

                txt = txt + SECTION_START_S + section.SectionName() + SECTION_END_S + Environment.NewLine;
                txt = txt + section.SettingsAsText();
            }

            return txt;
        }

        public void SaveSettingsToRawText()
        {
            m_rawText = SettingsAsText();

        }

        public bool UpdateSingleSetting(string sectionName, string settingName, string newValue)
        {
            bool rc = GetOrAddSection(ref sectionName).AddOrUpdateSetting(ref settingName, ref newValue);

            if (rc)
                SaveSettingsToRawText();

            return rc;
        }

        public bool UpdateSingleSetting(string sectionName, string settingName, bool newValue)
        {
            bool rc = GetOrAddSection(ref sectionName).AddOrUpdateSetting(ref settingName, newValue);

            if (rc)
                SaveSettingsToRawText();

            return rc;
        }
        public bool UpdateSingleSetting(string sectionName, string settingName, int newValue)
        {
            bool rc = GetOrAddSection(ref sectionName).AddOrUpdateSetting(ref settingName, newValue);

            if (rc)
                SaveSettingsToRawText();

            return rc;
        }

        public bool UpdateSingleSetting(string sectionName, string settingName, UInt64 newValue)
        {
            bool rc = GetOrAddSection(ref sectionName).AddOrUpdateSetting(ref settingName, newValue);

            if (rc)
                SaveSettingsToRawText();

            return rc;
        }

        public string ReadOptionalSettingString(ref string sectionName, ref string settingName, string defaultVal)
        {
            string sValue = "";
            SETTINGS section = GetOrAddSection(ref sectionName);
            if ( section != null )
                section.ReadOptionalSettingString(ref settingName, ref sValue, defaultVal);
            return sValue;
        }
        public int ReadSettingInt(ref string sectionName, ref string settingName, int defaultVal)
        {
            int iValue = 0;
            SETTINGS section = GetOrAddSection(ref sectionName);
            if ( section != null )
                iValue = section.ReadSettingInt(settingName, defaultVal);
            return iValue;
        }

        public UInt64 ReadSettingUintHex64(ref string sectionName, ref string settingName, UInt64 defaultVal)
        {
            UInt64 uValue = 0;
            SETTINGS section = GetOrAddSection(ref sectionName);
            if (section != null)
                uValue = section.ReadSettingUintHex64(settingName, defaultVal);
            return uValue;
        }

        public bool ReadSettingBool(ref string sectionName, ref string settingName, bool defaultVal)
        {
            bool bValue = false;
            SETTINGS section = GetOrAddSection(ref sectionName);
            if (section != null)
                bValue = section.ReadSettingBool(settingName, defaultVal);
            return bValue;
        }

    } // class




}
