/*
 * List form for equipment marks that adds a mark-group selector and group-change and merge buttons
 * to the filter panel of the base dictionary form. CreateDataViewModel builds the view model from
 * the open parameters, binds it, and routes the combo box and both buttons to it, while the form
 * supplies selected ids and the group-change dialog. Both buttons stay hidden until
 * SetVisibleChange(true) is called.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.Views;
using IS.DaldeNia.UI.Common.WinForms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    public partial class EquipmentMarkDataWinForm : DictionaryDataForm<EquipmentMark, IEquipmentMarkDataView>, IEquipmentMarkDataView
    {
        /// <summary>
        /// Items show their Name property, and DropDownList stops the user from typing a value that
        /// is not in the group list.
        /// </summary>
        private readonly ComboBox cbMarkGroup = new ComboBox { Left = 390, Top = 7, Width = 160, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
        private readonly Button btnChangeGroup = new Button { Text = "Изменить группу", Left = 560, Top = 6, Width = 110, Visible = false };
        private readonly Button btnConcat = new Button { Text = "Объединить", Left = 675, Top = 6, Width = 90, Visible = false };

        public EquipmentMarkDataWinForm()
        {
            Text = "Марки оборудования";
            // Multi-select lets SelectedIds return several marks for a group change or a merge.
            gvData.OptionsSelection.MultiSelect = true;
            pnlFilter.Controls.AddRange(new Control[] { cbMarkGroup, btnChangeGroup, btnConcat });
        }

        public IExecutableForm<EquipmentMark> EquipmentMarkEditForm
        {
            get { return EditForm; }
        }

        public IEquipmentMarkGroupChangeViewModel MarkGroupChangeForm
        {
            // Each read creates a new dialog instance.
            get { return new EquipmentMarkGroupChangeWinForm(); }
        }

        public List<long> SelectedIds
        {
            // Maps each selected row handle to the Id of its row object, so every row must be a
            // DomainObject or the cast throws.
            get { return gvData.GetSelectedRows().Select(x => ((DomainObject)gvData.GetRow(x)).Id).ToList(); }
        }

        public void SetVisibleChange(bool isVisible)
        {
            btnChangeGroup.Visible = btnConcat.Visible = isVisible;
        }

        /// <summary>
        /// Параметры открытия: признак реестра, (не используется), коды марок для объединения
        /// </summary>
        protected override IAbstractDataViewModel<EquipmentMark> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var viewModel = new EquipmentMarkDataViewModel(executeType, this,
                properties.Length > 0 && (bool)properties[0], properties.Length > 2 ? (List<long>)properties[2] : null);
            BindViewModel(viewModel);
            cbMarkGroup.DataSource = viewModel.EquipmentMarkGroupCollection.Cast<EquipmentMarkGroup>().ToList();
            cbMarkGroup.SelectedItem = viewModel.EquipmentMarkGroupCollection.CurrentItem;
            // The handler is attached after the data source and initial item are set, so that
            // setup does not move the collection's current item.
            cbMarkGroup.SelectedIndexChanged += (sender, e) => viewModel.EquipmentMarkGroupCollection.MoveCurrentTo(cbMarkGroup.SelectedItem);
            btnChangeGroup.Click += (sender, e) => viewModel.ChangeMarkGroup();
            btnConcat.Click += (sender, e) => viewModel.ConcatMarks();
            return viewModel;
        }
    }
}
