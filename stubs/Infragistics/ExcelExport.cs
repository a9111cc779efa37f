// Stand-in for Infragistics.Win.UltraWinGrid.ExcelExport: writes a grid to a real .xls through NPOI.
using System.ComponentModel;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class CellExportingEventArgs : CancelEventArgs
    {
        public UltraGridColumn GridColumn { get; set; }
        public UltraGridRow GridRow { get; set; }
        public object Value { get; set; }
    }

    public delegate void CellExportingEventHandler(object sender, CellExportingEventArgs e);

    public class UltraGridExcelExporter
    {
        public event CellExportingEventHandler CellExporting;

        public void Export(UltraGrid grid, string fileName)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            ColumnsCollection columns = grid.DisplayLayout.Bands[0].Columns;
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < columns.Count; c++)
                header.CreateCell(c).SetCellValue(columns[c].Key);
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < columns.Count; c++)
                {
                    CellExportingEventArgs e = new CellExportingEventArgs { GridColumn = columns[c], GridRow = grid.Rows[r], Value = grid.Rows[r].Cells[columns[c].Key].Value };
                    if (CellExporting != null)
                        CellExporting(this, e);
                    if (!e.Cancel)
                        row.CreateCell(c).SetCellValue(e.Value == null ? "" : e.Value.ToString());
                }
            }
            using (FileStream fs = File.Create(fileName))
                workbook.Write(fs);
        }
    }
}
