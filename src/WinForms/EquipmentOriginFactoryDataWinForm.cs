/*
 * Lists origin factories. Unlike the certificate centre list, it builds its own view model from
 * the open mode, this form and the raw open parameters, then lets the base BindViewModel attach
 * it.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Equipment.ViewModels;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    public class EquipmentOriginFactoryDataWinForm : DictionaryDataForm<EquipmentOriginFactory, IDataView<EquipmentOriginFactory>>
    {
        public EquipmentOriginFactoryDataWinForm()
        {
            Text = "Заводы-изготовители";
        }

        protected override IAbstractDataViewModel<EquipmentOriginFactory> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var viewModel = new EquipmentOriginFactoryDataViewModel(executeType, this, properties);
            BindViewModel(viewModel);
            return viewModel;
        }
    }
}
