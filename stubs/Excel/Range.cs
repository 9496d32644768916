// Заменяет Microsoft.Office.Interop.Excel (Excel, программа-хозяин): Worksheet, Range, Borders, Font,
// XlLineStyle — только то, что вызывает ExcelHelper. Записи передаются в ячейки листа ClosedXML.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Тип линии границы
    /// </summary>
    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlLineStyleNone = -4142
    }

    /// <summary>
    /// Лист
    /// </summary>
    public class Worksheet
    {
        private readonly IXLWorksheet _sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            _sheet = sheet;
            Cells = new Range(sheet, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber);
        }

        /// <summary>
        /// Все ячейки листа
        /// </summary>
        public Range Cells { get; private set; }

        /// <summary>
        /// Диапазон от ячейки Cell1 до ячейки Cell2
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            var first = (Range)Cell1;
            var last = (Range)Cell2;
            return new Range(_sheet, first.Row, first.Column, last.Row, last.Column);
        }
    }

    /// <summary>
    /// Диапазон ячеек
    /// </summary>
    public class Range
    {
        private readonly IXLWorksheet _sheet;
        private readonly int _lastRow;
        private readonly int _lastColumn;

        internal Range(IXLWorksheet sheet, int row1, int column1, int row2, int column2)
        {
            // как Excel, диапазон берется от меньших номеров к большим
            _sheet = sheet;
            Row = Math.Min(row1, row2);
            Column = Math.Min(column1, column2);
            _lastRow = Math.Max(row1, row2);
            _lastColumn = Math.Max(column1, column2);
        }

        public int Row { get; private set; }

        public int Column { get; private set; }

        private IXLRange XLRange
        {
            get { return _sheet.Range(Row, Column, _lastRow, _lastColumn); }
        }

        /// <summary>
        /// Ячейка диапазона (номера с 1)
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                var row = Row + Convert.ToInt32(RowIndex) - 1;
                var column = Column + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(_sheet, row, column, row, column);
            }
        }

        /// <summary>
        /// Значение: одно для всех ячеек или массив значений по строкам и столбцам
        /// </summary>
        public object Value2
        {
            set
            {
                var values = value as object[,];
                if (values == null)
                {
                    XLRange.Value = XLCellValue.FromObject(value);
                    return;
                }
                for (var i = 0; i < values.GetLength(0); i++)
                    for (var j = 0; j < values.GetLength(1); j++)
                        _sheet.Cell(Row + i, Column + j).Value = XLCellValue.FromObject(values[i, j]);
            }
        }

        public object WrapText
        {
            set { XLRange.Style.Alignment.WrapText = Convert.ToBoolean(value); }
        }

        public Borders Borders
        {
            get { return new Borders(XLRange); }
        }

        public Font Font
        {
            get { return new Font(XLRange); }
        }
    }

    /// <summary>
    /// Границы ячеек диапазона (внешние и внутренние)
    /// </summary>
    public class Borders
    {
        private readonly IXLRange _range;

        internal Borders(IXLRange range)
        {
            _range = range;
        }

        public object LineStyle
        {
            set
            {
                var style = (XlLineStyle)value == XlLineStyle.xlContinuous ? XLBorderStyleValues.Thin : XLBorderStyleValues.None;
                _range.Style.Border.OutsideBorder = style;
                _range.Style.Border.InsideBorder = style;
            }
        }
    }

    /// <summary>
    /// Шрифт диапазона
    /// </summary>
    public class Font
    {
        private readonly IXLRange _range;

        internal Font(IXLRange range)
        {
            _range = range;
        }

        public object Bold
        {
            set { _range.Style.Font.Bold = Convert.ToBoolean(value); }
        }
    }
}
