/*
 * Runs an edit card and a list form through their Execute entry points. Each test hooks Shown and
 * uses BeginInvoke so its steps run once the form is on screen. Execute blocks until the form
 * closes, so the assertions after it see the outcome. UseNewInspectorate, which the other form
 * test classes also call, commits a fresh inspectorate and makes it current through
 * Current.SetInspectorate.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Equipment.Tests
{
    /// <summary>
    /// Формы списка и карточки (под Xvfb), через Execute
    /// </summary>
    [Collection("Формы")]
    public class FormsTests
    {
        /// <summary>
        /// Карточка арендатора поверх модели представления первой версии
        /// </summary>
        private class RenterCard : AbstractEditWinForm<EquipmentRenter>
        {
            /// <summary>
            /// Set when the base form asks for its view model, so the test can reach Model and
            /// SaveCommand.
            /// </summary>
            public EquipmentRenterEditViewModel ViewModel;

            protected override IAbstractEditViewModel<EquipmentRenter> CreateEditViewModel(ExecuteType executeType, EquipmentRenter item, object[] properties)
            {
                return ViewModel = new EquipmentRenterEditViewModel(executeType, item, this);
            }
        }

        internal static Inspectorate UseNewInspectorate()
        {
            var uow = new UnitOfWork(false);
            // A new Random is created on each call; the code is the letter prefix plus a number
            // from 0 to 999.
            var inspectorate = new Inspectorate { Code = "Ф" + new Random().Next(1000), Name = "Инспекция форм" };
            uow.DbSet<Inspectorate>().Add(inspectorate);
            uow.SaveChanges();
            // Each test calls this before opening forms, so the forms work under the inspectorate
            // that was just committed.
            Current.SetInspectorate(inspectorate);
            return inspectorate;
        }

        [Fact]
        public void EditForm_Add_SavesThroughViewModelAndCallsBack()
        {
            UseNewInspectorate();
            var form = new RenterCard();
            form.Shown += (sender, e) => form.BeginInvoke((Action)(() =>
                {
                    form.ViewModel.Model.Name = "ООО «Аренда»";
                    form.ViewModel.SaveCommand.Execute(null);
                }));
            EquipmentRenter saved = null;

            form.Execute(ExecuteType.Add, null, item => saved = item);

            // Saving is expected to close and dispose the card and to pass the saved renter to the
            // callback.
            Assert.True(form.IsDisposed);
            Assert.NotNull(saved);
            Assert.Equal("ООО «Аренда»", new UnitOfWork(false).DbSet<EquipmentRenter>().Single(x => x.Id == saved.Id).Name);
        }

        [Fact]
        public void DataForm_Choose_HandsChosenRowToCallback()
        {
            var inspectorate = UseNewInspectorate();
            var uow = new UnitOfWork(false);
            var renter = new EquipmentRenter { Name = "Выбираемый", IsActive = true, Inspectorate_Id = inspectorate.Id };
            uow.DbSet<EquipmentRenter>().Add(renter);
            uow.SaveChanges();
            var form = new EquipmentRenterDataWinForm();
            form.Shown += (sender, e) => form.BeginInvoke((Action)(() =>
                {
                    // Uses the same reflection as FormDriver.ViewModel, but casts to the
                    // interface.
                    var viewModel = (IAbstractDataViewModel<EquipmentRenter>)typeof(AbstractDataWinForm<EquipmentRenter>)
                        .GetProperty("DataViewModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    viewModel.DataCollection.MoveCurrentTo(viewModel.DataCollection.Cast<EquipmentRenter>().Single(x => x.Id == renter.Id));
                    // The button is searched for only in panels that sit directly on the form.
                    form.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "Выбрать").PerformClick();
                }));
            EquipmentRenter chosen = null;

            form.Execute(DataFormExecuteType.Choose, item => chosen = item);

            Assert.Equal(renter.Id, chosen.Id);
        }
    }
}
