/*
 * Backs the edit form for one equipment record, exposing the base class's Model through bindable
 * properties and lookup lists. The constructor sets read-only mode by execute type and, when
 * creating for a person, fills in the inspector, person and upload date. Selections cascade:
 * setting a mark reloads its origin factories and picks one, and setting a factory reloads its
 * certificates and picks the first. IsValidate runs the client's entity validation and shows
 * errors for one entity only, picked by priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Equipment.Views;
using System.Linq.Expressions;

namespace IS.DaldeNia.UI.Equipment.ViewModels
{
	/// <summary>
	/// Модель представления для редактирования оборудования
	/// </summary>
	public class EquipmentEditViewModel : AbstractEditViewModel<IS.DaldeNia.Core.Data.Equipment, EquipmentDAO, IEquipmentEditView>
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="executeType"></param>
		/// <param name="item"></param>
        public EquipmentEditViewModel(ExecuteType executeType, IS.DaldeNia.Core.Data.Equipment item, object[] properties, IEquipmentEditView view)
			: base(executeType, item, view)
		{
		    // On create, defaults are filled only when exactly one extra argument is passed and it
		    // is a PersonView; any other argument list leaves the new item as the base class built
		    // it.
		    if (executeType == ExecuteType.Create)
		    {
                if (properties != null && properties.Length == 1 && properties[0] is IS.DaldeNia.Core.Data.PersonView)
                {
                    Model.Inspector_Id = DaldeNia.Platform.DAL.Common.Current.Inspector_Id;
                    Model.Person_Id = (properties[0] as IS.DaldeNia.Core.Data.PersonView).Id;
                    Model.UploadDate = DateTime.Now;
		            IsReadOnly = false;
		        }
		    }

            // View and Edit both read EquipmentMark.EquipmentMarkGroup, so the loaded item must
            // already have a mark, or this throws a NullReferenceException.
            if (executeType == ExecuteType.View)
            {
                IsReadOnly = true;
                EquipmentMarkGroup = EquipmentMark.EquipmentMarkGroup;
            }

            if (executeType == ExecuteType.Edit)
            {
                IsReadOnly = false;
                EquipmentMarkGroup = EquipmentMark.EquipmentMarkGroup;
            }

		    // Loads the factory list for the item's mark, then the certificate list for its
		    // factory, so both dropdowns match the loaded item. These calls need the collections
		    // from LoadData to exist already.
		    FillCollections(EquipmentMark);
            FillCollections(EquipmentMarkOriginFactory);
		}

	    /// <summary>
		/// Возвращает элемент EquipmentView
		/// </summary>
		private EquipmentView GetAsEquipmentView
		{
			get
			{
				// Returns null when validation fails. On success it loads the person by Person_Id
				// and returns an empty EquipmentView.
				if (IsValidate())
				{
					GetDAO<PersonViewDAO>().GetById(Model.Person_Id.Value);

					return new EquipmentView { };
				}
				else
				{
					return null;
				}
			}
		}

        /// <summary>
        /// Выбор изготовителей марки оборудования
        /// </summary>
		private void FillCollections(EquipmentMark mark)
        {
            CollectionHelper.Refresh(EquipmentMarkOriginFactoryCollection, GetDAO<EquipmentMarkOriginFactoryDAO>().Get(mark), null);
        }

        /// <summary>
        /// Выбор сертификата изоготовителя
        /// </summary>
	    private void FillCollections(EquipmentMarkOriginFactory markOriginFactory)
	    {
	        CollectionHelper.Refresh(EquipmentMarkOriginFactoryCertificateCollection, GetDAO<EquipmentMarkOriginFactoryCertificateDAO>().Get(markOriginFactory), null);
	    }

	    /// <summary>
		/// Формирование коллекций для отображения справочников
		/// </summary>
		protected override void LoadData()
		{
            // Starts with empty lists. FillCollections later refreshes them in place through
            // CollectionHelper.Refresh.
            EquipmentMarkOriginFactoryCollection = new RangeListCollectionView(new List<EquipmentMarkOriginFactory>());
            EquipmentMarkOriginFactoryCertificateCollection = new RangeListCollectionView(new List<EquipmentMarkOriginFactoryCertificate>());

            CitizenshipCollection = new System.Windows.Data.ListCollectionView(GetDAO<CountryDAO>().GetAll());
		}
        
        /// <summary>
        /// Reports only whether an item was supplied; isA4 is not read.
        /// </summary>
        private bool PrintDrat(EquipmentView item, bool isA4)
		{
            if (item != null)
			{
				return true;
			}
			return false;
		}

		public void PrintDrat(bool isA4)
		{
		}

		/// <summary>
		/// Проводит валидацию данных и выводит сообщения
		/// </summary>
		/// <returns>true, если данные валидны</returns>
		protected override bool IsValidate()
		{
            // Results can cover several tracked entities at once, such as the equipment and its
            // mark, factory or certificate.
            List<System.Data.Entity.Validation.DbEntityValidationResult> validationResults = Client.Validate().ToList();

		    if (validationResults.Count > 0)
		    {
                // Only one result is shown, chosen in this priority: equipment, mark, origin
                // factory, certificate, otherwise the first result. For example, if the mark and
                // the certificate both fail, only the mark's errors appear.
                System.Data.Entity.Validation.DbEntityValidationResult result = validationResults.Where(x => x.Entry.Entity is DaldeNia.Core.Data.Equipment).FirstOrDefault();

                if (result == null) result = validationResults.Where(x => x.Entry.Entity is DaldeNia.Core.Data.EquipmentMark).FirstOrDefault();
                if (result == null) result = validationResults.Where(x => x.Entry.Entity is DaldeNia.Core.Data.EquipmentMarkOriginFactory).FirstOrDefault();
                if (result == null) result = validationResults.Where(x => x.Entry.Entity is DaldeNia.Core.Data.EquipmentMarkOriginFactoryCertificate).FirstOrDefault();
                if (result == null) result = validationResults[0];

		        // If the chosen result has no errors, the method returns true even when other
		        // results do.
		        if (result.ValidationErrors.Count > 0)
		        {
		            ShowErrors(result, result.Entry.Entity);
                    return false;
		        }
		    }

		    return true;
		}

        public IS.DaldeNia.Core.Data.EquipmentMarkOriginFactory EquipmentMarkOriginFactory
        {
            get
            {
                return Model.EquipmentMarkOriginFactory;
            }
            set
            {
                // The certificate list is refreshed first, so the default chosen below comes from
                // the new factory.
                FillCollections(value);
                // The certificate is replaced when no factory was set or the Id changes. Clearing
                // the factory (value null) leaves the certificate as it was, which is why the
                // EquipmentMark setter clears it itself.
                if (Model.EquipmentMarkOriginFactory == null || (value != null && Model.EquipmentMarkOriginFactory.Id != value.Id))
                {
                    if (EquipmentMarkOriginFactoryCertificateCollection.Count > 0)
                    {
                        Model.EquipmentMarkOriginFactoryCertificate = (EquipmentMarkOriginFactoryCertificate)EquipmentMarkOriginFactoryCertificateCollection.GetItemAt(0);
                    }
                    else
                    {
                        Model.EquipmentMarkOriginFactoryCertificate = null;
                    }
                }
                // Stores the entity re-fetched by Id through the DAO rather than the bound
                // instance.
                Model.EquipmentMarkOriginFactory = value != null ? GetDAO<EquipmentMarkOriginFactoryDAO>().GetById(value.Id) : value;
                OnPropertyChanged(() => EquipmentMarkOriginFactory);
            }
        }

        private IS.DaldeNia.Core.Data.EquipmentMarkGroup _equipmentMarkGroup;
        public IS.DaldeNia.Core.Data.EquipmentMarkGroup EquipmentMarkGroup
        {
            get
            {
                return _equipmentMarkGroup;
            }
            set
            {                
                _equipmentMarkGroup = value;
                OnPropertyChanged(() => EquipmentMarkGroup);
            }
        }

        public IS.DaldeNia.Core.Data.EquipmentMark EquipmentMark
        {
            get
            {
                return Model.EquipmentMark;
            }
            set
            {
                // Computed before the model changes. It is true when there was no mark before or
                // the Id differs. Setting null over an existing mark gives false.
                bool isChange = Model.EquipmentMark == null || (value != null && Model.EquipmentMark.Id != value.Id);

                Model.EquipmentMark = value != null ? GetDAO<EquipmentMarkDAO>().GetById(value.Id) : value;
                // Refreshes the factory list from the new mark so the default below is picked from
                // it.
                FillCollections(value);
                if (isChange)
                {
                    // The default factory is chosen by IsDefault first (true before false), then
                    // by factory name. Assigning through the property also refreshes certificates
                    // and picks one.
                    EquipmentMarkOriginFactory = EquipmentMarkOriginFactoryCollection.SourceCollection.OfType<EquipmentMarkOriginFactory>().OrderByDescending(x => x.IsDefault).ThenBy(x => x.EquipmentOriginFactory.Name).FirstOrDefault();
                }
                OnPropertyChanged(() => EquipmentMark);

                // When the mark is cleared, the factory and certificate are cleared too. The
                // certificate must be cleared explicitly, because setting the factory to null does
                // not reset it.
                if (Model.EquipmentMark != null)
                {
                    EquipmentMarkGroup = Model.EquipmentMark.EquipmentMarkGroup;
                }
                else
                {
                    EquipmentMarkGroup = null;
                    EquipmentMarkOriginFactory = null;
                    Model.EquipmentMarkOriginFactoryCertificate = null;
                }
            }
        }

        /// <summary>
        /// Место установки или применения (адрес местонахождения)
        /// </summary>
		private string _InstallationPositionAddress;
        /// <summary>
        /// Held only in this view model; the code shown here does not copy it into Model.
        /// </summary>
        public string InstallationPositionAddress
        {
            get
            {
                return _InstallationPositionAddress;
            }
            set
            {
                _InstallationPositionAddress = value;
                OnPropertyChanged(() => InstallationPositionAddress);
            }
        }

        public IS.DaldeNia.Core.Data.EquipmentRenter EquipmentRenter
        {
            get
            {
                return Model.EquipmentRenter;
            }
            set
            {
                // Like the other lookup setters, it stores a copy re-fetched by Id, or null.
                Model.EquipmentRenter = value != null ? GetDAO<EquipmentRenterDAO>().GetById(value.Id) : value;
                OnPropertyChanged(() => EquipmentRenter);
            }
        }

        /// <summary>
        /// Коллекция изготовителей выбранной марки оборудования
        /// </summary>
        public RangeListCollectionView EquipmentMarkOriginFactoryCollection { get; private set; }

        /// <summary>
        /// Серверификат изоготовителя
        /// </summary>
        public RangeListCollectionView EquipmentMarkOriginFactoryCertificateCollection { get; private set; }

        /// <summary>
        /// Holds every country from CountryDAO, loaded once in LoadData.
        /// </summary>
        public System.Windows.Data.ListCollectionView CitizenshipCollection { get; private set; }
	}
}
