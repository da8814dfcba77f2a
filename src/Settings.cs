using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace IxteTix
{
    public class SETTINGS
    {
        /// <summary>
        /// Also exists a const SETTING_DELIM in ini.cs
        /// </summary>
        private const string SETTING_DELIM = @"=";

        /// <summary>
        /// Section name
        /// </summary>
        private string m_sectionName = null;

        private Dictionary<string, string> m_settingsList = null;
        private Dictionary<string, string>.Enumerator m_enum;

        public SETTINGS()
        {
            m_settingsList = new Dictionary<string, string>();
        }

        public bool GetFirst(ref string settingName, ref string settingValue)
        {
            bool rc = false;

            if (m_settingsList.Count > 0)
            {
                m_enum = m_settingsList.GetEnumerator();
                rc = GetNext(ref settingName, ref settingValue);
            }
            return rc;
        }


        public bool GetNext(ref string settingName, ref string settingValue)
        {
            bool rc = false;

            if (m_enum.MoveNext())
            {
                KeyValuePair<string, string> kvp = m_enum.Current;
                settingName = kvp.Key;
                settingValue = kvp.Value;
                rc = true;
            }

            return rc;
        }


        //=================================================
        public void SetSectionName(ref string sectionName)
        {
            m_sectionName = sectionName;
        }

        public string SectionName()
        {
            return m_sectionName;
        }

        public string SectionNameNoPrefix(ref string prefix)
        {
            return m_sectionName.Substring(prefix.Length);
        }

        public bool AddLine(ref string line)
        {
            bool rc = false;

            if (StringLib.IsNotBlank(line))
            {
                string[] parts = line.Split(new Char[] { '=' }, 2);
                if (parts.Length >= 2)
                {
                    string val = parts[1];
                    val = StringLib.DeQuote(ref val);
                    m_settingsList.Add(parts[0], val);
                    rc = true;
                }
            }
            return rc;
        }

        public int AddLines(ref string[] lines, int fromIdx, int toIdx)
        {
            int linesAdded = 0;
            for (int idx = fromIdx; idx <= toIdx; idx++)
            {
                if (AddLine(ref lines[idx] ))
                    linesAdded++;
            }
            return linesAdded;
        }

        public void Clear()
        {
            m_settingsList.Clear();
        }

        public string SettingsAsText()
        {
            string txt = "";
            foreach (KeyValuePair<string, string> kvp in m_settingsList)
            {
                txt = txt + kvp.Key + "=" + StringLib.Quote(kvp.Value) + Environment.NewLine;
            }

            return txt;
        }

        public bool SettingExists ( ref string setting )
        {
            return m_settingsList.ContainsKey(setting);
        }

        //=================================================
        //=================================================
        [IndexerName("ReadSettingString")]   // indexed property
        public string this[string setting]
        {
            get
            {
                string val = "";
                m_settingsList.TryGetValue(setting, out val);
                return val;
            }
        }

        public bool ReadOptionalSettingString(ref string setting, ref string value, string defaultValue = "")
        {
            bool bFound = m_settingsList.TryGetValue(setting, out value);
            if (!bFound)
            {
                value = defaultValue;
            }
            return bFound;
        }

        public int ReadSettingInt(string setting, int defaultVal) 
        {
            return ConvertUtil.TryConvertStringToInt(this[setting], defaultVal);
        } 

        public int ReadSettingInt(string setting)
        {
            int rc;
            string sVal = "";
            try
            {
                sVal = this[setting];
                rc = Convert.ToInt32(sVal);
            }
            catch (Exception ex)
            {
                throw new SettingsException( setting, sVal, ex );    
            }
            return rc;
        }

        public void ReadSettingIntIfExists ( ref string setting, ref int iValue )
        {
            string sVal = this[setting];
            if (StringLib.IsNotNullOrEmpty(ref sVal))
            {
                iValue = ConvertUtil.TryConvertStringToInt(sVal, 0);
            }
        }

        public System.Drawing.Rectangle ReadSettingRect(string setting)
        {
            Rectangle rc = new Rectangle();
            string sVal = this[setting];
            try
            {
                if (StringLib.IsNotNullOrEmpty(ref sVal))
                {
                    string[] items = sVal.Split(',');
                    if (items.Length >= 2 )
                    {
                        rc.X = Convert.ToInt32(items[0]);
                        rc.Y = Convert.ToInt32(items[1]);
                        if ( items.Length == 4 )
                        {
                            rc.Width  = Convert.ToInt32(items[2]);
                            rc.Height = Convert.ToInt32(items[3]);                    
                        }
                    }   
                }
            }
            catch (Exception ex)
            {
                throw new SettingsException( setting, sVal, ex );    
            }

            return rc ;
        }

        public UInt64 ReadSettingUintHex64(string setting, UInt64 defaultVal)
        {
            UInt64 rc = defaultVal;
            string sVal = this[setting];
            try
            {
                if (StringLib.IsNotNullOrEmpty(ref sVal))
                {
                    rc = Convert.ToUInt64(sVal, 16);
                }
            }
            catch (Exception)
            {
            }

            return rc;
        }



        public bool ReadSettingBool(string setting, bool defaultVal)
        {
            int iVal = ReadSettingInt(setting, defaultVal ? 1 : 0);
            bool rc = true;
            if (iVal == 0)
                rc = false;
            return rc;
        }

        public bool ReadSettingBool(string setting)
        {
            int iVal = ReadSettingInt(setting);
            bool rc = true;
            if (iVal == 0)
                rc = false;
            return rc;
        }

        public double ReadSettingDbl(string setting, double defaultVal) 
        {
            double rc = defaultVal;

            string sVal = this[setting];
            if (StringLib.IsNotNullOrEmpty(ref sVal))
            {
                try
                {
                    rc = Convert.ToDouble(sVal);
                }
                catch (Exception)
                {
                }
            }
            return rc;
        }

        public double ReadSettingDbl(string setting)
        {
            double rc;

            string sVal = "";
            try
            {
                sVal = this[setting];
                rc = Convert.ToDouble(sVal);
            }
            catch (Exception ex)
            {
                throw new SettingsException(setting, sVal, ex);    
            }

            return rc;
        }

        public System.DateTime ReadSettingDate(string setting)
        {
            
            DateTime rc;
            string sVal = "";
            try
              {
                sVal = this[setting];

                // account for "2015-05-15 16:35:00" and "20150515163500"
                if ( sVal.Length == 19 )
                   sVal = sVal.Substring(0,4) 
                        + sVal.Substring(5,2)
                        + sVal.Substring(8,2)
                        + sVal.Substring(11,2)
                        + sVal.Substring(14,2);

                 rc = DateTimeUtil.DateTimeFromStandardString( sVal );
            }
            catch (Exception ex)
            {
                throw new SettingsException(setting, sVal, ex);
            }

            return rc;
        }

        public System.DateTime ReadSettingDate(string setting, DateTime defaultVal) 
        {
            DateTime rc = defaultVal;

            string sVal = this[setting];
            if (StringLib.IsNotNullOrEmpty(ref sVal))
            {
               rc = ReadSettingDate( setting );
            }
            return rc;

        }


        //=================================================
        // ADD
        //=================================================
        public void AddSetting(ref string setting, ref string sValue)
        {
            m_settingsList.Add(setting, sValue);
        }

        public void AddSetting(ref string setting, int iValue)
        {
            string sValue = iValue.ToString();
            AddSetting( ref setting, ref sValue );
        }

        public void AddSetting(ref string setting, bool bValue)
        {
            AddSetting( ref setting, BoolToInt( bValue ) );
        }

        public bool UpdateSetting(ref string setting, ref string newValue)
        {
            bool bUpdated = false;
            string currentValue = m_settingsList[setting];
            // binary means case sens to be consistent with AddSetting
            if (Strings.StrComp(newValue, currentValue, CompareMethod.Binary) != 0)
            {
                bUpdated = true;
                m_settingsList[setting] = newValue;
            }
            return bUpdated;
        }

        public bool AddOrUpdateSetting(ref string setting, ref string value)
        {
            bool bUpdated = true;
            if (m_settingsList.ContainsKey(setting))
                bUpdated = UpdateSetting(ref setting, ref value);
            else
                AddSetting(ref setting, ref value);
            return bUpdated;
        }

        public bool AddOrUpdateSetting(ref string setting, int iValue)
        {
            string sValue = iValue.ToString();
            return AddOrUpdateSetting(ref setting, ref sValue);
        }

        public bool AddOrUpdateSetting(ref string setting, bool bValue)
        {
            return AddOrUpdateSetting( ref setting, BoolToInt( bValue ) );
        }

        public bool AddOrUpdateSetting(ref string setting, UInt64 uValue)
        {
            string sValue = uValue.ToString("X");
            return AddOrUpdateSetting(ref setting, ref sValue);
        }

        int BoolToInt( bool bValue )
        {
            int iValue = 0;
            if ( bValue ) iValue = 1;

            return iValue;
        }

              
        public bool AddOrUpdateSetting(ref string setting, ref Rectangle rect)
        {
            string sValue = "";
            if (!rect.IsEmpty)
            {
                sValue = rect.X.ToString() + "," + rect.Y.ToString();
                if (rect.Width > 0 && rect.Height > 0)
                {
                    sValue = sValue + "," 
                            + rect.Width.ToString() + "," + rect.Height.ToString();
                }                
            }
            return AddOrUpdateSetting(ref setting, ref sValue);
        }

        public bool AddOrUpdateSetting(ref string setting, int X, int Y, int W, int H)
        {
            string sValue = X.ToString() + "," + Y.ToString() + "," 
                          + W.ToString() + "," + H.ToString();
            return AddOrUpdateSetting(ref setting, ref sValue );
        }
    }  // class



} // end of namespace
