using System;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Static helpers: database value conversion.
    /// </summary>
    public class Common
    {
                /// <summary>
                /// Returns 0 for DBNull, for null (ToString throws and is caught) and for text
                /// Convert.ToInt32 rejects, such as "12.5".
                /// </summary>
                public static int GetIntegerValue(object obj)
                {
                    int val = 0;
                    try
                    {
                        val = (obj is DBNull) ? 0 : Convert.ToInt32(obj.ToString());
                    }
                    catch { }
                    return val;
                }

                /// <summary>
                /// DBNull and null both give "", null through the caught exception.
                /// </summary>
                public static string GetStringValue(object obj)
                {
                    string val = "";
                    try
                    {
                        val = (obj is DBNull) ? "" : obj.ToString();
                    }
                    catch { }
                    return val;
                }
    }
}
