/*
 * Checks that ExportToExcel.CreateExcelFile.CreateExcelDocument writes each DataTable of a DataSet
 * as its own worksheet, named after the table and in the DataSet's order. Each sheet holds a
 * header row of column names followed by one row per data row. The first test reopens the written
 * file with the Open XML SDK, flattens it through ReadSheet and compares the rows to expected
 * arrays. The second test checks that a path that cannot be written makes the call return false
 * instead of throwing.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;

namespace BlkRan.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Resolves the sheet's relationship id to its worksheet part and returns, for each Row in
        /// document order, the InnerText of its Cell children; the assertions expect literal
        /// values, so they only hold if the cells carry their text directly and every column has a
        /// Cell element.
        /// </summary>
        private static string[][] ReadSheet(WorkbookPart workbookPart, Sheet sheet)
        {
            WorksheetPart worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);
            return worksheetPart.Worksheet.Descendants<Row>()
                .Select(r => r.Elements<Cell>().Select(c => c.InnerText).ToArray())
                .ToArray();
        }

        [Fact]
        public void CreateExcelDocument_WritesOneSheetPerTableWithHeaderAndValues()
        {
            DataSet ds = new DataSet();
            DataTable dtLog = ds.Tables.Add("Block RansomWare");
            dtLog.Columns.Add("Date");
            dtLog.Columns.Add("Process");
            dtLog.Rows.Add("2024-01-02 03:04:05", @"C:\bad\evil.exe");
            // A null value here is expected to come back as an empty cell that still occupies its
            // column, as the third row's assertion shows.
            dtLog.Rows.Add("2024-01-03 00:00:00", null);
            DataTable dtBackup = ds.Tables.Add("Backup");
            dtBackup.Columns.Add("File");
            dtBackup.Rows.Add("a.docx");

            // A GUID file name in the temp folder keeps runs from colliding, and the finally
            // deletes it whether or not an assertion fails.
            string szPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                Assert.True(ExportToExcel.CreateExcelFile.CreateExcelDocument(ds, szPath));

                using (SpreadsheetDocument doc = SpreadsheetDocument.Open(szPath, false))
                {
                    Sheet[] sheets = doc.WorkbookPart.Workbook.Descendants<Sheet>().ToArray();
                    Assert.Equal(new[] { "Block RansomWare", "Backup" }, sheets.Select(s => s.Name.Value).ToArray());

                    string[][] rows = ReadSheet(doc.WorkbookPart, sheets[0]);
                    // Three rows means the header plus the two data rows.
                    Assert.Equal(3, rows.Length);
                    Assert.Equal(new[] { "Date", "Process" }, rows[0]);
                    Assert.Equal(new[] { "2024-01-02 03:04:05", @"C:\bad\evil.exe" }, rows[1]);
                    Assert.Equal(new[] { "2024-01-03 00:00:00", "" }, rows[2]);

                    string[][] rowsBackup = ReadSheet(doc.WorkbookPart, sheets[1]);
                    Assert.Equal(new[] { "File" }, rowsBackup[0]);
                    Assert.Equal(new[] { "a.docx" }, rowsBackup[1]);
                }
            }
            finally
            {
                File.Delete(szPath);
            }
        }

        [Fact]
        public void CreateExcelDocument_ReturnsFalseWhenFileCannotBeWritten()
        {
            DataSet ds = new DataSet();
            ds.Tables.Add("Block RansomWare").Columns.Add("Date");
            // Neither the GUID folder nor "missing" exists, so the file cannot be created.
            string szPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "missing", "log.xlsx");

            Assert.False(ExportToExcel.CreateExcelFile.CreateExcelDocument(ds, szPath));
        }
    }
}
