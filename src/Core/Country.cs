using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Страна
    /// </summary>
    public class Country : DomainObject
    {
        /// <summary>
        /// Полное наименование
        /// </summary>
        public string FullName { get; set; }
    }
}
