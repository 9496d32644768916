/*
 * Toolbar command types built on RelayCommand. The base command has a notifying caption, glyphs,
 * visibility, and an IsEnabled flag that alone decides CanExecute. A parent variant picks its
 * caption from its type, and a group variant holds child commands.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace IS.DaldeNia.UI.Common.ViewModels.Controls
{
    /// <summary>
    /// Команда панели инструментов
    /// </summary>
    public class MyCommand : RelayCommand, INotifyPropertyChanged
    {
        private string _caption;
        /// <summary>
        /// Buttons start visible and enabled until a view model changes them.
        /// </summary>
        private bool _isVisible = true;
        private bool _isEnabled = true;

        public MyCommand(Action execute)
            : base(execute)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Надпись
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; OnPropertyChanged("Caption"); }
        }

        public Image LargeGlyph { get; set; }

        public Image SmallGlyph { get; set; }

        /// <summary>
        /// Видимость кнопки
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; OnPropertyChanged("IsVisible"); }
        }

        /// <summary>
        /// Доступность (права пользователя)
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            // Also raises CanExecuteChanged, so bound buttons query CanExecute again.
            set { _isEnabled = value; OnPropertyChanged("IsEnabled"); RaiseCanExecuteChanged(); }
        }

        public override bool CanExecute(object parameter)
        {
            // The command parameter is ignored; only IsEnabled decides.
            return IsEnabled;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Тип родительской команды
    /// </summary>
    public enum MyParentCommandType
    {
        None,
        Create
    }

    /// <summary>
    /// Команда операции
    /// </summary>
    public class MyParentCommand : MyCommand
    {
        public MyParentCommand(MyParentCommandType type, Action execute, bool isEnabled = true)
            : base(execute)
        {
            Type = type;
            // Set through the property so that notifications and CanExecuteChanged fire.
            IsEnabled = isEnabled;
            // Create gets the caption "Добавить"; None gets "Просмотр".
            Caption = type == MyParentCommandType.Create ? "Добавить" : "Просмотр";
        }

        public MyParentCommandType Type { get; private set; }
    }

    /// <summary>
    /// Группа команд (выпадающее меню)
    /// </summary>
    public class MyGroupCommand : MyCommand
    {
        public MyGroupCommand()
            : base(() => { })
        {
            Commands = new ObservableCollection<MyCommand>();
        }

        public ObservableCollection<MyCommand> Commands { get; private set; }
    }
}
