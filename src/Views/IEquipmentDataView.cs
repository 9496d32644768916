/*
 * Data view over EquipmentView rows that also exposes a form for editing one Equipment.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Equipment.Views
{
    public interface IEquipmentDataView : IDataView<EquipmentView>
    {
        IExecutableForm<Core.Data.Equipment> EquipmentEditForm { get; }
    }
}
