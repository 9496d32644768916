/*
 * Entity Framework context over the MariaDB database. The static constructor installs the
 * initializer that creates and seeds a missing database, and each instance can switch lazy loading
 * off. DAOs reach tables through DbSet, or through Fresh for lists that must show changes saved
 * elsewhere. Before every save, AttachReferences replaces related objects loaded by another
 * context with this context's own copies. This lets a card working in its own unit of work hold
 * dictionary objects that came from a list's unit of work.
 */
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using MySql.Data.Entity;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// Единица работы: контекст Entity Framework над базой MariaDB (строка подключения "DaldeNia" в App.config)
    /// </summary>
    [DbConfigurationType(typeof(MySqlEFConfiguration))]
    public class UnitOfWork : DbContext
    {
        static UnitOfWork()
        {
            // Runs once per process before the first instance is created; the initializer acts
            // only when the database does not exist.
            Database.SetInitializer(new UnitOfWorkInitializer());
        }

        /// <param name="lazyLoadingDisabled">true - не подгружать связанные объекты при обращении</param>
        public UnitOfWork(bool lazyLoadingDisabled) : base("name=DaldeNia")
        {
            // DaoFactory.GetDAO<T>() passes false, so contexts made there keep lazy loading on.
            Configuration.LazyLoadingEnabled = !lazyLoadingDisabled;
        }

        public DbSet<T> DbSet<T>() where T : class
        {
            return Set<T>();
        }

        /// <summary>
        /// Объекты для списков: запрос перечитывает из базы и объекты, уже загруженные в контекст
        /// (их могла изменить карточка в своей единице работы)
        /// </summary>
        public IQueryable<T> Fresh<T>() where T : class
        {
            ObjectSet<T> set = ((IObjectContextAdapter)this).ObjectContext.CreateObjectSet<T>();
            // OverwriteChanges makes tracked rows take the database values on every query; the
            // default AppendOnly would keep the stale tracked copies.
            set.MergeOption = MergeOption.OverwriteChanges;
            return set;
        }

        public override int SaveChanges()
        {
            // Null means only objects already tracked by this context are rebound.
            AttachReferences(null);
            return base.SaveChanges();
        }

        /// <summary>
        /// Заменяет в объектах контекста (и в <paramref name="item"/>) ссылки на объекты, полученные
        /// из других контекстов, объектами этого контекста с теми же Id
        /// </summary>
        public void AttachReferences(object item)
        {
            var stateManager = ((IObjectContextAdapter)this).ObjectContext.ObjectStateManager;
            // Both switches are off during the scan: reading navigation properties must not start
            // lazy loads, and Find must not run DetectChanges while references are being
            // rewritten. The finally block restores the caller's values even if Find throws.
            bool lazy = Configuration.LazyLoadingEnabled, detect = Configuration.AutoDetectChangesEnabled;
            Configuration.LazyLoadingEnabled = false;
            Configuration.AutoDetectChangesEnabled = false;
            try
            {
                // Relationship entries carry no entity object and are skipped; deleted entities
                // are not rebound.
                var entities = stateManager.GetObjectStateEntries(EntityState.Added | EntityState.Modified | EntityState.Unchanged)
                                           .Where(x => !x.IsRelationship).Select(x => x.Entity).ToList();
                if (item != null)
                    entities.Add(item);
                foreach (var entity in entities)
                    foreach (var property in entity.GetType().GetProperties()
                                                   .Where(x => x.CanWrite && typeof(DomainObject).IsAssignableFrom(x.PropertyType)))
                    {
                        var value = property.GetValue(entity) as DomainObject;
                        ObjectStateEntry entry;
                        // Only saved references (Id not 0) that this context does not track are
                        // replaced, so a new object stays and gets inserted. GetObjectType turns a
                        // lazy-loading proxy type into its entity class. Example: a mark with Id 5
                        // from another context becomes Set(EquipmentMark).Find(5). If no row has
                        // that Id, Find returns null and the reference is cleared.
                        if (value != null && value.Id != 0 && !stateManager.TryGetObjectStateEntry(value, out entry))
                            property.SetValue(entity, Set(ObjectContext.GetObjectType(value.GetType())).Find(value.Id));
                    }
            }
            finally
            {
                Configuration.LazyLoadingEnabled = lazy;
                Configuration.AutoDetectChangesEnabled = detect;
            }
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Each registered class gets a table; EquipmentView and EquipmentMarkView are absent
            // and have none.
            modelBuilder.Entity<Inspectorate>();
            modelBuilder.Entity<RegionOption>();
            modelBuilder.Entity<Country>();
            modelBuilder.Entity<PersonView>();
            modelBuilder.Entity<EquipmentMarkGroup>();
            modelBuilder.Entity<EquipmentMark>();
            modelBuilder.Entity<EquipmentOriginFactory>();
            modelBuilder.Entity<EquipmentMarkOriginFactory>();
            modelBuilder.Entity<EquipmentCertificateCenter>();
            modelBuilder.Entity<EquipmentCertificate>();
            modelBuilder.Entity<EquipmentMarkOriginFactoryCertificate>();
            modelBuilder.Entity<EquipmentRenter>();
            modelBuilder.Entity<Core.Data.Equipment>();
            // All DateTime columns store three fractional digits, that is, milliseconds.
            modelBuilder.Properties<System.DateTime>().Configure(c => c.HasPrecision(3));
        }
    }
}
