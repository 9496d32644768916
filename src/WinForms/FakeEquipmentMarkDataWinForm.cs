/*
 * Declares a form type for EquipmentMark data that adds nothing to its generic base class.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    public class FakeEquipmentMarkDataWinForm : AbstractDataWinForm<EquipmentMark>
    {
        /// <summary>
        /// Runs only the base class's parameterless constructor.
        /// </summary>
        public FakeEquipmentMarkDataWinForm()
        {
        }
    }
}
