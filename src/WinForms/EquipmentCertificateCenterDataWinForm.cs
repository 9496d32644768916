/*
 * Certificate centre list that only sets its title; everything else comes from the
 * DictionaryDataForm base.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    public class EquipmentCertificateCenterDataWinForm : DictionaryDataForm<EquipmentCertificateCenter, IDataView<EquipmentCertificateCenter>>
    {
        public EquipmentCertificateCenterDataWinForm()
        {
            Text = "Центры сертификации";
        }
    }
}
