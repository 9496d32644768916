/*
 * Lists equipment certificate centers with a toolbar whose edit commands depend on the user's main
 * flag and a region option, and treats deleting as deactivating. The constructor loads the region
 * option and the inspectorate list, then builds the toolbar. The Inspectorate and OnlyActive
 * setters each trigger a reload through RefreshCollection. RefreshCollection(item) does nothing
 * until _initialized is set at the end of the constructor, so the explicit RefreshCollection call
 * made there does the first load.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Equipment.ViewModels
{
    public class EquipmentCertificateCenterDataViewModel :
        AbstractDataViewModel<EquipmentCertificateCenter, EquipmentCertificateCenterDAO, IDataView<EquipmentCertificateCenter>
        >
    {
        /// <summary>
        /// Set once, as the last step before the first load; RefreshCollection(item) returns
        /// without action while it is false.
        /// </summary>
        private readonly bool _initialized;

        public EquipmentCertificateCenterDataViewModel(DataFormExecuteType executeType,
                                                   IDataView<EquipmentCertificateCenter> view)
            : base(executeType, view)
        {
            _dataFormExecuteType = executeType;
            Option = GetDAO<RegionOptionDAO>().Get(172);
            InspectorateList = new ListCollectionView(GetDAO<InspectorateDAO>().GetAll());
            // Region editing is allowed only when the option's value is exactly "0". The flag
            // feeds the toolbar rule, and every Client query receives its negation as the last
            // boolean argument.
            AllowRegionEdit = Option.ValueData == "0";
            CreateToolBar();
            // Set before _initialized becomes true, so the refresh it triggers leaves the
            // collection untouched.
            OnlyActive = true;
            _initialized = true;
            RefreshCollection();
        }

        private DataFormExecuteType _dataFormExecuteType { get; set; }

        private bool AllowRegionEdit { get; set; }

        public RegionOption Option { get; set; }
        public ListCollectionView MarkGroupCollection { get; set; }

        public ListCollectionView InspectorateList { get; set; }

        private Inspectorate _inspectorate;

        /// <summary>
        /// Inspectorate picked by a main user. Only the main-user branches of RefreshCollection
        /// read it, and each assignment reloads the list before notifying.
        /// </summary>
        public Inspectorate Inspectorate
        {
            get { return _inspectorate; }
            set
            {
                _inspectorate = value;
                RefreshCollection();
                OnPropertyChanged(() => Inspectorate);
            }
        }

        protected override void CreateToolBar()
        {
            // Если формируем тулбар занаво - нужно убрать старый.
            Bars.Clear();

            var toolbar = new BarModel();
            Bars.Add(toolbar);

            // Edit commands appear only when exactly one of IsMain and AllowRegionEdit holds. A
            // main user with region editing off (true ^ false) gets them, and so does a non-main
            // user with it on (false ^ true). Both true or both false give view-only buttons.
            if (IsEditing && (Current.IsMain ^ AllowRegionEdit))
            {
                toolbar.Commands.Add(AddCommand);
                toolbar.Commands.Add(DeleteCommand);
                toolbar.Commands.Add(EditCommand);
                DeleteCommand.Caption = "Деактивация";
            }
            toolbar.Commands.Add(ShowCommand);
            toolbar.Commands.Add(RefreshCommand);
            OnToolbarCreated();
        }

        /// <summary>
        /// Only AdministratorEdit and Read modes load data; any other mode still raises
        /// OnCollectionRefreshed but leaves DataCollection as is. Non-main users are limited to
        /// their own inspectorate, while main users query the selected Inspectorate, which may
        /// still be null.
        /// </summary>
        protected override void RefreshCollection(EquipmentCertificateCenter item)
        {
            if (_initialized)
            {
                // Administrator mode queries through Get and passes OnlyActive, so inactive
                // records can be listed.
                if (_dataFormExecuteType == DataFormExecuteType.AdministratorEdit)
                {
                    if (!Current.IsMain)
                    {
                        CollectionHelper.Refresh(DataCollection,
                               Client.Get(Current.Inspectorate, false, !AllowRegionEdit, OnlyActive),
                               item);
                    }
                    else
                    {
                        CollectionHelper.Refresh(DataCollection, Client.Get(Inspectorate, true, !AllowRegionEdit, OnlyActive), item);   
                    }                    
                    DataCollection.Refresh();
                }
               
                // Read mode always asks for active records and ignores OnlyActive.
                if (_dataFormExecuteType == DataFormExecuteType.Read)
                {
                    if (!Current.IsMain)
                    {
                        CollectionHelper.Refresh(DataCollection,
                               Client.GetActive(Current.Inspectorate, false, !AllowRegionEdit),
                               item);
                    }
                    else
                    {
                        CollectionHelper.Refresh(DataCollection, Client.GetActive(Inspectorate, true, !AllowRegionEdit), item);
                    }
                  
                    DataCollection.Refresh();
                }
                OnCollectionRefreshed();
            }
        }

        public bool OnlyActive
        {
            get { return _onlyActive; }
            set
            {
                _onlyActive = value;
                OnPropertyChanged(
                    () => OnlyActive);
                RefreshCollection();
            }
        }

        private bool _onlyActive;

        /// <summary>
        /// Deactivates the selected record instead of removing it. Any exception is shown to the
        /// user and swallowed, and the list is reloaded only on success.
        /// </summary>
        protected override void Delete()
        {
            try
            {
                Client.DeactivateAndCommit(SelectedItem.Id);
                RefreshCollection();
            }
            catch (Exception e)
            {
                _view.ShowMessage(e.Message, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// Deactivation runs only after the user answers Yes to the confirmation.
        /// </summary>
        protected override void AskAndDelete()
        {
            if (_view.ShowMessage("Вы уверены, что хотите деактивировать запись?", MessageBoxButton.YesNo,
                                  MessageBoxImage.Exclamation) ==
                MessageBoxResult.Yes)
            {
                try
                {
                    Delete();
                }
                catch (ApplicationException e)
                {
                    _view.ShowMessage("Невозможно деактивировать запись: " + e.GetFullMessage(),
                                      MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }
    }
}
