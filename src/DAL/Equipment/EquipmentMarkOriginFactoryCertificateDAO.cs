using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL;

namespace IS.DaldeNia.DAL.Equipment
{
    /// <summary>
    /// Доступ к сертификатам заводов-изготовителей марок оборудования
    /// </summary>
    public class EquipmentMarkOriginFactoryCertificateDAO : AbstractDAO<EquipmentMarkOriginFactoryCertificate>
    {
        public EquipmentMarkOriginFactoryCertificateDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        /// <summary>
        /// Сертификаты завода марки (пусто, если завод не задан)
        /// </summary>
        public List<EquipmentMarkOriginFactoryCertificate> Get(EquipmentMarkOriginFactory markOriginFactory)
        {
            if (markOriginFactory == null)
                return new List<EquipmentMarkOriginFactoryCertificate>();
            return UnitOfWork.DbSet<EquipmentMarkOriginFactoryCertificate>()
                             .Where(x => x.EquipmentMarkOriginFactory_Id == markOriginFactory.Id).ToList();
        }

        /// <summary>
        /// Добавляет сертификат заводу марки и сохраняет; <paramref name="item"/> получает Id новой записи
        /// </summary>
        public void AddCertificateToMarkOriginFactoryCertificate(EquipmentCertificate certificate, EquipmentMarkOriginFactoryCertificate item)
        {
            var added = new EquipmentMarkOriginFactoryCertificate
            {
                EquipmentMarkOriginFactory_Id = item.EquipmentMarkOriginFactory.Id,
                EquipmentCertificate_Id = certificate.Id
            };
            UnitOfWork.DbSet<EquipmentMarkOriginFactoryCertificate>().Add(added);
            SaveChanges();
            item.Id = added.Id;
        }

        /// <summary>
        /// true, если сертификат не используют другие марки (закреплён не более чем за одной маркой)
        /// </summary>
        public bool CheckNotInUse(long certificateId)
        {
            return UnitOfWork.DbSet<EquipmentMarkOriginFactoryCertificate>()
                             .Where(x => x.EquipmentCertificate_Id == certificateId)
                             .Select(x => x.EquipmentMarkOriginFactory.EquipmentMark_Id).Distinct().Count() <= 1;
        }

        /// <summary>
        /// Запись сертификата завода марки
        /// </summary>
        public EquipmentMarkOriginFactoryCertificate GetOnMarkOriginFactoryAndCertificate(long markOriginFactoryId, long certificateId)
        {
            return UnitOfWork.DbSet<EquipmentMarkOriginFactoryCertificate>()
                             .First(x => x.EquipmentMarkOriginFactory_Id == markOriginFactoryId && x.EquipmentCertificate_Id == certificateId);
        }
    }
}
