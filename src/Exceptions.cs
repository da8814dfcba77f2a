using System;
using Microsoft.VisualBasic;

namespace IxteTix
{
    /// <summary>
    /// Exceptions
    /// </summary>
    public class SettingsException : Exception
    {
        /// <summary>
        /// Base Exception
        /// </summary>
        public Exception m_sysEx;
        /// <summary>
        /// Affected Setting
        /// </summary>
        public string m_setting;
        /// <summary>
        /// Affected Value
        /// </summary>
        public string m_value;
        /// <summary>
        /// Message
        /// </summary>
        public string m_msg;

        /// <summary>
        /// Info about the exception
        /// </summary>
        public string ExInfo
        {
            get
            {
                string sInfo = "";

                if (StringLib.IsNotNullOrEmpty(ref m_msg))
                    sInfo = m_msg + Environment.NewLine;

                if (StringLib.IsNotNullOrEmpty(ref m_setting))
                    sInfo = sInfo + m_setting;

                if (StringLib.IsNotNullOrEmpty(ref m_value))
                    sInfo = sInfo + " \"" + m_value + "\"";

                return sInfo;
            }

        }

        /// <summary>
        /// Setting Exception
        /// </summary>
        public SettingsException(string setting, string value, Exception ex)
        {
            this.m_setting = setting;
            this.m_value = value;
            this.m_sysEx = ex;
        }
        /// <summary>
        /// Setting Exception
        /// </summary>
        public SettingsException(string setting, string value)
        {
            this.m_setting = setting;
            this.m_value = value;
            this.m_sysEx = null;
        }
        /// <summary>
        /// Setting Exception
        /// </summary>
        public SettingsException(string msg)
        {
            this.m_msg = msg;
            this.m_sysEx = null;
        }
    }     
}  // end of namespace
