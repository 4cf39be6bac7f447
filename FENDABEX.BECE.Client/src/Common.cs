/*
 * Static helpers used across the client. They cover mapping between gender-category codes, their
 * display labels and one-letter sex codes; WinForms dialogs that return a chosen file or folder
 * path; folders under the executable's directory; and converting database cell values that may be
 * DBNull. They also check an age from a day/month/year string, copy a stream to bytes and shrink a
 * picture. None of the methods keeps state between calls, so they can be called in any order. Most
 * Get...Value converters catch conversion exceptions and return a default instead.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;



namespace FENDABEX.BECE.Client
{
    public class Common
    {
                
                /// <summary>
                /// Collapses each of the eight category codes into "M" or "F". Any other id gives
                /// an empty string.
                /// </summary>
                public static string GetGenderCodeByID(int genderid)
                {
                    string gender = "";
                    switch (genderid)
                    {
                        case Constants.Male:
                        case Constants.Blind_Male:
                        case Constants.Deaf_Male:
                        case Constants.Physically_Handicapped_Male:
                            gender = "M";
                            break;
                        case Constants.Female:
                        case Constants.blind_Female:
                        case Constants.Deaf_Female:
                        case Constants.Physically_Handicapped_Female:
                            gender = "F";
                            break;
                    }
                    return gender;
                }

                /// <summary>
                /// Gives the display label for a category code. These labels are the exact strings
                /// GetGenderIdByName matches, so changing one here breaks the round trip. Unknown
                /// ids give an empty string.
                /// </summary>
                public static string GetGendernameByID(int genderid)
                {
                    string gender = "";
                    switch (genderid)
                    {
                        case Constants.Male:
                            gender = "Male";
                            break;
                        case Constants.Female:
                            gender = "Female";
                            break;
                        case Constants.Blind_Male:
                            gender = "Blind Male";
                            break;
                        case Constants.blind_Female:
                            gender = "Blind Female";
                            break;
                        case Constants.Deaf_Male:
                            gender = "Deaf Male";
                            break;
                        case Constants.Deaf_Female:
                            gender = "Deaf Female";
                            break;
                        case Constants.Physically_Handicapped_Male:
                            gender = "Physically Handicapped Male";
                            break;
                        case Constants.Physically_Handicapped_Female:
                            gender = "Physically Handicapped Female";
                            break;
                    }
                    return gender;
                }

                /// <summary>
                /// Reverse of GetGendernameByID. The switch is an exact, case-sensitive match, so
                /// "male" or a label with extra spaces falls through and returns 0.
                /// </summary>
                public static int GetGenderIdByName(string sex)
                {
                    int genderid = 0;
                    switch (sex)
                    {
                        case "Male":
                            genderid = Constants.Male;
                            break;
                        case "Female":
                            genderid = Constants.Female;
                            break;
                        case "Blind Male":
                            genderid = Constants.Blind_Male;
                            break;
                        case "Blind Female":
                            genderid = Constants.blind_Female;
                            break;
                        case "Deaf Male":
                            genderid = Constants.Deaf_Male;
                            break;
                        case "Deaf Female":
                            genderid = Constants.Deaf_Female;
                            break;
                        case "Physically Handicapped Male":
                            genderid = Constants.Physically_Handicapped_Male;
                            break;
                        case "Physically Handicapped Female":
                            genderid = Constants.Physically_Handicapped_Female;
                            break;
                    }
                    return genderid;
                }

                /// <summary>
                /// Shows a save dialog preset to the given name and returns the absolute path of
                /// the chosen file.
                /// </summary>
                public static string SaveFileAs(string FileName)
                {
                    string fileName = null;
                    string filePath=null;
                    var saveFileDialog = new SaveFileDialog();
                    DialogResult saveFileResult = DialogResult.None;
                    saveFileDialog.FileName = FileName;
                    saveFileResult = saveFileDialog.ShowDialog();
                    saveFileDialog.CheckFileExists = false;
                    fileName = saveFileDialog.FileName;
                    saveFileDialog.Dispose();
                    // Cancel gives null, never the name the dialog started with.
                    if (saveFileResult != DialogResult.OK)
                        return null;
                    // Path.GetFullPath resolves a relative name against the process's current
                    // directory.
                    filePath = Path.GetFullPath(fileName);

                    return filePath;
                }

                /// <summary>
                /// Same flow as SaveFileAs but with an open dialog. The given name is the initial
                /// selection, and the full path of the selection is returned only on OK.
                /// </summary>
                public static string OpenFileAs(string FileName)
                {
                    string fileName = null;
                    string filePath = null;
                    var openFileDialog = new OpenFileDialog();
                    DialogResult openFileResult = DialogResult.None;
                    openFileDialog.FileName = FileName;
                    openFileResult = openFileDialog.ShowDialog();
                    openFileDialog.CheckFileExists = false;
                    fileName = openFileDialog.FileName;
                    openFileDialog.Dispose();
                    // Cancel gives null, never the name the dialog started with.
                    if (openFileResult != DialogResult.OK)
                        return null;
                    filePath = Path.GetFullPath(fileName);

                    return filePath;
                }

                /// <summary>
                /// Unlike the file dialogs, a cancelled folder choice gives an empty string rather
                /// than null, so callers must test for empty.
                /// </summary>
                public static string BrowseFolder()
                {
                    string filepath = null;
                    FolderBrowserDialog fbd = new FolderBrowserDialog();

                    fbd.RootFolder = Environment.SpecialFolder.Desktop;

                    // The browser opens at c:\ inside a tree rooted at the desktop.
                    fbd.SelectedPath = "c:\\";
                    fbd.Description = "Select the path to store file, otherwise c:\\ is choosen as default path";
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        filepath = fbd.SelectedPath;
                    }
                    else
                    {
                        filepath = "";
                    }

                    return filepath;
                }

                /// <summary>
                /// Builds a path beneath the executable's folder. For an application in C:\App this
                /// gives C:\App\CandidatePhoto, with no trailing backslash, while GetPDFFolder ends
                /// in one.
                /// </summary>
                public static string GetPhotoFolder()
                {
                    return string.Format("{0}\\CandidatePhoto", AppPath());
                }

                public static string GetPDFFolder()
                {
                        return string.Format("{0}\\PDF\\", AppPath());
                    }

                /// <summary>
                /// Directory of the running executable. ReportGenerator and ZipUtility compute the
                /// same base for their own paths.
                /// </summary>
                public static string AppPath()
                {
                    return Path.GetDirectoryName(Application.ExecutablePath);
                }

                /// <summary>
                /// Null gives an empty string. Otherwise the date is written day/month/year with
                /// two-digit day and month, so 5 March 2001 becomes 05/03/2001. The / in the format
                /// is replaced by the current culture's date separator.
                /// </summary>
                public static string FormatDate(DateTime? dt)
                {
                        if (dt.HasValue)
                        {
                            return string.Format("{0:dd/MM/yyyy}", dt);
                        }
                        else
                        {
                            return string.Empty;
                        }
                   } 

                /// <summary>
                /// DBNull gives 0. So does any value whose text Convert.ToInt32 rejects, such as
                /// "12.5" or "abc", because the exception is caught. A null obj also gives 0, since
                /// ToString throws inside the try.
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
                /// Expects "day/month/year". Fewer than three parts throws, and a part that will
                /// not parse becomes 0. A day, month or year that DateTime rejects throws
                /// ArgumentOutOfRangeException. Age counts whole years, so a birthday not yet
                /// reached this year does not count.
                /// </summary>
                public static bool isValidAge(string dob,int minAge)
                {
                    string[] formats = dob.Split('/');
                       int day = Common.GetIntegerValue(formats[0]);
                       int month=  Common.GetIntegerValue(formats[1]);
                       int year=Common.GetIntegerValue(formats[2]);
                       DateTime bday = new DateTime(year, month, day);
                       // Age starts as the difference in calendar years and drops by one if the
                       // birthday is still ahead. For a date of birth of 15/08/2010 checked on
                       // 01/03/2024, the difference is 14. Adding 14 years gives 15/08/2024, which
                       // is later than today, so age becomes 13.
                       int age=  DateTime.Now.Year - year;
                       if (bday.AddYears(age) > DateTime.Today)
                           age--;
                        // The comparison is inclusive, so a candidate exactly minAge years old
                        // passes.
                        return age >= minAge ? true : false;
                }

                /// <summary>
                /// DBNull becomes an empty string. A null obj also ends up empty, because the
                /// throwing ToString is caught and the initial value kept.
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

                /// <summary>
                /// Same as GetStringValue, except that DBNull and a null obj both give "0".
                /// </summary>
                public static string GetStringValue_ZeroString(object obj)
                {
                    string val = "0";
                    try
                    {
                        val = (obj is DBNull) ? "0" : obj.ToString();
                    }
                    catch { }
                    return val;
                }

                /// <summary>
                /// DBNull gives an empty string, but a null obj leaves the initial null. Callers
                /// can therefore tell a missing object from a database null.
                /// </summary>
                public static string GetStringValue_NullString(object obj)
                {
                    string val = null;
                    try
                    {
                        val = (obj is DBNull) ? "" : obj.ToString();
                    }
                    catch { }
                    return val;
                }

                /// <summary>
                /// Parses the value's text with Convert.ToDecimal, so the current culture's decimal
                /// separator applies. DBNull, null or unparsable text all give 0.
                /// </summary>
                public static decimal GetDecimalValue(object obj)
                {
                    decimal val = new decimal();
                    try
                    {
                        val = (obj is DBNull) ? 0 : Convert.ToDecimal(obj.ToString());
                    }
                    catch { }
                    return val;
                }

                /// <summary>
                /// Unlike the other converters, nothing is caught here. A value that is neither
                /// DBNull nor a byte array makes the cast throw InvalidCastException.
                /// </summary>
                public static byte[] GetByteValue(object obj)
                {
                    return (obj is DBNull) ? null : (byte[])obj;
                }

                /// <summary>
                /// Expects a boxed bool. DBNull, null or any other type, including the int 1 or the
                /// string "true", gives false because the failed unbox is caught.
                /// </summary>
                public static bool GetBoolValue(object obj)
                {
                    bool val = false;
                    try
                    {
                        val = (obj is DBNull) ? false : (bool)obj;
                    }
                    catch { }
                    return val;
                }

                /// <summary>
                /// DBNull, null and values that are not a boxed DateTime all give null.
                /// </summary>
                public static DateTime? GetDateNullValue(object obj)
                {
                    DateTime? val = null;
                    try
                    {
                        if (!(obj is DBNull))
                        {
                            val = (DateTime)obj;
                        }
                        else
                        { val = null; }

                    }
                    catch { }
                    return val;
                }

                /// <summary>
                /// Falls back to the current time, not a fixed date, when the value is DBNull or
                /// not a DateTime. A missing date therefore reads as now.
                /// </summary>
                public static DateTime GetDateValue(object obj)
                {
                    DateTime val = DateTime.Now;
                    try
                    {
                        if (!(obj is DBNull))
                        {
                            val = (DateTime)obj;
                        }

                    }
                    catch { }
                    return val;
                }

                /// <summary>
                /// DBNull gives an empty string. A value that is null or not a DateTime keeps the
                /// initial value, today's culture-formatted short date, because the cast throws
                /// before the assignment.
                /// </summary>
                public static string GetDateStringValue(object obj)
                {
                    string val = DateTime.Now.ToShortDateString();
                    try
                    {
                        val = (obj is DBNull) ? "" : ((DateTime)obj).ToShortDateString();
                    }
                    catch { }
                    return val;
                }

                /// <summary>
                /// Copies the whole stream from its start and then closes it, so the caller cannot
                /// use the stream afterwards. The stream must support seeking, because Length and
                /// Position are used.
                /// </summary>
                public static byte[] ConvertStreamToByteArray(Stream stream)
                {
                    byte[] byteArrayImg = new byte[stream.Length];
                    stream.Position = 0;
                    stream.Read(byteArrayImg, 0, (int)stream.Length);
                    stream.Close();
                    return byteArrayImg;
                }

                /// <summary>
                /// MemoryStream overload with the same steps. Overload resolution picks it whenever
                /// the argument's static type is MemoryStream.
                /// </summary>
                public static byte[] ConvertStreamToByteArray(MemoryStream stream)
                {
                    byte[] byteArrayImg = new byte[stream.Length];
                    stream.Position = 0;
                    stream.Read(byteArrayImg, 0, (int)stream.Length);
                    stream.Close();
                    return byteArrayImg;
                }

                /// <summary>
                /// Scales a picture so its longer side matches the matching box dimension, keeping
                /// the aspect ratio; the box is 120 by 120 when a size is null. A picture already
                /// within the box is returned as loaded. Any failure, such as a stream that is not
                /// an image, gives null.
                /// </summary>
                public static Bitmap ResizePicture(System.IO.Stream Picture, int? PicWidth, int? PicHeight)
                {
                    Bitmap output = null;
                    int width = 120;
                    int Height = 120;
                    try
                    {
                        width = (PicWidth == null) ? 120 : PicWidth.Value;
                        Height = (PicHeight == null) ? 120 : PicHeight.Value;

                        Bitmap b = new Bitmap(Picture);
                        System.Drawing.Imaging.ImageFormat format = b.RawFormat;
                        decimal percentWidth;
                        int newWidth = 0, newHeight = 0;
                        // Both sides must fit for the image to be kept as is. The loaded Bitmap
                        // itself is then returned, and it is not disposed.
                        if (b.Width <= width && b.Height <= Height)
                        {
                            output = b;
                        }
                        else
                        {

                            // Scales by the longer side. A 480x360 picture in a 120x120 box gives
                            // a factor of 0.25 and a 120x90 result. The int cast truncates, so a
                            // fractional pixel is dropped.
                            if (b.Width > b.Height)
                            {
                                percentWidth =width / (decimal)b.Width;
                                newWidth = width;
                                decimal d = (b.Height * percentWidth);
                                newHeight = (int)d;
                            }
                            else
                            {
                                percentWidth = Height / (decimal)b.Height;
                                newHeight = Height;
                                decimal d = (b.Width * percentWidth);
                                newWidth = (int)d;
                            }

                            output = new Bitmap(newWidth, newHeight);
                            Graphics g = Graphics.FromImage(output);
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            // Painting white first gives any transparent parts of the source a
                            // white background in the result.
                            g.FillRectangle(Brushes.White, 0, 0, newWidth, newHeight);
                            g.DrawImage(b, 0, 0, newWidth, newHeight);
                            g.Dispose();
                            b.Dispose();
                        }
                        return output;
                    }
                    catch (Exception ex)
                    {
                         return null;
                    }
                }
    }
}
