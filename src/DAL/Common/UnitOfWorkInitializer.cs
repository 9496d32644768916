/*
 * Builds the schema from the entity classes when the database does not exist yet. It then fills
 * dictionaries that have no input form: inspectorates, one region option, mark groups, countries
 * and supervised persons. Seed runs only on that first creation, so editing these values does not
 * change an existing database.
 */
using System.Data.Entity;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// Создаёт базу данных по классам объектов и заносит справочные данные, которые в программе не вводятся
    /// </summary>
    public class UnitOfWorkInitializer : CreateDatabaseIfNotExists<UnitOfWork>
    {
        protected override void Seed(UnitOfWork context)
        {
            // The first inspectorate is the only one with IsMain set.
            context.DbSet<Inspectorate>().AddRange(new[]
            {
                new Inspectorate { Code = "01", Name = "Областная инспекция", IsMain = true },
                new Inspectorate { Code = "02", Name = "Инспекция Северного района" },
                new Inspectorate { Code = "03", Name = "Инспекция Южного района" }
            });
            context.DbSet<RegionOption>().Add(new RegionOption { Number = 172, ValueData = "0" });
            // "Все" is stored as an ordinary group row with its own Id; only its name makes it the
            // pseudo-group for all marks.
            context.DbSet<EquipmentMarkGroup>().AddRange(new[]
            {
                new EquipmentMarkGroup { Name = "Все" },
                new EquipmentMarkGroup { Name = "Аттракционы" },
                new EquipmentMarkGroup { Name = "Грузоподъёмные краны" },
                new EquipmentMarkGroup { Name = "Сосуды под давлением" }
            });
            context.DbSet<Country>().AddRange(new[]
            {
                new Country { FullName = "Российская Федерация" },
                new Country { FullName = "Республика Беларусь" },
                new Country { FullName = "Федеративная Республика Германия" },
                new Country { FullName = "Китайская Народная Республика" }
            });
            context.DbSet<PersonView>().AddRange(new[]
            {
                new PersonView { Number = 1, Name = "ООО «Парк развлечений»", Address = "г. Северск, ул. Парковая, 1" },
                new PersonView { Number = 2, Name = "Иванов Иван Иванович", Address = "г. Южный, ул. Садовая, 5" },
                new PersonView { Number = 3, Name = "АО «Стройкран»", Address = "г. Северск, ул. Заводская, 12", IsGuardControl = true }
            });
            // One save writes every seeded row. It goes through UnitOfWork.SaveChanges and so
            // through AttachReferences, which changes nothing here because the new objects
            // reference no saved objects.
            context.SaveChanges();
        }
    }
}
