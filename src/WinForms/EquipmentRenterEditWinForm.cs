/*
 * Renter card with no fields of its own, so Bind adds the default name, address and active fields.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    public class EquipmentRenterEditWinForm : DictionaryEditForm<EquipmentRenter>
    {
        public EquipmentRenterEditWinForm()
        {
            Text = "Арендатор";
        }
    }
}
