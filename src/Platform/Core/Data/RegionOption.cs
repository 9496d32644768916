namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Региональная настройка
    /// </summary>
    public class RegionOption : DomainObject
    {
        /// <summary>
        /// Номер настройки (172 - централизованное ведение справочников оборудования: "1" да, "0" нет)
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Значение
        /// </summary>
        public string ValueData { get; set; }
    }
}
