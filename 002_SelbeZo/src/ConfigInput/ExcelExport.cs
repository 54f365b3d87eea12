/*
 * Builds an .xls workbook in memory and saves it, and separately copies the cells of an existing
 * workbook into a text file. OpenFile creates the workbook and a sheet, WriteFile appends one row
 * of strings per call using the shared curRow counter, and Close writes the workbook to fileName.
 * These must run in that order, since book and cursheet stay null until OpenFile. readfile uses
 * none of this state.
 */
using System.Linq;
using System.Text;
using NPOI.HSSF.UserModel;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;

namespace SelbeZo.ConfigInput
{
    public class ExcelExport
    {
        /// <summary>
        /// Index of the next row WriteFile fills; OpenFile resets it so each new workbook starts at
        /// the top.
        /// </summary>
        private int curRow = 0;
        private HSSFWorkbook book;
        private ISheet cursheet;
        private string fileNameValue;
        public string fileName { get => fileNameValue; set => fileNameValue = value; }
        public void OpenFile() {
            curRow = 0;
            book = new HSSFWorkbook();
            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation(); dsi.Company = "Example Company"; book.DocumentSummaryInformation = dsi;
            SummaryInformation si = PropertySetFactory.CreateSummaryInformation(); si.Subject = "VAR"; book.SummaryInformation = si;
            cursheet = book.CreateSheet("VAR DATA");
            for (int i=0; i<10;i++) {
                cursheet.CreateRow(0).CreateCell(i);
            }
        }
        /// <summary>
        /// Puts sfile[i] as text in column i of row curRow, then advances; two calls with three
        /// strings fill columns 0 to 2 of rows 0 and 1.
        /// </summary>
        public void WriteFile(string[] sfile) {
            IRow row = cursheet.CreateRow(curRow); 
            for (int i=0;i<sfile.Length;i++) {
                row.CreateCell(i).SetCellValue(sfile[i]);
            }
            curRow++;
        }
        /// <summary>
        /// Appends a dashed line per row followed by that row's cell text, then adds the result to
        /// the end of the text file rather than replacing it.
        /// </summary>
        public void readfile() {
            //read excel
            StringBuilder readed = new StringBuilder();
            using (FileStream fs = File.OpenRead("c:/myxls.xls"))
            {

                HSSFWorkbook workbook = new HSSFWorkbook(fs);
                for (int sheetIndex = 0; sheetIndex < workbook.NumberOfSheets; sheetIndex++)
                {
                    ISheet sheet = workbook.GetSheetAt(sheetIndex);
                    for (int rowIndex = 0; rowIndex <= sheet.LastRowNum; rowIndex++)
                    {
                        IRow row = sheet.GetRow(rowIndex);
                        // Rows never created come back as null, so they are skipped.
                        if (row == null)
                        {
                            continue;
                        }
                        readed.Append("-------------------------------------\r\n");
                        for (int cellIndex = 0; cellIndex <= row.LastCellNum; cellIndex++)
                        {
                            ICell cell = row.GetCell(cellIndex);
                            if (cell == null)
                                continue;
                            readed.Append(cell.ToString());
                        }
                    }
                }
            }
            //save as text
            using (StreamWriter textfile = new StreamWriter(new FileStream("c:/myText.txt", FileMode.Append))) {
                textfile.Write(readed.ToString());
                textfile.Flush();
            }
        }
        /// <summary>
        /// Overwrites any existing file at fileName, which must be set first.
        /// </summary>
        public void Close() {

            using (FileStream filestream = File.Open(fileName, FileMode.Create)) {
                book.Write(filestream);
                filestream.Flush();

            }
        }
    }
}
