using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace IS.DaldeNia.UI.Common
{
    /// <summary>
    /// Работа с отчетами в Excel
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>
        /// Запускает Excel
        /// </summary>
        public static object OpenWorkbook()
        {
            return new Application();
        }

        /// <summary>
        /// Открывает шаблон отчета. Если шаблона нет, закрывает Excel и возвращает null
        /// </summary>
        public static object GetXlc(string templateName, ref object app, bool readOnly = false)
        {
            var xlApp = (Application)app;
            var path = Path.Combine(GetTemplatesFolder(), templateName);
            if (!File.Exists(path))
            {
                xlApp.Quit();
                ReleaseObject(app);
                app = null;
                return null;
            }

            xlApp.ReferenceStyle = XlReferenceStyle.xlA1;
            return xlApp.Workbooks.Open(path, Type.Missing, readOnly);
        }

        /// <summary>
        /// Лист книги по номеру (с 1)
        /// </summary>
        public static object GetSheet(object wb, int number)
        {
            return ((Workbook)wb).Worksheets[number];
        }

        /// <summary>
        /// Записывает значение в ячейку
        /// </summary>
        public static void SetCell(object sheet, int row, int column, object value)
        {
            ((Range)((Worksheet)sheet).Cells[row, column]).Value2 = value;
        }

        /// <summary>
        /// Записывает массив значений в диапазон
        /// </summary>
        public static void SetCellValues(object sheet, int row1, int column1, int row2, int column2, object[,] values)
        {
            GetRange(sheet, row1, column1, row2, column2).Value2 = values;
        }

        /// <summary>
        /// Оформляет диапазон таблицей: границы ячеек, жирный шрифт, перенос текста
        /// </summary>
        public static void MakeTableAtRange(object sheet, int row1, int column1, int row2, int column2,
            bool bold = false, bool wrapText = false)
        {
            var range = GetRange(sheet, row1, column1, row2, column2);
            range.Borders.LineStyle = XlLineStyle.xlContinuous;
            range.Font.Bold = bold;
            range.WrapText = wrapText;
        }

        /// <summary>
        /// Показывает книгу пользователю и освобождает объекты Excel
        /// </summary>
        public static void ReleaseExcel(object app, object wb, object sheet = null, object range = null)
        {
            if (app != null)
                ((Application)app).Visible = true;

            ReleaseObject(range);
            ReleaseObject(sheet);
            ReleaseObject(wb);
            ReleaseObject(app);
            GC.Collect();
        }

        private static Range GetRange(object sheet, int row1, int column1, int row2, int column2)
        {
            var worksheet = (Worksheet)sheet;
            return worksheet.get_Range(worksheet.Cells[row1, column1], worksheet.Cells[row2, column2]);
        }

        /// <summary>
        /// Папка шаблонов: шаблоны программы или клиента
        /// </summary>
        private static string GetTemplatesFolder()
        {
            return ClientOptionManager.TemplatesType == "2"
                ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClientTemplates")
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates");
        }

        private static void ReleaseObject(object obj)
        {
            if (obj != null && Marshal.IsComObject(obj))
                Marshal.ReleaseComObject(obj);
        }
    }
}
