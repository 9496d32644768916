/*
 * Backs a list form of origin factories. It loads the factories of the current user's
 * inspectorate, or of an inspectorate picked on the form when the user is main, and reloads
 * whenever that pick, the active-only filter or the current factory changes. A region option read
 * at construction combines with the user's main flag to decide whether the add, deactivate and
 * edit commands appear, and it is also passed into every query. Deleting is a deactivation
 * committed through the DAO client after a yes/no prompt. The constructor sets up data sources and
 * the option before the single first load.
 */
using System;
using System.ComponentModel;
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
using DomainObject = IS.DaldeNia.Platform.Core.Data.DomainObject;


namespace IS.DaldeNia.UI.Equipment.ViewModels
{
    public class EquipmentOriginFactoryDataViewModel : AbstractDataViewModel<EquipmentOriginFactory, EquipmentOriginFactoryDAO, IDataView<EquipmentOriginFactory>>
    {
        public RegionOption Option { get; set; }

        
        public ListCollectionView MarkGroupCollection { get; set; }

        private Inspectorate _inspectorate;

        public ListCollectionView InspectorateList { get; set; }

        
        /// <summary>
        /// Setting the inspectorate reloads the list before notifying bindings, so a bound view
        /// already sees the new filter applied; the queries use this selection only when the
        /// current user is main.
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

        /// <summary>
        /// Readonly, so it can only become true in the constructor; until then the refresh override
        /// loads nothing, which keeps the OnlyActive assignment during construction from querying
        /// and leaves the first load to the explicit refresh at the constructor's end.
        /// </summary>
        private readonly bool _initialized;

        public EquipmentOriginFactoryDataViewModel(DataFormExecuteType executeType, IDataView<EquipmentOriginFactory> view,
                                                   object[] properties)
            : base(executeType, view)
        {
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<EquipmentOriginFactory>(x => x.Name), ListSortDirection.Ascending));
            _dataFormExecuteType = executeType;

            // The option record is read by a fixed id; a value data of "0" enables region editing,
            // and any other value disables it.
            Option = GetDAO<RegionOptionDAO>().Get(172);
            InspectorateList = new ListCollectionView(GetDAO<InspectorateDAO>().GetAll());
            AllowRegionEdit = Option.ValueData == "0";
            CreateToolBar();
            OnlyActive = true;
            _initialized = true;
            RefreshCollection();
        }

        private DataFormExecuteType _dataFormExecuteType { get; set; }

        private bool AllowRegionEdit { get; set; }

        protected override void CreateToolBar()
        {
            Bars.Clear();

            var toolBarModel = new BarModel();
            Bars.Add(toolBarModel);

            // XOR: editing commands appear when the form is in edit mode and exactly one of "user
            // is main" and "region edit allowed" holds; for example, a main user with region
            // editing allowed (true ^ true) sees only show and refresh.
            if (IsEditing && Current.IsMain ^ AllowRegionEdit)
            {
                toolBarModel.Commands.Add(AddCommand);
                toolBarModel.Commands.Add(DeleteCommand);
                toolBarModel.Commands.Add(EditCommand);

                // The delete command performs a deactivation, so its caption is relabelled to
                // match.
                DeleteCommand.Caption = "Деактивация";
            }
            toolBarModel.Commands.Add(ShowCommand);
            toolBarModel.Commands.Add(RefreshCommand);
        }

        protected override void Delete()
        {
            try
            {
                // Deactivates the selected record and commits in one call, then reloads; any
                // exception is shown to the user as a warning rather than propagated, so the
                // reload happens only on success.
                Client.DeactivateAndCommit(SelectedItem.Id);
                RefreshCollection();
            }
            catch (Exception e)
            {
                _view.ShowMessage(e.Message, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        protected override void AskAndDelete()
        {
            // Only a Yes answer proceeds to Delete; any other answer leaves the record untouched.
            if (_view.ShowMessage("Вы уверены, что хотите деактивировать запись?", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                try
                {
                    Delete();
                }
                catch (ApplicationException e)
                {
                    _view.ShowMessage("Невозможно деактивировать запись: " + ExceptionHelper.GetFullMessage(e), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }


        /// <summary>
        /// Chooses the query by form mode: Get lists factories through Client.Get with the
        /// active-only filter, and Choose lists only active factories for picking. A non-main user
        /// is restricted to their own inspectorate with false as the second argument, while a main
        /// user gets the inspectorate picked on this form with true. In both modes the third
        /// argument is the inverse of AllowRegionEdit.
        /// </summary>
        protected override void RefreshCollection(EquipmentOriginFactory item)
        {
            if (_initialized)
            {
                if (_executeType == DataFormExecuteType.Get)
                {
                    if(!Current.IsMain)
                        CollectionHelper.Refresh(DataCollection, Client.Get(Current.Inspectorate, false, !AllowRegionEdit, OnlyActive), item);
                    else
                        CollectionHelper.Refresh(DataCollection, Client.Get(Inspectorate, true, !AllowRegionEdit, OnlyActive), item);
                    DataCollection.Refresh();
                }
                if (_executeType == DataFormExecuteType.Choose)
                {
                    if(!Current.IsMain)
                        CollectionHelper.Refresh(DataCollection, Client.GetActiveOriginFactory(Current.Inspectorate, false, !AllowRegionEdit), item);
                    else
                        CollectionHelper.Refresh(DataCollection, Client.GetActiveOriginFactory(Inspectorate, true, !AllowRegionEdit), item);
                }
            }
        }

        /// <summary>
        /// Setting it from outside stores the factory that the edit form receives through
        /// EditFormProperties, then reloads the list.
        /// </summary>
        public EquipmentOriginFactory CurrentEquipmentOriginFactory
        {
            private get { return _currentEquipmentOriginFactory; }
            set
            {
                _currentEquipmentOriginFactory = value;
                RefreshCollection();
            }
        }

        private EquipmentOriginFactory _currentEquipmentOriginFactory;

        protected override object[] EditFormProperties
        {
            get
            {
                return new object[] { _currentEquipmentOriginFactory };
            }
        }

        private bool _onlyActive;

        /// <summary>
        /// Setting the filter notifies bindings and then reloads; Get mode passes it to the query,
        /// while the Choose mode query does not take it.
        /// </summary>
        public bool OnlyActive
        {
            get
            {
                return _onlyActive;
            }
            set
            {
                _onlyActive = value;
                OnPropertyChanged(() => OnlyActive);
                RefreshCollection();
            }
        }
    }
}
