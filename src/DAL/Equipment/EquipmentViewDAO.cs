/*
 * Builds rows for equipment lists. The shared Row expression projects each Equipment entity,
 * together with the names of its mark group, mark, factory, certificate, renter, country and
 * owner, into an EquipmentView. Both queries finish by selecting through Row. GetEquipmentSearch
 * adds optional filters on upload date, inspectorate and archive state. Get filters by the owner's
 * account number and the archive flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL;
using EquipmentEntity = IS.DaldeNia.Core.Data.Equipment;

namespace IS.DaldeNia.DAL.Equipment
{
    /// <summary>
    /// Списки оборудования (строки <see cref="EquipmentView"/>)
    /// </summary>
    public class EquipmentViewDAO : AbstractDAO<EquipmentView>
    {
        public EquipmentViewDAO(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        /// <summary>
        /// Row is kept as an Expression rather than a compiled delegate so that LINQ to Entities
        /// can translate it, including every navigation path, into a single SQL query.
        /// </summary>
        private static readonly Expression<Func<EquipmentEntity, EquipmentView>> Row = x => new EquipmentView
        {
            Id = x.Id,
            Inspectorate_Id = x.Inspectorate_Id,
            Person_Id = x.Person_Id,
            InspectorateCode = x.Inspectorate.Code,
            Name = x.Name,
            MarkGroupName = x.EquipmentMark.EquipmentMarkGroup.Name,
            MarkName = x.EquipmentMark.Name,
            OriginFactoryName = x.EquipmentMarkOriginFactory.EquipmentOriginFactory.Name,
            OriginFactoryAddress = x.EquipmentMarkOriginFactory.EquipmentOriginFactory.Address,
            CertificateName = x.EquipmentMarkOriginFactoryCertificate.EquipmentCertificate.Name,
            DrivePower = x.DrivePower,
            IssueYear = x.IssueYear,
            FactoryNumber = x.FactoryNumber,
            InstallationPosition = x.InstallationPosition,
            StartUpDate = x.StartUpDate,
            LastCheckUpDate = x.LastCheckUpDate,
            RenterName = x.EquipmentRenter.Name,
            RenterAddress = x.EquipmentRenter.Address,
            LeaseContract = x.LeaseContract,
            UploadDate = x.UploadDate,
            PlannedCheckUpDate = x.PlannedCheckUpDate,
            InventoryNumber = x.InventoryNumber,
            ExpirationDate = x.ExpirationDate,
            PassportSerie = x.PassportSerie,
            PassportNumber = x.PassportNumber,
            IssueDate = x.IssueDate,
            ManufacturerCountry = x.Country.FullName,
            CheckUpInformation = x.CheckUpInformation,
            ArchiveDate = x.ArchiveDate,
            PersonName = x.Person.Name,
            PersonAddress = x.Person.Address
        };

        /// <summary>
        /// Реестр: оборудование, внесённое за период (по дням включительно), инспекции (null - всех);
        /// selectType: 0 - всё, 1 - на учёте, 2 - снятое с учёта в период снятия
        /// </summary>
        public List<EquipmentView> GetEquipmentSearch(DateTime? startDate, DateTime? endDate, Inspectorate inspectorate,
                                                      int selectType, DateTime? startDateDereg, DateTime? endDateDereg)
        {
            // Each filter below is added only when its argument is given, and the added Where
            // clauses combine as AND.
            IQueryable<EquipmentEntity> query = UnitOfWork.DbSet<EquipmentEntity>();
            if (startDate != null)
            {
                // Dropping the time makes the bound inclusive for the whole first day. For
                // example, a startDate at 14:30 on day D becomes midnight of D, so equipment
                // uploaded at 09:00 on D is still found.
                var start = startDate.Value.Date;
                query = query.Where(x => x.UploadDate >= start);
            }
            if (endDate != null)
            {
                // The upper bound is midnight after endDate, compared with <. This keeps every
                // upload on the end day whatever its time, while excluding the next day.
                var end = endDate.Value.Date.AddDays(1);
                query = query.Where(x => x.UploadDate < end);
            }
            // A null inspectorate leaves equipment of all inspectorates in the result.
            if (inspectorate != null)
                query = query.Where(x => x.Inspectorate_Id == inspectorate.Id);
            // selectType 1 keeps only equipment still registered. Any value other than 1 or 2,
            // such as 0, adds no archive filter.
            if (selectType == 1)
                query = query.Where(x => x.ArchiveDate == null);
            if (selectType == 2)
            {
                // A missing deregistration bound becomes MinValue or MaxValue, so that side is
                // left open. Rows with a null ArchiveDate fail both comparisons, so type 2 returns
                // only deregistered equipment.
                var start = startDateDereg == null ? DateTime.MinValue : startDateDereg.Value.Date;
                var end = endDateDereg == null ? DateTime.MaxValue : endDateDereg.Value.Date.AddDays(1);
                query = query.Where(x => x.ArchiveDate >= start && x.ArchiveDate < end);
            }
            // Rows are sorted by upload date on the entity before Row projects them.
            return query.OrderBy(x => x.UploadDate).Select(Row).ToList();
        }

        /// <summary>
        /// Оборудование владельца с учётным номером: на учёте или снятое с учёта (архив)
        /// </summary>
        public List<EquipmentView> Get(long personNumber, bool isArchive)
        {
            // The comparison picks archived rows when isArchive is true and registered ones when
            // it is false. No ordering is applied.
            return UnitOfWork.DbSet<EquipmentEntity>()
                             .Where(x => x.Person.Number == personNumber && (x.ArchiveDate != null) == isArchive)
                             .Select(Row).ToList();
        }
    }
}
