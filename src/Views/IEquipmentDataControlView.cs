/*
 * Equipment data view extended with the index of its selected tab.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Equipment.Views
{
    public interface IEquipmentDataControlView : IEquipmentDataView
    {
        int SelectedTabIndex { get; }
    }
}
