using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Поле выбора записи справочника: показывает её наименование (Name); кнопка «…» открывает TForm в режиме выбора
    /// и кладёт выбранную запись в Value, кнопка «×» очищает Value; Properties.ReadOnly запрещает выбор
    /// </summary>
    /// <typeparam name="T">Тип записи справочника</typeparam>
    /// <typeparam name="TForm">Форма списка справочника</typeparam>
    /// <typeparam name="TDAO">DAO справочника</typeparam>
    public class DictionaryControl<T, TForm, TDAO> : ButtonEdit
        where T : class
        where TForm : IExecutableDataForm<T>, new()
        where TDAO : AbstractDAO
    {
        private T _value;

        /// <summary>
        /// Выбранная запись
        /// </summary>
        public T Value
        {
            get { return _value; }
            set
            {
                if (Equals(_value, value)) return;
                _value = value;
                EditValue = value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler ValueChanged;

        protected override bool TextEditable
        {
            get { return false; }
        }

        protected override string FormatValue(object value)
        {
            if (value == null) return "";
            var name = TypeDescriptor.GetProperties(value)["Name"];
            return Convert.ToString(name == null ? value : name.GetValue(value));
        }

        protected override void OnButtonClick(EditorButton button)
        {
            if (!Properties.ReadOnly)
            {
                if (button.Kind == ButtonPredefines.Ellipsis)
                    new TForm().Execute(DataFormExecuteType.Choose, Pick);
                else if (button.Kind == ButtonPredefines.Delete)
                    Pick(null);
            }
            base.OnButtonClick(button);
        }

        /// <summary>
        /// Ставит выбранную запись и сразу передаёт её в привязку Value
        /// </summary>
        public void Pick(T item)
        {
            Value = item;
            foreach (Binding binding in DataBindings)
            {
                if (binding.PropertyName == "Value")
                    binding.WriteValue();
            }
        }
    }
}
