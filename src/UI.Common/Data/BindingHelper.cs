using System.ComponentModel;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Common.Data
{
    /// <summary>
    /// Привязка элементов форм к свойствам моделей представления
    /// </summary>
    public static class BindingHelper
    {
        /// <summary>
        /// Привязывает свойство элемента к свойству источника (в обе стороны, при каждом изменении),
        /// если у источника такое свойство есть
        /// </summary>
        /// <returns>true, если привязка создана</returns>
        public static bool Bind(Control control, string controlProperty, BindingSource source, string dataMember)
        {
            if (source.DataSource == null || GetProperty(source.DataSource, dataMember) == null)
                return false;
            control.DataBindings.Add(new Binding(controlProperty, source, dataMember, true,
                                                 DataSourceUpdateMode.OnPropertyChanged));
            return true;
        }

        /// <summary>
        /// Значение свойства объекта по имени или null, если свойства нет
        /// </summary>
        public static object GetValue(object item, string propertyName)
        {
            PropertyDescriptor property = GetProperty(item, propertyName);
            return property == null ? null : property.GetValue(item);
        }

        private static PropertyDescriptor GetProperty(object item, string propertyName)
        {
            return TypeDescriptor.GetProperties(item).Find(propertyName, false);
        }
    }
}
