// Стоит вместо: DevExpress.XtraEditors.Repository (DevExpress WinForms) — свойства редакторов (Properties), только то, что вызывают src/.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Свойства редактора; об изменении значимых свойств сообщает редактору</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private bool _readOnly;

        /// <summary>
        /// A single delegate rather than an event, so assigning it replaces any earlier listener;
        /// AllowNullInput, Mask and the date edit's MinValue change without calling it.
        /// </summary>
        internal Action Changed;

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; OnChanged(); }
        }

        public DefaultBoolean AllowNullInput { get; set; }

        protected void OnChanged() { Changed?.Invoke(); }

        public void BeginInit() { }

        public void EndInit() { OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly MaskProperties _mask = new MaskProperties();

        public MaskProperties Mask { get { return _mask; } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();
        private TextEditStyles _textEditStyle;

        public RepositoryItemButtonEdit() { _buttons.Changed = OnChanged; }

        public EditorButtonCollection Buttons { get { return _buttons; } }

        public TextEditStyles TextEditStyle
        {
            get { return _textEditStyle; }
            set { _textEditStyle = value; OnChanged(); }
        }
    }

    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal _minValue;
        private decimal _maxValue = 100;

        public decimal MinValue { get { return _minValue; } set { _minValue = value; OnChanged(); } }
        public decimal MaxValue { get { return _maxValue; } set { _maxValue = value; OnChanged(); } }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private readonly RepositoryItemButtonEdit _vistaTimeProperties = new RepositoryItemButtonEdit();

        public DateTime MinValue { get; set; }

        /// <summary>Свойства редактора времени (в заглушке не действуют)</summary>
        public RepositoryItemButtonEdit VistaTimeProperties { get { return _vistaTimeProperties; } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection _items = new ComboBoxItemCollection();

        public RepositoryItemComboBox() { _items.Changed = OnChanged; }

        public ComboBoxItemCollection Items { get { return _items; } }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private readonly LookUpColumnInfoCollection _columns = new LookUpColumnInfoCollection();
        private object _dataSource;
        private string _displayMember = "";
        private string _valueMember = "";
        private string _nullText = "";

        public LookUpColumnInfoCollection Columns { get { return _columns; } }

        /// <summary>Строки списка; при изменении списка (IBindingList) редактор обновляет текст</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                var old = _dataSource as IBindingList;
                if (old != null) old.ListChanged -= OnListChanged;
                _dataSource = value;
                var list = _dataSource as IBindingList;
                if (list != null) list.ListChanged += OnListChanged;
                OnChanged();
            }
        }

        public string DisplayMember { get { return _displayMember; } set { _displayMember = value; OnChanged(); } }
        public string ValueMember { get { return _valueMember; } set { _valueMember = value; OnChanged(); } }
        public string NullText { get { return _nullText; } set { _nullText = value; OnChanged(); } }
        public bool ShowHeader { get; set; }
        public bool PopupSizeable { get; set; }

        private void OnListChanged(object sender, ListChangedEventArgs e) { OnChanged(); }
    }
}
