namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Инспекция
    /// </summary>
    public class Inspectorate : DomainObject
    {
        /// <summary>
        /// Код инспекции
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Областная (главная) инспекция
        /// </summary>
        public bool IsMain { get; set; }
    }
}
