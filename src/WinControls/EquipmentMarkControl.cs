/*
 * Dictionary control that ties EquipmentMark entities to the EquipmentMarkDataWinForm list form
 * and the EquipmentMarkDAO data access class. It declares no members, so all of its behavior comes
 * from the DictionaryControl base.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms.Base;
using IS.DaldeNia.UI.Equipment.WinForms;
using IS.DaldeNia.DAL.Equipment;
using Microsoft.Office.Interop.Excel;
using DevExpress.XtraGrid;
using _excel = Microsoft.Office.Interop.Excel;

namespace IS.DaldeNia.UI.Equipment.WinControls
{
    public class EquipmentMarkControl : DictionaryControl<EquipmentMark, EquipmentMarkDataWinForm, EquipmentMarkDAO>
    {
    }
}
