/*
 * Drives the marks list and the mark card. NewGroup and NewMark commit at once through the
 * caller's unit of work. Open loads and shows a MarkList, picks a group in its combo box and
 * selects grid rows, and the list commands then act on those rows; Ids reads the list back as
 * sorted Ids. The tests cover group and active filtering, adding a mark to the chosen group, and
 * moving and joining selected marks. They also cover the mark card's factories, default factory
 * and certificates, including the refusal to remove a certificate that another mark also holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.Equipment;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Equipment.Tests
{
    [Collection("Формы")]
    public class MarkTests
    {
        /// <summary>
        /// Derives from the list form, so WhenOpen with the exact type EquipmentMarkDataWinForm
        /// matches only the picking list that Join opens, never this one.
        /// </summary>
        private class MarkList : EquipmentMarkDataWinForm
        {
            public override MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage image)
            {
                return MessageBoxResult.Yes;
            }
        }

        private class MarkCard : EquipmentMarkEditWinForm
        {
            /// <summary>
            /// Collects message texts so a test can assert on the refusal the card shows.
            /// </summary>
            public readonly List<string> Messages = new List<string>();

            public override MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage image)
            {
                Messages.Add(text);
                // Returns OK instead of showing a dialog, so the card's steps carry on after the
                // message.
                return MessageBoxResult.OK;
            }
        }

        private static EquipmentMarkGroup NewGroup(UnitOfWork uow)
        {
            // DbSet.Add returns the added entity; the random suffix is a number from 0 to 99999.
            var group = uow.DbSet<EquipmentMarkGroup>().Add(new EquipmentMarkGroup { Name = "Группа " + new Random().Next(100000) });
            uow.SaveChanges();
            return group;
        }

        private static EquipmentMark NewMark(UnitOfWork uow, Inspectorate inspectorate, EquipmentMarkGroup group, bool isActive = true)
        {
            // Linked to the inspectorate by key and to the group by reference.
            var mark = uow.DbSet<EquipmentMark>().Add(new EquipmentMark { Name = "Марка списка", Inspectorate_Id = inspectorate.Id, EquipmentMarkGroup = group, IsActive = isActive });
            uow.SaveChanges();
            return mark;
        }

        /// <summary>
        /// Открывает список марок, выбирает группу и выделяет в таблице марки marks
        /// </summary>
        private static EquipmentMarkDataViewModel Open(MarkList list, EquipmentMarkGroup group, params EquipmentMark[] marks)
        {
            list.Execute(DataFormExecuteType.Get, null);
            // Shown without a modal loop, so control returns to the test at once.
            list.Show();
            var viewModel = FormDriver.ViewModel<EquipmentMark, EquipmentMarkDataViewModel>(list);
            var groups = FormDriver.Find<ComboBox>(list).Single();
            // The selected item has to be the instance from the combo box's data source, found by
            // Id; the tests show that choosing it filters the list to that group.
            groups.SelectedItem = ((IEnumerable<EquipmentMarkGroup>)groups.DataSource).Single(x => x.Id == group.Id);
            // Every row is set: rows of the given marks are selected and all others cleared, so no
            // row stays selected when marks is empty.
            foreach (DataGridViewRow row in FormDriver.Find<System.Windows.Forms.DataGridView>(list).Single().Rows)
                row.Selected = marks.Any(x => x.Id == ((DomainObject)row.DataBoundItem).Id);
            return viewModel;
        }

        private static List<long> Ids(EquipmentMarkDataViewModel viewModel)
        {
            // Sorted, so the comparisons do not depend on the list's row order.
            return viewModel.DataCollection.Cast<DomainObject>().Select(x => x.Id).OrderBy(x => x).ToList();
        }

        [Fact]
        public void MarksList_FiltersByGroupAndOnlyActive_AddsMarkToCurrentGroup()
        {
            var inspectorate = FormsTests.UseNewInspectorate();
            var uow = new UnitOfWork(false);
            var group = NewGroup(uow);
            var active = NewMark(uow, inspectorate, group);
            var inactive = NewMark(uow, inspectorate, group, false);
            // Belongs to the same inspectorate but a second group, so it should appear only under
            // "Все".
            var elsewhere = NewMark(uow, inspectorate, NewGroup(uow));
            var list = new MarkList();
            var viewModel = Open(list, group);
            // Only the active mark is expected at first, so OnlyActive starts switched on.
            var ofGroup = Ids(viewModel);
            viewModel.OnlyActive = false;
            var withInactive = Ids(viewModel);
            // The card opened by AddCommand is expected to put the new mark in the group chosen in
            // the list.
            FormDriver.WhenOpen<EquipmentMarkEditWinForm>(card => FormDriver.SaveName(card, "Новая марка группы"));
            viewModel.AddCommand.Execute(null);
            var added = new UnitOfWork(false).DbSet<EquipmentMark>().Single(x => x.Inspectorate_Id == inspectorate.Id && x.Name == "Новая марка группы");
            var withAdded = Ids(viewModel);
            var groups = FormDriver.Find<ComboBox>(list).Single();
            // The "Все" entry of the combo box removes the group filter and brings in the mark of
            // the other group too.
            groups.SelectedItem = ((IEnumerable<EquipmentMarkGroup>)groups.DataSource).Single(x => x.Name == "Все");
            var all = Ids(viewModel);
            list.Close();
            // A second list, opened without choosing a group, checks that adding still works
            // there.
            var opened = new MarkList();
            opened.Execute(DataFormExecuteType.Get, null);
            opened.Show();
            FormDriver.WhenOpen<EquipmentMarkEditWinForm>(card => FormDriver.SaveName(card, "Марка при открытии"));
            FormDriver.ViewModel<EquipmentMark, EquipmentMarkDataViewModel>(opened).AddCommand.Execute(null);
            opened.Close();

            Assert.Equal(new[] { active.Id }, ofGroup);
            Assert.Equal(new[] { active.Id, inactive.Id }, withInactive);
            Assert.Equal(group.Id, added.EquipmentMarkGroup_Id);
            Assert.Contains(added.Id, withAdded);
            Assert.Equal(new[] { active.Id, inactive.Id, elsewhere.Id, added.Id }, all);
            Assert.True(new UnitOfWork(false).DbSet<EquipmentMark>().Any(x => x.Inspectorate_Id == inspectorate.Id && x.Name == "Марка при открытии"));
        }

        [Fact]
        public void ChangeGroup_MovesSelectedMarksToPickedGroup_NotWhenSwitchedBackToAll()
        {
            var inspectorate = FormsTests.UseNewInspectorate();
            var uow = new UnitOfWork(false);
            var group = NewGroup(uow);
            var target = NewGroup(uow);
            var first = NewMark(uow, inspectorate, group);
            var second = NewMark(uow, inspectorate, group);
            var staying = NewMark(uow, inspectorate, group);
            var list = new MarkList();
            Open(list, group, first, second);
            Action<bool> change = backToAll => FormDriver.WhenOpen<EquipmentMarkGroupChangeWinForm>(dialog =>
                {
                    var groups = FormDriver.Find<ListBox>(dialog).Single();
                    groups.SelectedItem = groups.Items.Cast<EquipmentMarkGroupTreeNode>().Single(x => x.Id == target.Id);
                    if (backToAll)
                    {
                        var closer = new Timer { Interval = 50 };
                        // Message boxes appear as forms of a type nested in MessageBox; this timer
                        // closes each visible one and disposes itself once it finds one, so a box
                        // raised while switching back does not block the dialog.
                        closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.GetType().DeclaringType == typeof(System.Windows.Forms.MessageBox)).ToList().ForEach(x => { closer.Dispose(); x.Close(); });
                        closer.Start();
                        // With "Все" left selected when OK is pressed, nothing is expected to
                        // move, as the count below checks.
                        groups.SelectedItem = groups.Items.Cast<EquipmentMarkGroupTreeNode>().Single(x => x.Name == "Все");
                    }
                    FormDriver.Click(dialog, "ОК");
                });

            // Each change call only arms the handler; the click on the list is what opens the
            // dialog.
            change(true);
            FormDriver.Click(list, "Изменить группу");
            Assert.Equal(0, new UnitOfWork(false).DbSet<EquipmentMark>().Count(x => x.EquipmentMarkGroup.Id == target.Id));
            change(false);
            FormDriver.Click(list, "Изменить группу");
            list.Close();

            var marks = new UnitOfWork(false).DbSet<EquipmentMark>();
            Assert.Equal(2, marks.Count(x => x.EquipmentMarkGroup.Id == target.Id && (x.Id == first.Id || x.Id == second.Id)));
            Assert.Equal(group.Id, marks.Single(x => x.Id == staying.Id).EquipmentMarkGroup.Id);
        }

        [Fact]
        public void Join_MovesEquipmentOfSelectedMarksToPickedOne()
        {
            var inspectorate = FormsTests.UseNewInspectorate();
            var uow = new UnitOfWork(false);
            var group = NewGroup(uow);
            var main = NewMark(uow, inspectorate, group);
            var joined = NewMark(uow, inspectorate, group);
            // The equipment belongs to the mark that will be joined into main.
            var equipment = uow.DbSet<Core.Data.Equipment>().Add(new Core.Data.Equipment
                {
                    Name = "Качели", IssueYear = 2010, FactoryNumber = "К-1", InstallationPosition = "Парк",
                    Inspectorate_Id = inspectorate.Id, EquipmentMark = joined, UploadDate = DateTime.Now
                });
            uow.SaveChanges();
            var list = new MarkList();
            // Both marks are selected, so the join should offer exactly these two to pick from.
            var viewModel = Open(list, group, main, joined);
            List<long> offered = null;
            FormDriver.WhenOpen<EquipmentMarkDataWinForm>(picking =>
                {
                    var marks = FormDriver.ViewModel<EquipmentMark, EquipmentMarkDataViewModel>(picking);
                    offered = Ids(marks);
                    // The mark picked in the second list is the one that keeps the equipment.
                    marks.DataCollection.MoveCurrentTo(marks.DataCollection.Cast<DomainObject>().Single(x => x.Id == main.Id));
                    FormDriver.Click(picking, "Выбрать");
                });

            FormDriver.Click(list, "Объединить");
            var left = Ids(viewModel);
            list.Close();

            Assert.Equal(new[] { main.Id, joined.Id }, offered);
            Assert.Equal(main.Id, new UnitOfWork(false).DbSet<Core.Data.Equipment>().Single(x => x.Id == equipment.Id).EquipmentMark_Id);
            // The joined mark is expected to disappear from the list.
            Assert.Equal(new[] { main.Id }, left);
        }

        [Fact]
        public void MarkCard_SavesMarkAddsFactoryAndSetsItDefault()
        {
            var inspectorate = FormsTests.UseNewInspectorate();
            var uow = new UnitOfWork(false);
            var factory = new EquipmentOriginFactory("Завод марки", "Адрес", true, false, inspectorate.Id, inspectorate);
            uow.DbSet<EquipmentOriginFactory>().Add(factory);
            var certificate = uow.DbSet<EquipmentCertificate>().Add(new EquipmentCertificate { Name = "Сертификат марки", EquipmentOriginFactory = factory, IsActive = true });
            // A single SaveChanges commits the factory and its certificate together.
            uow.SaveChanges();
            // Any existing group will do; it is passed to the card as the extra argument of
            // Execute.
            var group = uow.DbSet<EquipmentMarkGroup>().First();
            var card = new EquipmentMarkEditWinForm();
            var shownDefault = false;
            List<long> shownCertificates = null;
            card.Shown += (sender, e) => card.BeginInvoke((Action)(() =>
                {
                    FormDriver.Find<DataTextEdit>(card).First().EditValue = "Марка «Тест»";
                    // Saves the mark first; the factory and certificate steps below work on the
                    // stored mark.
                    FormDriver.Click(card, "Сохранить марку");
                    FormDriver.WhenOpen<EquipmentOriginFactoryDataWinForm>(list =>
                        {
                            var factories = FormDriver.ViewModel<EquipmentOriginFactory, EquipmentOriginFactoryDataViewModel>(list);
                            factories.DataCollection.MoveCurrentTo(factories.DataCollection.Cast<EquipmentOriginFactory>().Single(x => x.Id == factory.Id));
                            FormDriver.Click(list, "Выбрать");
                        });
                    // The first grid that has a view model is taken as the mark's factory grid.
                    var markFactories = (EquipmentMarkEditViewModel.EquipmentMarkOriginFactoryDataViewModel)FormDriver.Find<DataGridControl>(card).First(x => x.ViewModel != null).ViewModel;
                    // The first command of the first bar adds a factory through the list armed
                    // above.
                    markFactories.Bars[0].Commands[0].Execute(null);
                    markFactories.DataCollection.MoveCurrentToFirst();
                    FormDriver.Click(card, "По умолчанию");
                    // Read right after pressing the default button, to check that the grid shows
                    // the change.
                    shownDefault = markFactories.DataCollection.Cast<EquipmentMarkOriginFactory>().Single().IsDefault;
                    // Выбрать takes the current row of the certificate list, which the assertion
                    // expects to be this factory's certificate.
                    FormDriver.WhenOpen<EquipmentCertificateDataWinForm>(list => FormDriver.Click(list, "Выбрать"));
                    markFactories.BarsCertificate[0].Commands[0].Execute(null);
                    shownCertificates = FormDriver.Field<DataGridControl>(card, "gcCertificate").DataCollection.Cast<EquipmentMarkOriginFactoryCertificate>().Select(x => x.EquipmentCertificate_Id).ToList();
                    FormDriver.Click(card, "Отмена");
                }));

            card.Execute(ExecuteType.Add, null, null, group);

            var saved = new UnitOfWork(false).DbSet<EquipmentMarkOriginFactory>().Single(x => x.EquipmentOriginFactory_Id == factory.Id);
            Assert.Equal("Марка «Тест»", saved.EquipmentMark.Name);
            // The default flag is found in the database even though the card was closed with
            // Отмена.
            Assert.True(saved.IsDefault);
            Assert.True(shownDefault);
            Assert.Equal(new[] { certificate.Id }, shownCertificates);
        }

        [Fact]
        public void MarkCard_RemovingCertificateAnotherMarkUses_Refused_FactoryCardListsItsMarks()
        {
            var inspectorate = FormsTests.UseNewInspectorate();
            var uow = new UnitOfWork(false);
            var group = NewGroup(uow);
            var factory = uow.DbSet<EquipmentOriginFactory>().Add(new EquipmentOriginFactory("Завод", "Адрес", true, false, inspectorate.Id, inspectorate));
            var certificate = uow.DbSet<EquipmentCertificate>().Add(new EquipmentCertificate { Name = "Общий сертификат", EquipmentOriginFactory = factory, IsActive = true });
            // NewMark calls SaveChanges on the same unit of work, which also commits the factory
            // and certificate added above; the links added in the loop wait for the SaveChanges
            // after it.
            var marks = new[] { NewMark(uow, inspectorate, group), NewMark(uow, inspectorate, group) };
            foreach (var mark in marks)
            {
                var markFactory = uow.DbSet<EquipmentMarkOriginFactory>().Add(new EquipmentMarkOriginFactory(false, mark, factory));
                // Both marks now hold the same certificate, each through its own link to the
                // factory.
                uow.DbSet<EquipmentMarkOriginFactoryCertificate>().Add(new EquipmentMarkOriginFactoryCertificate(markFactory, certificate));
            }
            uow.SaveChanges();
            var card = new MarkCard();
            card.Shown += (sender, e) => card.BeginInvoke((Action)(() =>
                {
                    var factories = (EquipmentMarkEditViewModel.EquipmentMarkOriginFactoryDataViewModel)FormDriver.Find<DataGridControl>(card).First(x => x.ViewModel != null).ViewModel;
                    factories.DataCollection.MoveCurrentToFirst();
                    factories.EquipmentCertificateCollection.MoveCurrentToFirst();
                    // The second command of the certificate bar is the removal; the card is
                    // expected to refuse it because the other mark holds the same certificate.
                    factories.BarsCertificate[0].Commands[1].Execute(null);
                    FormDriver.Click(card, "Отмена");
                }));

            // Copied to a local variable so the query filters on a plain value.
            var firstId = marks[0].Id;
            card.Execute(ExecuteType.Edit, new UnitOfWork(false).DbSet<EquipmentMark>().Single(x => x.Id == firstId), null);

            Assert.Contains("Удаление невозможно", card.Messages.Single());
            // Both links remain, so nothing was removed.
            Assert.Equal(2, new UnitOfWork(false).DbSet<EquipmentMarkOriginFactoryCertificate>().Count(x => x.EquipmentCertificate_Id == certificate.Id));

            var factoryCard = new EquipmentOriginFactoryEditWinForm();
            List<long> shownMarks = null;
            factoryCard.Shown += (sender, e) => factoryCard.BeginInvoke((Action)(() =>
                {
                    // The private grid field gcCertificateMark is read through reflection; it
                    // should list every mark that holds the factory's certificate.
                    shownMarks = FormDriver.Field<DataGridControl>(factoryCard, "gcCertificateMark").DataCollection.Cast<EquipmentMark>().Select(x => x.Id).ToList();
                    FormDriver.Click(factoryCard, "Отмена");
                }));
            factoryCard.Execute(ExecuteType.Edit, new UnitOfWork(false).DbSet<EquipmentOriginFactory>().Single(x => x.Id == factory.Id), null);
            // Both sides are sorted because the grid's row order is not under test.
            Assert.Equal(marks.Select(x => x.Id).OrderBy(x => x), shownMarks.OrderBy(x => x));
        }
    }
}
