/*
 * Prepares a certificate center for the edit form. In create mode the new record gets the current
 * user's inspectorate, loaded by its id, and is marked active; edit and read modes keep the item
 * as passed in.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Equipment.ViewModels
{
    public class EquipmentCertificateCenterEditViewModel :
        AbstractEditViewModel
            <EquipmentCertificateCenter, EquipmentCertificateCenterDAO, IEditView>
    {
        public EquipmentCertificateCenterEditViewModel(ExecuteType executeType,
                                                       EquipmentCertificateCenter item,
                                                       IEditView view)
            : base(executeType, item, view)
        {
            if (executeType == ExecuteType.Create)
            {
                Model.Inspectorate = GetDAO<InspectorateDAO>().GetById(Current.Inspectorate_Id);
                Model.IsActive = true;
          
            }
        }
    }
}
