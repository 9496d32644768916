using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Группа марок оборудования ("Все" - условная группа для выбора всех марок)
    /// </summary>
    public class EquipmentMarkGroup : DomainObject
    {
        /// <summary>
        /// Наименование
        /// </summary>
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
