/*
 * Backs a list of equipment marks that can be filtered by mark group, inspectorate and active
 * state, and lets the user edit, deactivate, regroup or merge marks. The constructor builds the
 * group and inspectorate lists and reads region option 172. It then sets the `_initialized` flag,
 * so property setters and group changes made during construction do not reload the list. Every
 * filter change goes through `RefreshCollection`, which picks the data source from whether the
 * current inspectorate is the main one. Bulk regrouping and merging act on the view's selected
 * ids, write through a new unit of work and then reload the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.Equipment.Views;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Equipment.Views;
using IS.DaldeNia.UI.Equipment.WinForms;

namespace IS.DaldeNia.UI.Equipment.ViewModels
{
	public class EquipmentMarkDataViewModel : AbstractDataViewModel<EquipmentMark, EquipmentMarkDAO, IEquipmentMarkDataView>
	{
		private bool _isRegister;

		public bool IsRegister
		{
			get
			{
				return _isRegister;
			}
			set
			{
				_isRegister = value;
				OnPropertyChanged(() => IsRegister);
			}
		}

		private readonly bool _initialized;

		/// <summary>
		/// When `ids` is given, the list shows just those marks and is not loaded through the
		/// filtered refresh path.
		/// </summary>
		public EquipmentMarkDataViewModel(DataFormExecuteType executeType, IEquipmentMarkDataView view, bool isRegister, List<long> ids)
			: base(executeType, view)
		{
			IsRegister = isRegister;
			DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<string>(x => x.Name), ListSortDirection.Ascending));

			List<EquipmentMarkGroup> mg = GetDAO<EquipmentMarkGroupDAO>().GetAll();
			EquipmentMarkGroupCollection = new ListCollectionView(mg);

			// Subscribed before the named handler, so `CurrentEquipmentMarkGroup` is already
			// updated when the refresh handler runs.
			EquipmentMarkGroupCollection.CurrentChanged += delegate
			{
				EquipmentMarkGroupCollection.CurrentChanged -= EquipmentMarkGroupCollection_CurrentChanged;
				CurrentEquipmentMarkGroup = (EquipmentMarkGroup)EquipmentMarkGroupCollection.CurrentItem;
				EquipmentMarkGroupCollection.CurrentChanged += EquipmentMarkGroupCollection_CurrentChanged;
			};
			EquipmentMarkGroupCollection.CurrentChanged += EquipmentMarkGroupCollection_CurrentChanged;

			// Starts on the group named "Все", which `RefreshCollection` treats as no group
			// filter.
			EquipmentMarkGroupCollection.MoveCurrentTo(mg.Find(x => x.Name == "Все"));

			OnlyActive = true;

            InspectorateList = new ListCollectionView(GetDAO<InspectorateDAO>().GetAll());

            Option = GetDAO<RegionOptionDAO>().Get(172);
            // Edit rights depend on this flag, which is true only when the option's value is
            // exactly "0".
            AllowRegionEquipmentEdit = Option.ValueData == "0";

			CreateToolBar();
            // Set only after the filters are in place, so the refreshes triggered by the
            // `OnlyActive` and group setters above return early.
            _initialized = true;
			if (ids == null)
			{
                RefreshCollection();
			}
			else
			{
				using (var unitOfWork = new UnitOfWork(false))
				{
					DataCollection = new RangeListCollectionView(new EquipmentMarkDAO(unitOfWork).GetByIds(ids));
				}
			}
		}

		private bool AllowRegionEquipmentEdit { get; set; }
		public RegionOption Option { get; set; }
		public ListCollectionView EquipmentMarkGroupCollection { get; private set; }
		public EquipmentMarkGroup CurrentEquipmentMarkGroup { get; set; }
		public ListCollectionView InspectorateList { get; set; }

		private Inspectorate _inspectorate;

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

        private bool _onlyActive;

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
        
		protected override void CreateToolBar()
		{
			Bars.Clear();

			var bar = new BarModel();
			Bars.Add(bar);

            if (IsEditing)
			{
                // This is true when exactly one of `IsMain` and `AllowRegionEquipmentEdit` holds.
                // For example, the main inspectorate with an option value other than "0" gets the
                // add, delete and edit commands. A regional one with "0" also gets them.
                bool add = (Current.IsMain && !AllowRegionEquipmentEdit) || (!Current.IsMain && AllowRegionEquipmentEdit);
				if (add)
					bar.Commands.Add(AddCommand);
				if (add)
					bar.Commands.Add(DeleteCommand);
				if (add)
					bar.Commands.Add(EditCommand);
				// Delete is relabelled because `Delete` deactivates the record rather than
				// removing it.
				DeleteCommand.Caption = "Деактивация";
                _view.SetVisibleChange(add);
			}
			bar.Commands.Add(ShowCommand);
			bar.Commands.Add(RefreshCommand);
		}
        
		protected override void CreateDataCollection()
		{
			DataCollection = new RangeListCollectionView(new List<EquipmentMarkView>());
		}

		/// <summary>
		/// Builds a new `EquipmentMark` holding only the row's Id and Name. The inspectorate id is
		/// set only when the row's inspectorate code matches the current user's.
		/// </summary>
		public override EquipmentMark SelectedItem
		{
			get
			{
				if (DataCollection.CurrentItem != null)
				{
					var t = DataCollection.CurrentItem as EquipmentMarkView;
                    var x = new EquipmentMark { Id = t.Id, Name = t.Name };
					if (t.InspectorateCodeText == Current.InspectorateCode)
					    x.Inspectorate_Id = Current.Inspectorate_Id;

				    return x;
				}
				return null;
			}
		}

		protected override object[] EditFormProperties
		{
			get { return new object[] { EquipmentMarkGroupCollection.CurrentItem }; }
		}

		private void EquipmentMarkGroupCollection_CurrentChanged(object sender, EventArgs e)
		{
			RefreshCollection();
		}

		protected override void RefreshCollection(EquipmentMark item)
		{
                // Skips refreshes that fire during construction or before any group is current.
                if (!_initialized || EquipmentMarkGroupCollection == null || EquipmentMarkGroupCollection.CurrentItem == null)
                    return;
                
				if (!Current.IsMain)
                {
					// A null group or the "Все" group becomes null, meaning no group filter. A
					// non-main inspectorate always sees its own inspectorate's marks.
					EquipmentMarkGroup g = (CurrentEquipmentMarkGroup == null || (CurrentEquipmentMarkGroup != null && CurrentEquipmentMarkGroup.Name == "Все") ) ? null : CurrentEquipmentMarkGroup;
					CollectionHelper.Refresh(DataCollection, Client.Get(GetDAO<InspectorateDAO>().GetById(Current.Inspectorate_Id), g, OnlyActive, false, !AllowRegionEquipmentEdit), item);
                }
				else
                {
					EquipmentMarkGroup g = (CurrentEquipmentMarkGroup == null || (CurrentEquipmentMarkGroup != null && CurrentEquipmentMarkGroup.Name == "Все") ) ? null : CurrentEquipmentMarkGroup;
					// The main inspectorate sees marks for the inspectorate chosen in the
					// `Inspectorate` property.
					CollectionHelper.Refresh(DataCollection, Client.Get(Inspectorate, g, OnlyActive, true, !AllowRegionEquipmentEdit), item);
                }    
		}

		/// <summary>
		/// Reloads a single item by id instead of the whole list, then notifies the parent and
		/// collection listeners.
		/// </summary>
		protected override void RefreshCollectionById(DomainObject item)
		{
			if (item != null)
			{
				var refreshedItem = Client.Get(item.Id);
				CollectionHelper.RefreshItem(DataCollection, refreshedItem);
				OnRefreshParent();
				OnCollectionRefreshed();
			}
		}

		public void ChangeMarkGroup()
		{
			IEquipmentMarkGroupChangeViewModel form = _view.MarkGroupChangeForm;
			// A null result leaves every mark unchanged.
			long? newMarkGroupId = form.Execute();
			if (newMarkGroupId != null)
			{
				using (var unitOfWork = new UnitOfWork(false))
				{
					foreach (long id in _view.SelectedIds)
					{
						// `First` throws if a selected id or the chosen group is not found. All
						// reassignments are saved together by the single `SaveChanges` below.
						unitOfWork.DbSet<EquipmentMark>().First(x => x.Id == id).EquipmentMarkGroup = unitOfWork.DbSet<EquipmentMarkGroup>().Where(x => x.Id == newMarkGroupId).First();
					}
					unitOfWork.SaveChanges();
				}
				RefreshCollection();
			}
		}

        public void ConcatMarks()
        {
            
            // The option is read again here, so the check uses the stored value current at merge
            // time.
            RegionOption Option = GetDAO<RegionOptionDAO>().Get( 172 );
            
            // With value "1", only the main inspectorate may merge marks.
            if( Option.ValueData == "1" && !Current.IsMain )
            {
				_view.ShowMessage("При централизованном ведении справочника марок оборудования только областная инспекция имеет право на объединение", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            EquipmentMark mainMark = null;
            var form = new EquipmentMarkDataWinForm();
            // `mainMark` becomes non-null only if the form's callback supplies an item. The
            // selected ids are then merged into that mark.
            form.ExecuteForConcat(DataFormExecuteType.Add, item => mainMark = item, () => form = null, new object[] { false, null, _view.SelectedIds });

            if (mainMark != null)
            {
                using (var unitOfWork = new UnitOfWork(false))
                {
                    new EquipmentMarkDAO(unitOfWork).ConcatMarks(_view.SelectedIds, mainMark.Id);
                }
                RefreshCollection();
            }

        }

        protected override void Delete()
		{
			try
			{
				// Deactivates by the id from `SelectedItem`. Any failure is reported to the user
				// here rather than thrown to the caller.
				Client.DeactivateAndCommit(SelectedItem.Id);
				RefreshCollection();
			}
			catch (Exception exc)
			{
                _view.ShowMessage(exc.Message, MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
		}
        
        protected override void AskAndDelete()
		{
            if (_view.ShowMessage("Вы уверены, что хотите деактивировать запись?", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
			{
				try
				{
					Delete();
				}
				catch (ApplicationException exc)
				{
					_view.ShowMessage("Невозможно деактивировать запись: " + ExceptionHelper.GetFullMessage(exc), MessageBoxButton.OK, MessageBoxImage.Exclamation);
				}
			}
		}
	}
}
