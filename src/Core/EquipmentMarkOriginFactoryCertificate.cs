/*
 * Attaches a certificate to one mark-factory link, so one factory certificate can be offered
 * separately for each mark that factory makes. Equipment takes its certificate from these links.
 * Name reads through to the certificate and is not a column.
 */
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Сертификат завода-изготовителя марки оборудования
    /// </summary>
    public class EquipmentMarkOriginFactoryCertificate : DomainObject
    {
        public EquipmentMarkOriginFactoryCertificate()
        {
        }

        /// <summary>
        /// Only the navigation properties are set; Entity Framework derives both key columns from
        /// these objects once the entity is tracked.
        /// </summary>
        public EquipmentMarkOriginFactoryCertificate(EquipmentMarkOriginFactory equipmentMarkOriginFactory, EquipmentCertificate equipmentCertificate)
        {
            EquipmentMarkOriginFactory = equipmentMarkOriginFactory;
            EquipmentCertificate = equipmentCertificate;
        }

        public long EquipmentMarkOriginFactory_Id { get; set; }

        [ForeignKey("EquipmentMarkOriginFactory_Id")]
        public virtual EquipmentMarkOriginFactory EquipmentMarkOriginFactory { get; set; }

        public long EquipmentCertificate_Id { get; set; }

        [ForeignKey("EquipmentCertificate_Id")]
        public virtual EquipmentCertificate EquipmentCertificate { get; set; }

        /// <summary>
        /// Наименование сертификата
        /// </summary>
        [NotMapped]
        public string Name
        {
            // Null when EquipmentCertificate is not loaded.
            get { return EquipmentCertificate == null ? null : EquipmentCertificate.Name; }
        }
    }
}
