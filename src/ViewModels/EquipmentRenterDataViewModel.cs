/*
 * Backs a list form of equipment renters. It loads the renters of the current user's inspectorate,
 * or of an inspectorate picked from a combobox shown only to main users, and reloads when that
 * pick or the active-only filter changes. In Get mode the filter applies; in Choose mode only
 * active renters are listed. Deleting deactivates and commits the selected record after a yes/no
 * prompt, and every initialized reload ends by calling OnCollectionRefreshed. The first load waits
 * until the constructor has set the filter and marked itself initialized.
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
using IS.DaldeNia.Platform.DAL;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using DomainObject = IS.DaldeNia.Platform.Core.Data.DomainObject;

namespace IS.DaldeNia.UI.Equipment.ViewModels
{
    public class EquipmentRenterDataViewModel : AbstractDataViewModel<EquipmentRenter, EquipmentRenterDAO, IDataView<EquipmentRenter>>
    {

        public ListCollectionView InspectorateList { get; set; }

        /// <summary>
        /// Readonly and set only near the end of the constructor; before that the refresh override
        /// does nothing, so the OnlyActive assignment during construction causes no query.
        /// </summary>
        private readonly bool _initialized;

        public EquipmentRenterDataViewModel(DataFormExecuteType executeType, IDataView<EquipmentRenter> view)
            : base(executeType, view)
        {
            _dataFormExecuteType = executeType;
            
            InspectorateList = new ListCollectionView(GetDAO<InspectorateDAO>().GetAll());

            // Only main users get the inspectorate combobox, which matches the refresh logic that
            // uses the picked inspectorate only for them.
            ShowCombobox = Current.IsMain;
            CreateToolBar();
            OnlyActive = true;
            _initialized = true;
            RefreshCollection();
        }

        private DataFormExecuteType _dataFormExecuteType { get; set; }

        private bool _showCombobox;

        public bool ShowCombobox
        {
            get { return _showCombobox; }
            set
            {
                _showCombobox = value;
                OnPropertyChanged(() => ShowCombobox);
            }
        }

        private Inspectorate _inspectorate;

        /// <summary>
        /// Reloads before raising the change notification, so listeners see the list already
        /// filtered by the new inspectorate.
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
            Bars.Clear();

            var toolBarModel = new BarModel();
            Bars.Add(toolBarModel);

            // Unlike the factory list, the editing commands here depend only on edit mode, not on
            // the user's main flag or a region option.
            if (IsEditing)
            {
                toolBarModel.Commands.Add(AddCommand);
                toolBarModel.Commands.Add(DeleteCommand);
                toolBarModel.Commands.Add(EditCommand);

                DeleteCommand.Caption = "Деактивация";
            }
            toolBarModel.Commands.Add(ShowCommand);
            toolBarModel.Commands.Add(RefreshCommand);
        }


        /// <summary>
        /// A non-main user's query is pinned to their own inspectorate with false as the second
        /// argument, while a main user gets the picked inspectorate with true.
        /// OnCollectionRefreshed runs after every initialized refresh, even in a mode that is
        /// neither Get nor Choose and loads nothing.
        /// </summary>
        protected override void RefreshCollection(EquipmentRenter item)
        {
            if (_initialized)
            {
                if (_dataFormExecuteType == DataFormExecuteType.Get)
                {
                    if (!Current.IsMain)
                        CollectionHelper.Refresh(DataCollection, Client.Get(Current.Inspectorate, false, OnlyActive), item);
                    else
                        CollectionHelper.Refresh(DataCollection, Client.Get(Inspectorate, true, OnlyActive), item);
                    DataCollection.Refresh();
                }
                if (_dataFormExecuteType == DataFormExecuteType.Choose)
                {
                    if (!Current.IsMain)
                        CollectionHelper.Refresh(DataCollection, Client.GetActive(Current.Inspectorate, false), item);
                    else
                        CollectionHelper.Refresh(DataCollection, Client.GetActive(Inspectorate, true), item);
                    DataCollection.Refresh();
                }
                OnCollectionRefreshed();
            }
        }

        protected override void Delete()
        {
            try
            {
                // Errors from the deactivation are shown here as a warning and are not rethrown,
                // so the list reloads only on success.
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
            // Only a Yes answer proceeds; the prompt asks about deactivation, which is what Delete
            // does.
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

        private bool _onlyActive;

        /// <summary>
        /// Changing the filter notifies bindings and then reloads; the Choose mode query does not
        /// take it.
        /// </summary>
        public bool OnlyActive
        {
            get { return _onlyActive; }
            set 
            {
                _onlyActive = value;
                OnPropertyChanged(() => OnlyActive);
                RefreshCollection();
            }
        }

    }
}
