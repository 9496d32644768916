using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Оборудование поднадзорного лица
    /// </summary>
    public class Equipment : DomainObject, INotifyPropertyChanged
    {
        private EquipmentMark _equipmentMark;
        private EquipmentMarkOriginFactory _equipmentMarkOriginFactory;
        private EquipmentMarkOriginFactoryCertificate _equipmentMarkOriginFactoryCertificate;
        private EquipmentRenter _equipmentRenter;

        /// <summary>
        /// Новое оборудование относится к инспекции текущего пользователя
        /// </summary>
        public Equipment()
        {
            Inspectorate_Id = Current.Inspectorate_Id;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Наименование
        /// </summary>
        [Required(ErrorMessage = "Поле «Наименование» обязательно")]
        public string Name { get; set; }

        /// <summary>
        /// Год выпуска
        /// </summary>
        [Required(ErrorMessage = "Поле «Год выпуска» обязательно")]
        public int? IssueYear { get; set; }

        /// <summary>
        /// Заводской номер
        /// </summary>
        [Required(ErrorMessage = "Поле «Заводской номер» обязательно")]
        public string FactoryNumber { get; set; }

        /// <summary>
        /// Место установки
        /// </summary>
        [Required(ErrorMessage = "Поле «Место установки» обязательно")]
        public string InstallationPosition { get; set; }

        /// <summary>
        /// Мощность привода
        /// </summary>
        public decimal? DrivePower { get; set; }

        /// <summary>
        /// Инвентарный номер
        /// </summary>
        public string InventoryNumber { get; set; }

        /// <summary>
        /// Договор аренды
        /// </summary>
        public string LeaseContract { get; set; }

        /// <summary>
        /// Паспорт: серия
        /// </summary>
        public string PassportSerie { get; set; }

        /// <summary>
        /// Паспорт: номер
        /// </summary>
        public string PassportNumber { get; set; }

        /// <summary>
        /// Паспорт: дата выдачи
        /// </summary>
        public DateTime? IssueDate { get; set; }

        /// <summary>
        /// Информация о проведенных проверках
        /// </summary>
        public string CheckUpInformation { get; set; }

        /// <summary>
        /// Дата начала эксплуатации
        /// </summary>
        public DateTime? StartUpDate { get; set; }

        /// <summary>
        /// Дата последней проверки
        /// </summary>
        public DateTime? LastCheckUpDate { get; set; }

        /// <summary>
        /// Планируемая дата проверки
        /// </summary>
        public DateTime? PlannedCheckUpDate { get; set; }

        /// <summary>
        /// Срок эксплуатации
        /// </summary>
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Дата внесения информации
        /// </summary>
        public DateTime? UploadDate { get; set; }

        /// <summary>
        /// Дата снятия с учёта (null - на учёте)
        /// </summary>
        public DateTime? ArchiveDate { get; set; }

        /// <summary>
        /// Инспектор, внёсший запись
        /// </summary>
        public long? Inspector_Id { get; set; }

        public long? Inspectorate_Id { get; set; }

        /// <summary>
        /// Инспекция
        /// </summary>
        [ForeignKey("Inspectorate_Id")]
        public virtual Inspectorate Inspectorate { get; set; }

        public long? Person_Id { get; set; }

        /// <summary>
        /// Владелец
        /// </summary>
        [ForeignKey("Person_Id")]
        public virtual PersonView Person { get; set; }

        public long? Country_Id { get; set; }

        /// <summary>
        /// Страна-производитель
        /// </summary>
        [ForeignKey("Country_Id")]
        public virtual Country Country { get; set; }

        public long EquipmentMark_Id { get; set; }

        /// <summary>
        /// Марка
        /// </summary>
        [ForeignKey("EquipmentMark_Id")]
        [Required(ErrorMessage = "Поле «Марка» обязательно")]
        public virtual EquipmentMark EquipmentMark
        {
            get { return _equipmentMark; }
            set { _equipmentMark = value; OnPropertyChanged("EquipmentMark"); }
        }

        public long? EquipmentMarkOriginFactory_Id { get; set; }

        /// <summary>
        /// Завод-изготовитель (из заводов марки)
        /// </summary>
        [ForeignKey("EquipmentMarkOriginFactory_Id")]
        public virtual EquipmentMarkOriginFactory EquipmentMarkOriginFactory
        {
            get { return _equipmentMarkOriginFactory; }
            set { _equipmentMarkOriginFactory = value; OnPropertyChanged("EquipmentMarkOriginFactory"); }
        }

        public long? EquipmentMarkOriginFactoryCertificate_Id { get; set; }

        /// <summary>
        /// Сертификат (из сертификатов завода марки)
        /// </summary>
        [ForeignKey("EquipmentMarkOriginFactoryCertificate_Id")]
        public virtual EquipmentMarkOriginFactoryCertificate EquipmentMarkOriginFactoryCertificate
        {
            get { return _equipmentMarkOriginFactoryCertificate; }
            set { _equipmentMarkOriginFactoryCertificate = value; OnPropertyChanged("EquipmentMarkOriginFactoryCertificate"); }
        }

        public long? EquipmentRenter_Id { get; set; }

        /// <summary>
        /// Арендатор
        /// </summary>
        [ForeignKey("EquipmentRenter_Id")]
        public virtual EquipmentRenter EquipmentRenter
        {
            get { return _equipmentRenter; }
            set { _equipmentRenter = value; OnPropertyChanged("EquipmentRenter"); }
        }

        private void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
