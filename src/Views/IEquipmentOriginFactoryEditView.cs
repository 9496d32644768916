/*
 * Factory card view that also acts as a certificate list view.
 */
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Equipment.Views
{
    public interface IEquipmentOriginFactoryEditView : IEditView, IDataView<EquipmentCertificate>
    {
    }
}
