/*
 * Data access for inspectorates with only the base class operations. This constructor is the one
 * DaoFactory.GetDAO calls by reflection with a single UnitOfWork.
 */
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// Доступ к инспекциям
    /// </summary>
    public class InspectorateDAO : AbstractDAO<Inspectorate>
    {
        public InspectorateDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }
    }
}
