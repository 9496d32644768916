using System.ComponentModel.DataAnnotations;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Базовый класс объекта предметной области
    /// </summary>
    public abstract class DomainObject
    {
        [Key]
        public long Id { get; set; }
    }
}
