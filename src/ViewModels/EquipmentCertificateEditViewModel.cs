/*
 * Prepares a certificate for the edit form. It reloads the origin factory by id onto the model and
 * prefills the inspectorate and active flag when creating. It also builds a name-sorted list of
 * the certificate centers the current user can choose from.
 */
using System.Linq;
using System.Windows.Data;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Equipment.ViewModels
{
    public class
        EquipmentCertificateEditViewModel :
            AbstractEditViewModel
                <EquipmentCertificate, EquipmentCertificateDAO, IEditView>
    {
        public EquipmentCertificateEditViewModel(ExecuteType executeType, EquipmentCertificate item,                                                 
                                                 EquipmentOriginFactory originFactory,
                                                 IEditView view)
            : base(executeType, item, view)
        {            
            // The factory is fetched again by id in every mode, so originFactory must not be null.
            Model.EquipmentOriginFactory = GetDAO<EquipmentOriginFactoryDAO>().GetById(originFactory.Id);
            if (executeType == ExecuteType.Create)
            {
                Model.Inspectorate = GetDAO<InspectorateDAO>().GetById(Current.Inspectorate_Id);
                Model.IsActive = true;
            }
            Option = GetDAO<RegionOptionDAO>().Get(172);
            AllowRegionEdit = Option.ValueData == "0";
            // LoadData builds the centers list only once this is set, after AllowRegionEdit has
            // been computed; until then EquipmentCertificateCenterCollection stays null.
            _initialized = true;
            LoadData();
        }

        public ListCollectionView EquipmentCertificateCenterCollection { get; private set; }
        
        private bool _initialized;
        private bool AllowRegionEdit { get; set; }

        public RegionOption Option { get; set; }

        protected override void LoadData()
        {
            if (_initialized)
            {
                // Centers are ordered by Name and put into a list before being wrapped in the
                // view.
                EquipmentCertificateCenterCollection = new ListCollectionView(GetDAO<EquipmentCertificateCenterDAO>().GetActive(Current.Inspectorate,Current.IsMain,!AllowRegionEdit).OrderBy(x => x.Name).ToList());
            }
        }
    }
}
