/*
 * Edit view for an equipment mark that also acts as a data view for its origin factories and
 * factory certificates, and exposes list and edit forms for certificates and origin factories.
 */
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Equipment.Views
{
    public interface IEquipmentMarkEditView : IEditView, IDataView<EquipmentMarkOriginFactory>, IDataView<EquipmentMarkOriginFactoryCertificate>
    {
        IExecutableDataForm<EquipmentCertificate> EquipmentCertificateDataWinForm { get; }
        IExecutableDataForm<EquipmentOriginFactory> EquipmentOriginFactoryDataWinForm { get; }

        IExecutableForm<EquipmentOriginFactory> EquipmentOriginFactoryEditWinForm { get; }
        IExecutableForm<EquipmentCertificate> EquipmentCertificateEditWinForm { get; }
    }
}
