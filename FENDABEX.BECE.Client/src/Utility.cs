/*
 * Holds process-wide application values as static members of Constants. It also defines
 * OperationResult, a mutable carrier that methods return to report a status code together with an
 * optional value, error text and result object.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace FENDABEX.BECE.Client
{
    class Utility
    {
    }
    public class Constants
    {
        public const int MinimumEntrySubject = 8;
        public const int MaximumEntrySubject = 9;
        public const int ErrorCode = -99;
        public const int ApplicationFee = 1;
        public const int ReferralFee = 2;
        public const int ComponentFee = 3;
        public const int CERTII_APPLICATION_TYPE = 2;
        public const int NORMAL_APPLICATION_TYPE = 1;
        public static int[] Subject_Group_Compulsory = { 1, 2 };
        public static int[] Subject_Group_Elective = { 3, 4, 5 };
        public static int[] Subject_Group_Others = { 6 };

        /// <summary>
        /// Mutable static fields shared by the whole process; they start at zero, empty or false
        /// until assigned.
        /// </summary>
        public static int USerlevel = 0;
        public static string FormTitle = "BECE Batch Registration System";
        public static int UserID = 0;
        public static int AdminID = 0;
        public static int SchoolID = 0;
        public static int CenterID = 0;
        public static int RegionID = 0;
        public static bool Activation = false;
        public static string SchoolCode = "";
        public static string SchoolName = "";
        public static string Session = "";
        public static bool fisrttimeuser = false;

        /// <summary>
        /// Male codes are odd and female codes even, pairing each category as consecutive values,
        /// e.g. Deaf_Male 5 and Deaf_Female 6.
        /// </summary>
        public const int Male = 1;
        public const int Female = 2;
        public const int Blind_Male = 3;
        public const int blind_Female = 4;
        public const int Deaf_Male = 5;
        public const int Deaf_Female = 6;
        public const int Physically_Handicapped_Male = 7;
        public const int Physically_Handicapped_Female = 8;

        /// <summary>
        /// Unlike the const codes above, these are ordinary static fields and can be reassigned at
        /// run time.
        /// </summary>
        public static int SUBJECT_TYPE_CORE = 1;
        public static int SUBJECT_TYPE_OPTION_1 = 2;
        public static int SUBJECT_TYPE_OPTION_2 = 3;
        public static int SUBJECT_TYPE_ELECTIVE = 4;

    }
       public class OperationResult
    {

        private int _Value = 0;
        /// <summary>
        /// Stays 0 unless a method sets it; ImportXel_To_Grid sets 1 on success, so 0 signals
        /// failure there.
        /// </summary>
        private int _Status = 0;
        private string _Error = null;
        /// <summary>
        /// Typed as object, so callers cast it, e.g. to DataSet for an import result.
        /// </summary>
        private Object _RetVal = null;

        public int Value { get { return _Value; } set { _Value = value; } }
        public int Status { get { return _Status; } set { _Status = value; } }
        public string Error { get { return _Error; } set { _Error = value; } }
        public Object RetVal { get { return _RetVal; } set { _RetVal = value; } }

    }
}
