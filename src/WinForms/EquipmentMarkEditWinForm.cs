/*
 * Mark card: the mark's own fields with a separate save button, then a split area with the mark's
 * origin factories above and certificates below. CreateEditViewModel binds the fields through Bind
 * and feeds both lists from the view model's ChildEquipmentMarkOriginFactoryDataViewModel. The
 * split area stays disabled while the view model's AddedEquipmentMark is false. The other view
 * members hand out new factory and certificate forms on each read.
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
    /// Карточка марки: наименование и группа, заводы-изготовители марки и сертификаты выбранного завода
    /// </summary>
    public class EquipmentMarkEditWinForm : DictionaryEditForm<EquipmentMark>, IEquipmentMarkEditView
    {
        private readonly DataTextEdit teGroup = new DataTextEdit();
        private readonly Button btnSaveMark = new Button { Text = "Сохранить марку", Width = 120, Anchor = AnchorStyles.Right };
        private readonly Button btnSetDefault = new Button { Text = "По умолчанию", Width = 120, Dock = DockStyle.Bottom };
        private readonly SplitContainer scFactory = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
        private readonly DataBarManager bmFactory = new DataBarManager();
        private readonly DataBarManager bmCertificate = new DataBarManager();
        private readonly DataGridControl gcFactory = new DataGridControl();
        private readonly DataGridControl gcCertificate = new DataGridControl();

        public EquipmentMarkEditWinForm()
        {
            Text = "Марка оборудования";
            AddField("Наименование", "Name", new DataTextEdit()).SetMandatory();
            AddField("Группа", "EquipmentMarkGroup.Name", teGroup);
            AddCheck("Действующая", "IsActive");
            // The empty label fills the caption column, so the save button lands in the editor
            // column of a new row. Neither is a registered field, so Bind's read-only switch
            // leaves the button alone.
            pnlFields.Controls.Add(new Label());
            pnlFields.Controls.Add(btnSaveMark);
            scFactory.Panel1.Controls.Add(CreateList(bmFactory, gcFactory, "EquipmentOriginFactory.Name", "Завод-изготовитель", "IsDefault", "По умолчанию"));
            // The button is added after the list panel, so it docks to the bottom of Panel1 first
            // and the list fills the rest.
            scFactory.Panel1.Controls.Add(btnSetDefault);
            scFactory.Panel2.Controls.Add(CreateList(bmCertificate, gcCertificate, "EquipmentCertificate.Name", "Сертификат", "EquipmentCertificate.Number", "Номер"));
            Controls.Add(scFactory);
            // Brought to the front so it docks last and fills the space between the field table
            // and the form buttons.
            scFactory.BringToFront();
            Width = 700;
            Height = 600;
        }

        public IExecutableDataForm<EquipmentCertificate> EquipmentCertificateDataWinForm
        {
            get { return new EquipmentCertificateDataWinForm(); }
        }

        public IExecutableDataForm<EquipmentOriginFactory> EquipmentOriginFactoryDataWinForm
        {
            get { return new EquipmentOriginFactoryDataWinForm(); }
        }

        public IExecutableForm<EquipmentOriginFactory> EquipmentOriginFactoryEditWinForm
        {
            get { return new EquipmentOriginFactoryEditWinForm(); }
        }

        public IExecutableForm<EquipmentCertificate> EquipmentCertificateEditWinForm
        {
            get { return new EquipmentCertificateEditWinForm(); }
        }

        /// <summary>
        /// No card is offered for rows of the mark's factory and certificate lists, so these
        /// explicit members return null.
        /// </summary>
        IExecutableForm<EquipmentMarkOriginFactory> IDataView<EquipmentMarkOriginFactory>.EditForm
        {
            get { return null; }
        }

        IExecutableForm<EquipmentMarkOriginFactoryCertificate> IDataView<EquipmentMarkOriginFactoryCertificate>.EditForm
        {
            get { return null; }
        }

        /// <summary>
        /// Параметры открытия: группа новой марки
        /// </summary>
        protected override IAbstractEditViewModel<EquipmentMark> CreateEditViewModel(ExecuteType executeType, EquipmentMark item, object[] properties)
        {
            var viewModel = Bind(new EquipmentMarkEditViewModel(executeType, item, this, properties));
            // Set after Bind, because Bind sets ReadOnly on every field from IsReadOnly. This way
            // the group stays read-only in every mode.
            teGroup.Properties.ReadOnly = true;
            var factories = viewModel.ChildEquipmentMarkOriginFactoryDataViewModel;
            bmFactory.ViewModel = factories;
            gcFactory.ViewModel = factories;
            // The certificate list takes its bars and rows from the factory view model rather than
            // from a view model of its own.
            bmCertificate.BarsCollection = factories.BarsCertificate;
            gcCertificate.DataCollection = factories.EquipmentCertificateCollection;
            btnSaveMark.Visible = btnSetDefault.Visible = !viewModel.IsReadOnly;
            btnSaveMark.Click += (sender, e) =>
                {
                    ValidateChildren();
                    viewModel.SaveEquipmentMarkCommand.Execute(null);
                };
            btnSetDefault.Click += (sender, e) =>
                {
                    // Without a selected factory the click does nothing.
                    if (factories.SelectedItem != null)
                        factories.SetDefault(true);
                };
            scFactory.Enabled = viewModel.AddedEquipmentMark;
            // Re-evaluated on every property change of the view model, whatever property changed.
            viewModel.PropertyChanged += (sender, e) => scFactory.Enabled = viewModel.AddedEquipmentMark;
            return viewModel;
        }
    }
}
