/*
 * Base list view model that binds a RangeListCollectionView of T items to a toolbar of add, edit,
 * delete, show and refresh commands, and opens the view's edit form for the chosen item. The
 * execute type given to the constructor decides whether the editing commands appear and whether
 * the list is in choose mode. Add and Edit pass callbacks to the form, and these send the returned
 * item to the abstract RefreshCollection, which derived classes implement to reload
 * DataCollection. Delete is an empty hook that runs only after the user confirms. All DAOs come
 * from the base class's unit of work.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Базовая модель представления списка
    /// </summary>
    public abstract class AbstractDataViewModel<T, TDAO, TView> : AbstractViewModel, IAbstractDataViewModel<T>
        where T : class
        where TDAO : AbstractDAO
        where TView : IView
    {
        #region Поля

        protected DataFormExecuteType _executeType;
        protected TView _view;

        private MyCommand _addCommand;
        private MyCommand _editCommand;
        private MyCommand _deleteCommand;
        private MyCommand _showCommand;
        private MyCommand _refreshCommand;

        #endregion

        #region Конструкторы

        /// <summary>
        /// Defaults to DataFormExecuteType.Get, which leaves IsEditing true and builds the full
        /// toolbar.
        /// </summary>
        protected AbstractDataViewModel(TView view)
            : this(DataFormExecuteType.Get, view)
        {
        }

        protected AbstractDataViewModel(DataFormExecuteType executeType, TView view)
        {
            _executeType = executeType;
            _view = view;
            // Only View and Update turn editing off; every other mode, including Choose and Add,
            // shows the add, edit and delete buttons.
            IsEditing = executeType != DataFormExecuteType.View && executeType != DataFormExecuteType.Update;
            Client = GetDAO<TDAO>();
            // CreateDataCollection is virtual and runs here, before any derived constructor body,
            // so an override must not rely on fields that body sets.
            CreateDataCollection();
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Объект доступа к данным списка
        /// </summary>
        protected TDAO Client { get; private set; }

        public RangeListCollectionView DataCollection { get; protected set; }

        public virtual T SelectedItem
        {
            // Null when there is no current item or when it is not a T; the selection-dependent
            // commands check for this before acting.
            get { return DataCollection.CurrentItem as T; }
        }

        public bool IsEditing { get; set; }

        /// <summary>
        /// Список открыт для выбора записи
        /// </summary>
        public bool IsChoosing
        {
            // Add counts as choosing as well as Choose, even though Add still leaves IsEditing
            // true.
            get { return _executeType == DataFormExecuteType.Choose || _executeType == DataFormExecuteType.Add; }
        }

        /// <summary>
        /// Параметры, передаваемые карточке
        /// </summary>
        protected virtual object[] EditFormProperties
        {
            get { return new object[0]; }
        }

        protected virtual string DeleteCaption
        {
            get { return "Удалить"; }
        }

        private IExecutableForm<T> EditForm
        {
            // Casts the view on every read; a view that does not implement IDataView<T> throws
            // InvalidCastException here.
            get { return ((IDataView<T>)_view).EditForm; }
        }

        #endregion

        #region События

        public event Action CollectionRefreshed;

        public event Action RefreshParent;

        public event Action<T> ExecutionFinished;

        protected void OnCollectionRefreshed()
        {
            CollectionRefreshed?.Invoke();
        }

        protected void OnRefreshParent()
        {
            RefreshParent?.Invoke();
        }

        #endregion

        #region Команды

        public MyCommand AddCommand
        {
            // Commands are built once and cached; Add runs without a selection because the form
            // opens with a null item.
            get { return _addCommand ?? (_addCommand = CreateAddCommand(Add, false)); }
        }

        public MyCommand EditCommand
        {
            get { return _editCommand ?? (_editCommand = new MyCommand(EditWithCheck) { Caption = "Изменить", SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/edit_16.png") }); }
        }

        public MyCommand DeleteCommand
        {
            // DeleteCaption is read only when this command is first built, so an override must
            // already return its value by then.
            get { return _deleteCommand ?? (_deleteCommand = CreateDeleteCommand(AskAndDeleteWithCheck, true)); }
        }

        public MyCommand ShowCommand
        {
            get { return _showCommand ?? (_showCommand = new MyCommand(() => { if (SelectedItem != null) Show(); }) { Caption = "Просмотр", SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/form_green_16.png") }); }
        }

        public MyCommand RefreshCommand
        {
            get { return _refreshCommand ?? (_refreshCommand = new MyCommand(RefreshCollection) { Caption = "Обновить", SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/refresh_16.png") }); }
        }

        ICommand IAbstractDataViewModel<T>.EditCommand
        {
            get { return EditCommand; }
        }

        /// <summary>
        /// Выбор текущей записи
        /// </summary>
        public ICommand ChooseCommand
        {
            // Builds a new command on every read; it passes the current item to ExecutionFinished
            // subscribers and does nothing when there is no selection.
            get { return new RelayCommand(() => { if (SelectedItem != null) ExecutionFinished?.Invoke(SelectedItem); }); }
        }

        protected MyCommand CreateAddCommand(Action action, bool needSelectedItem)
        {
            // With needSelectedItem false the action always runs; with true it is skipped while
            // SelectedItem is null.
            return new MyCommand(() => { if (!needSelectedItem || SelectedItem != null) action(); })
            {
                Caption = "Добавить",
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/add_16.png")
            };
        }

        protected MyCommand CreateDeleteCommand(Action action, bool needSelectedItem)
        {
            return new MyCommand(() => { if (!needSelectedItem || SelectedItem != null) action(); })
            {
                Caption = DeleteCaption,
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/delete_16.png")
            };
        }

        #endregion

        #region Действия

        protected virtual void Add()
        {
            // The form's callback passes the new item to RefreshCollection, so the derived reload
            // can make it current.
            EditForm.Execute(ExecuteType.Add, null, item => RefreshCollection(item), EditFormProperties);
        }

        protected virtual void EditWithCheck()
        {
            if (SelectedItem != null)
                Edit();
        }

        protected virtual void Edit()
        {
            // After editing, the returned item goes through RefreshCollectionById, whose default
            // casts it back to T; a result that is not a T arrives as null.
            EditForm.Execute(ExecuteType.Edit, SelectedItem, item => RefreshCollectionById(item as DomainObject), EditFormProperties);
        }

        protected virtual void Show()
        {
            EditForm.Execute(ExecuteType.View, SelectedItem, null, EditFormProperties);
        }

        protected virtual void AskAndDeleteWithCheck()
        {
            if (SelectedItem != null)
                AskAndDelete();
        }

        protected virtual void AskAndDelete()
        {
            // Only an explicit Yes reaches Delete; No, or closing the box, leaves the record
            // untouched.
            if (_view.ShowMessage("Вы уверены, что хотите удалить запись?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                Delete();
        }

        protected virtual void Delete()
        {
        }

        /// <summary>
        /// Проверка охранного контроля поднадзорного лица: сообщает пользователю и возвращает true, если лицо на контроле
        /// </summary>
        protected bool CheckGuardControlByPerson(long personId)
        {
            // Looks the person up through this view model's unit of work; an unknown id returns
            // false and shows no message.
            var person = GetDAO<PersonViewDAO>().GetById(personId);
            if (person != null && person.IsGuardControl)
            {
                _view.ShowMessage(string.Format("Лицо {0} находится на охранном контроле. Операции запрещены.", person.Name),
                                  MessageBoxButton.OK, MessageBoxImage.Warning);
                return true;
            }
            return false;
        }

        #endregion

        #region Панель инструментов и коллекция

        /// <summary>
        /// Replaces any earlier bars with a single bar. Add, edit and delete come first and only
        /// when IsEditing is true, then show and refresh are always added, then ToolbarCreated is
        /// raised. Reading Bars here does not recurse, because the base sets its flag before
        /// calling this method.
        /// </summary>
        protected override void CreateToolBar()
        {
            Bars.Clear();
            var bar = new BarModel();
            Bars.Add(bar);
            if (IsEditing)
            {
                bar.Commands.Add(AddCommand);
                bar.Commands.Add(EditCommand);
                bar.Commands.Add(DeleteCommand);
            }
            bar.Commands.Add(ShowCommand);
            bar.Commands.Add(RefreshCommand);
            OnToolbarCreated();
        }

        protected virtual void ChangeToolbarVisibility()
        {
        }

        protected virtual void CreateDataCollection()
        {
            DataCollection = new RangeListCollectionView(new List<T>());
        }

        public void RefreshCollection()
        {
            // Passes the current selection so the derived reload can restore it as the current
            // item.
            RefreshCollection(SelectedItem);
        }

        protected abstract void RefreshCollection(T item);

        protected virtual void RefreshCollectionById(DomainObject item)
        {
            RefreshCollection(item as T);
        }

        /// <summary>
        /// Имя свойства элемента списка
        /// </summary>
        protected static string GetPropertyName<TProperty>(Expression<Func<T, TProperty>> property)
        {
            // Works only when the lambda body is a plain member access; for example, x => x.Name
            // gives "Name", and any other body throws InvalidCastException.
            return ((MemberExpression)property.Body).Member.Name;
        }

        #endregion
    }
}
