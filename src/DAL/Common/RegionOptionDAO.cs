using System.Linq;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// Доступ к региональным настройкам
    /// </summary>
    public class RegionOptionDAO : AbstractDAO<RegionOption>
    {
        public RegionOptionDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        /// <summary>
        /// Настройка по номеру
        /// </summary>
        public RegionOption Get(int number)
        {
            return UnitOfWork.DbSet<RegionOption>().First(x => x.Number == number);
        }
    }
}
