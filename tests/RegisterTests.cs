/*
 * Tests the equipment register form. It covers filtering by registration period, by inspectorate
 * and by the three kinds in the "Вывести» combo, refused edits and confirmed deletes, printing,
 * and a read-only card. Register records every message text and answers Yes. NewMark and
 * NewEquipment store rows whose upload and archive dates are set relative to Day. Open loads and
 * shows the form, sets both period bounds to Day's date and can select an inspectorate. Find then
 * picks a kind, refreshes and returns the listed ids sorted. Each test calls Open first, because
 * Find reads the view model that Open returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.WinForms;
using Xunit;
using EquipmentEntity = IS.DaldeNia.Core.Data.Equipment;

namespace IS.DaldeNia.UI.Equipment.Tests
{
    [Collection("Формы")]
    public class RegisterTests
    {
        /// <summary>
        /// Carries a time of day, while the period editors get only Day.Date; rows uploaded at
        /// 10:00 on Day are still expected inside the one-day period [Day.Date, Day.Date].
        /// </summary>
        private static readonly DateTime Day = new DateTime(2019, 5, 15, 10, 0, 0);

        static RegisterTests()
        {
            Current.Load();
        }

        private class Register : RegisterEquipmentDataWinForm
        {
            /// <summary>
            /// Message texts are kept in order; the tests check the only one or the last one.
            /// </summary>
            public readonly List<string> Messages = new List<string>();

            public override MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage image)
            {
                Messages.Add(text);
                return MessageBoxResult.Yes;
            }
        }

        private static EquipmentMark NewMark(Inspectorate inspectorate, string name)
        {
            return FactoryTests.Save(new EquipmentMark { Name = name, IsActive = true, Inspectorate_Id = inspectorate.Id });
        }

        /// <summary>
        /// The mark is reloaded by Id in the new unit of work, so the equipment links to the
        /// instance that unit of work tracks. A null archived date leaves the row registered.
        /// </summary>
        private static EquipmentEntity NewEquipment(Inspectorate inspectorate, EquipmentMark mark, DateTime uploaded, DateTime? archived = null)
        {
            var uow = new UnitOfWork(false);
            mark = uow.DbSet<EquipmentMark>().Find(mark.Id);
            var equipment = uow.DbSet<EquipmentEntity>().Add(new EquipmentEntity
                {
                    Name = "Подъёмник", IssueYear = 2005, FactoryNumber = "П-1", InstallationPosition = "Цех",
                    Inspectorate_Id = inspectorate.Id, EquipmentMark = mark, UploadDate = uploaded, ArchiveDate = archived
                });
            uow.SaveChanges();
            return equipment;
        }

        /// <summary>
        /// Открывает реестр, ставит период регистрации Day и возвращает модель представления
        /// </summary>
        private static RegisterEquipmentDataViewModel Open(Register register, Inspectorate inspectorate = null)
        {
            // Loads the form, shows it, then sets both period bounds to Day's date. With no
            // inspectorate given, the lookup keeps whatever it already holds.
            register.Execute(DataFormExecuteType.Get, null);
            register.Show();
            FormDriver.Field<BaseEdit>(register, "dtFrom").EditValue = Day.Date;
            FormDriver.Field<BaseEdit>(register, "dtTo").EditValue = Day.Date;
            var lookUp = FormDriver.Field<DataLookUpEdit>(register, "dataLookUpEdit1");
            if (inspectorate != null)
                lookUp.EditValue = ((IEnumerable)lookUp.Properties.DataSource).Cast<Inspectorate>().Single(x => x.Id == inspectorate.Id);
            return (RegisterEquipmentDataViewModel)FormDriver.Find<DataGridControl>(register).Single().ViewModel;
        }

        /// <summary>
        /// Выбирает вид («Вывести») и нажимает «Обновить»; возвращает номера строк
        /// </summary>
        private static List<long> Find(Register register, RegisterEquipmentDataViewModel viewModel, int kind)
        {
            // The tests show kind 0 listing registered and archived rows, kind 1 only registered
            // ones, and kind 2 rows deregistered within a range.
            FormDriver.Field<ComboBoxEdit>(register, "comboBoxEdit1").SelectedIndex = kind;
            if (kind == 2)
            {
                // For kind 2 the deregistration range runs from Day's date to three days later, so
                // a row archived two days after Day falls inside it; validation commits the
                // editors before refresh.
                FormDriver.Field<BaseEdit>(register, "dtStartDateDereg").EditValue = Day.Date;
                FormDriver.Field<BaseEdit>(register, "dtEndDateDereg").EditValue = Day.Date.AddDays(3);
                register.ValidateChildren();
            }
            FormDriver.Field<SimpleButton>(register, "btnRefresh").PerformClick();
            // Ids are sorted so comparisons do not depend on grid order.
            return viewModel.DataCollection.Cast<EquipmentView>().Select(x => x.Id).OrderBy(x => x).ToList();
        }

        [Fact]
        public void Register_ListsRowsOfPeriodInspectorateAndEachKind()
        {
            var other = FactoryTests.Save(new Inspectorate { Code = "Д" + new Random().Next(1000), Name = "Другая инспекция" });
            var own = FormsTests.UseNewInspectorate();
            var mark = NewMark(own, "Марка реестра");
            // Fixture: one registered row, one archived two days after Day, one of another
            // inspectorate, and one uploaded a year earlier that lies outside the period.
            var registered = NewEquipment(own, mark, Day);
            var archived = NewEquipment(own, mark, Day, Day.AddDays(2));
            var othersRow = NewEquipment(other, mark, Day);
            NewEquipment(own, mark, Day.AddYears(-1));
            var register = new Register();
            var viewModel = Open(register, own);

            // Kind 0 for the own inspectorate must list only the registered and archived rows,
            // excluding the other inspectorate's row and the year-old one.
            Assert.Equal(new[] { registered.Id, archived.Id }, Find(register, viewModel, 0));
            viewModel.DataCollection.MoveCurrentToLast();
            Assert.Equal(new[] { registered.Id }, Find(register, viewModel, 1));
            Assert.Equal(registered.Id, ((EquipmentView)viewModel.DataCollection.CurrentItem).Id);
            Assert.Equal(new[] { archived.Id }, Find(register, viewModel, 2));
            Assert.True(FormDriver.Field<Control>(register, "dtStartDateDereg").Visible);
            Assert.Equal(viewModel.StartDate, FormDriver.Field<BaseEdit>(register, "dtFrom").EditValue);
            Assert.Equal(viewModel.EndDate, FormDriver.Field<BaseEdit>(register, "dtTo").EditValue);
            // Empties the text box inside the period start and deregistration start editors, then
            // validates. An emptied date must not stick: dtFrom shows the view model's StartDate
            // again, and the deregistration start is back to Day's date.
            foreach (var name in new[] { "dtFrom", "dtStartDateDereg" })
                FormDriver.Find<TextBox>(FormDriver.Field<BaseEdit>(register, name)).Single().Text = "";
            register.ValidateChildren();
            Assert.Equal(viewModel.StartDate.ToString("dd.MM.yyyy"), FormDriver.Find<TextBox>(FormDriver.Field<BaseEdit>(register, "dtFrom")).Single().Text);
            Assert.Equal(Day.Date, FormDriver.Field<BaseEdit>(register, "dtStartDateDereg").EditValue);

            // Choosing "Все" must clear the view model's inspectorate, and kind 1 then lists rows
            // of both inspectorates.
            FormDriver.Click(FormDriver.Field<DataLookUpEdit>(register, "dataLookUpEdit1"), "Все");
            FormDriver.Field<BaseEdit>(register, "dtFrom").EditValue = Day.Date;
            FormDriver.Field<BaseEdit>(register, "dtTo").EditValue = Day.Date;
            var all = Find(register, viewModel, 1);
            // The form is closed before the asserts, so a failing assert does not leave it open.
            register.Close();

            Assert.Null(viewModel.Inspectorate);
            Assert.Contains(registered.Id, all);
            Assert.Contains(othersRow.Id, all);
        }

        [Fact]
        public void Register_EditOfAnotherInspectoratesRowRefused_DeleteAfterYesRemovesRow()
        {
            var other = FactoryTests.Save(new Inspectorate { Code = "Д" + new Random().Next(1000), Name = "Другая инспекция" });
            var own = FormsTests.UseNewInspectorate();
            var mark = NewMark(own, "Марка реестра");
            var ownRow = NewEquipment(own, mark, Day);
            var othersRow = NewEquipment(other, mark, Day);
            var register = new Register();
            // Opened without choosing an inspectorate, the kind-0 list must contain both rows,
            // since row() uses Single on each id.
            var viewModel = Open(register);
            Find(register, viewModel, 0);
            Func<long, EquipmentView> row = id => viewModel.DataCollection.Cast<EquipmentView>().Single(x => x.Id == id);

            viewModel.DataCollection.MoveCurrentTo(row(othersRow.Id));
            // Editing a row of another inspectorate must yield exactly this one refusal message.
            viewModel.EditCommand.Execute(null);
            Assert.Equal("Редактирование операций других инспекций запрещено.", register.Messages.Single());

            viewModel.DataCollection.MoveCurrentTo(row(ownRow.Id));
            // Deleting the own row asks for confirmation, which Register answers Yes; the row must
            // leave the list and the database while the other inspectorate's row stays.
            viewModel.DeleteCommand.Execute(null);
            var left = viewModel.DataCollection.Cast<EquipmentView>().Select(x => x.Id).ToList();
            register.Close();

            Assert.Contains("будет удалено из базы", register.Messages.Last());
            Assert.DoesNotContain(ownRow.Id, left);
            Assert.Contains(othersRow.Id, left);
            Assert.False(new UnitOfWork(false).DbSet<EquipmentEntity>().Any(x => x.Id == ownRow.Id));
        }

        [Fact]
        public void RegisterPrint_WritesListedRows_NothingWithoutClientTemplate()
        {
            var own = FormsTests.UseNewInspectorate();
            var mark = NewMark(own, "Марка печати");
            NewEquipment(own, mark, Day);
            NewEquipment(own, mark, Day);
            var register = new Register();
            var viewModel = Open(register, own);
            Find(register, viewModel, 1);
            // The print command must be one of the commands on the form's bars.
            Assert.Contains(viewModel.PrintCommand, viewModel.Bars.SelectMany(x => x.Commands));

            // The first print uses the default templates type and must write a workbook. With
            // TemplatesType "2" no .xlsx path is printed, so clientPath stays null; finally sets
            // the type back to "1".
            var path = PrintTests.PrintAndGetPath(() => viewModel.PrintCommand.Execute(null));
            ClientOptionManager.TemplatesType = "2";
            string clientPath;
            try
            {
                clientPath = PrintTests.PrintAndGetPath(() => viewModel.PrintCommand.Execute(null));
            }
            finally
            {
                ClientOptionManager.TemplatesType = "1";
            }
            register.Close();

            Assert.Null(clientPath);
            using (var workbook = new XLWorkbook(path))
            {
                var sheet = workbook.Worksheet(1);
                // Both period bounds are Day's date. The two rows are numbered 1 and 2 at rows 8
                // and 9, and row 10 is empty.
                Assert.Equal("Реестр оборудования c 15.05.2019 по 15.05.2019", sheet.Cell(1, 1).GetString());
                Assert.Equal(own.Name, sheet.Cell(2, 1).GetString());
                Assert.Equal(new[] { "1", own.Code, "Подъёмник", "Марка печати" }, new[] { 1, 2, 3, 5 }.Select(c => sheet.Cell(8, c).GetString()));
                Assert.Equal("2", sheet.Cell(9, 1).GetString());
                Assert.Equal("", sheet.Cell(10, 1).GetString());
            }
        }

        [Fact]
        public void EquipmentCard_View_OpensReadOnly()
        {
            var own = FormsTests.UseNewInspectorate();
            var mark = NewMark(own, "Марка просмотра");
            // The row is reloaded through EquipmentDAO.GetById before the card opens on it.
            var equipment = new EquipmentDAO(new UnitOfWork(false)).GetById(NewEquipment(own, mark, Day).Id);
            string name = null;
            var readOnly = false;
            // The handler copies the name shown and whether both editors are read-only, then
            // closes the card so Execute can return.
            FormDriver.WhenOpen<EquipmentEditWinForm>(card =>
                {
                    var teName = FormDriver.Field<TextEdit>(card, "teName");
                    name = (string)teName.EditValue;
                    readOnly = teName.Properties.ReadOnly && FormDriver.Field<BaseEdit>(card, "teInstallationPosition").Properties.ReadOnly;
                    card.Close();
                });

            new EquipmentEditWinForm().Execute(ExecuteType.View, equipment, null);

            Assert.Equal("Подъёмник", name);
            Assert.True(readOnly);
        }
    }
}
