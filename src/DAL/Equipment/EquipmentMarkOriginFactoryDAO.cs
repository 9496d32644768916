using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL;

namespace IS.DaldeNia.DAL.Equipment
{
    /// <summary>
    /// Доступ к заводам-изготовителям марок оборудования
    /// </summary>
    public class EquipmentMarkOriginFactoryDAO : AbstractDAO<EquipmentMarkOriginFactory>
    {
        public EquipmentMarkOriginFactoryDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        /// <summary>
        /// Заводы марки (пусто, если марка не задана)
        /// </summary>
        public List<EquipmentMarkOriginFactory> Get(EquipmentMark mark)
        {
            if (mark == null)
                return new List<EquipmentMarkOriginFactory>();
            return UnitOfWork.Fresh<EquipmentMarkOriginFactory>().Where(x => x.EquipmentMark_Id == mark.Id).ToList();
        }

        public EquipmentMarkOriginFactory GetByIdWithoutItems(long id)
        {
            return GetById(id);
        }

        /// <summary>
        /// Делает завод <paramref name="item"/> заводом марки по умолчанию, снимая признак с остальных
        /// (сохраняет вызывающий)
        /// </summary>
        public void SetDefault(EquipmentMarkOriginFactory item, EquipmentMark mark)
        {
            foreach (var factory in UnitOfWork.DbSet<EquipmentMarkOriginFactory>().Where(x => x.EquipmentMark_Id == mark.Id))
                factory.IsDefault = factory.Id == item.Id;
        }

        /// <summary>
        /// Добавляет марке завод и сохраняет; <paramref name="item"/> получает Id новой записи
        /// </summary>
        public void AddEquipmentOriginFactoryToMark(EquipmentMark mark, EquipmentMarkOriginFactory item)
        {
            if (mark.Id == 0)
                throw new InvalidOperationException("Сначала сохраните марку");
            var added = new EquipmentMarkOriginFactory
            {
                IsDefault = item.IsDefault,
                EquipmentMark_Id = mark.Id,
                EquipmentOriginFactory_Id = item.EquipmentOriginFactory.Id
            };
            UnitOfWork.DbSet<EquipmentMarkOriginFactory>().Add(added);
            SaveChanges();
            item.Id = added.Id;
        }
    }
}
