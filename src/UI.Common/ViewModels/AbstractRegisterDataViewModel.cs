/*
 * Base register view model that adds a date period, an inspectorate filter, search and print to
 * the list view model. FindCommand reloads through the base's parameterless RefreshCollection, so
 * derived reloads can read StartDate, EndDate and Inspectorate. Its toolbar has no add or show,
 * and it shows edit and delete whatever IsEditing is.
 */
using System;
using System.Windows.Data;
using System.Windows.Input;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Базовая модель представления реестра: период, инспекция, поиск, печать
    /// </summary>
    public abstract class AbstractRegisterDataViewModel<TView, T, TDAO, TDataView> : AbstractDataViewModel<TView, TDAO, TDataView>
        where TView : class
        where TDAO : AbstractDAO
        where TDataView : IDataView<T>
    {
        #region Поля

        protected bool _initialized;
        private DateTime _startDate;
        private DateTime _endDate;
        private Inspectorate _inspectorate;
        private MyCommand _printCommand;

        #endregion

        protected AbstractRegisterDataViewModel(TDataView view)
            : base(view)
        {
            // The period defaults to 1 January of the current year through the present moment, and
            // EndDate keeps the current time of day.
            StartDate = new DateTime(DateTime.Now.Year, 1, 1);
            EndDate = DateTime.Now;
            // Loads every inspectorate once, at construction; nothing shown here reloads the list
            // later.
            InspectorateList = new ListCollectionView(GetDAO<InspectorateDAO>().GetAll());
            // Set last, after the base constructor and the defaults above, so it stays false while
            // those setters run.
            _initialized = true;
        }

        #region Свойства

        /// <summary>
        /// Начало периода
        /// </summary>
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                OnPropertyChanged(() => StartDate);
            }
        }

        /// <summary>
        /// Конец периода
        /// </summary>
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
                OnPropertyChanged(() => EndDate);
            }
        }

        /// <summary>
        /// Инспекция (null - все)
        /// </summary>
        public Inspectorate Inspectorate
        {
            get { return _inspectorate; }
            set
            {
                _inspectorate = value;
                OnPropertyChanged(() => Inspectorate);
            }
        }

        public ListCollectionView InspectorateList { get; private set; }

        /// <summary>
        /// Страница операций
        /// </summary>
        protected abstract PersonOperationPage OperationType { get; }

        #endregion

        #region Команды

        /// <summary>
        /// Все инспекции
        /// </summary>
        public ICommand AllInspectorateCommand
        {
            // Clears the filter by setting Inspectorate to null, which raises PropertyChanged for
            // it.
            get { return new RelayCommand(() => Inspectorate = null); }
        }

        /// <summary>
        /// Поиск
        /// </summary>
        public ICommand FindCommand
        {
            get { return new RelayCommand(RefreshCollection); }
        }

        public MyCommand PrintCommand
        {
            get { return _printCommand ?? (_printCommand = new MyCommand(Print) { Caption = "Печать", SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png") }); }
        }

        #endregion

        protected virtual void Print()
        {
        }

        /// <summary>
        /// Unlike the base toolbar, this one has no Add or Show, adds edit and delete regardless of
        /// IsEditing, and adds Print.
        /// </summary>
        protected override void CreateToolBar()
        {
            Bars.Clear();
            var bar = new BarModel();
            Bars.Add(bar);
            bar.Commands.Add(EditCommand);
            bar.Commands.Add(DeleteCommand);
            bar.Commands.Add(PrintCommand);
            bar.Commands.Add(RefreshCommand);
            OnToolbarCreated();
        }
    }
}
