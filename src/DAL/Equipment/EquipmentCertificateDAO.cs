using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL;

namespace IS.DaldeNia.DAL.Equipment
{
    /// <summary>
    /// Доступ к сертификатам заводов-изготовителей
    /// </summary>
    public class EquipmentCertificateDAO : DictionaryDAO<EquipmentCertificate>
    {
        public EquipmentCertificateDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        /// <summary>
        /// Действующие сертификаты завода
        /// </summary>
        public List<EquipmentCertificate> GetActiveCertificate(EquipmentOriginFactory factory)
        {
            // Uses Fresh so certificates edited and saved in another unit of work appear with
            // their new values. factory must not be null, because its Id is read for the filter.
            return UnitOfWork.Fresh<EquipmentCertificate>().Where(x => x.EquipmentOriginFactory_Id == factory.Id && x.IsActive).ToList();
        }

        public EquipmentCertificate GetByIdWithoutItems(long id)
        {
            return GetById(id);
        }

        /// <summary>
        /// Марки, за заводами которых закреплён сертификат
        /// </summary>
        public List<EquipmentMark> AllEquipmentMarksByCertificate(long id)
        {
            // Walks from certificate links through their mark-factory links to marks. Distinct
            // returns a mark once even when several of its factory links hold this certificate.
            return UnitOfWork.DbSet<EquipmentMarkOriginFactoryCertificate>().Where(x => x.EquipmentCertificate_Id == id)
                             .Select(x => x.EquipmentMarkOriginFactory.EquipmentMark).Distinct().ToList();
        }
    }
}
