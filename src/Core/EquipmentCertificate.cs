using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Сертификат завода-изготовителя
    /// </summary>
    public class EquipmentCertificate : DomainObject, IDictionaryItem
    {
        /// <summary>
        /// Наименование
        /// </summary>
        [Required(ErrorMessage = "Поле «Наименование» обязательно")]
        public string Name { get; set; }

        /// <summary>
        /// Номер
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// Дата выдачи
        /// </summary>
        public System.DateTime? IssueDate { get; set; }

        /// <summary>
        /// Срок действия
        /// </summary>
        public System.DateTime? ExpirationDate { get; set; }

        public long? EquipmentOriginFactory_Id { get; set; }

        /// <summary>
        /// Завод-изготовитель
        /// </summary>
        [ForeignKey("EquipmentOriginFactory_Id")]
        public virtual EquipmentOriginFactory EquipmentOriginFactory { get; set; }

        public long? EquipmentCertificateCenter_Id { get; set; }

        /// <summary>
        /// Центр сертификации
        /// </summary>
        [ForeignKey("EquipmentCertificateCenter_Id")]
        public virtual EquipmentCertificateCenter EquipmentCertificateCenter { get; set; }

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
