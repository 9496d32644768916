/*
 * Reads equipment mark groups and shapes them as tree nodes carrying only Id and Name. The
 * constructor hands the unit of work to AbstractDAO, which supplies lookup by Id, adding, saving
 * and deletion.
 */
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.Equipment;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL;

namespace IS.DaldeNia.DAL.Equipment
{
    /// <summary>
    /// Доступ к группам марок оборудования
    /// </summary>
    public class EquipmentMarkGroupDAO : AbstractDAO<EquipmentMarkGroup>
    {
        public EquipmentMarkGroupDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        /// <summary>
        /// Группы (включая "Все") узлами дерева
        /// </summary>
        public List<EquipmentMarkGroupTreeNode> GetEquipmentMarkGroupTree()
        {
            // The projection runs inside the query, so only Id and Name are loaded, and ordering
            // by Id keeps the node order stable.
            return UnitOfWork.DbSet<EquipmentMarkGroup>().OrderBy(x => x.Id)
                             .Select(x => new EquipmentMarkGroupTreeNode { Id = x.Id, Name = x.Name }).ToList();
        }
    }
}
