/*
 * Shows the equipment of one person as a toolbar, a tab strip and a grid. CreateDataViewModel
 * builds one EquipmentDataViewModel that both the toolbar and the grid use, and tab changes are
 * forwarded to it as the archive flag.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.Views;
using IS.DaldeNia.UI.Equipment.WinForms;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;

namespace IS.DaldeNia.UI.Equipment.WinControls
{
    /// <summary>
    /// Оборудование поднадзорного лица: панель операций, вкладки «Текущее»/«Архив», таблица оборудования
    /// </summary>
    public class EquipmentDataWinControl : FakeEquipmentDataWinControl, IEquipmentDataControlView
    {
        private readonly DataBarManager bmData;
        private readonly TabControl tcArchive;
        private readonly DataGridControl gcData;
        private readonly DataGridView gvData;
        private EquipmentDataViewModel _viewModel;

        public EquipmentDataWinControl()
        {
            bmData = new DataBarManager(new System.ComponentModel.Container());
            var barDockControlTop = new BarDockControl { Dock = DockStyle.Top };
            bmData.Bars.Add(new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top, Text = "Tools" });
            bmData.DockControls.Add(barDockControlTop);
            bmData.Form = this;
            bmData.EndInit();

            // At 22 pixels high only the tab headers show. The tabs act as a switch over the
            // single grid below them and hold no content of their own.
            tcArchive = new TabControl { Dock = DockStyle.Top, Height = 22 };
            tcArchive.TabPages.Add("Текущее");
            tcArchive.TabPages.Add("Архив");
            tcArchive.SelectedIndexChanged += (sender, e) =>
                {
                    // Relies on CreateDataViewModel having set _viewModel. IsArchive is set before
                    // SelectedTabIndexChanged so that the view model reads the new mode.
                    _viewModel.IsArchive = SelectedTabIndex == 1;
                    _viewModel.SelectedTabIndexChanged();
                };

            gcData = new DataGridControl { Dock = DockStyle.Fill };
            gvData = new DataGridView();
            gcData.MainView = gvData;
            gcData.ViewCollection.Add(gvData);
            gvData.GridControl = gcData;
            // Arguments are field/caption pairs, giving ten columns.
            gvData.AddColumns(
                "MarkGroupName", "Тип", "MarkName", "Марка", "Name", "Наименование", "FactoryNumber", "Заводской номер",
                "IssueYear", "Год выпуска", "InstallationPosition", "Место установки", "InventoryNumber", "Инвентарный номер",
                "UploadDate", "Дата внесения информации", "ArchiveDate", "Дата снятия с учёта", "InspectorateCode", "Код инсп.");

            // Docking runs from the last-added control, so the toolbar goes to the very top, the
            // tabs sit under it and the grid fills the rest.
            Controls.Add(gcData);
            Controls.Add(tcArchive);
            Controls.Add(barDockControlTop);
        }

        /// <summary>
        /// Выбранная вкладка: 0 - текущее оборудование, 1 - архив
        /// </summary>
        public int SelectedTabIndex
        {
            get { return tcArchive.SelectedIndex; }
        }

        /// <summary>
        /// Карточка оборудования
        /// </summary>
        public virtual IExecutableForm<Core.Data.Equipment> EquipmentEditForm
        {
            // Each read returns a new card, and subclasses may override it.
            get { return new EquipmentEditWinForm(); }
        }

        /// <summary>
        /// Создаёт модель представления оборудования лица, переданного в properties[0]
        /// </summary>
        protected override IAbstractDataViewModel<EquipmentView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            // properties[0] must be a PersonView or the cast throws. executeType is not used here.
            _viewModel = new EquipmentDataViewModel(this, (PersonView)properties[0]);
            bmData.ViewModel = _viewModel;
            gcData.ViewModel = _viewModel;
            return _viewModel;
        }
    }
}
