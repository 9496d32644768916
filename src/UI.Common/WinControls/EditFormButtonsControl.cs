/*
 * Provides the save and cancel buttons of an edit form and routes their clicks to the view model's
 * commands. The view model is found by reflection as an IAbstractEditViewModel<T> and handed to
 * the generic Attach, which sets the commands and the initial read-only look.
 * ViewModelBindingSource can then keep the save button's visibility bound to IsReadOnly. Each
 * click first validates the form so pending editor input reaches the bindings, then runs the
 * command if it can execute.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Input;
using DevExpress.XtraEditors;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Кнопки карточки: «Сохранить» (SaveCommand, скрыта в режиме только чтения) и «Отмена»/«Закрыть» (CancelCommand)
    /// </summary>
    public class EditFormButtonsControl : UserControl
    {
        private readonly SimpleButton _btnSave = new SimpleButton { Text = "Сохранить", Width = 90, Height = 24 };
        private readonly SimpleButton _btnCancel = new SimpleButton { Text = "Отмена", Width = 90, Height = 24 };
        private object _viewModel;
        private BindingSource _viewModelBindingSource;
        /// <summary>
        /// Getters rather than commands, read at click time. They are null until a matching view
        /// model is attached, and until then a click does nothing.
        /// </summary>
        private Func<ICommand> _saveCommand;
        private Func<ICommand> _cancelCommand;

        public EditFormButtonsControl()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            panel.Controls.Add(_btnCancel);
            // In a right-to-left flow the first control added sits rightmost, so Cancel ends up at
            // the right edge and Save to its left.
            panel.Controls.Add(_btnSave);
            Controls.Add(panel);
            _btnSave.Click += (sender, e) => Run(_saveCommand);
            _btnCancel.Click += (sender, e) => Run(_cancelCommand);
        }

        /// <summary>
        /// Модель представления карточки (IAbstractEditViewModel&lt;T&gt;)
        /// </summary>
        public object ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                var viewModelInterface = value == null
                    ? null
                    : value.GetType().GetInterfaces().FirstOrDefault(x => x.IsGenericType
                        && x.GetGenericTypeDefinition() == typeof(IAbstractEditViewModel<>));
                if (viewModelInterface == null) return;
                typeof(EditFormButtonsControl).GetMethod("Attach", BindingFlags.Instance | BindingFlags.NonPublic)
                    .MakeGenericMethod(viewModelInterface.GetGenericArguments())
                    .Invoke(this, new[] { value });
            }
        }

        /// <summary>
        /// Источник привязки модели представления: по её IsReadOnly кнопка «Сохранить» скрывается
        /// </summary>
        public BindingSource ViewModelBindingSource
        {
            get { return _viewModelBindingSource; }
            set
            {
                _viewModelBindingSource = value;
                // Earlier bindings are cleared, so the button has at most one visibility binding.
                _btnSave.DataBindings.Clear();
                if (value == null) return;
                var binding = new Binding("Visible", value, "IsReadOnly", true, DataSourceUpdateMode.Never);
                // Inverts the value, so Save is shown unless IsReadOnly is exactly true. The Never
                // update mode keeps the button from writing back into the view model.
                binding.Format += (sender, e) => e.Value = !(e.Value is bool && (bool)e.Value);
                _btnSave.DataBindings.Add(binding);
            }
        }

        private void Attach<T>(IAbstractEditViewModel<T> viewModel)
        {
            _saveCommand = () => viewModel.SaveCommand;
            _cancelCommand = () => viewModel.CancelCommand;
            _btnSave.Visible = !viewModel.IsReadOnly;
            _btnCancel.Text = viewModel.IsReadOnly ? "Закрыть" : "Отмена";
        }

        /// <summary>
        /// Дописывает правку текущего поля в привязку и выполняет команду
        /// </summary>
        private void Run(Func<ICommand> getCommand)
        {
            var form = FindForm();
            // Validation makes the focused editor commit its pending text to the bindings before
            // the command reads the model.
            if (form != null) form.ValidateChildren();
            var command = getCommand == null ? null : getCommand();
            if (command != null && command.CanExecute(null))
                command.Execute(null);
        }
    }
}
