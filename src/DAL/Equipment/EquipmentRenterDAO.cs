/*
 * Lists renters through DictionaryDAO.Query. GetActive is Get with onlyActive set to true.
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
    /// Доступ к арендаторам (каждая инспекция ведёт своих)
    /// </summary>
    public class EquipmentRenterDAO : DictionaryDAO<EquipmentRenter>
    {
        public EquipmentRenterDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        public List<EquipmentRenter> Get(Inspectorate inspectorate, bool isMain, bool onlyActive)
        {
            // Passing centralised as false means a non-main inspectorate sees only renters whose
            // Inspectorate_Id equals its own, never the main inspectorate's. A main inspectorate
            // with a null inspectorate sees all renters.
            return Query(inspectorate, isMain, false, onlyActive).ToList();
        }

        public List<EquipmentRenter> GetActive(Inspectorate inspectorate, bool isMain)
        {
            return Get(inspectorate, isMain, true);
        }
    }
}
