/*
 * Gives access to countries only through the inherited AbstractDAO members: lookup, listing,
 * adding and deletion.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// Доступ к странам
    /// </summary>
    public class CountryDAO : AbstractDAO<Country>
    {
        public CountryDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }
    }
}
