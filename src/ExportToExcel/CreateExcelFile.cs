using System;
using System.Data;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExportToExcel
{
    /// <summary>
    /// Writes a DataSet to a workbook file (.xlsx, Open XML).
    /// </summary>
    public class CreateExcelFile
    {
        /// <summary>
        /// One worksheet per DataTable, named after the table; the first row holds the column
        /// names, the rows below the values as text. An existing file is overwritten. Returns false
        /// (and logs the error) when the file can't be written.
        /// </summary>
        public static bool CreateExcelDocument(DataSet ds, string xlsxFilePath)
        {
            clsLog.main refLog = new clsLog.main();
            try
            {
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(xlsxFilePath, SpreadsheetDocumentType.Workbook))
                {
                    WorkbookPart workbookPart = document.AddWorkbookPart();
                    workbookPart.Workbook = new Workbook();
                    Sheets sheets = workbookPart.Workbook.AppendChild(new Sheets());

                    uint dwSheetId = 1;
                    foreach (DataTable dt in ds.Tables)
                    {
                        WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                        SheetData sheetData = new SheetData();
                        worksheetPart.Worksheet = new Worksheet(sheetData);

                        Row headerRow = new Row();
                        foreach (DataColumn col in dt.Columns)
                        {
                            headerRow.AppendChild(TextCell(col.ColumnName));
                        }
                        sheetData.AppendChild(headerRow);

                        foreach (DataRow dr in dt.Rows)
                        {
                            Row dataRow = new Row();
                            foreach (DataColumn col in dt.Columns)
                            {
                                dataRow.AppendChild(TextCell(dr.IsNull(col) ? "" : dr[col].ToString()));
                            }
                            sheetData.AppendChild(dataRow);
                        }

                        sheets.AppendChild(new Sheet()
                        {
                            Id = workbookPart.GetIdOfPart(worksheetPart),
                            SheetId = dwSheetId,
                            Name = SheetName(dt.TableName, dwSheetId)
                        });
                        dwSheetId++;
                    }

                    workbookPart.Workbook.Save();
                }
                return true;
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("CreateExcelDocument: {0} ({1})", ex.Message, xlsxFilePath), clsLog.main.LogType.Error);
                return false;
            }
        }

        private static Cell TextCell(string szText)
        {
            return new Cell(new InlineString(new Text(szText)))
            {
                DataType = CellValues.InlineString
            };
        }

        /// <summary>
        /// Sheet names are 1-31 characters without : \ / ? * [ ].
        /// </summary>
        private static string SheetName(string szTableName, uint dwSheetId)
        {
            string szName = szTableName ?? "";
            foreach (char ch in new char[] { ':', '\\', '/', '?', '*', '[', ']' })
            {
                szName = szName.Replace(ch, '_');
            }
            if (szName.Length > 31)
            {
                szName = szName.Substring(0, 31);
            }
            if (szName.Length == 0)
            {
                szName = "Sheet" + dwSheetId;
            }
            return szName;
        }
    }
}
