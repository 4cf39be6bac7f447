/*
 * Moves tabular data between Excel files and the UI. ImportXel_To_Grid reads the first worksheet
 * of a workbook through the ACE OLE DB provider into a DataSet wrapped in an OperationResult.
 * ExportToExcel gets a target path from SaveFileAs and writes a DataGridView out with NPOI as an
 * .xls workbook. Failures in the import and in the path dialog go to ErrorMgt.WriteLog instead of
 * reaching the caller.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace FENDABEX.BECE.Client
{
    public class DataTransformation
    {
        /// <summary>
        /// Returns Status 1 with RetVal holding the filled DataSet on success. On any exception
        /// Status stays 0 and RetVal stays null, so callers must check Status before casting
        /// RetVal.
        /// </summary>
        public static OperationResult ImportXel_To_Grid(string SourceFilename)
        {
            OperationResult oR = new OperationResult();
            try
            {

                // HDR=YES makes the first sheet row supply the column names, so data starts on the
                // second row.
                string connectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0;HDR=YES;\"", SourceFilename);
                var con = new OleDbConnection(connectionString);
                con.Open();

                DataTable sheets = con.GetSchema("Tables", new[] { null, null, null, "TABLE" }); // Get worksheet names
                con.Close();
                // A workbook with no worksheet throws here, and the catch below turns that into
                // Status 0. Defined names are listed among the tables; only a worksheet's name
                // ends in "$" (quoted when it holds a space).
                string excelSheets = sheets.Select("TABLE_NAME LIKE '*$' OR TABLE_NAME LIKE '*$'''")[0]["TABLE_NAME"].ToString();   // Get first worksheet name 

                var command = new OleDbCommand(string.Format("SELECT * FROM [{0}]", excelSheets), con);
                
                DataSet myData = new DataSet();
                // The connection was closed above; Fill opens it for the query and closes it again
                // afterwards.
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                adapter.Fill(myData);
                oR.Status = 1;
                oR.RetVal = myData;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
            }

            return oR;
        }

        /// <summary>
        /// Writes the grid, headers first, to an .xls workbook at the path the user picks; nothing
        /// is written when the user cancels.
        /// </summary>
        public static void ExportToExcel(DataGridView grid, string FileName)
        {
            string path = SaveFileAs(FileName);
            if (path == null)
                return;
            // Only a path with no extension gets .xls added, e.g. "marks" becomes "marks.xls"
            // while "marks.csv" is kept as typed.
            if (Path.GetExtension(path) == "")
                path += ".xls";

            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < grid.Columns.Count; c++)
                header.CreateCell(c).SetCellValue(grid.Columns[c].HeaderText);
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                // Row 0 holds the headers, so grid row r lands on sheet row r + 1.
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < grid.Columns.Count; c++)
                    row.CreateCell(c).SetCellValue(Common.GetStringValue(grid.Rows[r].Cells[c].Value));
            }
            // FileMode.Create replaces any file already at the path.
            using (FileStream file = new FileStream(path, FileMode.Create))
                book.Write(file);
            MessageBox.Show("Exported to " + path, "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Releases a COM reference and forces a garbage collection; a failure is shown to the user
        /// in a message box and not rethrown.
        /// </summary>
        private static void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Error Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }


        /// <summary>
        /// Returns the full path of the chosen file. It returns null when the user cancels, when
        /// the dialog closes with any other result, or when the dialog throws, which is also
        /// reported and logged.
        /// </summary>
        private static String SaveFileAs(string FileName)
        {
            String filename = null;
            String fullfilename = null;
            try
            {
                SaveFileDialog diag = new SaveFileDialog();
                DialogResult retVal = DialogResult.None;
                diag.FileName = FileName;
                retVal = diag.ShowDialog();
                if (retVal == System.Windows.Forms.DialogResult.OK)
                {
                    diag.CheckFileExists = false;
                    filename = diag.FileName;
                    fullfilename = System.IO.Path.GetFullPath(filename);
                }
                if (retVal == System.Windows.Forms.DialogResult.Cancel)
                {
                    filename = null;
                    fullfilename = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Getting File Name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorMgt.WriteLog(ex); return null;
            }
            return fullfilename;
        }

    }
}
