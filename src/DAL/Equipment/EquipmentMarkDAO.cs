/*
 * Reads equipment marks as list rows or as entities, and merges duplicate marks. The shared Row
 * expression is translated into SQL, so list queries select only the shown columns and join in the
 * group and inspectorate names instead of loading whole marks. ConcatMarks moves equipment and
 * factory links to the surviving mark, saves, and only then deletes the other marks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.Equipment.Views;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL;
using EquipmentEntity = IS.DaldeNia.Core.Data.Equipment;

namespace IS.DaldeNia.DAL.Equipment
{
    /// <summary>
    /// Доступ к маркам оборудования
    /// </summary>
    public class EquipmentMarkDAO : DictionaryDAO<EquipmentMark>
    {
        public EquipmentMarkDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        /// <summary>
        /// An expression rather than a delegate, so Select(Row) runs in SQL. A mark without a group
        /// or inspectorate gets null names from the outer join instead of an exception.
        /// </summary>
        private static readonly Expression<Func<EquipmentMark, EquipmentMarkView>> Row = x => new EquipmentMarkView
        {
            Id = x.Id,
            Name = x.Name,
            EquipmentMarkGroupName = x.EquipmentMarkGroup.Name,
            InspectorateCodeText = x.Inspectorate.Code,
            IsActive = x.IsActive
        };

        /// <summary>
        /// Список марок: видимые инспекции (см. <see cref="DictionaryDAO{T}.Query"/>), группы (null - всех)
        /// </summary>
        public List<EquipmentMarkView> Get(Inspectorate inspectorate, EquipmentMarkGroup group, bool onlyActive, bool isMain, bool centralised)
        {
            var query = Query(inspectorate, isMain, centralised, onlyActive);
            // A null group means no group filter; the "Все" group has its own Id and would match
            // only marks assigned to it.
            if (group != null)
                query = query.Where(x => x.EquipmentMarkGroup_Id == group.Id);
            return query.Select(Row).ToList();
        }

        /// <summary>
        /// Строка списка марок
        /// </summary>
        public EquipmentMarkView Get(long id)
        {
            // FirstOrDefault gives null for an unknown id.
            return UnitOfWork.DbSet<EquipmentMark>().Where(x => x.Id == id).Select(Row).FirstOrDefault();
        }

        /// <summary>
        /// Марки, которые выпускает завод
        /// </summary>
        public List<EquipmentMark> Get(EquipmentOriginFactory factory)
        {
            // Distinct returns a mark once even if the factory is linked to it more than once.
            return UnitOfWork.DbSet<EquipmentMarkOriginFactory>().Where(x => x.EquipmentOriginFactory_Id == factory.Id)
                             .Select(x => x.EquipmentMark).Distinct().ToList();
        }

        /// <summary>
        /// Строки списка марок с заданными Id
        /// </summary>
        public List<EquipmentMarkView> GetByIds(List<long> ids)
        {
            // ids.Contains becomes an SQL IN list; an empty list returns no rows.
            return UnitOfWork.DbSet<EquipmentMark>().Where(x => ids.Contains(x.Id)).Select(Row).ToList();
        }

        /// <summary>
        /// Объединение марок: оборудование и заводы марок <paramref name="ids"/> переходят к марке
        /// <paramref name="mainId"/>, остальные марки удаляются
        /// </summary>
        public void ConcatMarks(List<long> ids, long mainId)
        {
            // mainId is dropped, so the surviving mark is never reassigned or deleted; mainId need
            // not appear in ids.
            var others = ids.Where(x => x != mainId).ToList();
            foreach (var equipment in UnitOfWork.DbSet<EquipmentEntity>().Where(x => others.Contains(x.EquipmentMark_Id)))
                equipment.EquipmentMark_Id = mainId;
            foreach (var factory in UnitOfWork.DbSet<EquipmentMarkOriginFactory>().Where(x => others.Contains(x.EquipmentMark_Id)))
            {
                factory.EquipmentMark_Id = mainId;
                // Moved links lose IsDefault, so only the main mark's own links can stay as its
                // default.
                factory.IsDefault = false;
            }
            // The first save moves every foreign key off the marks that are about to go, so the
            // delete below removes marks that no equipment or factory link still refers to.
            SaveChanges();
            UnitOfWork.DbSet<EquipmentMark>().RemoveRange(UnitOfWork.DbSet<EquipmentMark>().Where(x => others.Contains(x.Id)));
            SaveChanges();
        }
    }
}
