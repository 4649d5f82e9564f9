// Stand-in for EPPlus 5+ (OfficeOpenXml), whose licence is non-commercial: only the members that
// MainWindow calls, handing the real work on to ClosedXML.
using ClosedXML.Excel;

namespace OfficeOpenXml
{
    public class ExcelWorksheet
    {
        private readonly IXLWorksheet _worksheet;

        internal ExcelWorksheet(IXLWorksheet worksheet)
        {
            _worksheet = worksheet;
            Cells = new ExcelRange(worksheet.AsRange());
        }

        /// <summary>
        /// The used range, or null on a sheet with no values.
        /// </summary>
        public ExcelAddressBase Dimension
        {
            get
            {
                IXLRow lastRow = _worksheet.LastRowUsed();
                return lastRow == null ? null : new ExcelAddressBase(new ExcelCellAddress(lastRow.RowNumber()));
            }
        }

        public ExcelRange Cells { get; }
    }

    public class ExcelRange
    {
        private readonly IXLRange _range;

        internal ExcelRange(IXLRange range)
        {
            _range = range;
        }

        /// <summary>
        /// One cell, by row and column counted from 1.
        /// </summary>
        public ExcelRange this[int row, int column] => new ExcelRange(_range.Cell(row, column).AsRange());

        public object Value
        {
            set => _range.Value = XLCellValue.FromObject(value);
        }
    }

    public class ExcelAddressBase
    {
        internal ExcelAddressBase(ExcelCellAddress end)
        {
            End = end;
        }

        public ExcelCellAddress End { get; }
    }

    public class ExcelCellAddress
    {
        internal ExcelCellAddress(int row)
        {
            Row = row;
        }

        public int Row { get; }
    }
}
