/*
 * Data control over EquipmentView rows that declares no members of its own.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.Equipment.WinControls
{
    public class FakeEquipmentDataWinControl : AbstractDataWinControl<EquipmentView>
    {
    }
}
