/*
 * Exports a DataGridView to an Excel 97-2003 workbook through NPOI. ExportToExcel asks SaveFileAs
 * for a path, adds a default extension, and writes the header row at sheet row 0. Grid row r goes
 * to sheet row r + 1, and every cell is written as text through Common.GetStringValue. It then
 * overwrites the target file and reports the path in a message box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace FENDABEX.CALTANOR.Client
{
    public class DataTransformation
    {
        /// <summary>
        /// Writes the grid, headers first, to an .xls workbook at the path the user picks; nothing
        /// is written when the user cancels.
        /// </summary>
        public static void ExportToExcel(DataGridView grid, string FileName)
        {
            string path = SaveFileAs(FileName);
            if (path == null)
                return;
            // Only a missing extension is filled in: "scores" becomes "scores.xls", but
            // "scores.csv" is kept as typed.
            if (Path.GetExtension(path) == "")
                path += ".xls";

            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < grid.Columns.Count; c++)
                header.CreateCell(c).SetCellValue(grid.Columns[c].HeaderText);
            // When the grid allows adding rows, its empty new row is counted here too. Its null
            // values export as blank cells because GetStringValue turns null into "".
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < grid.Columns.Count; c++)
                    row.CreateCell(c).SetCellValue(Common.GetStringValue(grid.Rows[r].Cells[c].Value));
            }
            // FileMode.Create replaces any existing file at that path.
            using (FileStream file = new FileStream(path, FileMode.Create))
                book.Write(file);
            MessageBox.Show("Exported to " + path, "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns the full path only when the user confirms. Cancel, any other dialog result, or
        /// an error returns null.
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
                // Any result other than OK already leaves both values null, so this branch changes
                // nothing.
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
