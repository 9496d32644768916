/*
 * Tests equipment view models without real forms. TestView acts as the list view, the card view
 * and the card form at once; it records each message text and each card opening, and answers every
 * message with Answer. The tests cover the ExecuteType and DataFormExecuteType aliases, refresh of
 * RangeListCollectionView, refusal of operations for a guarded person, and the mandatory-field
 * check when saving a new card.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.Views;
using Xunit;
using EquipmentEntity = IS.DaldeNia.Core.Data.Equipment;

namespace IS.DaldeNia.UI.Equipment.Tests
{
    /// <summary>
    /// Представление для тестов: запоминает сообщения и отвечает заданным результатом
    /// </summary>
    internal class TestView : IEquipmentDataView, IEquipmentEditView, IExecutableForm<EquipmentEntity>
    {
        public readonly List<string> Messages = new List<string>();
        public readonly List<ExecuteType> Opened = new List<ExecuteType>();
        public MessageBoxResult Answer = MessageBoxResult.Yes;

        /// <summary>
        /// Returns itself, so a card opened by the list view model is recorded in Opened instead of
        /// being shown.
        /// </summary>
        public IExecutableForm<EquipmentEntity> EquipmentEditForm { get { return this; } }
        public IExecutableForm<EquipmentView> EditForm { get { return null; } }

        /// <summary>
        /// Records only the execute type; the callback is never called.
        /// </summary>
        public void Execute(ExecuteType executeType, EquipmentEntity item, Action<EquipmentEntity> callback, params object[] properties)
        {
            Opened.Add(executeType);
        }

        public MessageBoxResult ShowMessage(string text, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(text);
            return Answer;
        }

        /// <summary>
        /// Drops the caption and forwards, so both overloads add to Messages and return Answer.
        /// </summary>
        public MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return ShowMessage(text, button, image);
        }
    }

    public class ViewModelTests
    {
        static ViewModelTests()
        {
            Current.Load();
        }

        [Fact]
        public void ExecuteTypeAliases_TakeTheSameBranch()
        {
            Assert.Equal(ExecuteType.Add, ExecuteType.Create);
            Assert.Equal(ExecuteType.Edit, ExecuteType.Update);
            Assert.Equal(ExecuteType.View, ExecuteType.Show);
            // View and ReadOnly must stay distinct values while the other pairs are aliases.
            Assert.NotEqual(ExecuteType.View, ExecuteType.ReadOnly);
            Assert.Equal(DataFormExecuteType.Choose, DataFormExecuteType.Select);
            Assert.Equal(DataFormExecuteType.Get, DataFormExecuteType.AdministratorEdit);
        }

        [Fact]
        public void RangeListCollectionView_RefreshKeepsCurrentItemAndSort()
        {
            var view = new RangeListCollectionView(new List<PersonView>());
            view.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
            var changed = 0;
            view.ListCollectionChanged += () => changed++;
            // Sorted by name, the first refresh gives Б (Id 2) then Я (Id 1), so GetItemAt(1)
            // makes Я the current item. After the second refresh the expected order is А, Б, Я,
            // the current item is still Id 1, the change event has fired once per refresh (2), and
            // GetForPrint returns all 3 items.
            view.Refresh(new[] { new PersonView { Id = 1, Name = "Я" }, new PersonView { Id = 2, Name = "Б" } }, null);
            view.MoveCurrentTo(view.GetItemAt(1));

            CollectionHelper.Refresh(view, new[] { new PersonView { Id = 3, Name = "А" }, new PersonView { Id = 1, Name = "Я" }, new PersonView { Id = 2, Name = "Б" } }, null);

            Assert.Equal(new[] { "А", "Б", "Я" }, view.Cast<PersonView>().Select(x => x.Name));
            Assert.Equal(1, ((PersonView)view.CurrentItem).Id);
            Assert.Equal(2, changed);
            Assert.Equal(3, view.GetForPrint().Count);
        }

        [Fact]
        public void CheckGuardControlByPerson_RefusesOperationsForGuardedPerson()
        {
            var uow = new UnitOfWork(false);
            var guarded = uow.DbSet<PersonView>().First(x => x.IsGuardControl);
            var free = uow.DbSet<PersonView>().First(x => !x.IsGuardControl);
            var view = new TestView();
            // Builds a new view model each time on the shared TestView and runs the first command
            // of its group.
            Action<PersonView> register = person => new EquipmentDataViewModel(view, person).Bars
                .SelectMany(x => x.Commands).OfType<MyGroupCommand>().Single().Commands[0].Execute(null);

            register(free);
            // A free person gets one card opening of type Create and no message.
            Assert.Equal(ExecuteType.Create, view.Opened.Single());
            Assert.Empty(view.Messages);

            // For a guarded person the card is not opened again and exactly one message is shown.
            register(guarded);
            Assert.Single(view.Opened);
            Assert.Contains("охранном контроле", view.Messages.Single());
        }

        [Fact]
        public void EquipmentEdit_CreateFromAddRefusesEmptyMandatoryFieldAndSavesFullOne()
        {
            var uow = new UnitOfWork(false);
            var person = uow.DbSet<PersonView>().First(x => !x.IsGuardControl);
            // The mark belongs to the current inspectorate so the card can take it.
            var mark = new EquipmentMark { Name = "Марка для карточки", IsActive = true, Inspectorate_Id = Current.Inspectorate_Id };
            uow.DbSet<EquipmentMark>().Add(mark);
            uow.SaveChanges();
            var view = new TestView();
            EquipmentEntity saved = null;

            // With Add, a null item and the person among the properties, the new model takes
            // Person_Id from that person.
            var model = new EquipmentEditViewModel(ExecuteType.Add, null, new object[] { person }, view);
            model.ExecutionFinished += x => saved = x;
            Assert.Equal(person.Id, model.Model.Person_Id);
            model.EquipmentMark = mark;
            model.Model.Name = "Кран";
            model.Model.IssueYear = 2010;
            model.Model.FactoryNumber = "15";
            model.SaveCommand.Execute(null);

            // Without InstallationPosition the save is refused with one message and
            // ExecutionFinished does not fire; once it is filled, the row is stored.
            Assert.Null(saved);
            Assert.Contains("обязательно", view.Messages.Single());

            model.Model.InstallationPosition = "Склад";
            model.SaveCommand.Execute(null);
            Assert.NotNull(saved);
            Assert.Equal("Кран", new UnitOfWork(false).DbSet<EquipmentEntity>().Single(x => x.Id == saved.Id).Name);
        }
    }
}
