/*
 * Contracts that views bind to: a view model with a toolbar, a list view model and a card view
 * model, each raising change notifications through INotifyPropertyChanged.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Модель представления с панелью инструментов
    /// </summary>
    public interface IAbstractViewModel : INotifyPropertyChanged
    {
        ObservableCollection<BarModel> Bars { get; }

        event Action ToolbarCreated;
    }

    /// <summary>
    /// Модель представления списка
    /// </summary>
    public interface IAbstractDataViewModel<T> : IAbstractViewModel
    {
        RangeListCollectionView DataCollection { get; }

        T SelectedItem { get; }

        bool IsEditing { get; }

        bool IsChoosing { get; }

        ICommand EditCommand { get; }

        ICommand ChooseCommand { get; }

        event Action CollectionRefreshed;

        /// <summary>
        /// Raised by the list's choose command with the selected item.
        /// </summary>
        event Action<T> ExecutionFinished;

        void RefreshCollection();
    }

    /// <summary>
    /// Модель представления карточки
    /// </summary>
    public interface IAbstractEditViewModel<T> : IAbstractViewModel
    {
        T Model { get; }

        bool IsReadOnly { get; }

        ICommand SaveCommand { get; }

        ICommand CancelCommand { get; }

        /// <summary>
        /// AbstractEditViewModel raises this with the saved Model on save and with null on cancel.
        /// </summary>
        event Action<T> ExecutionFinished;
    }
}
