/*
 * Builds the equipment edit view model and connects it to the designer-made editors of this form.
 * When the view model is created, its Model goes into modelBindingSource, and the view model
 * itself goes into viewModelBindingSource. The designer bindings name properties on one source or
 * the other: Name and IssueYear are on the model, while EquipmentMark, EquipmentRenter and
 * EquipmentMarkOriginFactory are on the view model. Handlers keep the mark, renter, lookup and
 * print sources in step as the view model or model changes. Last, every editor is made read-only
 * or editable from the view model's IsReadOnly.
 */
using System;
using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.Views;
using EquipmentEntity = IS.DaldeNia.Core.Data.Equipment;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    public partial class EquipmentEditWinForm : FakeEquipmentEditWinForm, IEquipmentEditView
    {
        /// <summary>
        /// Set on each CreateEditViewModel call; the event handlers below read this field when they
        /// fire, not when they are attached.
        /// </summary>
        private EquipmentEditViewModel _viewModel;

        public EquipmentEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the new view model, already wired to this form, which is passed to it as the
        /// view.
        /// </summary>
        protected override IAbstractEditViewModel<EquipmentEntity> CreateEditViewModel(ExecuteType executeType,
                                                                                       EquipmentEntity item,
                                                                                       object[] properties)
        {
            // Mandatory marks go on only in Edit and Create modes; any other execute type leaves
            // these five editors unmarked.
            if (executeType == ExecuteType.Edit ||
                executeType == ExecuteType.Create)
            {
                equipmentMarkControl.SetMandatory();
                teName.SetMandatory();
                spinEditIssueYear.SetMandatory();
                teInstallationPosition.SetMandatory();
                teFactoryNumber.SetMandatory();
            }

            _viewModel = new EquipmentEditViewModel(executeType, item, properties, this);
            // Only the Enabled state follows AllowPrint; the designer creates dropDownButtonPrint
            // with Visible set to false.
            _viewModel.PropertyChanged += (sender , e) =>
                {
                    if (e.PropertyName == "AllowPrint")
                    {
                        dropDownButtonPrint.Enabled = _viewModel.AllowPrint;
                    }
                };
            // The shared buttons control gets both the view model and its binding source, so it
            // can bind to the same instance as the editors.
            editFormButtonsControl1.ViewModel = _viewModel;
            // Setting the instance here replaces the type placeholder set by the designer, so the
            // EditValue bindings start reading and writing the real entity.
            modelBindingSource.DataSource = _viewModel.Model;
            viewModelBindingSource.DataSource = _viewModel;
            editFormButtonsControl1.ViewModelBindingSource = viewModelBindingSource;
            
            // The mark source is filled only when a mark is already set; otherwise it stays empty
            // until the EquipmentMark handler below runs.
            if (_viewModel.Model != null
                && _viewModel.Model.EquipmentMark != null)
            {
                equipmentMarkBindingSource.DataSource = _viewModel.Model.EquipmentMark;
            }

            // Rebinds the mark source when the model's EquipmentMark changes, so the source never
            // keeps an old mark.
            _viewModel.Model.PropertyChanged += (sender, e) =>
                                                    {
                                                        if (e.PropertyName == "EquipmentMark")
                                                        {
                                                            // Clearing comes first, so when the new mark is null
                                                            // the source is left empty rather than holding the
                                                            // previous one.
                                                            equipmentMarkBindingSource.Clear();
                                                            if (_viewModel.Model != null
                                                                && _viewModel.EquipmentMark != null)
                                                            {
                                                                equipmentMarkBindingSource.DataSource =
                                                                    _viewModel.Model.EquipmentMark;
                                                            }
                                                        }
                                                    };

            if (_viewModel.Model.EquipmentRenter != null)
            {
                renterBindingSource.DataSource = _viewModel.Model.EquipmentRenter;
            }

            // Follows the same clear-then-rebind pattern for the renter; a null renter leaves
            // renterBindingSource empty.
            _viewModel.Model.PropertyChanged += (sender , e) =>
                {
                    if (e.PropertyName == "EquipmentRenter")
                    {
                        renterBindingSource.Clear();
                        if (_viewModel.Model != null
                            && _viewModel.Model.EquipmentRenter != null)
                        {
                            renterBindingSource.DataSource = _viewModel.Model.EquipmentRenter;
                        }
                    }
                };

            // The lookup editors dataLookUpEdit1 and dataLookUpEdit2 show Name from these sources.
            equipmentMarkOriginFactoryBindingSource.DataSource = _viewModel.EquipmentMarkOriginFactoryCollection.SourceCollection;
            equipmentMarkOriginFactoryCertificateBindingSource.DataSource = _viewModel.EquipmentMarkOriginFactoryCertificateCollection.SourceCollection;
            // Reassigning DataSource on each ListCollectionChanged makes the lookup show the
            // collection's current SourceCollection.
            _viewModel.EquipmentMarkOriginFactoryCollection.ListCollectionChanged += () =>
                                                                                         {
                                                                                             equipmentMarkOriginFactoryBindingSource
                                                                                                 .DataSource =
                                                                                                 _viewModel
                                                                                                     .
                                                                                                     EquipmentMarkOriginFactoryCollection
                                                                                                     .
                                                                                                     SourceCollection;
                                                                                         };
            _viewModel.EquipmentMarkOriginFactoryCertificateCollection.ListCollectionChanged +=
                () =>
                    {
                        equipmentMarkOriginFactoryCertificateBindingSource.DataSource =
                            _viewModel.EquipmentMarkOriginFactoryCertificateCollection.SourceCollection;
                    };
            // edManufacturerCountry displays FullName from this collection and stores the chosen
            // item's Id in the model's Country_Id.
            countryBindingSource.DataSource = _viewModel.CitizenshipCollection;
            // This runs after every binding is in place, so read-only state is applied to editors
            // that already hold their values.
            setControlEditability(_viewModel.IsReadOnly);

            return _viewModel;
        }

        /// <summary>
        /// Sets read-only on all 23 editors placed in layoutControl1. An editor added to the layout
        /// must also be added here, or it stays editable in read-only mode.
        /// </summary>
        private void setControlEditability(Boolean isReadOnly)
        {
            equipmentMarkControl.Properties.ReadOnly = isReadOnly;
            teName.Properties.ReadOnly = isReadOnly;
            dataLookUpEdit1.Properties.ReadOnly = isReadOnly;
            dataLookUpEdit2.Properties.ReadOnly = isReadOnly;
            equipmentRenterControl.Properties.ReadOnly = isReadOnly;
            textEdit5.Properties.ReadOnly = isReadOnly;
            calcEdit2.Properties.ReadOnly = isReadOnly;
            teFactoryNumber.Properties.ReadOnly = isReadOnly;
            teInventoryNumber.Properties.ReadOnly = isReadOnly;
            tePassportNumber.Properties.ReadOnly = isReadOnly;
            tePassportSerie.Properties.ReadOnly = isReadOnly;
            dePassportIssueDate.Properties.ReadOnly = isReadOnly;
            edManufacturerCountry.Properties.ReadOnly = isReadOnly;
            memoEdit2.Properties.ReadOnly = isReadOnly;
            textEdit2.Properties.ReadOnly = isReadOnly;
            spinEditIssueYear.Properties.ReadOnly = isReadOnly;
            teInstallationPosition.Properties.ReadOnly = isReadOnly;
            currentDateEdit1.Properties.ReadOnly = isReadOnly;
            // This control takes ReadOnly directly instead of through Properties, unlike the other
            // editors.
            currentDateWithTimeEdit2.ReadOnly = isReadOnly;
            currentDateEdit2.Properties.ReadOnly = isReadOnly;
            deLastCheckUpDate.Properties.ReadOnly = isReadOnly;
            deExpiryDate.Properties.ReadOnly = isReadOnly;
            deArchiveDate.Properties.ReadOnly = isReadOnly;
        }

        #region печать

        private void barButtonItemPrint_ItemClick(object sender, EventArgs e)
        {
        }

        private void barButtonItemPrintA4_ItemClick(object sender, EventArgs e)
        {
        }

        
        #endregion
    }
}
