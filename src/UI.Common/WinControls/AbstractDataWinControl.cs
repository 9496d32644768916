using System;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using UserControl = System.Windows.Forms.UserControl;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Список в виде элемента управления, который держит другое окно: представление модели списка
    /// </summary>
    /// <typeparam name="T">Тип записи списка</typeparam>
    public class AbstractDataWinControl<T> : UserControl, IDataView<T>
    {
        /// <summary>
        /// Модель представления списка (создаётся в Execute)
        /// </summary>
        protected IAbstractDataViewModel<T> DataViewModel { get; private set; }

        /// <summary>
        /// Карточка записи списка
        /// </summary>
        public virtual IExecutableForm<T> EditForm
        {
            get { return null; }
        }

        /// <summary>
        /// Создаёт модель представления для режима открытия
        /// </summary>
        protected virtual IAbstractDataViewModel<T> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            throw new NotImplementedException("Элемент " + GetType().Name + " не создаёт модель представления");
        }

        /// <summary>
        /// Создаёт модель представления и наполняет список
        /// </summary>
        public void Execute(DataFormExecuteType executeType, params object[] properties)
        {
            DataViewModel = CreateDataViewModel(executeType, properties);
        }

        /// <summary>
        /// Показывает сообщение с заголовком окна
        /// </summary>
        public MessageBoxResult ShowMessage(string text, MessageBoxButton button, MessageBoxImage image)
        {
            var form = FindForm();
            return ShowMessage(text, form == null ? "" : form.Text, button, image);
        }

        /// <summary>
        /// Показывает сообщение
        /// </summary>
        public virtual MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return MessageBox.Show(text, caption, button, image);
        }
    }
}
