/*
 * Base card view model that loads or creates one DomainObject through its own DAO, validates it
 * and saves it. In Add mode it creates a new T and registers it with the DAO; in every other mode
 * it fetches the item by Id through the DAO. Save runs IsValidate, then SaveChanges, then raises
 * ExecutionFinished with Model. Cancel raises ExecutionFinished with null and saves nothing.
 */
using System;
using System.Data.Entity.Validation;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Базовая модель представления карточки
    /// </summary>
    public abstract class AbstractEditViewModel<T, TDAO, TView> : AbstractViewModel, IAbstractEditViewModel<T>
        where T : DomainObject, new()
        where TDAO : AbstractDAO<T>
        where TView : IEditView
    {
        #region Поля

        protected ExecuteType _executeType;
        protected TView _view;
        private bool _isReadOnly;
        private bool _allowPrint;

        #endregion

        protected AbstractEditViewModel(ExecuteType executeType, T item, TView view)
        {
            _executeType = executeType;
            _view = view;
            Client = GetDAO<TDAO>();
            if (executeType == ExecuteType.Add)
            {
                Model = new T();
                Client.Add(Model);
            }
            else
            {
                // In every mode except Add, item must be non-null, because its Id is read here.
                Model = Client.GetById(item.Id);
            }
            // View and ReadOnly lock the card; printing is offered in every mode except Add.
            IsReadOnly = executeType == ExecuteType.View || executeType == ExecuteType.ReadOnly;
            AllowPrint = executeType != ExecuteType.Add;
            // LoadData runs last, after Model and the flags are set, so overrides can read them.
            LoadData();
        }

        #region Свойства

        protected TDAO Client { get; private set; }

        /// <summary>
        /// Редактируемый объект
        /// </summary>
        public T Model { get; private set; }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
                OnPropertyChanged(() => IsReadOnly);
            }
        }

        /// <summary>
        /// Доступна ли печать
        /// </summary>
        public bool AllowPrint
        {
            get { return _allowPrint; }
            set
            {
                _allowPrint = value;
                OnPropertyChanged(() => AllowPrint);
            }
        }

        /// <summary>
        /// Проверять только сам редактируемый объект
        /// </summary>
        protected bool UseExplicitValidation { get; set; }

        #endregion

        public event Action<T> ExecutionFinished;

        #region Команды

        public virtual ICommand SaveCommand
        {
            get { return new RelayCommand(Save); }
        }

        public virtual ICommand CancelCommand
        {
            // Raises ExecutionFinished with null and does not save; any changes, including a new
            // Model added in Add mode, stay pending in this view model's unit of work.
            get { return new RelayCommand(() => RaiseExecutionFinishedEvent(null)); }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Загрузка справочников карточки
        /// </summary>
        protected virtual void LoadData()
        {
        }

        /// <summary>
        /// Проводит валидацию данных и выводит сообщения
        /// </summary>
        protected virtual bool IsValidate()
        {
            // Takes only the first result: any entity's result when UseExplicitValidation is
            // false, and only Model's when it is true. Errors in any later results are not shown.
            var result = Client.Validate().FirstOrDefault(x => !UseExplicitValidation || x.Entry.Entity == Model);
            if (result != null && result.ValidationErrors.Count > 0)
            {
                ShowErrors(result, result.Entry.Entity);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Показывает пользователю ошибки валидации
        /// </summary>
        protected void ShowErrors(DbEntityValidationResult result, object entity)
        {
            // Joins all messages of that one result with line breaks into a single warning box.
            _view.ShowMessage(string.Join(Environment.NewLine, result.ValidationErrors.Select(x => x.ErrorMessage)),
                              "Ошибка заполнения", MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        protected virtual void SaveChanges()
        {
            Client.SaveChanges();
        }

        /// <summary>
        /// Сохранение и закрытие карточки
        /// </summary>
        public virtual void Save()
        {
            if (IsValidate())
            {
                SaveChanges();
                // ExecutionFinished receives Model only after SaveChanges returns; if SaveChanges
                // throws, the event is not raised.
                RaiseExecutionFinishedEvent(Model);
            }
        }

        protected void RaiseExecutionFinishedEvent(T item)
        {
            ExecutionFinished?.Invoke(item);
        }

        #endregion
    }
}
