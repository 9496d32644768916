/*
 * Checks the Excel workbook written by EquipmentBlankManager.Print by reading it back with
 * ClosedXML. PrintAndGetPath redirects Console output while a print action runs and takes the
 * workbook path from it; RegisterTests uses it too. Console.Out is shared by the whole process, so
 * the class sits in the "Печать" collection, whose definition turns off parallel running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Equipment;
using Xunit;

namespace IS.DaldeNia.UI.Equipment.Tests
{
    /// <summary>
    /// Печать перехватывает Console (путь к книге): не параллельно с другими тестами
    /// </summary>
    [CollectionDefinition("Печать", DisableParallelization = true)]
    public class PrintCollection { }

    /// <summary>
    /// Joins the "Печать" collection defined above, so printing never overlaps another test's
    /// console output.
    /// </summary>
    [Collection("Печать")]
    public class PrintTests
    {
        /// <summary>
        /// Пишет книгу и возвращает путь к ней из вывода заглушки Excel
        /// </summary>
        internal static string PrintAndGetPath(Action print)
        {
            // Console.Out is restored in finally even if print throws, so later tests write to the
            // real console again.
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try { print(); }
            finally { Console.SetOut(console); }
            // Lines are split on '\n' and trimmed, which also drops a trailing '\r'. The last line
            // ending in ".xlsx" wins, and null comes back when no such line was written;
            // RegisterTests relies on that null.
            return output.ToString().Split('\n').Select(l => l.Trim()).LastOrDefault(l => l.EndsWith(".xlsx"));
        }

        [Fact]
        public void BlankManagerPrint_WritesTitleAndNumberedRows()
        {
            var rows = new List<EquipmentView>
            {
                new EquipmentView { InspectorateCode = "01", Name = "Трактор", MarkName = "МТЗ-82", OriginFactoryName = "МТЗ", PersonName = "Иванов И. И." },
                new EquipmentView { InspectorateCode = "02", Name = "Комбайн", MarkName = "Дон-1500", OriginFactoryName = "Ростсельмаш", PersonName = "Петров П. П." }
            };

            // Prints the two rows with a period, the inspectorate name shown on the sheet and "1"
            // as the last argument.
            var path = PrintAndGetPath(() => EquipmentBlankManager.Print(new RangeListCollectionView(rows),
                new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Центральная инспекция", "1"));

            Assert.True(File.Exists(path));
            using (var wb = new XLWorkbook(path))
            {
                var ws = wb.Worksheet(1);
                // Row 1 holds the title with both period bounds formatted dd.MM.yyyy, and row 2
                // holds the inspectorate name.
                Assert.Equal("Реестр оборудования c 01.01.2024 по 31.12.2024", ws.Cell(1, 1).GetString());
                Assert.Equal("Центральная инспекция", ws.Cell(2, 1).GetString());
                // Data starts at row 8. Column 1 is a running number from 1, and columns 2, 3, 5,
                // 6 and 27 hold code, name, mark, factory and person. The second row therefore
                // sits at row 9 with number "2".
                Assert.Equal(new[] { "1", "01", "Трактор", "МТЗ-82", "МТЗ", "Иванов И. И." },
                    new[] { 1, 2, 3, 5, 6, 27 }.Select(c => ws.Cell(8, c).GetString()));
                Assert.Equal("2", ws.Cell(9, 1).GetString());
                Assert.Equal("Петров П. П.", ws.Cell(9, 27).GetString());
            }
        }
    }
}
