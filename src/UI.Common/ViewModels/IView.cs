using System;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Представление, умеющее показывать сообщения пользователю
    /// </summary>
    public interface IView
    {
        MessageBoxResult ShowMessage(string text, MessageBoxButton button, MessageBoxImage image);

        MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage image);
    }

    /// <summary>
    /// Представление списка с карточкой редактирования
    /// </summary>
    public interface IDataView<T> : IView
    {
        IExecutableForm<T> EditForm { get; }
    }

    /// <summary>
    /// Представление карточки
    /// </summary>
    public interface IEditView : IView
    {
    }

    /// <summary>
    /// Карточка, открываемая в заданном режиме
    /// </summary>
    public interface IExecutableForm<T>
    {
        void Execute(ExecuteType executeType, T item, Action<T> callback, params object[] properties);
    }

    /// <summary>
    /// Список, открываемый в заданном режиме
    /// </summary>
    public interface IExecutableDataForm<T>
    {
        void Execute(DataFormExecuteType executeType, Action<T> callback, params object[] properties);
    }
}
