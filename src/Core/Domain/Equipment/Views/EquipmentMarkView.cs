using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Domain.Equipment.Views
{
    /// <summary>
    /// Строка списка марок оборудования (проекция EquipmentMark, не таблица)
    /// </summary>
    public class EquipmentMarkView : DomainObject
    {
        public string Name { get; set; }

        public string EquipmentMarkGroupName { get; set; }

        /// <summary>
        /// Код инспекции, которая ведёт марку
        /// </summary>
        public string InspectorateCodeText { get; set; }

        public bool IsActive { get; set; }
    }
}
