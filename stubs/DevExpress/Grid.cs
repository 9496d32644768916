// Стоит вместо: DevExpress.XtraGrid (DevExpress WinForms, коммерческая библиотека) — таблица на DataGridView
// Windows Forms; только типы и члены, которые вызывают src/.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>Таблица: показывает MainView над DataSource</summary>
    public class GridControl : Control, ISupportInitialize
    {
        private readonly List<BaseView> _viewCollection = new List<BaseView>();
        private object _dataSource;
        private BaseView _mainView;

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (_mainView != null) _mainView.Bind();
            }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                if (_mainView != null) Controls.Remove(_mainView.ViewControl);
                _mainView = value;
                if (_mainView == null) return;
                _mainView.GridControl = this;
                Controls.Add(_mainView.ViewControl);
                _mainView.Bind();
            }
        }

        public List<BaseView> ViewCollection { get { return _viewCollection; } }

        public BarManager MenuManager { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }

        public string Name { get; set; }

        internal abstract Control ViewControl { get; }

        /// <summary>Заново берёт строки из GridControl.DataSource</summary>
        internal abstract void Bind();

        public virtual void BeginInit() { }

        public virtual void EndInit() { }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool FixedWidth { get; set; }
        /// <summary>
        /// Both options are only stored here: every cell is read-only and every column can be
        /// resized. In the library, AllowEdit is on by default and lets the cell be edited.
        /// </summary>
        public bool AllowEdit { get; set; }
    }

    /// <summary>Колонка: поле FieldName с заголовком Caption; показывается, если Visible, в порядке VisibleIndex</summary>
    public class GridColumn : Component
    {
        private readonly OptionsColumn _optionsColumn = new OptionsColumn();
        private string _caption = "";
        private string _fieldName = "";
        private bool _visible;
        private int _visibleIndex = -1;
        private int _width = 75;

        internal Action Changed;

        public string Caption { get { return _caption; } set { _caption = value; Changed?.Invoke(); } }
        public string FieldName { get { return _fieldName; } set { _fieldName = value; Changed?.Invoke(); } }
        public bool Visible { get { return _visible; } set { _visible = value; Changed?.Invoke(); } }
        /// <summary>
        /// Visible and VisibleIndex are independent here, so setting only VisibleIndex leaves the
        /// column hidden. In the library, a VisibleIndex of 0 or more shows the column and -1 hides
        /// it.
        /// </summary>
        public int VisibleIndex { get { return _visibleIndex; } set { _visibleIndex = value; Changed?.Invoke(); } }
        public int Width { get { return _width; } set { _width = value; Changed?.Invoke(); } }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get { return _optionsColumn; } }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        internal Action Changed;

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.Changed = () => Changed?.Invoke();
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    public class GridOptionsView
    {
        /// <summary>
        /// ShowFooter and ShowGroupPanel are only stored here. The library draws the footer and the
        /// grouping panel from them.
        /// </summary>
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; }
    }

    public class GridOptionsSelection
    {
        internal Action Changed;
        private bool _multiSelect;

        public bool MultiSelect { get { return _multiSelect; } set { _multiSelect = value; Changed?.Invoke(); } }
    }

    /// <summary>
    /// Вид таблицы: строки источника в колонках Columns; фокусная строка — позиция BindingSource
    /// (сам DataSource, если он BindingSource, иначе свой BindingSource над ним).
    /// </summary>
    public class GridView : BaseView
    {
        private readonly DataGridView _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
        private readonly BindingSource _ownRows = new BindingSource();
        private readonly GridColumnCollection _columns = new GridColumnCollection();
        private readonly GridOptionsView _optionsView = new GridOptionsView();
        private readonly GridOptionsSelection _optionsSelection = new GridOptionsSelection();
        private BindingSource _rows;
        private int _focusedRowHandle = -1;

        public GridView()
        {
            _columns.Changed = BuildColumns;
            _optionsSelection.Changed = () => _grid.MultiSelect = _optionsSelection.MultiSelect;
            _grid.CellDoubleClick += (sender, e) =>
                {
                    // Here, DoubleClick is raised only for a double click on a cell of a row. In
                    // the library, the view raises it for a double click anywhere in it.
                    if (e.RowIndex >= 0) DoubleClick?.Invoke(this, EventArgs.Empty);
                };
            // Поле связанного объекта: FieldName вида «Свойство.Поле»
            _grid.CellFormatting += (sender, e) =>
                {
                    string path = _grid.Columns[e.ColumnIndex].DataPropertyName;
                    if (e.RowIndex < 0 || path == null || !path.Contains(".")) return;
                    object value = _grid.Rows[e.RowIndex].DataBoundItem;
                    foreach (var name in path.Split('.'))
                        value = value == null ? null : TypeDescriptor.GetProperties(value)[name]?.GetValue(value);
                    e.Value = value;
                };
        }

        public GridColumnCollection Columns { get { return _columns; } }

        public GroupFooterShowMode GroupFooterShowMode { get; set; }

        public GridOptionsView OptionsView { get { return _optionsView; } }

        public GridOptionsSelection OptionsSelection { get { return _optionsSelection; } }

        public int RowCount { get { return _rows == null ? 0 : _rows.Count; } }

        public int FocusedRowHandle
        {
            get { return _rows == null ? -1 : _rows.Position; }
            set { if (_rows != null) _rows.Position = value; }
        }

        /// <summary>Фокусная строка сменилась</summary>
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        /// <summary>Двойной щелчок по строке</summary>
        public event EventHandler DoubleClick;

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < RowCount ? _rows[rowHandle] : null;
        }

        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }

        /// <summary>Номера выделенных строк (при отсутствии выделения — фокусная)</summary>
        public int[] GetSelectedRows()
        {
            var rows = _grid.SelectedRows.Cast<DataGridViewRow>().Select(x => x.Index).OrderBy(x => x).ToArray();
            return rows.Length > 0 || FocusedRowHandle < 0 ? rows : new[] { FocusedRowHandle };
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var hit = _grid.HitTest(point.X, point.Y);
            return new GridHitInfo(hit.RowIndex >= 0 && hit.Type == DataGridViewHitTestType.Cell, hit.RowIndex);
        }

        public void RefreshData()
        {
            if (_rows != null) _rows.ResetBindings(false);
        }

        public override void EndInit() { BuildColumns(); }

        internal override Control ViewControl { get { return _grid; } }

        internal override void Bind()
        {
            var dataSource = GridControl == null ? null : GridControl.DataSource;
            var rows = dataSource as BindingSource ?? _ownRows;
            if (rows == _ownRows) _ownRows.DataSource = dataSource;
            if (rows != _rows)
            {
                if (_rows != null) _rows.PositionChanged -= OnPositionChanged;
                _rows = rows;
                _rows.PositionChanged += OnPositionChanged;
                _grid.DataSource = _rows;
            }
            BuildColumns();
            OnPositionChanged(this, EventArgs.Empty);
        }

        private void OnPositionChanged(object sender, EventArgs e)
        {
            var previous = _focusedRowHandle;
            _focusedRowHandle = FocusedRowHandle;
            if (previous != _focusedRowHandle)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, _focusedRowHandle));
        }

        private void BuildColumns()
        {
            _grid.Columns.Clear();
            foreach (var column in _columns.Where(x => x.Visible).OrderBy(x => x.VisibleIndex))
            {
                // Columns are built as not sortable, so a row handle is always the BindingSource
                // position. In the library, a click on a header sorts the view by default.
                _grid.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = column.Name,
                        DataPropertyName = column.FieldName,
                        HeaderText = column.Caption,
                        Width = column.Width > 0 ? column.Width : 75,
                        SortMode = DataGridViewColumnSortMode.NotSortable
                    });
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Что под точкой таблицы</summary>
    public class GridHitInfo
    {
        public GridHitInfo(bool inRow, int rowHandle)
        {
            InRow = inRow;
            RowHandle = rowHandle;
        }

        public bool InRow { get; private set; }
        public int RowHandle { get; private set; }
    }
}
