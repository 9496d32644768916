/*
 * Root view model that gives each instance its own UnitOfWork, a lazily built toolbar collection
 * and property-change notification. DAOs obtained through GetDAO share that unit of work, so one
 * view model's data goes through one context. Bars calls the virtual CreateToolBar the first time
 * it is read.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Базовая модель представления
    /// </summary>
    public abstract class AbstractViewModel : DependencyObject, IAbstractViewModel
    {
        #region Поля

        private readonly ObservableCollection<BarModel> _bars = new ObservableCollection<BarModel>();
        private bool _toolBarCreated;

        #endregion

        protected AbstractViewModel()
        {
            UnitOfWork = new UnitOfWork(false);
        }

        #region Свойства

        /// <summary>
        /// Единица работы модели представления
        /// </summary>
        protected UnitOfWork UnitOfWork { get; private set; }

        /// <summary>
        /// Панели инструментов (строятся при первом обращении)
        /// </summary>
        public ObservableCollection<BarModel> Bars
        {
            get
            {
                // The flag is set before CreateToolBar runs, so overrides that read Bars get _bars
                // back instead of re-entering.
                if (!_toolBarCreated)
                {
                    _toolBarCreated = true;
                    CreateToolBar();
                }
                return _bars;
            }
        }

        #endregion

        #region События

        public event PropertyChangedEventHandler PropertyChanged;

        public event Action ToolbarCreated;

        #endregion

        #region Методы

        protected virtual void CreateToolBar()
        {
        }

        protected void OnToolbarCreated()
        {
            ToolbarCreated?.Invoke();
        }

        protected void OnPropertyChanged<TProperty>(Expression<Func<TProperty>> property)
        {
            // For example, () => IsReadOnly raises PropertyChanged with "IsReadOnly"; the body
            // must be a direct member access.
            OnPropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Имя свойства из выражения
        /// </summary>
        protected static string GetPropertyName<TItem>(Expression<Func<TItem, object>> property)
        {
            // Value-type properties are boxed to object, which wraps the member in a Convert; for
            // example, x => x.Id on a long is unwrapped to give "Id".
            var body = property.Body is UnaryExpression ? ((UnaryExpression)property.Body).Operand : property.Body;
            return ((MemberExpression)body).Member.Name;
        }

        protected TDAO GetDAO<TDAO>() where TDAO : AbstractDAO
        {
            return DaoFactory.GetDAO<TDAO>(UnitOfWork);
        }

        /// <summary>
        /// Есть ли у текущего пользователя право
        /// </summary>
        protected bool UserHasRights(string code)
        {
            // Rights is a comma-separated list, and each entry is trimmed and compared exactly:
            // "A, B" grants "B" but not "b". A null Rights is read as an empty string.
            return (Current.Rights ?? string.Empty).Split(',').Select(x => x.Trim()).Contains(code);
        }

        #endregion
    }
}
