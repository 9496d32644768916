/*
 * Checks the equipment data-access objects against a real database. Each test saves its own
 * inspectorate, marks, equipment and linked rows through the shared _uow via Save. It then calls a
 * DAO built on a separate UnitOfWork and asserts on what comes back, so the DAO works from
 * committed rows rather than from the setup context. The helpers must run in order: an
 * inspectorate is saved before a mark, and a mark before equipment, because NewEquipment takes the
 * inspectorate's Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.Equipment.Views;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using Xunit;
using EquipmentEntity = IS.DaldeNia.Core.Data.Equipment;

namespace IS.DaldeNia.UI.Equipment.Tests
{
    /// <summary>
    /// Правила DAO на базе MariaDB (daldenia_test из tests/App.config); каждый тест заводит свои записи
    /// </summary>
    public class DataTests
    {
        private static readonly Random Random = new Random();

        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own setup unit
        /// of work.
        /// </summary>
        private readonly UnitOfWork _uow = new UnitOfWork(false);

        /// <summary>
        /// Adds and commits at once, so the returned entity already has its Id when the next helper
        /// or assertion uses it.
        /// </summary>
        private T Save<T>(T item) where T : class
        {
            _uow.DbSet<T>().Add(item);
            _uow.SaveChanges();
            return item;
        }

        private Inspectorate NewInspectorate(bool isMain = false)
        {
            // The code is the letter prefix plus a number from 0 to 999; only the marks list test
            // sets isMain.
            return Save(new Inspectorate { Code = "Т" + Random.Next(1000), Name = "Тестовая инспекция", IsMain = isMain });
        }

        private EquipmentMark NewMark(Inspectorate inspectorate, EquipmentMarkGroup group = null, bool isActive = true)
        {
            // All marks share one name, so the tests tell them apart by Id; the name is read back
            // only as MarkName in the search test.
            return Save(new EquipmentMark { Name = "Марка «Ёж»", Inspectorate = inspectorate, EquipmentMarkGroup = group, IsActive = isActive });
        }

        private EquipmentEntity NewEquipment(Inspectorate inspectorate, EquipmentMark mark, PersonView person, DateTime uploaded, DateTime? archived = null)
        {
            // The inspectorate is linked by its key and the mark and person by reference; leaving
            // archived null gives current, not archived, equipment.
            return Save(new EquipmentEntity
            {
                Name = "Колесо обозрения", IssueYear = 2001, FactoryNumber = "№1", InstallationPosition = "Парк",
                Inspectorate_Id = inspectorate.Id, EquipmentMark = mark, Person = person, UploadDate = uploaded, ArchiveDate = archived
            });
        }

        [Fact]
        public void GetEquipmentSearch_FiltersByPeriodInspectorateAndKind()
        {
            var insp = NewInspectorate();
            var mark = NewMark(insp);
            // With a time of 15:30, the bounds built from day.Date must still include equipment
            // uploaded later that same day.
            var day = new DateTime(2020, 3, 10, 15, 30, 0);
            var registered = NewEquipment(insp, mark, null, day);
            // Archived five days after upload, exactly on the last day of the archive range that
            // search passes.
            var archived = NewEquipment(insp, mark, null, day, day.AddDays(5));
            // Uploaded a year earlier, outside the period, so it must appear under no kind.
            NewEquipment(insp, mark, null, day.AddYears(-1));
            var dao = new EquipmentViewDAO(new UnitOfWork(false));
            // The assertions require kind 0 to return both rows, kind 1 only the row without
            // ArchiveDate and kind 2 only the archived one; Ids are sorted so the check does not
            // depend on query order.
            Func<int, List<long>> search = kind => dao.GetEquipmentSearch(day.Date, day.Date, insp, kind, day.Date, day.AddDays(5).Date)
                                                      .Select(x => x.Id).OrderBy(x => x).ToList();

            Assert.Equal(new[] { registered.Id, archived.Id }, search(0));
            Assert.Equal(new[] { registered.Id }, search(1));
            Assert.Equal(new[] { archived.Id }, search(2));
            // A freshly created inspectorate has no equipment, so the same period yields nothing.
            Assert.Empty(dao.GetEquipmentSearch(day, day, NewInspectorate(), 0, day, day));
            // With the exact upload time as both bounds, kind 1 still finds the registered row,
            // and its MarkName comes from the linked mark.
            Assert.Equal("Марка «Ёж»", dao.GetEquipmentSearch(day, day, insp, 1, day, day).Single().MarkName);
        }

        [Fact]
        public void GetByPerson_SeparatesCurrentAndArchive()
        {
            var insp = NewInspectorate();
            // Number is nullable, hence Number.Value below; the random range keeps it at six
            // digits or more.
            var person = Save(new PersonView { Number = Random.Next(100000, int.MaxValue), Name = "Петров" });
            var current = NewEquipment(insp, NewMark(insp), person, DateTime.Now);
            // An ArchiveDate of today moves this row to the archive; the flag passed to Get is
            // false for current rows and true for archived ones.
            var archived = NewEquipment(insp, current.EquipmentMark, person, DateTime.Now, DateTime.Today);
            var dao = new EquipmentViewDAO(new UnitOfWork(false));

            Assert.Equal(current.Id, dao.Get(person.Number.Value, false).Single().Id);
            Assert.Equal(archived.Id, dao.Get(person.Number.Value, true).Single().Id);
        }

        [Fact]
        public void MarksList_FiltersByInspectorateGroupActiveAndCentralisedOption()
        {
            var main = NewInspectorate(true);
            var own = NewInspectorate();
            // Relies on a group with this name already being in the database; First throws if it
            // is missing.
            var group = _uow.DbSet<EquipmentMarkGroup>().First(x => x.Name == "Аттракционы");
            var ownMark = NewMark(own, group);
            var mainMark = NewMark(main);
            var inactive = NewMark(own, group, false);
            var dao = new EquipmentMarkDAO(new UnitOfWork(false));
            Func<IEnumerable<EquipmentMarkView>, long[]> ids = rows => rows.Select(x => x.Id).ToArray();

            // For the own inspectorate, the third flag set excludes the inactive mark, and the
            // fifth flag cleared leaves out the main inspectorate's mark.
            Assert.Equal(new[] { ownMark.Id }, ids(dao.Get(own, null, true, false, false)));
            // Setting the fifth flag adds the main inspectorate's marks to the own ones.
            Assert.Contains(mainMark.Id, ids(dao.Get(own, null, true, false, true)));
            // With the group given and the third flag cleared, the active and the inactive mark of
            // the group both come back, in creation order.
            Assert.Equal(new[] { ownMark.Id, inactive.Id }, ids(dao.Get(own, group, false, false, false)));
            Assert.Equal(new[] { mainMark.Id }, ids(dao.Get(main, null, false, true, false)));
            Assert.Contains(ownMark.Id, ids(dao.Get(null, null, true, true, false)));

            dao.DeactivateAndCommit(ownMark.Id);
            // Read through a new DAO, so the check sees the committed deactivation.
            Assert.Empty(new EquipmentMarkDAO(new UnitOfWork(false)).Get(own, null, true, false, false));
        }

        [Fact]
        public void ConcatMarks_MovesEquipmentToMainMarkAndRemovesOthers()
        {
            var insp = NewInspectorate();
            var mainMark = NewMark(insp);
            var other = NewMark(insp);
            var equipment = NewEquipment(insp, other, null, DateTime.Now);

            // The id list includes the main mark itself; only the other mark is expected to
            // disappear.
            new EquipmentMarkDAO(new UnitOfWork(false)).ConcatMarks(new List<long> { mainMark.Id, other.Id }, mainMark.Id);

            var uow = new UnitOfWork(false);
            Assert.Equal(mainMark.Id, new EquipmentDAO(uow).GetById(equipment.Id).EquipmentMark_Id);
            Assert.Null(new EquipmentMarkDAO(uow).GetById(other.Id));
        }

        [Fact]
        public void SetDefault_LeavesOneDefaultFactory()
        {
            var insp = NewInspectorate();
            var mark = NewMark(insp);
            var dao = new EquipmentMarkOriginFactoryDAO(new UnitOfWork(false));
            var factories = Enumerable.Range(0, 2).Select(i =>
            {
                // Both links are built with the same leading true flag, so the mark has two
                // candidates before SetDefault runs.
                var item = new EquipmentMarkOriginFactory(true, mark, Save(new EquipmentOriginFactory("Завод", "Адрес", true, false, insp.Id, insp)));
                dao.AddEquipmentOriginFactoryToMark(mark, item);
                return item;
            }).ToList();

            var uow = new UnitOfWork(false);
            new EquipmentMarkOriginFactoryDAO(uow).SetDefault(factories[1], mark);
            // The test commits this unit of work itself after SetDefault, and the check reads
            // through a third unit of work.
            uow.SaveChanges();

            Assert.Equal(new[] { factories[1].Id },
                new EquipmentMarkOriginFactoryDAO(new UnitOfWork(false)).Get(mark).Where(x => x.IsDefault).Select(x => x.Id));
        }

        [Fact]
        public void CheckNotInUse_FalseWhileAnotherMarkHoldsCertificate()
        {
            var insp = NewInspectorate();
            var factory = Save(new EquipmentOriginFactory("Завод", "Адрес", true, false, insp.Id, insp));
            var certificate = Save(new EquipmentCertificate { Name = "Сертификат", EquipmentOriginFactory = factory, IsActive = true });
            var dao = new EquipmentMarkOriginFactoryCertificateDAO(new UnitOfWork(false));
            Action<EquipmentMark> addTo = mark =>
            {
                // Each call saves a new link from a mark to the same factory and attaches the one
                // certificate to it.
                var mof = Save(new EquipmentMarkOriginFactory(false, mark, factory));
                dao.AddCertificateToMarkOriginFactoryCertificate(certificate, new EquipmentMarkOriginFactoryCertificate(mof, certificate));
            };

            addTo(NewMark(insp));
            // While a single mark holds the certificate, CheckNotInUse returns true; a second
            // holder turns it false.
            Assert.True(dao.CheckNotInUse(certificate.Id));
            addTo(NewMark(insp));
            Assert.False(dao.CheckNotInUse(certificate.Id));
        }

        [Fact]
        public void Validate_ReportsMissingMandatoryFieldInRussian()
        {
            var insp = NewInspectorate();
            var mark = NewMark(insp);
            var dao = new EquipmentDAO(new UnitOfWork(false));
            // The entity is only added, not saved, and its mark comes from another unit of work;
            // Single below requires the empty Name to be the only error Validate reports.
            dao.Add(new EquipmentEntity
            {
                Name = "", IssueYear = 2001, FactoryNumber = "1", InstallationPosition = "Парк",
                EquipmentMark = new EquipmentMarkDAO(new UnitOfWork(false)).GetById(mark.Id)
            });

            var errors = dao.Validate().SelectMany(x => x.ValidationErrors).ToList();

            Assert.Equal("Поле «Наименование» обязательно", errors.Single().ErrorMessage);
        }

        [Fact]
        public void SaveChanges_AcceptsReferencesFromAnotherUnitOfWork()
        {
            var insp = NewInspectorate();
            var mark = NewMark(insp);
            var dao = new EquipmentDAO(new UnitOfWork(false));
            var equipment = new EquipmentEntity
            {
                Name = "Карусель", IssueYear = 2001, FactoryNumber = "1", InstallationPosition = "Парк", Inspectorate_Id = insp.Id,
                EquipmentMark = new EquipmentMarkDAO(new UnitOfWork(false)).GetById(mark.Id)
            };
            dao.Add(equipment);
            dao.SaveChanges();
            // The renter is committed through _uow, a different unit of work, and then attached to
            // the already saved equipment before a second SaveChanges.
            equipment.EquipmentRenter = Save(new EquipmentRenter { Name = "Арендатор", Inspectorate = insp });
            dao.SaveChanges();

            var saved = new EquipmentDAO(new UnitOfWork(false)).GetById(equipment.Id);
            Assert.Equal(mark.Id, saved.EquipmentMark_Id);
            Assert.Equal("Арендатор", saved.EquipmentRenter.Name);
            // The inspectorate still has one mark, so saving equipment that refers to a mark from
            // another unit of work must not insert a copy of that mark.
            Assert.Equal(1, _uow.DbSet<EquipmentMark>().Count(x => x.Inspectorate_Id == insp.Id));
        }
    }
}
