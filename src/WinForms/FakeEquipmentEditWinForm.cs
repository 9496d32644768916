/*
 * Declares an edit form for Core.Data.Equipment that adds no members, so all of its editing
 * behaviour comes from AbstractEditWinForm.
 */
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Common.Data;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Equipment;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    public class FakeEquipmentEditWinForm : AbstractEditWinForm<Core.Data.Equipment>
    {
        /// <summary>
        /// Passes no arguments to the base constructor, so the form keeps the base's default setup.
        /// </summary>
        public FakeEquipmentEditWinForm()
            : base()
        {
        }
    }
}
