using System;
using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms.Base;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>
    /// Форма списка: представление модели списка, открываемое через Execute
    /// </summary>
    /// <typeparam name="T">Тип записи списка</typeparam>
    public abstract class AbstractDataWinForm<T> : AbstractWinForm, IDataView<T>, IExecutableDataForm<T>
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
            throw new NotImplementedException("Форма " + GetType().Name + " не создаёт модель представления");
        }

        /// <summary>
        /// Открывает список. Ведение (Get) - обычное окно; остальные режимы - модальное окно,
        /// выбранная запись передаётся в callback до возврата из метода
        /// </summary>
        public void Execute(DataFormExecuteType executeType, Action<T> callback, params object[] properties)
        {
            ExecuteForConcat(executeType, callback, null, properties);
        }

        /// <summary>
        /// Открывает список, как Execute, и вызывает onClosed при закрытии формы
        /// </summary>
        public void ExecuteForConcat(DataFormExecuteType executeType, Action<T> callback, Action onClosed, object[] properties)
        {
            DataViewModel = CreateDataViewModel(executeType, properties);
            DataViewModel.ExecutionFinished += item =>
                {
                    if (callback != null)
                        callback(item);
                    Close();
                };
            if (onClosed != null)
                FormClosed += (sender, e) => onClosed();
            if (DataViewModel.IsChoosing)
                AddChooseButton();

            if (executeType == DataFormExecuteType.Get)
            {
                Show();
            }
            else
            {
                ShowDialog();
                Dispose();
            }
        }

        /// <summary>
        /// Кнопка "Выбрать" внизу формы в режиме выбора
        /// </summary>
        private void AddChooseButton()
        {
            var panel = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            var button = new Button { Text = "Выбрать", Width = 90, Height = 24, Top = 6, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            button.Left = panel.Width - button.Width - 8;
            button.Click += (sender, e) => DataViewModel.ChooseCommand.Execute(null);
            panel.Controls.Add(button);
            Controls.Add(panel);
            AcceptButton = button;
        }
    }
}
