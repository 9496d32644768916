/*
 * Lists certificate centres through DictionaryDAO.Query, which applies the inspectorate, isMain,
 * centralised and onlyActive filters. Both methods run the query at once and return a list, and
 * GetActive is Get with onlyActive fixed to true.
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
    /// Доступ к центрам сертификации
    /// </summary>
    public class EquipmentCertificateCenterDAO : DictionaryDAO<EquipmentCertificateCenter>
    {
        public EquipmentCertificateCenterDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        public List<EquipmentCertificateCenter> Get(Inspectorate inspectorate, bool isMain, bool centralised, bool onlyActive)
        {
            return Query(inspectorate, isMain, centralised, onlyActive).ToList();
        }

        public List<EquipmentCertificateCenter> GetActive(Inspectorate inspectorate, bool isMain, bool centralised)
        {
            return Get(inspectorate, isMain, centralised, true);
        }
    }
}
