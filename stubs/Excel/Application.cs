// Заменяет Microsoft.Office.Interop.Excel (Excel, программа-хозяин): Application, Workbooks, Workbook,
// Sheets, XlReferenceStyle — только то, что вызывают ExcelHelper, EquipmentBlankManager и
// RegisterEquipmentDataViewModel. Книги открываются и заполняются через ClosedXML; там, где Excel
// показал бы книгу пользователю (Visible = true), книга сохраняется в .xlsx во временной папке,
// и путь к файлу печатается на стандартный вывод.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Стиль ссылок на ячейки
    /// </summary>
    public enum XlReferenceStyle
    {
        xlA1 = 1,
        xlR1C1 = -4150
    }

    /// <summary>
    /// Приложение Excel
    /// </summary>
    public class Application
    {
        private bool _visible;

        public Application()
        {
            Workbooks = new Workbooks();
        }

        public XlReferenceStyle ReferenceStyle { get; set; } = XlReferenceStyle.xlA1;

        public Workbooks Workbooks { get; private set; }

        /// <summary>
        /// Показ приложения пользователю: открытые книги сохраняются в файлы
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (value)
                    foreach (var workbook in Workbooks.Items)
                        workbook.Show();
            }
        }

        public void Quit()
        {
            Workbooks.Items.Clear();
        }
    }

    /// <summary>
    /// Открытые книги
    /// </summary>
    public class Workbooks
    {
        internal readonly List<Workbook> Items = new List<Workbook>();

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly)
        {
            var workbook = new Workbook(Filename);
            Items.Add(workbook);
            return workbook;
        }
    }

    /// <summary>
    /// Книга
    /// </summary>
    public class Workbook
    {
        private readonly XLWorkbook _workbook;

        internal Workbook(string fileName)
        {
            _workbook = new XLWorkbook(fileName);
            Name = Path.GetFileName(fileName);
            Worksheets = new Sheets(_workbook);
        }

        public string Name { get; private set; }

        public Sheets Worksheets { get; private set; }

        internal void Show()
        {
            var path = Path.Combine(Path.GetTempPath(), string.Format("{0}_{1:yyyyMMdd_HHmmss_fff}.xlsx",
                Path.GetFileNameWithoutExtension(Name), DateTime.Now));
            _workbook.SaveAs(path);
            Console.WriteLine(path);
        }
    }

    /// <summary>
    /// Листы книги
    /// </summary>
    public class Sheets
    {
        private readonly XLWorkbook _workbook;

        internal Sheets(XLWorkbook workbook)
        {
            _workbook = workbook;
        }

        /// <summary>
        /// Лист по номеру (с 1)
        /// </summary>
        public object this[object Index]
        {
            get { return new Worksheet(_workbook.Worksheet(Convert.ToInt32(Index))); }
        }
    }
}
