/*
 * One toolbar bar: an observable list of commands that view models fill in CreateToolBar.
 */
using System.Collections.ObjectModel;

namespace IS.DaldeNia.UI.Common.ViewModels.Controls
{
    /// <summary>
    /// Панель инструментов
    /// </summary>
    public class BarModel
    {
        public BarModel()
        {
            Commands = new ObservableCollection<MyCommand>();
        }

        /// <summary>
        /// Команды панели
        /// </summary>
        public ObservableCollection<MyCommand> Commands { get; private set; }
    }
}
