/*
 * Shows the equipment register: when the base asks for a view model, this class builds a
 * RegisterEquipmentDataViewModel and hands it to the grid, the bar manager and both binding
 * sources. The refresh button and an extra lookup button are routed to commands on that view
 * model.
 */
using System;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using DevExpress.XtraEditors.Controls;
using System.Diagnostics;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    public partial class RegisterEquipmentDataWinForm : FakeRegisterEquipmentDataWinForm, IDataView<Core.Data.Equipment>
    {
        /// <summary>
        /// Stays null until CreateDataViewModel runs, and both button handlers dereference it.
        /// </summary>
        private RegisterEquipmentDataViewModel _viewModel;

        IExecutableForm<Core.Data.Equipment> IDataView<Core.Data.Equipment>.EditForm
        {
            // Each access creates a new edit form.
            get { return new EquipmentEditWinForm(); }
        }

        public RegisterEquipmentDataWinForm()
        {
            InitializeComponent();
            if (dataLookUpEdit1.Properties != null)
            {
                // Keeps the designer's null text inside the Visual Studio process.
                if (Process.GetCurrentProcess().ProcessName != "devenv")
                {
                    dataLookUpEdit1.Properties.NullText = "Все";
                }

                // The handler below tells this button from the combo button by its Glyph kind.
                dataLookUpEdit1.Properties.Buttons.Add(new EditorButton() { Kind = ButtonPredefines.Glyph,Caption="Все"});
                dataLookUpEdit1.ButtonClick += (sender, e) => { if (e.Button.Kind == ButtonPredefines.Glyph)
                                                                    {
                                                                        _viewModel.AllInspectorateCommand.Execute(null);
                                                                    }};
            }

        }

        protected override IAbstractDataViewModel<EquipmentView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new RegisterEquipmentDataViewModel(this);
            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;
            // Swaps the designer's type-only data sources for live objects, so the bound filter
            // editors read and write this view model.
            inspectorateBindingSource.DataSource = _viewModel.InspectorateList;
            viewModelBindingSource.DataSource = _viewModel;
            return _viewModel;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            _viewModel.FindCommand.Execute(null);
        }

    }
}
