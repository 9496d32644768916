/*
 * Tests one person's equipment list through a hosted EquipmentDataWinControl. The first test
 * creates a row through the equipment card, moves it to the archive and restores it. The second
 * test checks that an empty rights string disables every grouped operation. Open hosts the control
 * in a shown Form, loads it for a person and returns the view model of its only DataGridControl.
 * Operations returns the only MyGroupCommand from the toolbar, and the first test uses its
 * Commands at indexes 0, 1 and 2. The card handler registered with FormDriver.WhenOpen fills the
 * card and records what it shows, and the asserts read those records after command 0 returns.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.WinControls;
using IS.DaldeNia.UI.Equipment.WinForms;
using Xunit;
using EquipmentEntity = IS.DaldeNia.Core.Data.Equipment;

namespace IS.DaldeNia.UI.Equipment.Tests
{
    /// <summary>
    /// Joins the shared "Формы" xUnit collection, so this class never runs in parallel with the
    /// other classes in it; the second test changes Current.Rights for the whole process.
    /// </summary>
    [Collection("Формы")]
    public class OwnerTests
    {
        /// <summary>
        /// Calls Current.Load once, before the class is first used, so every test here runs after
        /// it.
        /// </summary>
        static OwnerTests()
        {
            Current.Load();
        }

        /// <summary>
        /// Answers Yes to every message without showing a box, so any confirmation the commands ask
        /// for goes ahead and a modal box never blocks the test.
        /// </summary>
        private class PersonControl : EquipmentDataWinControl
        {
            public override MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage image)
            {
                return MessageBoxResult.Yes;
            }
        }

        /// <summary>
        /// The control is put on a new Form and the form is shown before Execute is called, so the
        /// control is loaded inside a live window; Single throws if the control holds no
        /// DataGridControl or more than one.
        /// </summary>
        private static EquipmentDataViewModel Open(PersonControl control, PersonView person)
        {
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            control.Execute(DataFormExecuteType.Get, person);
            return (EquipmentDataViewModel)FormDriver.Find<DataGridControl>(control).Single().ViewModel;
        }

        /// <summary>
        /// Flattens the commands of every bar and keeps the one MyGroupCommand; Single throws when
        /// there are none or several. It is looked up again on each call rather than kept.
        /// </summary>
        private static MyGroupCommand Operations(EquipmentDataViewModel viewModel)
        {
            return viewModel.Bars.SelectMany(x => x.Commands).OfType<MyGroupCommand>().Single();
        }

        [Fact]
        public void PersonEquipment_RegisteredThroughCard_DeregisteredToArchive_RestoredBack()
        {
            var inspectorate = FormsTests.UseNewInspectorate();
            var uow = new UnitOfWork(false);
            // The number is random in [100000, int.MaxValue), since Next excludes its upper bound,
            // so repeated runs do not reuse one fixed person number.
            var person = uow.DbSet<PersonView>().Add(new PersonView { Number = new Random().Next(100000, int.MaxValue), Name = "Сидоров" });
            var mark = uow.DbSet<EquipmentMark>().Add(new EquipmentMark { Name = "Марка лица", IsActive = true, Inspectorate_Id = inspectorate.Id,
                EquipmentMarkGroup = uow.DbSet<EquipmentMarkGroup>().First(x => x.Name != "Все") });
            // Builds two factories, each linked to the mark and given its own certificate; only
            // the first link (i == 0) gets true as its first constructor argument.
            var certificates = new[] { "Завод 1", "Завод 2" }.Select((name, i) =>
                {
                    var factory = new EquipmentOriginFactory(name, "Адрес", true, false, inspectorate.Id, inspectorate);
                    return uow.DbSet<EquipmentMarkOriginFactoryCertificate>().Add(new EquipmentMarkOriginFactoryCertificate(new EquipmentMarkOriginFactory(i == 0, mark, factory),
                        new EquipmentCertificate { Name = "Сертификат " + name, EquipmentOriginFactory = factory, IsActive = true }));
                }).ToList();
            // A third factory is linked to the mark with no certificate; choosing it in the card
            // must leave the certificate field empty.
            var withoutCertificates = uow.DbSet<EquipmentMarkOriginFactory>().Add(new EquipmentMarkOriginFactory(false, mark,
                new EquipmentOriginFactory("Завод 3", "Адрес", true, false, inspectorate.Id, inspectorate)));
            uow.SaveChanges();
            var control = new PersonControl();
            var viewModel = Open(control, person);
            EquipmentMarkGroup shownGroup = null;
            EquipmentMarkOriginFactoryCertificate shownCertificate = null;
            object certificateOfFactoryWithout = "";
            // Runs when the equipment card opens. It picks the mark and records the group the card
            // shows. It then chooses the factory without a certificate, then the second
            // certificate's factory, recording the certificate shown each time. Finally it types
            // the required fields and clicks "Сохранить".
            FormDriver.WhenOpen<EquipmentEditWinForm>(card =>
                {
                    // Helper that sets the EditValue of the named BaseEdit on the card.
                    Action<string, object> type = (field, value) => FormDriver.Field<BaseEdit>(card, field).EditValue = value;
                    FormDriver.Field<EquipmentMarkControl>(card, "equipmentMarkControl").Pick(mark);
                    shownGroup = FormDriver.Field<BaseEdit>(card, "textEdit2").EditValue as EquipmentMarkGroup;
                    var factory = FormDriver.Field<DataLookUpEdit>(card, "dataLookUpEdit1");
                    Func<long, object> choose = id =>
                        {
                            // The factory is matched by Id within the lookup's own DataSource, so
                            // the EditValue is the item the lookup offers; Single throws if that
                            // factory is not offered.
                            factory.EditValue = ((IEnumerable)factory.Properties.DataSource).Cast<EquipmentMarkOriginFactory>().Single(x => x.Id == id);
                            // Validation runs before the certificate field is read, so the value
                            // returned is the one the card shows after the factory choice.
                            card.ValidateChildren();
                            return FormDriver.Field<BaseEdit>(card, "dataLookUpEdit2").EditValue;
                        };
                    certificateOfFactoryWithout = choose(withoutCertificates.Id);
                    shownCertificate = (EquipmentMarkOriginFactoryCertificate)choose(certificates[1].EquipmentMarkOriginFactory_Id);
                    type("teName", "Котёл");
                    // The issue year is passed as the decimal 2015m.
                    type("spinEditIssueYear", 2015m);
                    type("teFactoryNumber", "77");
                    type("teInstallationPosition", "Котельная");
                    FormDriver.Click(card, "Сохранить");
                });

            // Command 0 opens the card and the handler above runs; afterwards the list must hold
            // exactly one EquipmentView, the row just saved.
            Operations(viewModel).Commands[0].Execute(null);
            var current = viewModel.DataCollection.Cast<EquipmentView>().Single();
            Assert.Equal("Котёл", current.Name);
            Assert.Equal("Марка лица", current.MarkName);
            Assert.Equal(mark.EquipmentMarkGroup.Id, shownGroup.Id);
            Assert.Null(certificateOfFactoryWithout);
            Assert.Equal(certificates[1].Id, shownCertificate.Id);
            // A fresh UnitOfWork reads the stored row, and both foreign keys are compared as long?
            // pairs against the second certificate's factory link and id.
            var saved = new UnitOfWork(false).DbSet<EquipmentEntity>().Single(x => x.Id == current.Id);
            Assert.Equal(new long?[] { certificates[1].EquipmentMarkOriginFactory_Id, certificates[1].Id }, new[] { saved.EquipmentMarkOriginFactory_Id, saved.EquipmentMarkOriginFactoryCertificate_Id });

            // Command 1 must remove the row from the list and set a non-null ArchiveDate on the
            // stored row.
            Operations(viewModel).Commands[1].Execute(null);
            Assert.Empty(viewModel.DataCollection);
            Assert.NotNull(new UnitOfWork(false).DbSet<EquipmentEntity>().Single(x => x.Id == current.Id).ArchiveDate);

            // Tab 1 of the control's only TabControl shows the archive. There, command 2 must be
            // visible and command 0 hidden; executing command 2 takes the row off this tab.
            control.Controls.OfType<TabControl>().Single().SelectedIndex = 1;
            Assert.True(Operations(viewModel).Commands[2].IsVisible);
            Assert.False(Operations(viewModel).Commands[0].IsVisible);
            Operations(viewModel).Commands[2].Execute(null);
            Assert.Empty(viewModel.DataCollection);

            // Back on tab 0, the restored row is listed again under the same Id.
            control.Controls.OfType<TabControl>().Single().SelectedIndex = 0;
            Assert.Equal(current.Id, viewModel.DataCollection.Cast<EquipmentView>().Single().Id);
        }

        [Fact]
        public void PersonEquipment_WithoutRightIN_OperationsDisabled()
        {
            // Saves the current rights and clears them; the finally block puts them back, so later
            // tests in the collection keep their rights even if an assert fails.
            var rights = Current.Rights;
            Current.Rights = "";
            try
            {
                // Uses a person without guard control, so the disabled commands cannot be
                // explained by the guarded-person refusal that ViewModelTests checks.
                var person = new UnitOfWork(false).DbSet<PersonView>().First(x => !x.IsGuardControl);
                var operations = Operations(Open(new PersonControl(), person));

                // Every command in the group must report CanExecute false with the rights string
                // empty.
                Assert.All(operations.Commands, x => Assert.False(x.CanExecute(null)));
            }
            finally
            {
                Current.Rights = rights;
            }
        }
    }
}
