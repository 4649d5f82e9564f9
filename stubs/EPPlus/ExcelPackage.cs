// Stand-in for EPPlus 5+ (OfficeOpenXml), whose licence is non-commercial: only the members that
// MainWindow calls, handing the real work on to ClosedXML.
using ClosedXML.Excel;
using System;
using System.IO;

namespace OfficeOpenXml
{
    public enum LicenseContext
    {
        NonCommercial
    }

    public class ExcelPackage : IDisposable
    {
        private readonly XLWorkbook _workbook;

        /// <summary>
        /// Must be set before a package is opened or created, as in EPPlus.
        /// </summary>
        public static LicenseContext? LicenseContext { get; set; }

        /// <summary>
        /// An empty workbook in memory; nothing is written until SaveAs.
        /// </summary>
        public ExcelPackage()
        {
            CheckLicenseContext();
            _workbook = new XLWorkbook();
            Workbook = new ExcelWorkbook(_workbook);
        }

        /// <summary>
        /// Opens an existing .xlsx file.
        /// </summary>
        public ExcelPackage(FileInfo file)
        {
            CheckLicenseContext();
            _workbook = new XLWorkbook(file.FullName);
            Workbook = new ExcelWorkbook(_workbook);
        }

        public ExcelWorkbook Workbook { get; }

        public void SaveAs(FileInfo file)
        {
            _workbook.SaveAs(file.FullName);
        }

        public void Dispose()
        {
            _workbook.Dispose();
        }

        private static void CheckLicenseContext()
        {
            if (LicenseContext == null)
                throw new InvalidOperationException("Set ExcelPackage.LicenseContext before opening or creating a package.");
        }
    }
}
