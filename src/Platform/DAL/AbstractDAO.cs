using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL
{
    /// <summary>
    /// Базовый класс объекта доступа к данным
    /// </summary>
    public abstract class AbstractDAO
    {
        protected AbstractDAO(UnitOfWork unitOfWork)
        {
            UnitOfWork = unitOfWork;
        }

        /// <summary>
        /// Единица работы (контекст данных) объекта
        /// </summary>
        protected UnitOfWork UnitOfWork { get; private set; }
    }

    /// <summary>
    /// Базовый класс объекта доступа к данным типа <typeparamref name="T"/>
    /// </summary>
    public abstract class AbstractDAO<T> : AbstractDAO where T : DomainObject
    {
        protected AbstractDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        public T GetById(long id)
        {
            return UnitOfWork.DbSet<T>().FirstOrDefault(x => x.Id == id);
        }

        public List<T> GetAll()
        {
            return UnitOfWork.DbSet<T>().OrderBy(x => x.Id).ToList();
        }

        /// <summary>
        /// Добавляет новый объект в контекст (сохраняется при <see cref="SaveChanges"/>)
        /// </summary>
        public void Add(T item)
        {
            UnitOfWork.AttachReferences(item);
            UnitOfWork.DbSet<T>().Add(item);
        }

        /// <summary>
        /// Ошибки проверки объектов контекста
        /// </summary>
        public IEnumerable<DbEntityValidationResult> Validate()
        {
            UnitOfWork.AttachReferences(null);
            return UnitOfWork.GetValidationErrors();
        }

        public void SaveChanges()
        {
            UnitOfWork.SaveChanges();
        }

        /// <summary>
        /// Удаляет объект и сохраняет изменения
        /// </summary>
        public void DeleteAndCommit(long id)
        {
            UnitOfWork.DbSet<T>().Remove(GetById(id));
            SaveChanges();
        }

        /// <summary>
        /// Удаляет объект и сохраняет изменения
        /// </summary>
        public void DeleteAndCommit(T item)
        {
            DeleteAndCommit(item.Id);
        }
    }

    /// <summary>
    /// Базовый класс объекта доступа к справочнику, который ведут инспекции
    /// </summary>
    public abstract class DictionaryDAO<T> : AbstractDAO<T> where T : DomainObject, IDictionaryItem
    {
        protected DictionaryDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        /// <summary>
        /// Записи, видимые инспекции: областной - все или выбранной инспекции (null - все);
        /// другой - свои и, при централизованном ведении справочника, областной инспекции
        /// </summary>
        protected IQueryable<T> Query(Inspectorate inspectorate, bool isMain, bool centralised, bool onlyActive)
        {
            IQueryable<T> query = UnitOfWork.Fresh<T>();
            long? inspectorateId = inspectorate == null ? (long?)null : inspectorate.Id;
            if (!isMain)
                query = query.Where(x => x.Inspectorate_Id == inspectorateId || (centralised && x.Inspectorate.IsMain));
            else if (inspectorateId != null)
                query = query.Where(x => x.Inspectorate_Id == inspectorateId);
            if (onlyActive)
                query = query.Where(x => x.IsActive);
            return query;
        }

        /// <summary>
        /// Деактивирует запись и сохраняет изменения
        /// </summary>
        public void DeactivateAndCommit(long id)
        {
            GetById(id).IsActive = false;
            SaveChanges();
        }
    }
}
