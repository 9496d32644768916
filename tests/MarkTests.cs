using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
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
        [Fact]
        public void MarkCard_SavesMarkAddsFactoryAndSetsItDefault()
        {
            var inspectorate = FormsTests.UseNewInspectorate();
            var uow = new UnitOfWork(false);
            var factory = new EquipmentOriginFactory("Завод марки", "Адрес", true, false, inspectorate.Id, inspectorate);
            uow.DbSet<EquipmentOriginFactory>().Add(factory);
            uow.SaveChanges();
            var group = uow.DbSet<EquipmentMarkGroup>().First();
            var card = new EquipmentMarkEditWinForm();
            card.Shown += (sender, e) => card.BeginInvoke((Action)(() =>
                {
                    FormDriver.Find<DataTextEdit>(card).First().EditValue = "Марка «Тест»";
                    FormDriver.Click(card, "Сохранить марку");
                    FormDriver.WhenOpen<EquipmentOriginFactoryDataWinForm>(list =>
                        {
                            var factories = FormDriver.ViewModel<EquipmentOriginFactory, EquipmentOriginFactoryDataViewModel>(list);
                            factories.DataCollection.MoveCurrentTo(factories.DataCollection.Cast<EquipmentOriginFactory>().Single(x => x.Id == factory.Id));
                            FormDriver.Click(list, "Выбрать");
                        });
                    var markFactories = (EquipmentMarkEditViewModel.EquipmentMarkOriginFactoryDataViewModel)FormDriver.Find<DataGridControl>(card).First(x => x.ViewModel != null).ViewModel;
                    markFactories.Bars[0].Commands[0].Execute(null);
                    markFactories.DataCollection.MoveCurrentToFirst();
                    FormDriver.Click(card, "По умолчанию");
                    FormDriver.Click(card, "Отмена");
                }));

            card.Execute(ExecuteType.Add, null, null, group);

            var saved = new UnitOfWork(false).DbSet<EquipmentMarkOriginFactory>().Single(x => x.EquipmentOriginFactory_Id == factory.Id);
            Assert.Equal("Марка «Тест»", saved.EquipmentMark.Name);
            Assert.True(saved.IsDefault);
        }
    }
}
