// 替身：Aspose.Cells（只有付费授权才能用）。
// 只有 src/ 调用到的成员，交给 NPOI 写出真正的 .xls 文件（HSSFWorkbook），表头的样式也写进去。
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    public enum TextAlignmentType
    {
        General,
        Center
    }

    public enum BackgroundType
    {
        None,
        Solid
    }

    /// <summary>
    /// 单元格样式
    /// </summary>
    public class Style
    {
        public Color ForegroundColor { get; set; }
        public TextAlignmentType HorizontalAlignment { get; set; }
        public BackgroundType Pattern { get; set; }
        internal ICellStyle npoiStyle;
    }

    public class Workbook
    {
        internal HSSFWorkbook book = new HSSFWorkbook();
        private List<Worksheet> sheets = new List<Worksheet>();

        public Workbook()
        {
            sheets.Add(new Worksheet(this, book.CreateSheet("Sheet1")));
        }

        public List<Worksheet> Worksheets
        {
            get { return sheets; }
        }

        public Style CreateStyle()
        {
            return new Style();
        }

        /// <summary>
        /// Always writes the .xls format through NPOI, whatever the file name's extension, unlike
        /// Aspose.Cells, whose Save(string) picks the format from the extension.
        /// </summary>
        public void Save(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }

        /// <summary>
        /// 第一次用到这个样式时，在 NPOI 的工作簿里建出对应的样式
        /// </summary>
        internal ICellStyle ToNpoi(Style style)
        {
            if (style.npoiStyle == null)
            {
                ICellStyle cs = book.CreateCellStyle();
                Color c = style.ForegroundColor;
                cs.FillForegroundColor = book.GetCustomPalette().FindSimilarColor(c.R, c.G, c.B).Indexed;
                cs.FillPattern = style.Pattern == BackgroundType.Solid ? FillPattern.SolidForeground : FillPattern.NoFill;
                cs.Alignment = style.HorizontalAlignment == TextAlignmentType.Center ? HorizontalAlignment.Center : HorizontalAlignment.General;
                style.npoiStyle = cs;
            }
            return style.npoiStyle;
        }
    }

    public class Worksheet
    {
        private Cells cells;

        internal Worksheet(Workbook book, ISheet sheet)
        {
            cells = new Cells(book, sheet);
        }

        public Cells Cells
        {
            get { return cells; }
        }
    }

    public class Cells
    {
        private Workbook book;
        private ISheet sheet;

        internal Cells(Workbook book, ISheet sheet)
        {
            this.book = book;
            this.sheet = sheet;
        }

        public Cell this[int row, int column]
        {
            get
            {
                IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
                return new Cell(book, r.GetCell(column) ?? r.CreateCell(column));
            }
        }
    }

    public class Cell
    {
        private Workbook book;
        private ICell cell;

        internal Cell(Workbook book, ICell cell)
        {
            this.book = book;
            this.cell = cell;
        }

        /// <summary>
        /// 数字写成数字，其余写成文字
        /// </summary>
        public void PutValue(object value)
        {
            if (value is int || value is long || value is double || value is float || value is decimal)
            {
                cell.SetCellValue(System.Convert.ToDouble(value));
            }
            else
            {
                cell.SetCellValue(value == null ? "" : value.ToString());
            }
        }

        /// <summary>
        /// The NPOI style is built on first use and kept in the Style, so later changes to that
        /// Style never reach cells, unlike Aspose.Cells, where each SetStyle applies the style's
        /// current settings.
        /// </summary>
        public void SetStyle(Style style)
        {
            cell.CellStyle = book.ToNpoi(style);
        }
    }
}
