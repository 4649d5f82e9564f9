// Stand-in for EPPlus 5+ (OfficeOpenXml), whose licence is non-commercial: only the members that
// MainWindow calls, handing the real work on to ClosedXML.
using ClosedXML.Excel;

namespace OfficeOpenXml
{
    public class ExcelWorkbook
    {
        internal ExcelWorkbook(XLWorkbook workbook)
        {
            Worksheets = new ExcelWorksheets(workbook);
        }

        public ExcelWorksheets Worksheets { get; }
    }

    public class ExcelWorksheets
    {
        private readonly XLWorkbook _workbook;

        internal ExcelWorksheets(XLWorkbook workbook)
        {
            _workbook = workbook;
        }

        public int Count => _workbook.Worksheets.Count;

        /// <summary>
        /// Sheets are counted from 0, as in EPPlus 5+; ClosedXML counts them from 1.
        /// </summary>
        public ExcelWorksheet this[int index] => new ExcelWorksheet(_workbook.Worksheet(index + 1));

        public ExcelWorksheet Add(string name)
        {
            return new ExcelWorksheet(_workbook.Worksheets.Add(name));
        }
    }
}
