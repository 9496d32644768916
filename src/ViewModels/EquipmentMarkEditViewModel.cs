/*
 * Backs the edit form for an equipment mark and, through a nested child view model, the list of
 * origin factories linked to that mark and the certificates linked to each factory. The outer view
 * model prepares the mark in its constructor, reloads its group before saving, and sets
 * AddedEquipmentMark once the mark has been stored. The child receives the same mark and view. The
 * child keeps two lists in step: whenever the current factory in DataCollection changes,
 * SelectFactory(object, EventArgs) reloads EquipmentCertificateCollection for it. Ribbon bars for
 * both lists are built once at construction, so the editing mode chosen then fixes which commands
 * appear.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Equipment.Views;

namespace IS.DaldeNia.UI.Equipment.ViewModels
{
    /// <summary>
    /// Edit view model for one EquipmentMark in Add, Edit or View mode; saving through
    /// SaveEquipmentMark in View mode throws.
    /// </summary>
    public class EquipmentMarkEditViewModel : AbstractEditViewModel<EquipmentMark, EquipmentMarkDAO, IEquipmentMarkEditView>
    {
        #region Поля.

        /// <summary>
        /// Backing field for AddedEquipmentMark: false until the mark is stored, so a newly added
        /// mark starts false while edited or viewed marks start true.
        /// </summary>
        bool _addedEquipmentMark;

        #endregion

        #region Конструкторы.

        /// <summary>
        /// In Add mode properties must be non-null and its first element an EquipmentMarkGroup,
        /// otherwise the index or the cast throws; the other modes ignore properties.
        /// </summary>
        public EquipmentMarkEditViewModel(ExecuteType executeType, EquipmentMark item, IEquipmentMarkEditView view, object[] properties)
            : base(executeType, item, view)
        {
            #region Инициализация объекта.

            #region Добавление.

            if (executeType == ExecuteType.Add)
            {
                // A new mark is bound to the inspectorate whose Id Current holds, loaded through
                // its DAO.
                base.Model.Inspectorate = GetDAO<InspectorateDAO>().GetById(Current.Inspectorate_Id);
                // The group passed by the caller is reloaded by its Id rather than used as given,
                // so the model references the copy the DAO returns.
                base.Model.EquipmentMarkGroup = GetDAO<EquipmentMarkGroupDAO>().GetById(((EquipmentMarkGroup)properties[0]).Id);
                base.Model.IsActive = true;
                // False here means the mark is not stored yet; SaveEquipmentMark sets it to true
                // after the first successful save.
                AddedEquipmentMark = false;
            }

            #endregion

            #region Редактирование и просмотр.

            // Modes other than Add, Edit and View match neither branch and leave
            // AddedEquipmentMark at its default of false.
            if (executeType == ExecuteType.Edit || executeType == ExecuteType.View)
            {
                AddedEquipmentMark = true;
            }

            #endregion

            // Created after the Add branch has filled the model, so the child gets the prepared
            // mark and loads that mark's factory links.
            ChildEquipmentMarkOriginFactoryDataViewModel = new EquipmentMarkOriginFactoryDataViewModel(executeType, _view, base.Model);

            #endregion
        }

        #endregion

        #region Свойства.

        public EquipmentMarkOriginFactoryDataViewModel ChildEquipmentMarkOriginFactoryDataViewModel { get; private set; }

        public ListCollectionView EquipmentRiskGroupCollection { get; private set; }

        /// <summary>
        /// Raises a change notification on every set, even when the value does not change.
        /// </summary>
        public bool AddedEquipmentMark
        {
            get { return _addedEquipmentMark; }
            set
            {
                _addedEquipmentMark = value;
                base.OnPropertyChanged(() => AddedEquipmentMark);
            }
        }

        #endregion

        #region Методы.

        /// <summary>
        /// Before the base save the group is replaced by a freshly loaded copy with the same Id; a
        /// null group is left as it is and saved that way.
        /// </summary>
        protected override void SaveChanges()
        {
            if (base.Model.EquipmentMarkGroup != null)
            {
                base.Model.EquipmentMarkGroup = GetDAO<EquipmentMarkGroupDAO>().
                                                                                GetById(base.Model.EquipmentMarkGroup.Id);
            }
    
            base.SaveChanges();
        }

        /// <summary>
        /// Save path bound to SaveEquipmentMarkCommand: it reloads the group the same way as
        /// SaveChanges, then saves only when IsValidate passes; an invalid model leaves both the
        /// mode and the flag untouched.
        /// </summary>
        public void SaveEquipmentMark()
        {
            if (base.Model.EquipmentMarkGroup != null)
            {
                base.Model.EquipmentMarkGroup = GetDAO<EquipmentMarkGroupDAO>().
                    GetById(base.Model.EquipmentMarkGroup.Id);
            }

            if (IsValidate())
            {
                switch (_executeType)
                {
                    case ExecuteType.Edit: base.SaveChanges(); break;
                    case ExecuteType.Add: base.SaveChanges(); break;
                    // View mode, or any other value, ends here with NotImplementedException.
                    default: throw new NotImplementedException(String.Format( "Неподдерживаемый тип ExecuteType: {0}", _executeType));
                }
                // After the first save an added mark is treated as existing, so later saves take
                // the Edit branch; for example, Add followed by two saves runs the Add branch once
                // and the Edit branch once.
                _executeType = ExecuteType.Edit;

                AddedEquipmentMark = true;
            }
        }


        #endregion

        #region Команды.

        /// <summary>
        /// A new RelayCommand wrapping SaveEquipmentMark is created on every read of this property.
        /// </summary>
        public ICommand SaveEquipmentMarkCommand
        {
            get { return new RelayCommand(SaveEquipmentMark); }
        }

      
          #endregion

        #region Дочерние ViewModel.

        /// <summary>
        /// Child list of the mark's origin-factory links (EquipmentMarkOriginFactory items), with a
        /// second list holding the certificate links of the current factory link.
        /// </summary>
        public class EquipmentMarkOriginFactoryDataViewModel :
            AbstractDataViewModel<EquipmentMarkOriginFactory, EquipmentMarkOriginFactoryDAO, IEquipmentMarkEditView>
        {
            #region Поля.

            /// <summary>
            /// The mark whose factory links are listed; when it is null, RefreshCollection(item)
            /// loads nothing.
            /// </summary>
            private EquipmentMark _currentEquipmentMark;
            private EquipmentOriginFactoryDAO _clientEquipmentOriginFactory;
            private EquipmentCertificateDAO _clientEquipmentCertificate;
            private EquipmentMarkOriginFactoryCertificateDAO
                _equipmentMarkOriginFactoryCertificateClient;
            #endregion

            #region Конструкторы.

            public EquipmentMarkOriginFactoryDataViewModel(ExecuteType executeType, IEquipmentMarkEditView view,
                                                           EquipmentMark currentMark)
                : base(view)
            {
                #region Инициализация объекта.

                // В режиме просмотра запрещаем редактирование.
              
                    if (executeType == ExecuteType.View)
                    {
                        // View mode turns editing off, which keeps the select and delete commands
                        // out of both ribbons built below.
                        IsEditing = false;
                    }
                    else
                    {
                        IsEditing = true;
                    }
                
                // The DAO clients and the mark are stored before the toolbar and collection calls
                // that follow.
                _clientEquipmentOriginFactory = GetDAO<EquipmentOriginFactoryDAO>();
                _clientEquipmentCertificate = GetDAO<EquipmentCertificateDAO>();
                _equipmentMarkOriginFactoryCertificateClient = GetDAO<EquipmentMarkOriginFactoryCertificateDAO>();
                _currentEquipmentMark = currentMark;
                // Must exist before CreateToolBarCertificate, which clears it and then fills it.
                BarsCertificate = new ObservableCollection<BarModel>();
                CreateToolBar();
                CreateToolBarCertificate();
                RefreshCollection();
                // Starts empty and is filled for the current factory by InitialSelectFactory or
                // SelectFactory, so it has to exist before the handler below is attached.
                EquipmentCertificateCollection = new RangeListCollectionView(new List<EquipmentMarkOriginFactoryCertificate>());
               
               
                // From here on, every change of the current factory reloads its certificates.
                DataCollection.CurrentChanged += SelectFactory;
                // With an empty factory list nothing is selected and the certificate list stays
                // empty.
                if (DataCollection.Count > 0)
                {
                    // Moving to the first factory can already fire SelectFactory through
                    // CurrentChanged; InitialSelectFactory then loads the certificates directly as
                    // well.
                    DataCollection.MoveCurrentToFirst();
                    InitialSelectFactory();
                }
                #endregion
            }

            #endregion
            #region Dependency-свойства.

            /// <summary>
            /// Registered under the name BarsCertificateEquipment; the CLR property BarsCertificate
            /// reads and writes it through GetValue and SetValue.
            /// </summary>
            public static readonly DependencyProperty BarsCertificateProperty = DependencyProperty.Register("BarsCertificateEquipment", typeof(ObservableCollection<BarModel>), typeof(EquipmentMarkEditViewModel), null);

            public ObservableCollection<BarModel> BarsCertificate
            {
                get { return (ObservableCollection<BarModel>)GetValue(BarsCertificateProperty); }
                set { SetValue(BarsCertificateProperty, value); }
            }

            // Создание Ленты.
            protected void CreateToolBarCertificate()
            {
                // Rebuilds the certificate ribbon from scratch as one bar: the select and delete
                // certificate commands are added only while editing, and the view command is
                // always added.
                BarsCertificate.Clear();
                BarModel barModel = new BarModel();
                BarsCertificate.Add(barModel);
                // Если режим доступен только для просмотра - только кнопка просмотра.
                if (IsEditing)
                {
                     barModel.Commands.Add(SelectCertificateMyCommand);
                      barModel.Commands.Add(DeleteCertificateMyCommand);
                }
                barModel.Commands.Add(ShowEquipmentCertificateCommand);
            }
            #endregion

            // Инициализация при выборе завода.
            public void InitialSelectFactory()
            {
                #region
                // Unlike SelectFactory(object, EventArgs), this method also handles a missing
                // factory by clearing the certificate list, which makes it suitable for the first
                // load and for reloading after deletes.
                if (SelectedItem != null)
                {
                    // заполняется коллекция сертификатов выбранного завода
                    CollectionHelper.Refresh(EquipmentCertificateCollection,
                                             _equipmentMarkOriginFactoryCertificateClient.Get(SelectedItem), null);
                    // применяются фильтры к представлению
                    EquipmentCertificateCollection.Refresh();
                    // Notifies the view that the collection property changed, so bindings pick up
                    // the reloaded view.
                    OnPropertyChanged(() => EquipmentCertificateCollection);
                }
                else
                {
                    CollectionHelper.Refresh(EquipmentCertificateCollection,
                                             new List<EquipmentCertificate>(),
                                             null);
                    // применяются фильтры к представлению
                    EquipmentCertificateCollection.Refresh();
                    OnPropertyChanged(() => EquipmentCertificateCollection);
                }
               #endregion
            }

            // Новый выбранный элемент в списке ...
            public void SelectFactory(object sender, EventArgs e)
            {
                #region Параметры.

                // sender - отправитель события.
                // e - аргументы события.

                #endregion

                #region Обработка.

                if (SelectedItem != null)
                {
                    // заполняется коллекция сертификатов выбранного завода
                    CollectionHelper.Refresh(EquipmentCertificateCollection,
                                             _equipmentMarkOriginFactoryCertificateClient.Get(SelectedItem), null);
                    // применяются фильтры к представлению
                    EquipmentCertificateCollection.Refresh();
                    // When there is no current factory, this handler leaves the previous
                    // certificates in place; InitialSelectFactory is the variant that clears them.
                    OnPropertyChanged(() => EquipmentCertificateCollection);
                }

                #endregion
            }
            #region Методы переопределения базового класса.
        
            /// <summary>
            /// Reloads DataCollection with the factory links of the stored mark and passes item on
            /// to CollectionHelper.Refresh; SelectFactory() passes the newly created link here.
            /// Nothing is loaded when there is no mark.
            /// </summary>
            protected override void RefreshCollection(EquipmentMarkOriginFactory item)
            {
                #region Параметры.

                // item - текущий объект.

                #endregion

                #region Обработка.

                if (_currentEquipmentMark != null)
                {
                    CollectionHelper.Refresh(DataCollection, Client.Get(this._currentEquipmentMark), item);
                }

                #endregion
            }

            #endregion
            #region Свойства.

            /// <summary>
            /// Certificate links of the current factory link; each item is an
            /// EquipmentMarkOriginFactoryCertificate, which SelectedCertificate relies on.
            /// </summary>
            public RangeListCollectionView EquipmentCertificateCollection { get; private set; }

            #endregion
            #region Методы.

            /// <summary>
            /// Установка значения See <see cref="EquipmentOriginFactory.IsDefault"/> для текущего завода изготовителя.
            /// </summary>
            public void SetDefault(Boolean isDefault)
            {
                #region Предусловия.

                // Requires a current factory link before the default flag is changed.
                Trace.Assert(DataCollection.CurrentItem != null, "Текущее значение не может быть равно null.");

                #endregion

                #region Обработка.

                // The DAO works on its own UnitOfWork, and unitOfWork.SaveChanges stores the
                // change before the unit is disposed; the list is reloaded only afterwards, so it
                // shows the stored state.
                using (UnitOfWork unitOfWork = new UnitOfWork(false))
                {
                    // Установка значения свойства IsDefault.
                    new EquipmentMarkOriginFactoryDAO(unitOfWork).SetDefault(SelectedItem, _currentEquipmentMark);
                   
                    unitOfWork.SaveChanges();
                }

                RefreshCollection();

                #endregion
            }

            /// <summary>
            /// Выбор Завода-изготовителя.
            /// </summary>
            public void SelectFactory()
            {
                #region Обработка.

                #region Назначение Завода-изготовителя.

                try
                {
                    // Opens the factory picker in select mode with the Active argument; the
                    // callback links the picked factory to the mark and reloads the list with the
                    // new link.
                    _view.EquipmentOriginFactoryDataWinForm.Execute(DataFormExecuteType.Select, item =>
                    {
                        // Only the Id of the picked item is used; the factory itself is loaded
                        // through the factory DAO before it is linked.
                        var equipmentMarkOriginFactory = new EquipmentMarkOriginFactory(false, _currentEquipmentMark, _clientEquipmentOriginFactory.GetById(item.Id));
                         Client.AddEquipmentOriginFactoryToMark(_currentEquipmentMark, equipmentMarkOriginFactory);
                         RefreshCollection(equipmentMarkOriginFactory);
                     },
                        "Active");
                }
                catch (Exception ex)
                {
                    // Any exception that reaches this catch is shown to the user as a warning
                    // instead of propagating.
                    _view.ShowMessage(ex.Message,
                              MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                #endregion

                #endregion
            }

            /// <summary>
            /// Удаление выбранного завода изготовителя.
            /// </summary>
            public void DeleteFactory()
            {
                #region Обработка.

                // Пробуем удалить. Если не удастся, то выбрасывается исключение, показываемое пользователю.
                try
                {
                    // A failed delete is reported as a warning, and the method still goes on to
                    // reload.
                    Client.DeleteAndCommit(SelectedItem);
                }
                catch (Exception ex)
                {
                    _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                // Перезапрашиваем коллекцию из БД.
                RefreshCollection();
                // Reloads the certificates so the list does not keep those of a deleted factory;
                // with no current factory the list is cleared.
                InitialSelectFactory();

                #endregion
            }

            /// <summary>
            ///  Выбор Сертификата.
            /// </summary>
            public void SelectCertificate()
            {
                #region Обработка.

                #region Добавление сертификата.

                // Certificates can be attached only to a selected factory link; without one an
                // information message is shown instead.
                if (SelectedItem != null)
                {
                    // The picker receives the link's factory along with Active; the callback
                    // builds a link from the factory link and the picked certificate, both loaded
                    // without items, stores it, and reloads the factory list.
                    _view.EquipmentCertificateDataWinForm.Execute(DataFormExecuteType.Select, item =>
                    {
                       var equipmentMarkOriginFactoryCertificate = new EquipmentMarkOriginFactoryCertificate(Client.GetByIdWithoutItems(SelectedItem.Id), _clientEquipmentCertificate.GetByIdWithoutItems(item.Id)); 
                        _equipmentMarkOriginFactoryCertificateClient.AddCertificateToMarkOriginFactoryCertificate(_clientEquipmentCertificate.GetByIdWithoutItems(item.Id), equipmentMarkOriginFactoryCertificate);
                        RefreshCollection();
                    }
                      ,SelectedItem.EquipmentOriginFactory
                        , "Active");
                }
                else
                    _view.ShowMessage("Не выбран завод-изготовитель",
                                     "Сертификаты", MessageBoxButton.OK, MessageBoxImage.Information);
                #endregion

                #endregion
            }
                   
            /// <summary>
            /// Удаление выбранного сертификата.
            /// </summary>
            public void DeleteCertificate()
            {
                #region Обработка.

                #region Удаление.

                // Пробуем удалить. Если не удастся, то выбрасывается исключение, показываемое пользователю.
                try
                {
                    // Both a factory and a certificate must be selected; otherwise nothing is
                    // deleted, but the certificate list is still reloaded.
                    if ((SelectedItem != null) && (SelectedCertificate != null))
                    {
                        // The link is removed only when CheckNotInUse returns true for the
                        // certificate Id; otherwise the user is told that other marks use the
                        // certificate.
                        if (_equipmentMarkOriginFactoryCertificateClient.CheckNotInUse(SelectedCertificate.Id))
                        {
                            // The link record is looked up by the pair of factory link Id and
                            // certificate Id, then deleted and committed in one call.
                            _equipmentMarkOriginFactoryCertificateClient.DeleteAndCommit(
                                _equipmentMarkOriginFactoryCertificateClient.GetOnMarkOriginFactoryAndCertificate(SelectedItem.Id, SelectedCertificate.Id));
                        }
                        else
                        {
                            _view.ShowMessage("Существуют другие марки аттракционов, использующие этот сертификат. Удаление невозможно.",
                                              MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
              
                // Перезапрашиваем коллекцию из БД.
                InitialSelectFactory();
                #endregion

                #endregion
            }
           
            // Выбранный сертификат.
            protected EquipmentCertificate SelectedCertificate
            {
                get
                {
                    // Returns null when nothing is selected in the certificate list.
                    if (EquipmentCertificateCollection.CurrentItem != null)
                    {
                        // The cast throws if the current item is not an
                        // EquipmentMarkOriginFactoryCertificate, so the assert below only catches
                        // a link whose EquipmentCertificate is null.
                        EquipmentCertificate item = ((EquipmentMarkOriginFactoryCertificate)EquipmentCertificateCollection.CurrentItem).EquipmentCertificate;
                        Trace.Assert(item != null, "Объект коллекции имеет неверный тип.");
                        return item;
                    }
                    return null;
                }
            }
            #endregion
            #region Команды.
            // Команда добавления данных в справочник..
            MyCommand SelectFactoryMyCommand
            {
                get
                {
                    // Each read creates a new command; CreateToolBar reads it once, so the ribbon
                    // keeps that one instance.
                    return CreateAddCommand(SelectFactory, false);
                }
            }
            MyCommand DeleteFactoryMyCommand
            {
                get
                {
                    return CreateDeleteCommand(DeleteFactory, false);
                }
            }
            MyCommand SelectCertificateMyCommand
            {
                get
                {
                    return CreateAddCommand(SelectCertificate, false);
                }
            }

            MyCommand DeleteCertificateMyCommand
            {
                get
                {
                    return CreateDeleteCommand(DeleteCertificate, false);
                }
            }
            #endregion
            // Создание Ленты.
            protected override void CreateToolBar()
            {
                // Same layout as the certificate ribbon: one bar, with the select and delete
                // factory commands only while editing and the view command always.
                Bars.Clear();
                BarModel barModel = new BarModel();
                Bars.Add(barModel);
                // Если режим доступен только для просмотра - только кнопка просмотра.
                if (IsEditing)
                {
                    barModel.Commands.Add(SelectFactoryMyCommand);
                    barModel.Commands.Add(DeleteFactoryMyCommand);      
                }
                barModel.Commands.Add(ShowEquipmentOriginFactoryCommand);
            }

            protected override void Show()
            {

            }

            void ShowEquipmentCertificate()
            {
                // Opens the selected certificate read-only together with its factory, and does
                // nothing unless both a factory link and a certificate are selected.
                if ((SelectedItem != null) && (SelectedCertificate != null))
                {
                    _view.EquipmentCertificateEditWinForm.Execute(ExecuteType.View, SelectedCertificate, null, SelectedItem.EquipmentOriginFactory);
                }
            }

            void ShowEquipmentOriginFactory()
            {
                if (SelectedItem!=null)
                {
                    // Opens the factory of the selected link in View mode; nothing happens when no
                    // link is selected.
                    _view.EquipmentOriginFactoryEditWinForm.Execute(ExecuteType.View, SelectedItem.EquipmentOriginFactory, null, null);
                }
            }

            MyCommand ShowEquipmentOriginFactoryCommand
            {
                get
                {
                    
                    // Wraps ShowEquipmentOriginFactory with the 32-pixel and 16-pixel form icons;
                    // a new instance is built on each read.
                    var command = new MyParentCommand(MyParentCommandType.None, ShowEquipmentOriginFactory);
                    command.LargeGlyph = BarIconHelper.GetGlyph(@"/Images/Icons32/form_green_32.png");
                    command.SmallGlyph = BarIconHelper.GetGlyph(@"/Images/Icons16/form_green_16.png");
                    return command;
                }
            }

            MyCommand ShowEquipmentCertificateCommand
            {
                get
                {

                    // Uses the same icons as the factory view command but wraps
                    // ShowEquipmentCertificate.
                    var command = new MyParentCommand(MyParentCommandType.None, ShowEquipmentCertificate);
                    command.LargeGlyph = BarIconHelper.GetGlyph(@"/Images/Icons32/form_green_32.png");
                    command.SmallGlyph = BarIconHelper.GetGlyph(@"/Images/Icons16/form_green_16.png");
                    return command;
                }
            }
        }

        #endregion

       

    }
}
