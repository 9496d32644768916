/*
 * View contract for the equipment mark list: edit and group-change forms, ids of the selected
 * rows, and a toggle for the group-change controls.
 */
using System.Collections.Generic;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Equipment.Views
{
    public interface IEquipmentMarkDataView : IDataView<EquipmentMark>
    {
        IExecutableForm<EquipmentMark> EquipmentMarkEditForm { get; }

        IEquipmentMarkGroupChangeViewModel MarkGroupChangeForm { get; }

        List<long> SelectedIds { get;}

        void SetVisibleChange(bool isVisible);
    }
}
