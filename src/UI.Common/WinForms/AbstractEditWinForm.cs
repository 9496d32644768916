using System;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms.Base;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>
    /// Карточка записи: представление модели редактирования, открываемое через Execute
    /// </summary>
    /// <typeparam name="T">Тип записи</typeparam>
    public abstract class AbstractEditWinForm<T> : AbstractWinForm, IExecutableForm<T>, IEditView
    {
        /// <summary>
        /// Модель представления карточки (создаётся в Execute)
        /// </summary>
        protected IAbstractEditViewModel<T> EditViewModel { get; private set; }

        /// <summary>
        /// Создаёт модель представления для режима открытия
        /// </summary>
        protected virtual IAbstractEditViewModel<T> CreateEditViewModel(ExecuteType executeType, T item, object[] properties)
        {
            throw new NotImplementedException("Форма " + GetType().Name + " не создаёт модель представления");
        }

        /// <summary>
        /// Открывает карточку модально; после сохранения передаёт сохранённую запись в callback
        /// </summary>
        public void Execute(ExecuteType executeType, T item, Action<T> callback, params object[] properties)
        {
            EditViewModel = CreateEditViewModel(executeType, item, properties);
            EditViewModel.ExecutionFinished += saved =>
                {
                    if (saved != null && callback != null)
                        callback(saved);
                    Close();
                };
            ShowDialog();
            Dispose();
        }
    }
}
