/*
 * Static helpers for a Windows Forms client. They map gender ids 1 to 8 to letters and labels,
 * show file and folder dialogs, build paths beside the executable, and turn database cell values
 * into typed values. The converters catch their own exceptions and return a fallback instead, and
 * each method has its own fallback. ResizePicture shrinks an image stream to fit a box, and
 * ConvertStreamToByteArray reads a whole stream and then closes it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using FENDABEX.NPSE.Client.ProxyClient;
using System.Security.Cryptography;

namespace FENDABEX.NPSE.Client
{
    public class Common
    {

        /// <summary>
        /// Odd ids 1, 3, 5 and 7 give "M" and even ids 2, 4, 6 and 8 give "F", matching the pairs
        /// in GetGendernameByID; any other id, 0 included, gives an empty string.
        /// </summary>
        public static string GetGenderCodeByID(int genderid)
        {
            string code = "";

            if (genderid == 1 || genderid == 3 || genderid == 5 || genderid == 7) code = "M";
            if (genderid == 2 || genderid == 4 || genderid == 6 || genderid == 8) code = "F";

           
            return code;

        }


        /// <summary>
        /// Only ids 1 to 8 have a label; any other id gives an empty string.
        /// </summary>
        public static string GetGendernameByID(int genderid)
        {
            string name = "";

            switch (genderid)
            {
                case 1: name = "Male"; break;
                case 2: name = "Female"; break;
                case 3: name = "Blind Male"; break;
                case 4: name = "Blind Female"; break;
                case 5: name = "Deaf Male"; break;
                case 6: name = "Deaf Female"; break;
                case 7: name = "Physically Handicapped Male"; break;
                case 8: name = "Physically Handicapped Female"; break;   
            }

            return name;

        }


        /// <summary>
        /// Inverse of GetGendernameByID: the match is case-sensitive on the full label, so "male",
        /// an unknown label or null all give 0.
        /// </summary>
        public static int GetGenderIdByName(string sex)
        {
            int id = 0;
            switch (sex)
            {
                case "Male": id = 1; break;
                case "Female": id = 2; break;
                case "Blind Male": id = 3; break;
                case "Blind Female": id = 4; break;
                case "Deaf Male": id = 5; break;
                case "Deaf Female":id=6;break;
                case "Physically Handicapped Male":id=7;break;
                case "Physically Handicapped Female":id=8;break;
            }

            return id;
        }


        /// <summary>
        /// Returns the dialog's FileName after it closes, expanded by Path.GetFullPath, or null
        /// when the user cancels. GetFullPath throws on an invalid name.
        /// </summary>
        public static string SaveFileAs(string FileName)
        {
            string strFilePath = null, selectedFilePath=null;

            SaveFileDialog dlgSaveFile = new SaveFileDialog();

            DialogResult result = DialogResult.None;

            dlgSaveFile.FileName = FileName;

            result = dlgSaveFile.ShowDialog();

            dlgSaveFile.CheckFileExists = false;

            // The file name is copied out before the dialog is disposed; on cancel it is read but
            // then discarded by the check below.
            strFilePath = dlgSaveFile.FileName;

            dlgSaveFile.Dispose();

            if (result != DialogResult.OK)
                return null;

            selectedFilePath = Path.GetFullPath(strFilePath);

            return selectedFilePath;
        }

        /// <summary>
        /// Returns the dialog's FileName after it closes, expanded by Path.GetFullPath, or null
        /// when the user cancels.
        /// </summary>
        public static string OpenFileAs(string FileName)
        {
            string strFilePath = null, selectedFilePath=null;

            OpenFileDialog dlgOpenFile = new OpenFileDialog();

            DialogResult result = DialogResult.None;

            dlgOpenFile.FileName = FileName;

            result = dlgOpenFile.ShowDialog();

            dlgOpenFile.CheckFileExists = false;

            strFilePath = dlgOpenFile.FileName;

            dlgOpenFile.Dispose();

            if (result != DialogResult.OK)
                return null;

            selectedFilePath = Path.GetFullPath(strFilePath);

            return selectedFilePath;
        }


        /// <summary>
        /// Starts at c:\ under the Desktop root and returns an empty string on cancel, not null as
        /// SaveFileAs and OpenFileAs do, so callers must test for "".
        /// </summary>
        public static string BrowseFolder()
        {
            string folderpath = null;

            FolderBrowserDialog dlg = new FolderBrowserDialog();

            dlg.RootFolder = Environment.SpecialFolder.Desktop;
            dlg.SelectedPath = @"c:\";
            dlg.Description = "Select the path to store file, otherwise c:\\ is choosen as default path";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                folderpath = dlg.SelectedPath;
            }
            else
            {

                folderpath = "";
            }

            return folderpath;
        }


      
        /// <summary>
        /// Has no trailing backslash; the HTML reports reach this same folder through
        /// ../CandidatePhoto/ from the Album folder beside the executable.
        /// </summary>
        public static string GetPhotoFolder()
        {
            return string.Format(@"{0}\CandidatePhoto",AppPath());
        }

    


        /// <summary>
        /// Unlike GetPhotoFolder this ends in a backslash, so a file name can be appended directly.
        /// </summary>
        public static string GetPDFFolder()
        {
            return string.Format(@"{0}\PDF\", AppPath());
        }



        /// <summary>
        /// Directory of the running executable, the base of every folder helper here.
        /// </summary>
        public static string AppPath()
        {
            return Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        }

        /// <summary>
        /// Null gives an empty string; otherwise day and month are zero-padded, so 5 March 2021
        /// becomes 05/03/2021 where the culture's date separator is a slash.
        /// </summary>
        public static string FormatDate(DateTime? dt)
        {
            if (dt != null)
            {

                return string.Format("{0:dd/MM/yyyy}", dt);
            }

            return string.Empty;


        }

        /// <summary>
        /// Parses the value's text: a boxed 42 or "42" gives 42, while DBNull, null (ToString
        /// throws), "12.5" or a number beyond Int32 all give 0, indistinguishable from a real zero.
        /// </summary>
        public static int GetIntegerValue(object obj)
        {
            int value = 0;
            try
            {
                value = obj is DBNull ? 0 : Convert.ToInt32(obj.ToString());
            }
            catch { }

            return value;
        }


        /// <summary>
        /// dob must be "day/month/year". With fewer than three parts this throws, and so does an
        /// impossible date such as 31/02 when the DateTime is built. Age counts whole years: someone
        /// born 31/12/2010 and checked in January 2021 counts as 10.
        /// </summary>
        public static bool isValidAge(string dob,int minAge)
        {
            string[] dobarr = dob.Split('/');
            // A non-numeric part becomes 0 here, and a zero day, month or year then makes the
            // DateTime constructor throw.
            int day = GetIntegerValue(dobarr[0]);
            int month = GetIntegerValue(dobarr[1]);
            int year = GetIntegerValue(dobarr[2]);

            DateTime dtofbirth = new DateTime(year, month, day);
            // Year difference, less one while this year's birthday is still ahead: born 15/06/2010
            // and checked on 01/03/2021 gives 11, then 15/06/2021 is after today, so 10.
            int age = DateTime.Now.Year - year;
            if (dtofbirth.AddYears(age) > DateTime.Today)
                age--;

            
            return (age < minAge ? false : true);
        }

        /// <summary>
        /// DBNull and null both give an empty string; anything else gives its ToString text.
        /// </summary>
        public static string GetStringValue(object obj)
        {
            string value = "";
            try
            {
                value = obj is DBNull ? "" : obj.ToString();
            }
            catch { }

            return value;
        }

        /// <summary>
        /// As GetStringValue, but DBNull and null give "0".
        /// </summary>
        public static string GetStringValue_ZeroString(object obj)
        {
            string value = "0";
            try
            {
                value = obj is DBNull ? "0" : obj.ToString();
            }
            catch { }

            return value;
        }

        /// <summary>
        /// DBNull gives an empty string; only a null reference, whose ToString throws, leaves the
        /// initial null to be returned.
        /// </summary>
        public static string GetStringValue_NullString(object obj)
        {
            string value = null;
            try
            {
                value = obj is DBNull ? "" : obj.ToString();
            }
            catch { }

            return value;
        }

        /// <summary>
        /// Parses the text in the current culture; DBNull, null and non-numeric text give 0.
        /// </summary>
        public static decimal GetDecimalValue(object obj)
        {
            decimal value = new decimal();
            try
            {
                value = obj is DBNull ? Decimal.Zero : Convert.ToDecimal(obj.ToString());
            }
            catch { }

            return value;
        }

        /// <summary>
        /// No guard here: DBNull or null give null, a byte array passes through, and any other type
        /// throws InvalidCastException to the caller.
        /// </summary>
        public static byte[] GetByteValue(object obj)
        {
            return obj is DBNull ? null : (byte[])obj;
        }

        /// <summary>
        /// The cast unboxes, so only a boxed bool converts; DBNull, null, the string "true" or an
        /// integer 1 all give false.
        /// </summary>
        public static bool GetBoolValue(object obj)
        {
            bool value = false;
            try
            {
                value = obj is DBNull ? false : (bool)(obj);
            }
            catch { }

            return value;
        }

        /// <summary>
        /// Only a boxed DateTime yields a value; DBNull, null and any other type, a date string
        /// included, give null.
        /// </summary>
        public static DateTime? GetDateNullValue(object obj)
        {
           
            DateTime? value = null;
            try
            {
                if (!(obj is DBNull))
                {
                    value = ((DateTime)obj);
                }
                else
                {
                    value = null;
                }
                
            }
            catch
            {
            }
           
            return value;
        }

        /// <summary>
        /// The fallback is the time of the call, so DBNull, null or a non-DateTime value yields
        /// DateTime.Now rather than a fixed marker.
        /// </summary>
        public static DateTime GetDateValue(object obj)
        {
           
            DateTime value =DateTime.Now;
            try
            {
                if (!(obj is DBNull))
                {
                    value = (DateTime)obj;
                }
                
            }
            catch
            {
            }

            return value;
        }

        /// <summary>
        /// DBNull gives an empty string, but null or a non-DateTime keeps the preset today's date
        /// because the cast throws; both use the culture's short date pattern.
        /// </summary>
        public static string GetDateStringValue(object obj)
        {
            string value = DateTime.Now.ToShortDateString();
            try
            {
                
                    value = !(obj is DBNull) ? ((DateTime)obj).ToShortDateString() : "";
                
            }
            catch
            {
            }

            

            return value;
        }


        /// <summary>
        /// Reads from position 0 wherever the stream was, so it must support Length and seeking;
        /// the stream is closed afterwards and unusable by the caller.
        /// </summary>
        public static byte[] ConvertStreamToByteArray(Stream stream)
        {
            byte[] bytes = new byte[stream.Length];

            stream.Position = 0;
            stream.Read(bytes, 0, (int)stream.Length);
            stream.Close();

            return bytes;
        }

        /// <summary>
        /// Chosen instead of the Stream overload when the argument's static type is MemoryStream;
        /// the body is the same.
        /// </summary>
        public static byte[] ConvertStreamToByteArray(MemoryStream stream)
        {
            byte[] bytes = new byte[stream.Length];

            stream.Position = 0;
            stream.Read(bytes, 0, (int)stream.Length);
            stream.Close();

            return bytes;

        }



        /// <summary>
        /// Null sizes default to 120 by 120; only images larger than the box shrink, keeping their
        /// aspect ratio, and any failure, such as non-image data, returns null.
        /// </summary>
        public static Bitmap ResizePicture(Stream Picture, int? PicWidth, int? PicHeight)
        {
            Bitmap ResizedImage = null;


            int MaxWidth = (!PicWidth.HasValue ? 120 : PicWidth.Value);
            int MaxHeight = (!PicHeight.HasValue ? 120 : PicHeight.Value);


            try
            {
                Bitmap InitialImage = new Bitmap(Picture);

                ImageFormat formatImage = InitialImage.RawFormat;



                if (InitialImage.Width > MaxWidth || InitialImage.Height > MaxHeight)
                {
                    decimal ratio;
                    int ResizedWidth = 0;
                    int ResizedHeight = 0;



                    // The wider side sets the ratio: 400x300 in a 120 box gives ratio 0.3 and
                    // 120x90, 300x600 gives 0.2 and 60x120; a square takes the height branch, and
                    // the int cast truncates.
                    if (InitialImage.Width > InitialImage.Height)
                    {
                        ratio = (decimal)MaxWidth / InitialImage.Width;
                        ResizedWidth = MaxWidth;
                        decimal lnTemp = InitialImage.Height * ratio;
                        ResizedHeight = (int)lnTemp;
                    }
                    else
                    {
                        ratio = (decimal)MaxHeight / InitialImage.Height;
                        ResizedHeight = MaxHeight;
                        decimal lnTemp = InitialImage.Width * ratio;
                        ResizedWidth = (int)lnTemp;
                    }

                    ResizedImage = new Bitmap(ResizedWidth, ResizedHeight);
                    Graphics g = Graphics.FromImage(ResizedImage);
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                    // Painting white first turns transparent source areas white.
                    g.FillRectangle(Brushes.White, 0, 0, ResizedWidth, ResizedHeight);
                    g.DrawImage(InitialImage, 0, 0, ResizedWidth, ResizedHeight);
                    g.Dispose();
                    InitialImage.Dispose();
                }
                else
                {
                    // A small image comes back as the very Bitmap built from the stream, not a
                    // copy; the caller disposes whichever bitmap it gets.
                    ResizedImage = InitialImage;
                }



                return ResizedImage;
            }
            catch (Exception)
            {
                return null;
            }
        }





    }
}
