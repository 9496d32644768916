using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Поднадзорное лицо (владелец оборудования)
    /// </summary>
    public class PersonView : DomainObject
    {
        /// <summary>
        /// Учётный номер
        /// </summary>
        public long? Number { get; set; }

        /// <summary>
        /// Наименование (ФИО)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Адрес
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Признак охранного контроля
        /// </summary>
        public bool IsGuardControl { get; set; }
    }
}
