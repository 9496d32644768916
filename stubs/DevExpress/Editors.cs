// Стоит вместо: DevExpress.XtraEditors (DevExpress WinForms, коммерческая библиотека) — тонкие редакторы на Windows Forms,
// только типы и члены, которые вызывают src/.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Основа редакторов: внутренний элемент Windows Forms, кнопки Properties.Buttons справа, значение EditValue
    /// с событием EditValueChanged (по нему работает Binding("EditValue", ...)).
    /// </summary>
    public class BaseEdit : Control
    {
        private readonly RepositoryItem _properties;
        private readonly Panel _buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
        private object _editValue;
        private bool _showing;

        /// <summary>Внутренний элемент, в котором идёт правка</summary>
        protected readonly Control InnerEditor;

        public BaseEdit()
        {
            _properties = CreateProperties();
            _properties.Changed = RefreshEditor;
            InnerEditor = CreateEditor();
            InnerEditor.Dock = DockStyle.Fill;
            InnerEditor.TextChanged += (sender, e) =>
                {
                    if (!_showing) SetEditValue(ParseEditorText(InnerEditor.Text), false);
                };
            InnerEditor.Leave += (sender, e) => ShowValue();
            InnerEditor.Validating += (sender, e) => OnValidating(e);
            InnerEditor.Validated += (sender, e) => ShowValue();
            // пустое поле пишется в источник как null, значение в поле типа Nullable - через его базовый тип
            // (Binding в Mono пишет DBNull и не приводит decimal к int?, и проверка формы не проходит)
            DataBindings.CollectionChanged += (sender, e) =>
                {
                    var binding = e.Element as Binding;
                    if (binding == null) return;
                    binding.DataSourceNullValue = null;
                    binding.Parse += (o, args) =>
                        {
                            var type = args.DesiredType == null ? null : Nullable.GetUnderlyingType(args.DesiredType);
                            if (type != null && args.Value is IConvertible && !(args.Value is string))
                                args.Value = Convert.ChangeType(args.Value, type);
                            // пустое поле у свойства, которое не бывает пустым (DateTime), оставляет значение источника
                            // и показывает его снова по выходе из поля (Mono падает на записи DBNull)
                            if (args.Value == null && type == null && args.DesiredType != null && args.DesiredType.IsValueType)
                            {
                                var item = binding.BindingManagerBase.Current;
                                _editValue = args.Value = TypeDescriptor.GetProperties(item).Find(binding.BindingMemberInfo.BindingField, true).GetValue(item);
                            }
                        };
                    FollowSource(binding);
                };
            Controls.Add(InnerEditor);
            Controls.Add(_buttonPanel);
            Size = new Size(100, 20);
            RefreshEditor();
        }

        public RepositoryItem Properties { get { return _properties; } }

        public object EditValue
        {
            get { return _editValue; }
            set { SetEditValue(value, true); }
        }

        public event EventHandler EditValueChanged;

        public event ButtonPressedEventHandler ButtonClick;

        public BarManager MenuManager { get; set; }

        /// <summary>
        /// StyleController is only stored here. In the library, an assigned style controller
        /// supplies the editor's appearance and border settings.
        /// </summary>
        public object StyleController { get; set; }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; InnerEditor.BackColor = value; }
        }

        protected virtual RepositoryItem CreateProperties() { return new RepositoryItem(); }

        protected virtual Control CreateEditor() { return new TextBox(); }

        /// <summary>Можно ли печатать в поле (иначе значение выбирается кнопками)</summary>
        protected virtual bool TextEditable { get { return true; } }

        protected virtual bool ShowButtons { get { return true; } }

        /// <summary>Значение из набранного текста</summary>
        protected virtual object ParseEditorText(string text) { return text; }

        /// <summary>Текст для значения</summary>
        protected virtual string FormatValue(object value) { return value == null ? "" : value.ToString(); }

        protected virtual void ShowValueCore() { InnerEditor.Text = FormatValue(_editValue); }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Нажата кнопка редактора</summary>
        protected virtual void OnButtonClick(EditorButton button)
        {
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
        }

        private void SetEditValue(object value, bool show)
        {
            if (value is DBNull) value = null;
            if (Equals(_editValue, value)) return;
            _editValue = value;
            if (show) ShowValue();
            OnEditValueChanged();
        }

        protected void ShowValue()
        {
            _showing = true;
            try { ShowValueCore(); }
            finally { _showing = false; }
        }

        /// <summary>Переносит свойства (ReadOnly, кнопки, список) на внутренние элементы</summary>
        private void RefreshEditor()
        {
            var readOnly = _properties.ReadOnly;
            var textBox = InnerEditor as TextBoxBase;
            if (textBox != null) textBox.ReadOnly = readOnly || !TextEditable;
            else InnerEditor.Enabled = !readOnly;

            _buttonPanel.Controls.Clear();
            var width = 0;
            var buttonProperties = _properties as RepositoryItemButtonEdit;
            if (buttonProperties != null && ShowButtons)
            {
                foreach (var editorButton in buttonProperties.Buttons.Where(x => x.Visible).Reverse())
                {
                    var captured = editorButton;
                    var button = new Button
                        {
                            Text = GetButtonText(editorButton),
                            Image = editorButton.Image,
                            Dock = DockStyle.Right,
                            Enabled = editorButton.Enabled && !readOnly,
                            TabStop = false
                        };
                    button.Width = Math.Max(20, TextRenderer.MeasureText(button.Text, button.Font).Width + 8);
                    button.Click += (sender, e) => OnButtonClick(captured);
                    _buttonPanel.Controls.Add(button);
                    width += button.Width;
                }
            }
            _buttonPanel.Width = width;
            ShowValue();
        }

        private static string GetButtonText(EditorButton button)
        {
            switch (button.Kind)
            {
                case ButtonPredefines.Combo:
                case ButtonPredefines.DropDown:
                    return "▼";
                case ButtonPredefines.Ellipsis:
                    return "…";
                case ButtonPredefines.Delete:
                case ButtonPredefines.Close:
                    return "×";
                case ButtonPredefines.Plus:
                    return "+";
                case ButtonPredefines.Minus:
                    return "-";
                case ButtonPredefines.OK:
                    return "OK";
                default:
                    return button.Caption;
            }
        }

        /// <summary>
        /// Привязка к BindingSource над одним объектом перечитывает значение, когда объект сообщает PropertyChanged
        /// о её свойстве (так делает Windows Forms в .NET; в Mono элемент остаётся со старым значением)
        /// </summary>
        internal static void FollowSource(Binding binding)
        {
            var source = binding.DataSource as BindingSource;
            if (source == null) return;
            INotifyPropertyChanged item = null;
            PropertyChangedEventHandler changed = (sender, e) =>
                {
                    if (e.PropertyName == binding.BindingMemberInfo.BindingField && binding.BindingManagerBase != null) binding.ReadValue();
                };
            EventHandler follow = (sender, e) =>
                {
                    if (item != null) item.PropertyChanged -= changed;
                    item = source.DataSource as INotifyPropertyChanged;
                    if (item != null) item.PropertyChanged += changed;
                };
            source.DataSourceChanged += follow;
            follow(source, EventArgs.Empty);
        }

        /// <summary>Показывает выпадающее меню под редактором</summary>
        protected void ShowDropDown(ToolStripDropDown dropDown)
        {
            dropDown.Show(this, new Point(0, Height));
        }
    }

    public class TextEdit : BaseEdit
    {
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemTextEdit(); }
    }

    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemMemoEdit(); }

        protected override Control CreateEditor() { return new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical }; }
    }

    public class ButtonEdit : TextEdit
    {
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemButtonEdit(); }
    }

    /// <summary>Число (decimal)</summary>
    public class CalcEdit : ButtonEdit
    {
        public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemCalcEdit(); }

        /// <summary>
        /// No buttons are shown, so a CalcEdit here is a plain number box. In the library, CalcEdit
        /// has a drop-down button that opens a calculator.
        /// </summary>
        protected override bool ShowButtons { get { return false; } }

        protected override object ParseEditorText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            decimal value;
            return decimal.TryParse(text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out value)
                       ? (object)value
                       : EditValue;
        }
    }

    /// <summary>Число в пределах MinValue..MaxValue со стрелками</summary>
    public class SpinEdit : ButtonEdit
    {
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemSpinEdit(); }

        protected override Control CreateEditor() { return new NumericUpDown(); }

        protected override bool ShowButtons { get { return false; } }

        protected override object ParseEditorText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            decimal value;
            return decimal.TryParse(text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out value)
                       ? (object)value
                       : EditValue;
        }

        protected override void ShowValueCore()
        {
            var upDown = (NumericUpDown)InnerEditor;
            upDown.Minimum = Properties.MinValue;
            // Maximum is raised to at least MinValue, so with both left at 0 the range is 0..0. In
            // the library, MinValue and MaxValue both at 0 means the value is not limited.
            upDown.Maximum = Math.Max(Properties.MinValue, Properties.MaxValue);
            upDown.Text = EditValue == null ? "" : Convert.ToDecimal(EditValue).ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Дата (DateTime или null): набирается как дд.мм.гггг или выбирается в календаре</summary>
    public class DateEdit : ButtonEdit
    {
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemDateEdit(); }

        /// <summary>Форматы набора даты; первый — формат показа</summary>
        protected virtual string[] EditFormats { get { return new[] { "dd.MM.yyyy", "d.M.yyyy" }; } }

        protected override object ParseEditorText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            DateTime value;
            return DateTime.TryParseExact(text.Trim(), EditFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
                       ? (object)value
                       : EditValue;
        }

        protected override string FormatValue(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString(EditFormats[0], CultureInfo.InvariantCulture) : "";
        }

        protected override void OnButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo && !Properties.ReadOnly)
            {
                var calendar = new MonthCalendar { MaxSelectionCount = 1 };
                if (EditValue is DateTime) calendar.SetDate((DateTime)EditValue);
                var dropDown = new ToolStripDropDown();
                dropDown.Items.Add(new ToolStripControlHost(calendar));
                calendar.DateSelected += (sender, e) =>
                    {
                        EditValue = e.Start.Date + (EditValue is DateTime ? ((DateTime)EditValue).TimeOfDay : TimeSpan.Zero);
                        dropDown.Close();
                    };
                ShowDropDown(dropDown);
            }
            base.OnButtonClick(button);
        }
    }

    /// <summary>Выбор из Properties.Items; SelectedIndex привязывается</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        public event EventHandler SelectedIndexChanged;

        protected override RepositoryItem CreateProperties() { return new RepositoryItemComboBox(); }

        protected override bool TextEditable { get { return Properties.TextEditStyle == TextEditStyles.Standard; } }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo && !Properties.ReadOnly)
            {
                var menu = new ContextMenuStrip();
                for (var i = 0; i < Properties.Items.Count; i++)
                {
                    var index = i;
                    menu.Items.Add(Convert.ToString(Properties.Items[i]), null, (sender, e) => SelectedIndex = index);
                }
                ShowDropDown(menu);
            }
            base.OnButtonClick(button);
        }
    }

    /// <summary>
    /// Выбор строки Properties.DataSource: показывает её DisplayMember, EditValue — сама строка или её ValueMember;
    /// пустое значение показывается как NullText.
    /// </summary>
    public class LookUpEdit : ButtonEdit
    {
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemLookUpEdit(); }

        /// <summary>
        /// Typing is off here, so a row can only be picked from the menu. The library's LookUpEdit
        /// by default lets the user type to find a row.
        /// </summary>
        protected override bool TextEditable { get { return false; } }

        private IEnumerable Rows
        {
            get { return ListBindingHelper.GetList(Properties.DataSource) as IEnumerable ?? new object[0]; }
        }

        private static object GetMember(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var property = TypeDescriptor.GetProperties(row)[member];
            return property == null ? null : property.GetValue(row);
        }

        protected override string FormatValue(object value)
        {
            if (value == null) return Properties.NullText;
            var row = Rows.Cast<object>().FirstOrDefault(x => Equals(GetMember(x, Properties.ValueMember), value));
            if (row == null && !string.IsNullOrEmpty(Properties.ValueMember)) return value.ToString();
            return Convert.ToString(GetMember(row ?? value, Properties.DisplayMember));
        }

        protected override void OnButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo && !Properties.ReadOnly)
            {
                var menu = new ContextMenuStrip();
                foreach (var row in Rows)
                {
                    var captured = row;
                    // The menu lists only the DisplayMember of each row. The library's popup shows
                    // the rows as a table, with the columns from Properties.Columns.
                    menu.Items.Add(Convert.ToString(GetMember(row, Properties.DisplayMember)), null,
                                   (sender, e) => EditValue = GetMember(captured, Properties.ValueMember));
                }
                ShowDropDown(menu);
            }
            base.OnButtonClick(button);
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            DataBindings.CollectionChanged += (sender, e) =>
                {
                    if (e.Element is Binding) BaseEdit.FollowSource((Binding)e.Element);
                };
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SimpleButton : Button { }

    /// <summary>Кнопка, по нажатию раскрывающая DropDownControl</summary>
    public class DropDownButton : SimpleButton
    {
        public PopupMenu DropDownControl { get; set; }

        /// <summary>
        /// ShowArrowButton is only stored here, and the button draws no separate arrow part.
        /// </summary>
        public bool ShowArrowButton { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Every click opens DropDownControl here. In the library, a click on the button part
            // opens it only when ActAsDropDown is set; otherwise only the arrow part opens it.
            if (DropDownControl != null) DropDownControl.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }
}
