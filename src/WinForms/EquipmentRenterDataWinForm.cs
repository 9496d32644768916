/*
 * List form for EquipmentRenter entities that declares no members, so all of its behavior comes
 * from DictionaryDataForm.
 */
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Equipment.Views;
using IS.DaldeNia.UI.Common.WinForms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    public class EquipmentRenterDataWinForm : DictionaryDataForm<EquipmentRenter, IEquipmentMarkDataView>
    {
    }
}
