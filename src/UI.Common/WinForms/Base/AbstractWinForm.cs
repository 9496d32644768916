using System.Windows;
using IS.DaldeNia.UI.Common.ViewModels;
using Form = System.Windows.Forms.Form;

namespace IS.DaldeNia.UI.Common.WinForms.Base
{
    /// <summary>
    /// Базовая форма программы: представление, показывающее сообщения пользователю
    /// </summary>
    public class AbstractWinForm : Form, IView
    {
        /// <summary>
        /// Показывает сообщение с заголовком формы
        /// </summary>
        public MessageBoxResult ShowMessage(string text, MessageBoxButton button, MessageBoxImage image)
        {
            return ShowMessage(text, Text, button, image);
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
