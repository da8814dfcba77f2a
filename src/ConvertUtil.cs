using System;

namespace IxteTix
{
    public static class ConvertUtil
    {
        public static int TryConvertStringToInt(string sInt, int defaultVal)
        {
            int retVal = defaultVal;
            try
            {
                if(StringLib.IsNotNullOrEmpty(ref sInt))
                {
                    retVal = Convert.ToInt32(sInt);
                }
            }
            catch (Exception e)
            {
            }
            return retVal;
        }
        public static bool TryConvertStringToBool(string sBool, bool defaultVal)
        {
            bool retVal = defaultVal;
            try
            {
                if (StringLib.IsNotNullOrEmpty(ref sBool))
                {
                    retVal = Convert.ToBoolean(sBool);
                }
            }
            catch (Exception e)
            {
            }
            return retVal;
        }
    }
}
