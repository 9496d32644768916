/*
 * Modal dialog for choosing a mark group. Execute fills a list from a fresh
 * EquipmentMarkGroupChangeViewModel, keeps the collection's current item in step with the
 * selection and returns MarkGroupId on OK. The callback overload loads the chosen group through
 * the DAO. Each instance can be shown only once, because Execute disposes it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.Equipment;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.WinForms.Base;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.Views;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    /// <summary>
    /// Выбор новой группы для отмеченных марок
    /// </summary>
    public class EquipmentMarkGroupChangeWinForm : AbstractWinForm, IEquipmentMarkGroupChangeViewModel
    {
        private readonly ListBox lbGroups = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name" };

        public EquipmentMarkGroupChangeWinForm()
        {
            Text = "Изменение группы марок";
            Width = 320;
            Height = 300;
            // RightToLeft flow puts the first-added Cancel button at the right edge and OK to its
            // left.
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "ОК", DialogResult = DialogResult.OK };
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOk);
            Controls.Add(lbGroups);
            Controls.Add(pnlButtons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Показывает список групп; код выбранной группы или null при отмене
        /// </summary>
        public long? Execute()
        {
            var viewModel = new EquipmentMarkGroupChangeViewModel();
            // The cast throws if an item is not an EquipmentMarkGroupTreeNode.
            lbGroups.DataSource = viewModel.EquipmentMarkGroupCollection.Cast<EquipmentMarkGroupTreeNode>().ToList();
            lbGroups.SelectedItem = viewModel.EquipmentMarkGroupCollection.CurrentItem;
            // The handler is attached after the initial selection is set, so filling the list does
            // not move the collection's current item.
            lbGroups.SelectedIndexChanged += (sender, e) => viewModel.EquipmentMarkGroupCollection.MoveCurrentTo(lbGroups.SelectedItem);
            DialogResult result = ShowDialog();
            Dispose();
            return result == DialogResult.OK ? viewModel.MarkGroupId : null;
        }

        public void Execute(ExecuteType executeType, EquipmentMarkGroup item, Action<EquipmentMarkGroup> callback, params object[] properties)
        {
            long? id = Execute();
            // executeType, item and properties are ignored. On OK the group is read by id in a new
            // UnitOfWork(false) and passed to callback; on Cancel callback is not called.
            if (id != null && callback != null)
                callback(new EquipmentMarkGroupDAO(new UnitOfWork(false)).GetById(id.Value));
        }
    }
}
