/*
 * Dictionary record of a manufacturing plant, kept by one inspectorate. IsActive marks whether the
 * record is in use and IsImport marks foreign production. Marks reach a factory through
 * EquipmentMarkOriginFactory, and certificates point to it through EquipmentOriginFactory_Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Завод-изготовитель
    /// </summary>
    public class EquipmentOriginFactory : DomainObject, IDictionaryItem
    {
        public EquipmentOriginFactory()
        {
        }

        /// <summary>
        /// Takes the inspectorate both as a key and as an object; pass the same inspectorate's Id
        /// so the two agree.
        /// </summary>
        public EquipmentOriginFactory(string name, string address, bool isActive, bool isImport, long inspectorateId,
                                      Inspectorate inspectorate)
        {
            Name = name;
            Address = address;
            IsActive = isActive;
            IsImport = isImport;
            Inspectorate_Id = inspectorateId;
            Inspectorate = inspectorate;
        }

        /// <summary>
        /// Наименование
        /// </summary>
        [Required(ErrorMessage = "Поле «Наименование» обязательно")]
        public string Name { get; set; }

        /// <summary>
        /// Адрес
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Импортное производство
        /// </summary>
        public bool IsImport { get; set; }

        /// <summary>
        /// Действующая запись
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Nullable, unlike the key the constructor takes, so a record need not have an owning
        /// inspectorate.
        /// </summary>
        public long? Inspectorate_Id { get; set; }

        /// <summary>
        /// Инспекция, которая ведёт запись
        /// </summary>
        [ForeignKey("Inspectorate_Id")]
        public virtual Inspectorate Inspectorate { get; set; }
    }
}
