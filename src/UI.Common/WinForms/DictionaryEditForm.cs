/*
 * Base for dictionary record cards. Subclass constructors add captioned editors with AddField and
 * AddCheck, and grids with CreateList. CreateEditViewModel then passes a view model to Bind, which
 * points the shared BindingSource at its Model, adds default fields when none were added and
 * applies read-only mode. Cards that do not override CreateEditViewModel get their view model by
 * reflection from the concrete form's assembly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>
    /// Карточка записи справочника: поля, привязанные к модели, и кнопки «Сохранить»/«Отмена».
    /// Модель представления по умолчанию находится в сборке формы по типу записи
    /// </summary>
    /// <typeparam name="T">Тип записи справочника</typeparam>
    public abstract class DictionaryEditForm<T> : AbstractEditWinForm<T>
    {
        protected readonly TableLayoutPanel pnlFields;
        protected readonly EditFormButtonsControl editFormButtonsControl;
        protected readonly BindingSource modelBindingSource = new BindingSource();
        /// <summary>
        /// Holds the editors from AddField and AddCheck, without their captions. Bind counts them
        /// to decide on default fields and walks them for read-only mode, so controls put straight
        /// into pnlFields, such as save buttons, are left alone.
        /// </summary>
        private readonly List<Control> _fields = new List<Control>();

        protected DictionaryEditForm()
        {
            pnlFields = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(6) };
            pnlFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            pnlFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            editFormButtonsControl = new EditFormButtonsControl { Dock = DockStyle.Bottom, Height = 36 };
            Width = 560;
            Height = 260;
            StartPosition = FormStartPosition.CenterParent;
            // The table is added before the buttons, so the buttons dock to the bottom first.
            // Subclasses that add a Fill control call BringToFront on it so it docks last and
            // takes the space left between the two.
            Controls.Add(pnlFields);
            Controls.Add(editFormButtonsControl);
        }

        /// <summary>
        /// Поле карточки: подпись и редактор, привязанный к свойству модели
        /// </summary>
        protected TEdit AddField<TEdit>(string caption, string member, TEdit edit) where TEdit : BaseEdit
        {
            // OnPropertyChanged writes each change to the model at once rather than when the
            // editor is left. member may be a dotted path such as EquipmentMarkGroup.Name.
            edit.DataBindings.Add(new Binding("EditValue", modelBindingSource, member, true, DataSourceUpdateMode.OnPropertyChanged));
            return AddControl(caption, edit);
        }

        /// <summary>
        /// Флажок карточки, привязанный к логическому свойству модели
        /// </summary>
        protected CheckBox AddCheck(string caption, string member)
        {
            var check = new CheckBox { Text = caption, AutoSize = true };
            check.DataBindings.Add(new Binding("Checked", modelBindingSource, member, true, DataSourceUpdateMode.OnPropertyChanged));
            // The check box shows its own text, so an empty caption label keeps it in the editor
            // column.
            return AddControl("", check);
        }

        private TControl AddControl<TControl>(string caption, TControl control) where TControl : Control
        {
            control.Dock = DockStyle.Fill;
            // The table has two columns, so each label flows into column 0 and its control into
            // column 1, giving one row per field.
            pnlFields.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            pnlFields.Controls.Add(control);
            _fields.Add(control);
            return control;
        }

        /// <summary>
        /// Список карточки: таблица с колонками (пары «поле, заголовок») и, если задана, панелью команд над ней
        /// </summary>
        protected Panel CreateList(DataBarManager barManager, DataGridControl grid, params string[] fieldsAndCaptions)
        {
            var view = new DataGridView();
            grid.MainView = view;
            grid.ViewCollection.Add(view);
            view.GridControl = grid;
            // fieldsAndCaptions are read as pairs: ("Name", "Наименование", "Number", "Номер")
            // gives two columns.
            view.AddColumns(fieldsAndCaptions);
            grid.Dock = DockStyle.Fill;
            var panel = new Panel { Dock = DockStyle.Fill };
            panel.Controls.Add(grid);
            // Each call adds another Tools bar to barManager. The bar dock control is added to the
            // panel after the grid, so it docks at the top first and the grid fills the space
            // below it.
            if (barManager != null)
            {
                var barDockControlTop = new BarDockControl { Dock = DockStyle.Top };
                barManager.Bars.Add(new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top });
                barManager.DockControls.Add(barDockControlTop);
                barManager.Form = this;
                barManager.EndInit();
                panel.Controls.Add(barDockControlTop);
            }
            return panel;
        }

        /// <summary>
        /// Создаёт модель представления сборки с конструктором (режим, запись, представление)
        /// </summary>
        protected override IAbstractEditViewModel<T> CreateEditViewModel(ExecuteType executeType, T item, object[] properties)
        {
            // Takes the first constructor, among non-abstract view model types of T, whose
            // parameters are exactly (ExecuteType, T, IEditView) in that order; for the renter
            // card that is (ExecuteType, EquipmentRenter, IEditView). First throws when none
            // matches. The form itself is passed as the view argument, and properties are not
            // passed on.
            ConstructorInfo constructor = GetType().Assembly.GetTypes()
                .Where(x => !x.IsAbstract && typeof(IAbstractEditViewModel<T>).IsAssignableFrom(x))
                .SelectMany(x => x.GetConstructors())
                .First(x => x.GetParameters().Select(p => p.ParameterType)
                    .SequenceEqual(new[] { typeof(ExecuteType), typeof(T), typeof(IEditView) }));
            return Bind((IAbstractEditViewModel<T>)constructor.Invoke(new object[] { executeType, item, this }));
        }

        /// <summary>
        /// Привязывает поля и кнопки к модели представления; в режиме только чтения поля не редактируются.
        /// Поля, когда их не задал конструктор формы: наименование, адрес, действующая
        /// </summary>
        protected TViewModel Bind<TViewModel>(TViewModel viewModel) where TViewModel : IAbstractEditViewModel<T>
        {
            // Defaults apply only when the subclass constructor added no field, as in the
            // certificate centre and renter cards. A second Bind call finds the fields already
            // registered and adds nothing.
            if (_fields.Count == 0)
            {
                AddField("Наименование", "Name", new DataTextEdit()).SetMandatory();
                AddField("Адрес", "Address", new DataTextEdit());
                AddCheck("Действующий", "IsActive");
            }
            modelBindingSource.DataSource = viewModel.Model;
            editFormButtonsControl.ViewModel = viewModel;
            foreach (Control field in _fields)
            {
                // BaseEdit editors stay selectable in ReadOnly mode. Other controls, such as check
                // boxes, have no such mode and are disabled instead.
                var edit = field as BaseEdit;
                if (edit != null)
                    edit.Properties.ReadOnly = viewModel.IsReadOnly;
                else
                    field.Enabled = !viewModel.IsReadOnly;
            }
            return viewModel;
        }
    }
}
