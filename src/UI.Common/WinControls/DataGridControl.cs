/*
 * Binds a DevExpress grid to a list view model's collection view and keeps the selection in step
 * both ways. The view model is found by reflection, and its collection is copied into a typed
 * array that becomes the grid's data source; every collection change re-copies all rows. The
 * focused row handle is used as the collection position, so a change of current item moves the
 * focus and a change of focus moves the current item. The _syncing flag stops focus changes made
 * by this code from feeding back into the collection. A double click runs the view model's choose
 * or edit command.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Input;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Вид таблицы списка
    /// </summary>
    public class DataGridView : GridView
    {
        /// <summary>
        /// Добавляет видимые колонки: пары «поле, заголовок»
        /// </summary>
        public void AddColumns(params string[] fieldsAndCaptions)
        {
            // Arguments come in pairs, field name then caption, so an even count is expected.
            // VisibleIndex is read before the add, so each column lands after the existing ones;
            // for example, ("Name", a caption, "IsActive", a caption) on an empty view gives Name
            // at index 0 with width 250, then IsActive at index 1 with width 80.
            for (int i = 0; i < fieldsAndCaptions.Length; i += 2)
            {
                Columns.Add(new GridColumn
                    {
                        FieldName = fieldsAndCaptions[i],
                        Caption = fieldsAndCaptions[i + 1],
                        Visible = true,
                        VisibleIndex = Columns.Count,
                        Width = fieldsAndCaptions[i] == "IsActive" ? 80 : 250
                    });
            }
        }
    }

    /// <summary>
    /// Таблица списка: показывает строки DataCollection; фокусная строка и текущий элемент DataCollection
    /// идут вместе в обе стороны; двойной щелчок по строке выбирает её (в режиме выбора) или открывает на правку
    /// </summary>
    public class DataGridControl : GridControl
    {
        private object _viewModel;
        private RangeListCollectionView _dataCollection;
        private Func<ICommand> _rowCommand;
        private GridView _hookedView;
        /// <summary>
        /// True while this control moves the grid focus or replaces the rows, so the
        /// FocusedRowChanged events this causes are ignored.
        /// </summary>
        private bool _syncing;

        /// <summary>
        /// Модель представления списка (IAbstractDataViewModel&lt;T&gt;): её DataCollection, ChooseCommand и EditCommand
        /// </summary>
        public object ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                // Cleared first, so a value that is not a list view model leaves no double-click
                // command behind.
                _rowCommand = null;
                var viewModelInterface = value == null
                    ? null
                    : value.GetType().GetInterfaces().FirstOrDefault(x => x.IsGenericType
                        && x.GetGenericTypeDefinition() == typeof(IAbstractDataViewModel<>));
                if (viewModelInterface == null)
                {
                    DataCollection = null;
                    return;
                }
                // The closed interface's type argument is used to call the generic Attach, which
                // reads the typed DataCollection and commands without knowing T at compile time.
                typeof(DataGridControl).GetMethod("Attach", BindingFlags.Instance | BindingFlags.NonPublic)
                    .MakeGenericMethod(viewModelInterface.GetGenericArguments())
                    .Invoke(this, new[] { value });
            }
        }

        /// <summary>
        /// Показываемая коллекция
        /// </summary>
        public RangeListCollectionView DataCollection
        {
            get { return _dataCollection; }
            set
            {
                if (_dataCollection != null)
                {
                    _dataCollection.CollectionChanged -= DataCollection_CollectionChanged;
                    _dataCollection.CurrentChanged -= DataCollection_CurrentChanged;
                }
                _dataCollection = value;
                if (_dataCollection != null)
                {
                    _dataCollection.CollectionChanged += DataCollection_CollectionChanged;
                    _dataCollection.CurrentChanged += DataCollection_CurrentChanged;
                }
                // The main view is rechecked because it can be replaced after construction. Rows
                // are then reloaded from the new collection, which does nothing when it is null.
                HookView();
                ShowRows();
            }
        }

        private void Attach<T>(IAbstractDataViewModel<T> viewModel)
        {
            // The command is chosen at double-click time, so a later IsChoosing change is
            // respected.
            _rowCommand = () => viewModel.IsChoosing ? viewModel.ChooseCommand : viewModel.EditCommand;
            DataCollection = viewModel.DataCollection;
        }

        private void HookView()
        {
            // Hooks only when MainView has changed, so repeated calls never attach the handlers
            // twice.
            if (_hookedView == MainView) return;
            if (_hookedView != null)
            {
                _hookedView.FocusedRowChanged -= View_FocusedRowChanged;
                _hookedView.DoubleClick -= View_DoubleClick;
            }
            _hookedView = MainView as GridView;
            if (_hookedView != null)
            {
                _hookedView.FocusedRowChanged += View_FocusedRowChanged;
                _hookedView.DoubleClick += View_DoubleClick;
            }
        }

        /// <summary>
        /// Переносит строки коллекции в таблицу (массивом типа строк, чтобы таблица знала их поля)
        /// </summary>
        private void ShowRows()
        {
            if (_dataCollection == null) return;
            // The element type comes from the source list. When that type is only object, the
            // runtime type of the first item is used, so an empty untyped list gives an empty
            // object array.
            var itemType = ListBindingHelper.GetListItemType(_dataCollection.SourceCollection);
            if (itemType == typeof(object) && _dataCollection.Count > 0) itemType = _dataCollection.GetItemAt(0).GetType();
            var rows = Array.CreateInstance(itemType, _dataCollection.Count);
            for (var i = 0; i < rows.Length; i++) rows.SetValue(_dataCollection.GetItemAt(i), i);

            _syncing = true;
            try
            {
                // Focus beyond the new last row is pulled back before rebinding; for example,
                // focus on row 5 with 3 rows becomes row 2.
                if (_hookedView != null && _hookedView.FocusedRowHandle >= rows.Length) _hookedView.FocusedRowHandle = rows.Length - 1;
                var bindingSource = DataSource as BindingSource;
                // An existing BindingSource keeps its bindings and only receives the new array.
                if (bindingSource != null) bindingSource.DataSource = rows;
                else DataSource = rows;
            }
            finally
            {
                _syncing = false;
            }
            // Runs after _syncing is reset, because it may need to push the focused row into the
            // collection.
            ShowCurrent();
        }

        /// <summary>
        /// Ставит фокус на текущий элемент коллекции; без текущего элемента текущей становится фокусная строка
        /// </summary>
        private void ShowCurrent()
        {
            if (_hookedView == null || _dataCollection == null) return;
            var position = _dataCollection.CurrentPosition;
            // A current position inside the grid wins and moves the focus. Otherwise the focused
            // row becomes current; for example, position -1 with row 0 focused makes item 0
            // current.
            if (position >= 0 && position < _hookedView.RowCount)
            {
                _syncing = true;
                try { _hookedView.FocusedRowHandle = position; }
                finally { _syncing = false; }
            }
            else if (_hookedView.FocusedRowHandle >= 0)
            {
                _dataCollection.MoveCurrentToPosition(_hookedView.FocusedRowHandle);
            }
        }

        private void DataCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ShowRows();
        }

        private void DataCollection_CurrentChanged(object sender, EventArgs e)
        {
            ShowCurrent();
        }

        private void View_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Negative handles are skipped, so a focus with no data row never moves the current
            // item.
            if (_syncing || _dataCollection == null || e.FocusedRowHandle < 0) return;
            _dataCollection.MoveCurrentToPosition(e.FocusedRowHandle);
        }

        private void View_DoubleClick(object sender, EventArgs e)
        {
            // Makes the clicked row current before the command runs, so the command acts on that
            // row.
            if (_dataCollection != null && _hookedView.FocusedRowHandle >= 0)
                _dataCollection.MoveCurrentToPosition(_hookedView.FocusedRowHandle);
            var command = _rowCommand == null ? null : _rowCommand();
            if (command != null && command.CanExecute(null))
                command.Execute(null);
        }
    }
}
