/*
 * Flat, read-only shape of one equipment row for lists. Names and addresses of the mark group,
 * mark, factory, certificate, renter, country and owner are copied out as text, so a list needs no
 * navigation loading. It derives from DomainObject, but UnitOfWork does not register it as an
 * entity, so it has no table and must be filled by a projection.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Строка списка оборудования (проекция <see cref="Equipment"/>, не таблица)
    /// </summary>
    public class EquipmentView : DomainObject
    {
        /// <summary>
        /// The two Ids sit next to the text columns so rows can still be filtered by inspectorate
        /// and owner.
        /// </summary>
        public long? Inspectorate_Id { get; set; }
        public long? Person_Id { get; set; }
        public string InspectorateCode { get; set; }
        public string Name { get; set; }
        public string MarkGroupName { get; set; }
        public string MarkName { get; set; }
        public string OriginFactoryName { get; set; }
        public string OriginFactoryAddress { get; set; }
        public string CertificateName { get; set; }
        public decimal? DrivePower { get; set; }
        public int? IssueYear { get; set; }
        public string FactoryNumber { get; set; }
        public string InstallationPosition { get; set; }
        public DateTime? StartUpDate { get; set; }
        public DateTime? LastCheckUpDate { get; set; }
        public string RenterName { get; set; }
        public string RenterAddress { get; set; }
        public string LeaseContract { get; set; }
        public DateTime? UploadDate { get; set; }
        public DateTime? PlannedCheckUpDate { get; set; }
        public string InventoryNumber { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string PassportSerie { get; set; }
        public string PassportNumber { get; set; }
        public DateTime? IssueDate { get; set; }
        public string ManufacturerCountry { get; set; }
        public string CheckUpInformation { get; set; }
        /// <summary>
        /// Null means the equipment is still registered, as on Equipment.
        /// </summary>
        public DateTime? ArchiveDate { get; set; }
        public string PersonName { get; set; }
        public string PersonAddress { get; set; }
    }
}
