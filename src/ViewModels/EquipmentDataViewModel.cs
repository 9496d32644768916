/*
 * Shows one person's equipment, either the active list or the archived list, and builds a toolbar
 * for registering, deregistering, restoring, editing, deleting, viewing and refreshing items. The
 * constructor sets up sorting, stores the person and loads the list. RefreshCollection loads rows
 * through Client.Get using the person's number and the archive flag. After each load, the
 * CurrentChanged handler is invoked once, which rebuilds the toolbar through CreateToolBar and
 * then ChangeToolbarVisibility. Operations that change data first compare the selected row's
 * inspectorate with the current one, then stop if CheckGuardControlByPerson returns true.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Equipment.Views;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.UI.Equipment.ViewModels {
    /// <summary>
    /// Модель представления списка оборудования для типа операции регистрация
    /// </summary>
    public class EquipmentDataViewModel : AbstractDataViewModel<EquipmentView, EquipmentViewDAO, IEquipmentDataView> {
        /// <summary>
        /// Текущий представитель
        /// </summary>
        private PersonView _currentPerson;

        /// <summary>
        /// The group command has an empty caption and only icons. _currentPerson is assigned before
        /// RefreshCollection because the refresh override loads nothing while the person is null.
        /// </summary>
        public EquipmentDataViewModel(IEquipmentDataView view, PersonView currentPerson) : base(view) {
            OperationGroupCommand = new MyGroupCommand {
                Caption = "",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_gear_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_gear_16.png")
            };

            // The sort key comes from the lambda, which yields the property name Name. The sort is
            // set on the collection view, so rows stay ordered by name after every reload.
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName((EquipmentView x) => x.Name), ListSortDirection.Ascending));

            _currentPerson = currentPerson;
            RefreshCollection();
        }

        public PersonView Person { get { return _currentPerson; } }

        private bool _isArchive;
        public bool IsArchive {
            get { return _isArchive; }
            // Setting the flag switches which operation commands are visible and reloads the list
            // with the new flag. No property change notification is raised here.
            set {
                _isArchive = value;
                ChangeToolbarVisibility();
                RefreshCollection();
            }
        }

        /// <summary>
        /// While true, changes of the current row leave the toolbar as it is, because
        /// DataCollection_CurrentChanged returns early.
        /// </summary>
        private bool _isNotLoadInformation;
        public bool IsNotLoadInformation {
            get { return _isNotLoadInformation; }
            set {
                _isNotLoadInformation = value;
                OnPropertyChanged(() => IsNotLoadInformation);
            }
        }

        #region Handlers
        /// <summary>
        /// The sender and event arguments are not read, so this handler is also called directly
        /// with nulls after a refresh and when the tab changes.
        /// </summary>
        private void DataCollection_CurrentChanged(object sender, EventArgs e) {
            if (IsNotLoadInformation)
                return;
            CreateToolBar();
        }
        #endregion

        #region Update & refresh

        /// <summary>
        /// The item argument is not used; the whole list is replaced. If _currentPerson is null,
        /// nothing is loaded and the list keeps its contents. The handler is detached during the
        /// reload so that current-item changes do not rebuild the toolbar repeatedly. It is then
        /// reattached and invoked once.
        /// </summary>
        protected override void RefreshCollection(EquipmentView item) {
            if (_currentPerson != null) {
                DataCollection.CurrentChanged -= DataCollection_CurrentChanged;
                // Number is nullable. The assert reports a null Number before the Number.Value
                // call would throw.
                Trace.Assert(_currentPerson.Number != null, "_currentPerson.Number != null ");
                CollectionHelper.Refresh(DataCollection, Client.Get(_currentPerson.Number.Value, _isArchive), null);
                DataCollection.CurrentChanged += DataCollection_CurrentChanged;
                DataCollection_CurrentChanged(DataCollection, null);
            }
        }
        #endregion

        #region Commands & Command Handlers

        /// <summary>
        /// Holds the register, deregister and restore commands. Its child list is cleared and
        /// refilled on every toolbar rebuild.
        /// </summary>
        private MyGroupCommand OperationGroupCommand;

        private MyParentCommand _equipmentRegistrationOperationCommand;
        /// <summary>
        /// Добавление регистрации обнаруженного оборудования
        /// </summary>
        private MyParentCommand EquipmentRegistrationOperationCommand {
            get {
                // The command is created on first access and then reused, so the rights check
                // UserHasRights("IN") runs only at creation. Because the same instance is reused,
                // later IsVisible changes apply to the object already placed in the toolbar.
                return _equipmentRegistrationOperationCommand ?? (_equipmentRegistrationOperationCommand = new MyParentCommand(MyParentCommandType.Create, EquipmentRegistrationOperation, UserHasRights("IN")) { Caption = "Регистрация оборудования" });
            }
        }

        private MyParentCommand _equipmentDeregistrationOperationCommand;
        /// <summary>
        /// Снятие оборудования с учета
        /// </summary>
        private MyParentCommand EquipmentDeregistrationOperationCommand {
            get { return _equipmentDeregistrationOperationCommand ??(_equipmentDeregistrationOperationCommand = new MyParentCommand(MyParentCommandType.Create, EquipmentDeregistrationOperation, UserHasRights("IN")) { Caption = "Снятие оборудования с учёта" }); }
        }

        private MyParentCommand _equipmentRestoringOperationCommand;
        /// <summary>
        /// Возвращение оборудования на учет
        /// </summary>
        private MyParentCommand EquipmentRestoringOperationCommand {
            get { return _equipmentRestoringOperationCommand ??(_equipmentRestoringOperationCommand = new MyParentCommand(MyParentCommandType.Create, EquipmentRestoringOperation, UserHasRights("IN")) { Caption = "Возвращение оборудования на учёт" }); }
        }

        private MyParentCommand _equipmentChangeOperationCommand;
        /// <summary>
        /// Редактирование оборудования
        /// </summary>
        private MyParentCommand EquipmentChangeOperationCommand {
            // Unlike the three commands in the operation group, this command carries its own
            // icons, because it sits directly on the bar.
            get { return _equipmentChangeOperationCommand ?? (_equipmentChangeOperationCommand 
                = new MyParentCommand(MyParentCommandType.Create, EquipmentChangeOperation, UserHasRights("IN")) 
                { Caption = "Редактирование",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/replace2_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/replace2_16.png")
                }); }
        }

        /// <summary>
        /// Регистрация обнаруженного оборудования
        /// </summary>
        private void EquipmentRegistrationOperation() {
            // No selected row is needed here. The form receives a null item and the current
            // person, and its callback reloads the whole list.
            if (CheckGuardControlByPerson(_currentPerson.Id))
                return;
            _view.EquipmentEditForm.Execute(ExecuteType.Add, null, item => RefreshCollection(), _currentPerson);
        }

        /// <summary>
        /// Редактирование оборудования
        /// </summary>
        private void EquipmentChangeOperation() {
            if (SelectedItem != null) {
                // Only rows of the current inspectorate may be edited; rows of any other
                // inspectorate only produce a warning.
                if (SelectedItem.Inspectorate_Id == Platform.DAL.Common.Current.Inspectorate_Id) {
                    if (CheckGuardControlByPerson(_currentPerson.Id))
                        return;
                    // GetById runs twice, so the form receives two separately loaded results for
                    // the same Id.
                    _view.EquipmentEditForm.Execute(ExecuteType.Edit,
                                                    GetDAO<EquipmentDAO>().GetById(SelectedItem.Id),
                                                    item => RefreshCollection(),
                                                    _currentPerson,
                                                    GetDAO<EquipmentDAO>().GetById(SelectedItem.Id));
                } else {
                    _view.ShowMessage("Редактирование операций других инспекций запрещено.",
                                          MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }


        /// <summary>
        /// Снятие оборудования с учета
        /// </summary>
        private void EquipmentDeregistrationOperation() {
            if (SelectedItem != null) {
                if (SelectedItem.Inspectorate_Id == Platform.DAL.Common.Current.Inspectorate_Id) {
                    if (CheckGuardControlByPerson(_currentPerson.Id))
                        return;



                    // The prompt names the row by mark name and name. Any answer other than Yes
                    // leaves everything unchanged.
                    var dialogResult = _view.ShowMessage(String.Format("Оборудование {0} {1} будет снято с учёта. Вы уверены?", SelectedItem.MarkName, SelectedItem.Name),
                                                                                                  MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (MessageBoxResult.Yes == dialogResult) {
                        using (var unitOfWork = new UnitOfWork(false)) {

                            // The archive date is the start of today, so a call at 15:40 stores
                            // today at 00:00. The date is set both on the list row and on the
                            // entity loaded inside the unit of work. Only the entity is saved.
                            var archiveDate = DateHelper.StartOfDay(DateTime.Now);
                            SelectedItem.ArchiveDate = archiveDate;

                            var daoEq = DaoFactory.GetDAO<EquipmentDAO>(unitOfWork);
                            var equipment = daoEq.GetById(SelectedItem.Id);
                            equipment.ArchiveDate = archiveDate;

                            unitOfWork.SaveChanges();

                            // The row is removed rather than reloaded because it no longer belongs
                            // to the active list. Removal comes after SaveChanges, so if the save
                            // throws, the row stays in the list.
                            DataCollection.Remove(SelectedItem);

                        }
                    }
                } else {
                    _view.ShowMessage("Редактирование операций других инспекций запрещено.",
                                          MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }


        /// <summary>
        /// Возвращение оборудования на учет
        /// </summary>
        private void EquipmentRestoringOperation() {
            if (SelectedItem != null) {
                if (SelectedItem.Inspectorate_Id == Platform.DAL.Common.Current.Inspectorate_Id) {
                    if (CheckGuardControlByPerson(_currentPerson.Id))
                        return;

                    var dialogResult = _view.ShowMessage(String.Format("Оборудование {0} {1} будет возвращено на учёт. Вы уверены?", SelectedItem.MarkName, SelectedItem.Name),
                                                            MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (MessageBoxResult.Yes == dialogResult) {
                        using (var unitOfWork = new UnitOfWork(false)) {

                            // This mirrors deregistration. The archive date is cleared on the row
                            // and on the entity, and the row leaves the archived list after the
                            // save.
                            SelectedItem.ArchiveDate = null;

                            var daoEq = DaoFactory.GetDAO<EquipmentDAO>(unitOfWork);
                            var equipment = daoEq.GetById(SelectedItem.Id);
                            equipment.ArchiveDate = null;

                            unitOfWork.SaveChanges();
                            DataCollection.Remove(SelectedItem);
                        }
                    }
                } else {
                    _view.ShowMessage("Редактирование операций других инспекций запрещено.",
                                          MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }
        /// <summary>
        /// Показ значения
        /// </summary>
        protected override void Show() {
            if (SelectedItem != null) {
                // Viewing has no inspectorate or guard check, so rows of any inspectorate can be
                // opened in Show mode.
                _view.EquipmentEditForm.Execute(ExecuteType.Show, GetDAO<EquipmentDAO>().GetById(SelectedItem.Id), item => RefreshCollection());
            }
        }

        protected override void AskAndDeleteWithCheck() {
            if (SelectedItem != null) {
                if (SelectedItem.Inspectorate_Id == Platform.DAL.Common.Current.Inspectorate_Id) {
                    // Rows without a Person_Id are silently ignored: no prompt and no message.
                    if (SelectedItem.Person_Id != null) {
                        if (CheckGuardControlByPerson(_currentPerson.Id))
                            return;


                        var dialogResult = _view.ShowMessage(String.Format("Оборудование {0} {1} будет удалено из базы. Вы уверены?", SelectedItem.MarkName, SelectedItem.Name),
                                                          MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (MessageBoxResult.Yes == dialogResult) {
                            try {
                                // The list is reloaded only after a successful delete. Any
                                // exception is shown as a warning and the list is left as it was.
                                GetDAO<EquipmentDAO>().DeleteAndCommit(SelectedItem.Id);
                                RefreshCollection();
                            } catch (Exception exc) {
                                _view.ShowMessage(exc.Message, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }
                        }
                    }
                } else {
                    _view.ShowMessage("Удаление операций других инспекций запрещено.",
                                          MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }

        #endregion

        #region Actions

        /// <summary>
        /// Rebuilds the toolbar when the tab changes, unless IsNotLoadInformation is set.
        /// </summary>
        public void SelectedTabIndexChanged() {
            DataCollection_CurrentChanged(null, null);
        }
        #endregion

        #region Toolbar & Menu

        /// <summary>
        /// In the archive, only restore is shown. In the active list, register and deregister are
        /// shown. Edit, delete, show and refresh are not touched here. OnToolbarCreated is then
        /// called.
        /// </summary>
        protected override void ChangeToolbarVisibility() {
            EquipmentRegistrationOperationCommand.IsVisible = !_isArchive;
            EquipmentDeregistrationOperationCommand.IsVisible = !_isArchive;
            EquipmentRestoringOperationCommand.IsVisible = _isArchive;
            OnToolbarCreated();
        }

        /// <summary>
        /// Построение панели инструментов
        /// </summary>
        protected override void CreateToolBar() {
            //Рабочий стол
            var desktopBarModel = new BarModel();
            //Очистка списка панелей
            Bars.Clear();
            //Добавление вкладки панелей в контейнер
            Bars.Add(desktopBarModel);

            //Рабочий стол
            OperationGroupCommand.Commands.Clear();
            // The group's child list is cleared first because the same command instances are
            // reused on each rebuild. Without the clear, they would be added again.
            desktopBarModel.Commands.Add(OperationGroupCommand);
            OperationGroupCommand.Commands.Add(EquipmentRegistrationOperationCommand);
            OperationGroupCommand.Commands.Add(EquipmentDeregistrationOperationCommand);
            OperationGroupCommand.Commands.Add(EquipmentRestoringOperationCommand);


            // DeleteCommand, ShowCommand and RefreshCommand are inherited. They sit next to
            // editing on the bar, outside the operation group.
            desktopBarModel.Commands.Add(EquipmentChangeOperationCommand);
            desktopBarModel.Commands.Add(DeleteCommand);
            desktopBarModel.Commands.Add(ShowCommand);
            desktopBarModel.Commands.Add(RefreshCommand);



            // Visibility is applied last so that the commands just added reflect the current
            // archive flag.
            ChangeToolbarVisibility();
        }



        #endregion
    }
}
