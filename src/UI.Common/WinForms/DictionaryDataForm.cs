/*
 * Builds a generic dictionary list form in code and wires it to a view model found by reflection
 * in the assembly of TView. Execute calls CreateDataViewModel, which picks the view model type
 * whose constructor takes the open mode and this form. BindViewModel then hands that view model to
 * the toolbar manager and the grid and binds the optional filters. Columns are generated from the
 * row type only when a subclass constructor added none, and EditForm locates the edit form for T
 * in the same assembly.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>
    /// Форма списка справочника: панель команд, фильтры «Только активные» и «Инспекция», таблица записей.
    /// Модель представления и карточка по умолчанию находятся в сборке представления TView по типу записи
    /// </summary>
    /// <typeparam name="T">Тип записи справочника</typeparam>
    /// <typeparam name="TView">Представление справочника</typeparam>
    public class DictionaryDataForm<T, TView> : AbstractDataWinForm<T>
    {
        protected readonly DataBarManager bmData;
        protected readonly Bar barData;
        protected readonly Panel pnlFilter;
        protected readonly CheckBox chkOnlyActive;
        protected readonly Label lblInspectorate;
        protected readonly DataLookUpEdit leInspectorate;
        protected readonly DataGridControl gcData;
        protected readonly DataGridView gvData;
        /// <summary>
        /// Source of the inspectorate lookup; its DataSource is set from the view model's
        /// InspectorateList on each bind.
        /// </summary>
        protected readonly BindingSource inspectorateBindingSource = new BindingSource();

        public DictionaryDataForm()
        {
            bmData = new DataBarManager(new System.ComponentModel.Container());
            barData = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top, Text = "Tools" };
            var barDockControlTop = new BarDockControl { Dock = DockStyle.Top };
            bmData.Bars.Add(barData);
            bmData.DockControls.Add(barDockControlTop);
            bmData.Form = this;
            bmData.EndInit();

            pnlFilter = new Panel { Dock = DockStyle.Top, Height = 34 };
            chkOnlyActive = new CheckBox { Text = "Только активные", Left = 10, Top = 8, Width = 130 };
            lblInspectorate = new Label { Text = "Инспекция", Left = 150, Top = 11, Width = 70 };
            leInspectorate = new DataLookUpEdit { Left = 225, Top = 7, Width = 150 };
            leInspectorate.Properties.DataSource = inspectorateBindingSource;
            leInspectorate.Properties.DisplayMember = "Code";
            leInspectorate.Properties.NullText = "Все";
            leInspectorate.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            // The glyph button captioned with the all-items text clears the value, so the lookup
            // shows its NullText and no inspectorate is selected.
            leInspectorate.Properties.Buttons.Add(new EditorButton { Kind = ButtonPredefines.Glyph, Caption = "Все" });
            leInspectorate.ButtonClick += (sender, e) =>
                {
                    if (e.Button.Kind == ButtonPredefines.Glyph)
                        leInspectorate.EditValue = null;
                };
            // Initial visibility comes from Current.IsMain; BindViewModel can later hide the label
            // and editor but never show them.
            lblInspectorate.Visible = leInspectorate.Visible = Current.IsMain;
            pnlFilter.Controls.Add(chkOnlyActive);
            pnlFilter.Controls.Add(lblInspectorate);
            pnlFilter.Controls.Add(leInspectorate);

            gcData = new DataGridControl { Dock = DockStyle.Fill };
            gvData = new DataGridView();
            gcData.MainView = gvData;
            gcData.ViewCollection.Add(gvData);
            gvData.GridControl = gcData;

            Width = 800;
            Height = 550;
            Text = "Справочник";
            // Docking is laid out from the last-added control: the bar dock control takes the top
            // edge, the filter panel goes below it, and the grid, added first, fills what remains.
            Controls.Add(gcData);
            Controls.Add(pnlFilter);
            Controls.Add(barDockControlTop);
        }

        /// <summary>
        /// Карточка записи: форма сборки, открывающая записи этого типа
        /// </summary>
        public override IExecutableForm<T> EditForm
        {
            get
            {
                // Takes the first non-abstract Form in the assembly that implements
                // IExecutableForm<T> and has a parameterless constructor. First throws when none
                // exists, and each read creates a new instance.
                Type formType = typeof(TView).Assembly.GetTypes().First(x => !x.IsAbstract
                    && typeof(Form).IsAssignableFrom(x)
                    && typeof(IExecutableForm<T>).IsAssignableFrom(x)
                    && x.GetConstructor(Type.EmptyTypes) != null);
                return (IExecutableForm<T>)Activator.CreateInstance(formType);
            }
        }

        /// <summary>
        /// Создаёт модель представления сборки с конструктором (режим, представление) и привязывает к ней форму
        /// </summary>
        protected override IAbstractDataViewModel<T> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            ConstructorInfo constructor = typeof(TView).Assembly.GetTypes()
                .Where(x => !x.IsAbstract && typeof(IAbstractDataViewModel<T>).IsAssignableFrom(x))
                .SelectMany(x => x.GetConstructors())
                .First(x =>
                    {
                        ParameterInfo[] parameters = x.GetParameters();
                        // The second parameter only has to be a type this form is an instance of,
                        // such as an interface it implements. The properties argument is not
                        // passed on to the view model.
                        return parameters.Length == 2 && parameters[0].ParameterType == typeof(DataFormExecuteType)
                               && parameters[1].ParameterType.IsInstanceOfType(this);
                    });
            var viewModel = (IAbstractDataViewModel<T>)constructor.Invoke(new object[] { executeType, this });
            // Binding happens before the base Execute subscribes to ExecutionFinished and shows
            // the form.
            BindViewModel(viewModel);
            return viewModel;
        }

        /// <summary>
        /// Привязывает панель команд, таблицу и фильтры к модели представления
        /// </summary>
        protected void BindViewModel(IAbstractDataViewModel<T> viewModel)
        {
            bmData.ViewModel = viewModel;
            gcData.ViewModel = viewModel;
            // Columns added by a subclass constructor are kept; generated columns appear only on
            // an empty view.
            if (gvData.Columns.Count == 0)
                AddColumns(typeof(T));

            // The checkbox is shown only when Bind reports success.
            chkOnlyActive.Visible = BindingHelper.Bind(chkOnlyActive, "Checked", viewModel, "OnlyActive");
            inspectorateBindingSource.DataSource = BindingHelper.GetValue(viewModel, "InspectorateList");
            // A failed bind hides the inspectorate filter even when Current.IsMain had shown it.
            if (!BindingHelper.Bind(leInspectorate, "EditValue", viewModel, "Inspectorate"))
                lblInspectorate.Visible = leInspectorate.Visible = false;
        }

        /// <summary>
        /// Колонки таблицы, когда их не задал конструктор формы: наименование, адрес, действующая
        /// </summary>
        private void AddColumns(Type rowType)
        {
            var captions = new[] { "Name", "Наименование", "Address", "Адрес", "IsActive", "Действующая" };
            for (int i = 0; i < captions.Length; i += 2)
            {
                // Only properties the row type has become columns; for example, a type with Name
                // and IsActive but no Address gets two columns.
                if (rowType.GetProperty(captions[i]) != null)
                    gvData.AddColumns(captions[i], captions[i + 1]);
            }
        }
    }
}
