/*
 * Sets up the edit form for one equipment renter and gives a newly added renter its defaults.
 */
using System.Linq.Expressions;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using DomainObject = IS.DaldeNia.Platform.Core.Data.DomainObject;


namespace IS.DaldeNia.UI.Equipment.ViewModels
{
    public class EquipmentRenterEditViewModel : AbstractEditViewModel<EquipmentRenter, EquipmentRenterDAO, IEditView>
    {

        public EquipmentRenterEditViewModel(ExecuteType executeType, EquipmentRenter item, IEditView view): base(executeType, item, view)
        {
            // Only a new renter is made active and tied to the current user's inspectorate;
            // editing or viewing keeps the stored values.
            if (executeType == ExecuteType.Add)
            {
                Model.IsActive = true;
                Model.Inspectorate = GetDAO<InspectorateDAO>().GetById(Current.Inspectorate_Id);
            }

        }

    }
}
