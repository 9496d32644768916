/*
 * Tests the renter list. A renter is added through the card, then hidden by DeleteCommand under
 * the OnlyActive filter while still shown without it. The hidden renter must also be absent from a
 * list opened for picking. A renter of another inspectorate is seeded first, and neither list may
 * show it. RenterList answers Yes to every message; Ids returns the listed renter ids in list
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Equipment.Tests
{
    [Collection("Формы")]
    public class RenterTests
    {
        private class RenterList : EquipmentRenterDataWinForm
        {
            public override MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage image)
            {
                return MessageBoxResult.Yes;
            }
        }

        private static List<long> Ids(EquipmentRenterDataViewModel viewModel)
        {
            return viewModel.DataCollection.Cast<EquipmentRenter>().Select(x => x.Id).ToList();
        }

        [Fact]
        public void Renter_AddedThroughCardLists_DeactivatedHidesUnderOnlyActiveAndFromPicking()
        {
            var uow = new UnitOfWork(false);
            var other = uow.DbSet<Inspectorate>().Add(new Inspectorate { Code = "А" + new Random().Next(1000), Name = "Инспекция арендаторов" });
            uow.DbSet<EquipmentRenter>().Add(new EquipmentRenter { Name = "Чужой арендатор", IsActive = true, Inspectorate = other });
            uow.SaveChanges();
            FormsTests.UseNewInspectorate();
            var list = new RenterList();
            list.Execute(DataFormExecuteType.Get, null);
            var viewModel = FormDriver.ViewModel<EquipmentRenter, EquipmentRenterDataViewModel>(list);
            // When the renter card opens, the handler saves it under the given name through
            // FormDriver.SaveName.
            FormDriver.WhenOpen<EquipmentRenterEditWinForm>(card => FormDriver.SaveName(card, "Арендатор «Тест»"));

            viewModel.AddCommand.Execute(null);
            var renter = viewModel.DataCollection.Cast<EquipmentRenter>().Single();
            Assert.Equal("Арендатор «Тест»", renter.Name);

            viewModel.DataCollection.MoveCurrentTo(renter);
            // After the delete, confirmed with Yes, the renter must be gone from the active-only
            // list but still present with OnlyActive off, so it is kept and hidden rather than
            // removed.
            viewModel.DeleteCommand.Execute(null);
            var activeIds = Ids(viewModel);
            viewModel.OnlyActive = false;
            var allIds = Ids(viewModel);
            list.Close();
            var picking = new EquipmentRenterDataWinForm();
            List<long> offered = null;
            // BeginInvoke defers the read until the Shown handler has returned. The ids offered
            // for picking are then copied and the form is closed, which lets the Select call below
            // return.
            picking.Shown += (sender, e) => picking.BeginInvoke((Action)(() =>
                {
                    offered = Ids(FormDriver.ViewModel<EquipmentRenter, EquipmentRenterDataViewModel>(picking));
                    picking.Close();
                }));
            picking.Execute(DataFormExecuteType.Select, item => { });

            Assert.Empty(activeIds);
            Assert.Equal(new[] { renter.Id }, allIds);
            // Neither the hidden renter nor the other inspectorate's renter may be offered for
            // picking.
            Assert.Empty(offered);
        }
    }
}
