/*
 * Lists origin factories that an inspectorate may see, reusing the DictionaryDAO.Query filter over
 * UnitOfWork.Fresh. Get materialises that filter as a list, and GetActiveOriginFactory is Get with
 * onlyActive fixed to true.
 */
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL;

namespace IS.DaldeNia.DAL.Equipment
{
    /// <summary>
    /// Доступ к заводам-изготовителям
    /// </summary>
    public class EquipmentOriginFactoryDAO : DictionaryDAO<EquipmentOriginFactory>
    {
        public EquipmentOriginFactoryDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        public List<EquipmentOriginFactory> Get(Inspectorate inspectorate, bool isMain, bool centralised, bool onlyActive)
        {
            // With isMain false, the result holds the inspectorate's own factories and, when
            // centralised is true, those of main inspectorates. With isMain true and a null
            // inspectorate, every factory is returned.
            return Query(inspectorate, isMain, centralised, onlyActive).ToList();
        }

        public List<EquipmentOriginFactory> GetActiveOriginFactory(Inspectorate inspectorate, bool isMain, bool centralised)
        {
            // Deactivated factories are therefore left out.
            return Get(inspectorate, isMain, centralised, true);
        }
    }
}
