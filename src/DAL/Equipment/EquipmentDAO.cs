/*
 * Data access for equipment with only the base DAO operations. The EquipmentEntity alias keeps the
 * entity class apart from this DAL.Equipment namespace.
 */
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL;
using EquipmentEntity = IS.DaldeNia.Core.Data.Equipment;

namespace IS.DaldeNia.DAL.Equipment
{
    /// <summary>
    /// Доступ к оборудованию
    /// </summary>
    public class EquipmentDAO : AbstractDAO<EquipmentEntity>
    {
        public EquipmentDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }
    }
}
