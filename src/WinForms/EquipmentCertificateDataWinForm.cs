/*
 * Lists the certificates of one origin factory. It adds three columns to the base grid and builds
 * its view model from the factory and the open parameters before the base BindViewModel attaches
 * it.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Equipment.ViewModels;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    public class EquipmentCertificateDataWinForm : DictionaryDataForm<EquipmentCertificate, IDataView<EquipmentCertificate>>
    {
        public EquipmentCertificateDataWinForm()
        {
            Text = "Сертификаты";
            gvData.AddColumns("Name", "Наименование", "Number", "Номер", "ExpirationDate", "Действителен до");
        }

        /// <summary>
        /// Параметры открытия: завод-изготовитель, "Active" - только действующие сертификаты
        /// </summary>
        protected override IAbstractDataViewModel<EquipmentCertificate> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            // properties[0] must be an EquipmentOriginFactory. The whole array is passed on as
            // well, so later entries also reach the view model.
            var viewModel = new EquipmentCertificateDataViewModel(this, (EquipmentOriginFactory)properties[0], executeType, properties);
            BindViewModel(viewModel);
            return viewModel;
        }
    }
}
