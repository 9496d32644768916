/*
 * Drives the edit form for one origin factory, together with a nested list of its certificates and
 * a list of equipment marks for it. In add mode the model starts active and bound to the current
 * user's inspectorate, and AddFactory stays false until the factory is first saved. SaveFactory
 * then stores the factory, hands it to the certificate list and switches the form to edit mode, so
 * later saves update rather than insert. Cancel ends the form with no result.
 */
using System;
using System.Linq.Expressions;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Equipment.Views;

namespace IS.DaldeNia.UI.Equipment.ViewModels
{
    public class EquipmentOriginFactoryEditViewModel : AbstractEditViewModel<EquipmentOriginFactory,
                                                                                  EquipmentOriginFactoryDAO,
                                                                                  IEquipmentOriginFactoryEditView>
    {
        private bool _addFactory;

        public EquipmentOriginFactoryEditViewModel(ExecuteType executeType, EquipmentOriginFactory item,
                                                   EquipmentCertificate certificate,
                                                   IEquipmentOriginFactoryEditView view) : base(executeType, item, view)
        {
            // AddFactory is true in every mode except Add, where it becomes true only after
            // SaveFactory succeeds.
            if (executeType != ExecuteType.Add)
            {
                AddFactory = true;
            }
            else
            {
                AddFactory = false;
                Model.Inspectorate = GetDAO<InspectorateDAO>().GetById(Current.Inspectorate_Id);
                Model.IsActive = true;
            }

            equipmentCertificateDataViewModel = new EquipmentCertificateDataViewModel(view, item, Convert(executeType),
                                                                                      null);
             // The marks are loaded once, for the model as it stands at this point; in add mode
             // that is the factory not yet saved.
             EquipmentMarkCollection = new RangeListCollectionView(GetDAO<EquipmentMarkDAO>().Get(Model));
        }


        /// <summary>
        /// Maps the edit form's mode to the certificate list's mode: Edit gives Get, View gives
        /// Update, ReadOnly gives View, and any other value, Add included, falls through to Choose.
        /// </summary>
        private DataFormExecuteType Convert(ExecuteType executeType)
        {
            switch (executeType)
            {
                case ExecuteType.Edit:
                    return DataFormExecuteType.Get;
                case ExecuteType.View:
                    return DataFormExecuteType.Update;
                case ExecuteType.ReadOnly:
                    return DataFormExecuteType.View;
            }
            return DataFormExecuteType.Choose;
        }

        public bool AddFactory
        {
            get { return _addFactory; }
            set
            {
                _addFactory = value;
                OnPropertyChanged(() => AddFactory);
            }
        }

        protected override void LoadData()
        {
        }

        /// <summary>
        /// Builds a new factory from the model's fields only when both Name and Address are set;
        /// otherwise it shows a message box and returns null. Inspectorate_Id must hold a value,
        /// since reading Value of an empty nullable throws InvalidOperationException.
        /// </summary>
        protected EquipmentOriginFactory CreateItem(long? id)
        {
            if (Model.Name!=null && Model.Address!=null)
                return new EquipmentOriginFactory(Model.Name, Model.Address,
                                                  Model.IsActive, Model.IsImport, Model.Inspectorate_Id.Value, Current.Inspectorate);
            else
            {
                System.Windows.MessageBox.Show("Введены не все необходимые поля для завода");
                return null;
            }
        }

        public EquipmentCertificateDataViewModel equipmentCertificateDataViewModel { get; private set; }
        public RangeListCollectionView EquipmentMarkCollection { get; private set; }

        public void SaveFactory()
        {
            // Explicit validation is switched on only for this one check and switched off right
            // after, so ordinary field edits return to the default validation mode.
            UseExplicitValidation = true;
            var isValideted = IsValidate();
            UseExplicitValidation = false;

            if (isValideted)
            {
                switch(_executeType)
                {
                    case ExecuteType.Add:
                        SaveChanges();
                        // After the first save, the saved model is given to the certificate list,
                        // and the property is re-announced so the bound nested view picks up the
                        // change.
                        equipmentCertificateDataViewModel.SetCurrentFactory(Model);
                        OnPropertyChanged(() => equipmentCertificateDataViewModel);
                        break;
                    case ExecuteType.Edit:
                        SaveChanges();
                        break;
                    // Only Add and Edit can save; any other mode throws NotImplementedException,
                    // which also skips the mode switch below.
                    default:
                        throw new NotImplementedException(string.Format("Неподдерживаемый тип ExecuteType: {0}", _executeType));
                }
                // Switching to Edit makes any further SaveFactory call update the stored factory
                // instead of adding a second one.
                _executeType = ExecuteType.Edit;
                AddFactory = true;
            }
        }

        public System.Windows.Input.ICommand SaveFactoryCommand
        {
            // A new RelayCommand is built on every read of this property.
            get { return new RelayCommand(SaveFactory); }
        }

        public void Cancel()
        {
            // Finishes the form with a null result and saves nothing.
            RaiseExecutionFinishedEvent(null);
        }

        public override System.Windows.Input.ICommand CancelCommand
        {
            get { return new RelayCommand(Cancel); }
        }
        public override System.Windows.Input.ICommand SaveCommand
        {
            get { return new RelayCommand(Save); }
        }
    }
}
