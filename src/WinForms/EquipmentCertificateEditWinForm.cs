/*
 * Certificate card with name, number, dates, certificate centre and an active flag. It replaces
 * the base reflection lookup because its view model also needs the origin factory from the open
 * parameters.
 */
using DevExpress.XtraEditors.Controls;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Equipment.ViewModels;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    public class EquipmentCertificateEditWinForm : DictionaryEditForm<EquipmentCertificate>
    {
        private readonly DataLookUpEdit leCertificateCenter;

        public EquipmentCertificateEditWinForm()
        {
            Text = "Сертификат";
            AddField("Наименование", "Name", new DataTextEdit()).SetMandatory();
            AddField("Номер", "Number", new DataTextEdit());
            AddField("Дата выдачи", "IssueDate", new CurrentDateEdit());
            AddField("Действителен до", "ExpirationDate", new CurrentDateEdit());
            // The lookup is bound to the model's EquipmentCertificateCenter and shows the Name of
            // its rows. The Combo button gives it a drop-down arrow.
            leCertificateCenter = AddField("Центр сертификации", "EquipmentCertificateCenter", new DataLookUpEdit());
            leCertificateCenter.Properties.DisplayMember = "Name";
            leCertificateCenter.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            AddCheck("Действующий", "IsActive");
            // Taller than the base 260 pixels to fit six rows.
            Height = 300;
        }

        /// <summary>
        /// Параметры открытия: завод-изготовитель сертификата
        /// </summary>
        protected override IAbstractEditViewModel<EquipmentCertificate> CreateEditViewModel(ExecuteType executeType, EquipmentCertificate item, object[] properties)
        {
            var viewModel = new EquipmentCertificateEditViewModel(executeType, item, (EquipmentOriginFactory)properties[0], this);
            // The lookup gets its list before Bind sets the model. properties[0] must be an
            // EquipmentOriginFactory.
            leCertificateCenter.Properties.DataSource = viewModel.EquipmentCertificateCenterCollection;
            return Bind(viewModel);
        }
    }
}
