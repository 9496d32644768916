using System.Windows.Forms;
using DevExpress.XtraBars;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.Views;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    /// <summary>
    /// Карточка завода-изготовителя: поля завода, его сертификаты (с марками выбранного сертификата) и марки завода
    /// </summary>
    public class EquipmentOriginFactoryEditWinForm : DictionaryEditForm<EquipmentOriginFactory>, IEquipmentOriginFactoryEditView
    {
        private readonly Button btnSaveFactory = new Button { Text = "Сохранить завод", Width = 120, Anchor = AnchorStyles.Right };
        private readonly TabControl tcFactory = new TabControl { Dock = DockStyle.Fill };
        private readonly DataBarManager bmCertificate = new DataBarManager();
        private readonly DataGridControl gcCertificate = new DataGridControl { Dock = DockStyle.Fill };
        private readonly DataGridControl gcCertificateMark = new DataGridControl { Dock = DockStyle.Bottom, Height = 120 };
        private readonly DataGridControl gcMark = new DataGridControl { Dock = DockStyle.Fill };

        public EquipmentOriginFactoryEditWinForm()
        {
            Text = "Завод-изготовитель";
            AddField("Наименование", "Name", new DataTextEdit()).SetMandatory();
            AddField("Адрес", "Address", new DataTextEdit());
            AddCheck("Импорт", "IsImport");
            AddCheck("Действующий", "IsActive");
            pnlFields.Controls.Add(new Label());
            pnlFields.Controls.Add(btnSaveFactory);

            var barCertificate = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top };
            var barDockControlTop = new BarDockControl { Dock = DockStyle.Top };
            bmCertificate.Bars.Add(barCertificate);
            bmCertificate.DockControls.Add(barDockControlTop);
            bmCertificate.Form = this;
            bmCertificate.EndInit();
            AddGrid(gcCertificate, "Name", "Наименование", "Number", "Номер", "IssueDate", "Дата выдачи",
                    "ExpirationDate", "Действителен до", "IsActive", "Действующий");
            AddGrid(gcCertificateMark, "Name", "Марки сертификата");
            AddGrid(gcMark, "Name", "Наименование");
            var tpCertificate = new TabPage("Сертификаты");
            tpCertificate.Controls.AddRange(new Control[] { gcCertificate, gcCertificateMark, barDockControlTop });
            var tpMark = new TabPage("Марки");
            tpMark.Controls.Add(gcMark);
            tcFactory.TabPages.AddRange(new[] { tpCertificate, tpMark });
            Controls.Add(tcFactory);
            tcFactory.BringToFront();
            Width = 700;
            Height = 560;
        }

        private static void AddGrid(DataGridControl grid, params string[] fieldsAndCaptions)
        {
            var view = new DataGridView();
            grid.MainView = view;
            grid.ViewCollection.Add(view);
            view.GridControl = grid;
            view.AddColumns(fieldsAndCaptions);
        }

        /// <summary>
        /// Карточка сертификата завода
        /// </summary>
        public IExecutableForm<EquipmentCertificate> EditForm
        {
            get { return new EquipmentCertificateEditWinForm(); }
        }

        protected override IAbstractEditViewModel<EquipmentOriginFactory> CreateEditViewModel(ExecuteType executeType, EquipmentOriginFactory item, object[] properties)
        {
            var viewModel = Bind(new EquipmentOriginFactoryEditViewModel(executeType, item, null, this));
            EquipmentCertificateDataViewModel certificates = viewModel.equipmentCertificateDataViewModel;
            bmCertificate.ViewModel = certificates;
            gcCertificate.ViewModel = certificates;
            gcCertificateMark.DataCollection = certificates.EquipmentMarkCollection;
            gcMark.DataCollection = viewModel.EquipmentMarkCollection;
            btnSaveFactory.Visible = !viewModel.IsReadOnly;
            btnSaveFactory.Click += (sender, e) =>
                {
                    Validate();
                    viewModel.SaveFactoryCommand.Execute(null);
                };
            BindingHelper.Bind(tcFactory, "Enabled", viewModel, "AddFactory");
            return viewModel;
        }
    }
}
