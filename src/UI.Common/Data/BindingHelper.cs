using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Common.Data
{
    /// <summary>
    /// Привязка элементов форм к свойствам моделей представления
    /// </summary>
    public static class BindingHelper
    {
        /// <summary>
        /// Связывает свойство элемента со свойством источника в обе стороны: элемент обновляется по PropertyChanged
        /// источника, источник - по событию «свойство + Changed» элемента. Ничего не делает, если у источника нет свойства
        /// </summary>
        /// <returns>true, если привязка создана</returns>
        public static bool Bind(Control control, string controlProperty, INotifyPropertyChanged source, string sourceProperty)
        {
            PropertyInfo property = source.GetType().GetProperty(sourceProperty);
            if (property == null)
                return false;
            PropertyInfo target = control.GetType().GetProperty(controlProperty);
            target.SetValue(control, property.GetValue(source));
            source.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == sourceProperty)
                        target.SetValue(control, property.GetValue(source));
                };
            control.GetType().GetEvent(controlProperty + "Changed").AddEventHandler(control, new EventHandler((sender, e) =>
                {
                    object value = target.GetValue(control);
                    if (!Equals(value, property.GetValue(source)))
                        property.SetValue(source, value);
                }));
            return true;
        }

        /// <summary>
        /// Значение свойства объекта по имени или null, если свойства нет
        /// </summary>
        public static object GetValue(object item, string propertyName)
        {
            PropertyInfo property = item.GetType().GetProperty(propertyName);
            return property == null ? null : property.GetValue(item);
        }
    }
}
