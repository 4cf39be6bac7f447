/*
 * Holds process-wide static state, which login code such as SwitchUser writes and any form can
 * read. It also holds OperationResult, which carries either a returned value or an error message.
 */
using System;

namespace FENDABEX.CALTANOR.Client
{
    public class Constants
    {
        /// <summary>
        /// Holds the logged-in user's Role; SwitchUser treats 1 as administrator.
        /// </summary>
        public static int USerlevel = 0;
        public static string FormTitle = "Batch Registration System - Version 2.0";
        public static int UserID = 0;
        public static int AdminID = 0;
        public static int SchoolID = 0;
        public static bool Activation = false;
        public static string SchoolCode = "";
        public static string SchoolName = "";
        public static bool fisrttimeuser = false;
    }
       /// <summary>
       /// Standard call result. Error and RetVal start null.
       /// </summary>
       public class OperationResult
    {

        private string _Error = null;
        private Object _RetVal = null;

        public string Error { get { return _Error; } set { _Error = value; } }
        public Object RetVal { get { return _RetVal; } set { _RetVal = value; } }

    }
}
