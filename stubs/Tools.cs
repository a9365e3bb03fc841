// Stand-in for the framework's Excel helper, writing through NPOI.
using System;
using System.IO;
using MicroFour.StrataFrame.Business;
using NPOI.HSSF.UserModel;

namespace MicroFour.StrataFrame.Tools
{
    public static class ExcelHelper
    {
        /// <summary>
        /// Writes the business object's current rows to an Excel 97-2003 workbook at the path,
        /// a header row of the column names first.
        /// </summary>
        public static void ExportToExcel(BusinessLayer businessObject, string fileName)
        {
            var workbook = new HSSFWorkbook();
            var sheet = workbook.CreateSheet();
            var table = businessObject.CurrentRows;
            var header = sheet.CreateRow(0);
            for (var column = 0; column < table.Columns.Count; column++)
                header.CreateCell(column).SetCellValue(table.Columns[column].ColumnName);
            for (var index = 0; index < table.Rows.Count; index++)
            {
                var row = sheet.CreateRow(index + 1);
                for (var column = 0; column < table.Columns.Count; column++)
                {
                    var value = table.Rows[index][column];
                    var code = Convert.GetTypeCode(value);
                    if (code >= TypeCode.SByte && code <= TypeCode.Decimal)
                        row.CreateCell(column).SetCellValue(Convert.ToDouble(value));
                    else if (code != TypeCode.DBNull)
                        row.CreateCell(column).SetCellValue(Convert.ToString(value));
                }
            }
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                workbook.Write(stream);
        }
    }
}
