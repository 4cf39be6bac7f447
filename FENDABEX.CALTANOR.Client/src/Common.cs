/*
 * Static helpers that keep no shared state. OpenFileAs and BrowseFolder wrap a dialog and hand
 * back the chosen path. GetPhotoFolder and AppPath build paths from the executable's folder.
 * GetIntegerValue and GetStringValue turn database cell values into an int or a string and fall
 * back to a default on any failure. ResizePicture shrinks an image. The dialog helpers differ on
 * cancel (OpenFileAs gives null, BrowseFolder an empty string), so callers must test for the
 * matching value.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Static helpers: file dialogs and database value conversion.
    /// </summary>
    public class Common
    {
                /// <summary>
                /// Opens the dialog preset to the given name and, on OK, returns that selection as
                /// a full path.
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
                    // GetFullPath resolves the name against the current directory, so a relative
                    // name comes back absolute.
                    filePath = Path.GetFullPath(fileName);

                    return filePath;
                }

                /// <summary>
                /// Cancelling returns an empty string, never null.
                /// </summary>
                public static string BrowseFolder()
                {
                    string filepath = null;
                    FolderBrowserDialog fbd = new FolderBrowserDialog();

                    fbd.RootFolder = Environment.SpecialFolder.Desktop;

                    // The dialog opens with c:\ preselected, which the description text tells the
                    // user to expect.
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

                public static string GetPhotoFolder()
                {
                    // For an executable in C:\App this gives C:\App\CandidatePhoto, with no
                    // trailing separator.
                    return string.Format("{0}\\CandidatePhoto", AppPath());
                }

                /// <summary>
                /// Folder holding the running executable; the photo folder is built from it.
                /// </summary>
                public static string AppPath()
                {
                    return Path.GetDirectoryName(Application.ExecutablePath);
                }

                /// <summary>
                /// Returns 0 for DBNull, for null (ToString throws and is caught) and for text
                /// Convert.ToInt32 rejects, such as "12.5".
                /// </summary>
                public static int GetIntegerValue(object obj)
                {
                    int val = 0;
                    try
                    {
                        // Text such as "42" becomes 42. The DBNull test runs first because
                        // DBNull.ToString gives an empty string, which Convert.ToInt32 would
                        // reject.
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

                /// <summary>
                /// Fits the picture inside a box, 120 by 120 when a size is null, keeping its
                /// aspect ratio. Any failure, such as a stream that is not an image, returns null.
                /// </summary>
                public static Bitmap ResizePicture(System.IO.Stream Picture, int? PicWidth, int? PicHeight)
                {
                    Bitmap output = null;
                    // The 120 defaults are set before the try so both sizes have a value even if
                    // the reads below fail.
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
                        // Here the bitmap read from the stream is returned itself, neither copied
                        // nor disposed. GDI+ needs that stream to stay open while the bitmap is in
                        // use.
                        if (b.Width <= width && b.Height <= Height)
                        {
                            output = b;
                        }
                        else
                        {

                            // The longer side sets the scale. A 240 by 180 image in the default
                            // box gives 120 / 240 = 0.5, so the result is 120 by 90.
                            if (b.Width > b.Height)
                            {
                                percentWidth =width / (decimal)b.Width;
                                newWidth = width;
                                decimal d = (b.Height * percentWidth);
                                // The cast drops the fraction: a 1000 by 333 image gives 333 *
                                // 0.12 = 39.96, so the height is 39.
                                newHeight = (int)d;
                            }
                            else
                            {
                                // Portrait and square images scale by height. A 100 by 300 image
                                // gives 0.4, so the result is 40 by 120.
                                percentWidth = Height / (decimal)b.Height;
                                newHeight = Height;
                                decimal d = (b.Width * percentWidth);
                                newWidth = (int)d;
                            }

                            output = new Bitmap(newWidth, newHeight);
                            Graphics g = Graphics.FromImage(output);
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            // The white fill comes first, so any transparent parts of the source
                            // show as white.
                            g.FillRectangle(Brushes.White, 0, 0, newWidth, newHeight);
                            g.DrawImage(b, 0, 0, newWidth, newHeight);
                            g.Dispose();
                            // The source bitmap is disposed only in this branch, where it has been
                            // copied onto the new one.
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
