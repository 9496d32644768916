/*
 * Origin factory card: the factory's fields with their own save button, and a tab area with the
 * factory's certificates (the marks of the chosen certificate below them) and its marks.
 * CreateEditViewModel binds the fields via Bind and wires the lists to the view model's
 * certificate data view model and mark collection. It keeps the tabs disabled while AddFactory is
 * false. EditForm gives the certificate list a fresh certificate card on each read.
 */
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.Views;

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
        private readonly DataGridControl gcCertificate = new DataGridControl();
        private readonly DataGridControl gcCertificateMark = new DataGridControl();
        private readonly DataGridControl gcMark = new DataGridControl();

        public EquipmentOriginFactoryEditWinForm()
        {
            Text = "Завод-изготовитель";
            AddField("Наименование", "Name", new DataTextEdit()).SetMandatory();
            AddField("Адрес", "Address", new DataTextEdit());
            AddCheck("Импорт", "IsImport");
            AddCheck("Действующий", "IsActive");
            // The blank label keeps the save button in the editor column. The button is not a
            // registered field.
            pnlFields.Controls.Add(new Label());
            pnlFields.Controls.Add(btnSaveFactory);

            var tpCertificate = new TabPage("Сертификаты");
            tpCertificate.Controls.Add(CreateList(bmCertificate, gcCertificate, "Name", "Наименование", "Number", "Номер",
                                                  "IssueDate", "Дата выдачи", "ExpirationDate", "Действителен до", "IsActive", "Действующий"));
            tpCertificate.Controls.Add(CreateList(null, gcCertificateMark, "Name", "Марки сертификата"));
            // Controls[1] is the certificate-marks panel. It is docked to the bottom at 120
            // pixels, while the certificate panel at index 0 fills the space above it.
            tpCertificate.Controls[1].Dock = DockStyle.Bottom;
            tpCertificate.Controls[1].Height = 120;
            var tpMark = new TabPage("Марки");
            tpMark.Controls.Add(CreateList(null, gcMark, "Name", "Наименование"));
            tcFactory.TabPages.AddRange(new[] { tpCertificate, tpMark });
            Controls.Add(tcFactory);
            // Brought to the front so it docks last, filling the space between the field table and
            // the form buttons.
            tcFactory.BringToFront();
            Width = 700;
            Height = 560;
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
            // The third constructor argument is null, and properties are not used.
            var viewModel = Bind(new EquipmentOriginFactoryEditViewModel(executeType, item, null, this));
            EquipmentCertificateDataViewModel certificates = viewModel.equipmentCertificateDataViewModel;
            bmCertificate.ViewModel = certificates;
            gcCertificate.ViewModel = certificates;
            // Both detail grids get collections only. The certificate grid and its bar share one
            // view model.
            gcCertificateMark.DataCollection = certificates.EquipmentMarkCollection;
            gcMark.DataCollection = viewModel.EquipmentMarkCollection;
            btnSaveFactory.Visible = !viewModel.IsReadOnly;
            btnSaveFactory.Click += (sender, e) =>
                {
                    ValidateChildren();
                    viewModel.SaveFactoryCommand.Execute(null);
                };
            tcFactory.Enabled = viewModel.AddFactory;
            // Re-evaluated on any property change of the view model.
            viewModel.PropertyChanged += (sender, e) => tcFactory.Enabled = viewModel.AddFactory;
            return viewModel;
        }
    }
}
