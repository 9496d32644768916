/*
 * Links one equipment mark to one factory that makes it, with a flag for the mark's default
 * factory. Equipment and certificates refer to this link, not to the factory directly. Name reads
 * through to the factory and is not a column.
 */
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Завод-изготовитель марки оборудования
    /// </summary>
    public class EquipmentMarkOriginFactory : DomainObject
    {
        public EquipmentMarkOriginFactory()
        {
        }

        /// <summary>
        /// Sets only the navigation properties; the _Id keys keep their default until Entity
        /// Framework fills them from the referenced objects.
        /// </summary>
        public EquipmentMarkOriginFactory(bool isDefault, EquipmentMark equipmentMark, EquipmentOriginFactory equipmentOriginFactory)
        {
            IsDefault = isDefault;
            EquipmentMark = equipmentMark;
            EquipmentOriginFactory = equipmentOriginFactory;
        }

        /// <summary>
        /// Завод по умолчанию для марки
        /// </summary>
        public bool IsDefault { get; set; }

        public long EquipmentMark_Id { get; set; }

        [ForeignKey("EquipmentMark_Id")]
        public virtual EquipmentMark EquipmentMark { get; set; }

        public long EquipmentOriginFactory_Id { get; set; }

        [ForeignKey("EquipmentOriginFactory_Id")]
        public virtual EquipmentOriginFactory EquipmentOriginFactory { get; set; }

        /// <summary>
        /// Наименование завода
        /// </summary>
        [NotMapped]
        public string Name
        {
            // Gives null instead of throwing when the factory is not loaded, as with a UnitOfWork
            // created with lazy loading disabled.
            get { return EquipmentOriginFactory == null ? null : EquipmentOriginFactory.Name; }
        }
    }
}
