using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Арендатор оборудования
    /// </summary>
    public class EquipmentRenter : DomainObject, IDictionaryItem
    {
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
        /// Действующая запись
        /// </summary>
        public bool IsActive { get; set; }

        public long? Inspectorate_Id { get; set; }

        /// <summary>
        /// Инспекция, которая ведёт запись
        /// </summary>
        [ForeignKey("Inspectorate_Id")]
        public virtual Inspectorate Inspectorate { get; set; }
    }
}
