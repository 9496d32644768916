using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// Доступ к поднадзорным лицам
    /// </summary>
    public class PersonViewDAO : AbstractDAO<PersonView>
    {
        public PersonViewDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        /// <summary>
        /// Лицо по учётному номеру (null, если такого нет)
        /// </summary>
        public PersonView GetByNumber(long number)
        {
            return UnitOfWork.DbSet<PersonView>().FirstOrDefault(x => x.Number == number);
        }
    }
}
