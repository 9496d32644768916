/*
 * A view model for the equipment register screen. It loads equipment rows for a date range,
 * inspectorate and selection type through Client.GetEquipmentSearch, and it exports the rows
 * currently shown into an Excel report template. Edit and delete act only on records whose
 * inspectorate matches the current one. When a record has a linked person, that person is loaded
 * first and the action stops if CheckGuardControlByPerson returns true. After a delete or a saved
 * edit, the whole collection is reloaded.
 */
namespace IS.DaldeNia.UI.Equipment.ViewModels
{
    using System;
    using System.Linq;
    using Microsoft.Office.Interop.Excel;
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.Core.Data.Consts;
    using IS.DaldeNia.DAL.Common;
    using IS.DaldeNia.DAL.Equipment;
    using IS.DaldeNia.UI.Common;
    using IS.DaldeNia.UI.Common.ViewModels;
    using System.Windows;
    using IS.DaldeNia.Platform.Common;
    using IS.DaldeNia.Platform.Core.Data;
    using IS.DaldeNia.Platform.Core.Data.Enum;
    using IS.DaldeNia.DAL.NSI;

    /// <summary>
    /// Реестр учета оборудования
    /// </summary>
    public class RegisterEquipmentDataViewModel : AbstractRegisterDataViewModel<
        EquipmentView, Core.Data.Equipment, EquipmentViewDAO, IDataView<Core.Data.Equipment>>
    {
        /// <summary>
        /// Backing field for SelectType. Writing it directly skips the visibility change and date
        /// resets that the setter performs.
        /// </summary>
        public int _selectType;

        /// <summary>
        /// Тип выборки
        /// </summary>
        public int SelectType
        {
            get { return _selectType; }
            set
            {
                _selectType = value;

                // Only the value 2 shows the deregistration block. Any other value hides it and
                // leaves every date as it was. For example, setting 2 makes StartDate and
                // StartDateDereg equal DateHelper.TaltatorBeginDate, and makes EndDate and
                // EndDateDereg equal the current time.
                if (value == 2)
                {
                    IsDeregistrationVisible = true;
                    StartDate = DateHelper.TaltatorBeginDate;
                    EndDate = DateTime.Now;
                    StartDateDereg = DateHelper.TaltatorBeginDate;
                    EndDateDereg = DateTime.Now;
                    // StartDateDereg and EndDateDereg are plain auto-properties, so these explicit
                    // calls are the only way the view learns of the reset.
                    OnPropertyChanged(() => StartDateDereg);
                    OnPropertyChanged(() => EndDateDereg);
                }
                else
                {
                    IsDeregistrationVisible = false;
                }

                // Raised in both branches because IsDeregistrationVisible is an auto-property and
                // does not raise the notification itself.
                OnPropertyChanged(() => IsDeregistrationVisible);
            }
        }

        /// <summary>
        /// Дата
        /// </summary>
        public DateTime StartDateDereg { get; set; }

        /// <summary>
        /// Дата
        /// </summary>
        public DateTime EndDateDereg { get; set; }

        /// <summary>
        /// Показывать или нет блок "Дата снятия оборудоания"
        /// </summary>
        public bool IsDeregistrationVisible { get; set; }


        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="view"></param>
        public RegisterEquipmentDataViewModel(IDataView<Core.Data.Equipment> view)
            : base(view)
        {
            // This goes through the setter, so the deregistration block starts hidden. The
            // deregistration range then defaults to the first of January of the current year
            // through now.
            SelectType = 0;

            StartDateDereg = new DateTime(DateTime.Now.Year, 1, 1);
            EndDateDereg = DateTime.Now;
        }

        /// <summary>
        /// Обноваить коллекцию 
        /// </summary>
        protected override void RefreshCollection(EquipmentView item)
        {
            // While _initialized is false, the call does nothing and no search is sent.
            if (_initialized)
            {
                // The deregistration range is sent with every search, whatever SelectType holds.
                DataCollection.Refresh(Client.GetEquipmentSearch(StartDate, EndDate, Inspectorate, SelectType, StartDateDereg, EndDateDereg), item);
            }
        }

        protected override PersonOperationPage OperationType
        {
            get
            {
                return PersonOperationPage.Оборудование;                
            }
        }

        /// <summary>
        /// Перемещает записи в шаблон отчета, и отображает таблицу в зависимости от режима печати.
        /// </summary>
        protected override void Print()
        {
            // Print reads Excel's reference style, opens the report template, writes the header
            // and data rows, formats them as a table, restores the style and releases Excel.
            object xlApp = null;
            object xlc = null;
            object sheet = null;
            object ro = null;
            const int columnCount = 28;

            // The reference style is saved before the template is opened so it can be put back at
            // the end.
            xlApp = ExcelHelper.OpenWorkbook();
            if (xlApp != null)
                ro = ((Microsoft.Office.Interop.Excel.Application)xlApp).ReferenceStyle;

            // GetXlc may replace xlApp through the ref argument. A null result means no template
            // was found, and nothing is printed.
            xlc = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterEquipment, ref xlApp);
            // посмотреть, существует ли шаблон (клиентский или программы)
            if (xlc == null)
                return;

            sheet = ExcelHelper.GetSheet(xlc, 1);

            // Rows 1 and 2 hold the title and the inspectorate name. The title shows StartDate and
            // EndDate, not the deregistration range.
            ExcelHelper.SetCell(sheet, 1, 1, string.Format("Реестр оборудования c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", StartDate, EndDate));
            ExcelHelper.SetCell(sheet, 2, 1, string.Format("{0}", Platform.DAL.Common.Current.Inspectorate.Name));

            RangeListCollectionView itemsCollection = DataCollection.GetForPrint();
            // One row per printed item, with 28 columns in a fixed order that the template's
            // columns follow.
            var data = new object[itemsCollection.Count, columnCount];

            for (int i = 0; i < itemsCollection.Count; i++)
            {
                var item = itemsCollection.GetItemAt(i) as EquipmentView;
                // The first column is a running number starting at 1, not a database id.
                data[i, 0] = i + 1;
                data[i, 1] = item.InspectorateCode;
                data[i, 2] = item.Name;
                data[i, 3] = item.MarkGroupName;
                data[i, 4] = item.MarkName;
                data[i, 5] = item.OriginFactoryName;
                data[i, 6] = item.OriginFactoryAddress;
                data[i, 7] = item.CertificateName;
                data[i, 8] = item.DrivePower;
                data[i, 9] = item.IssueYear;
                data[i, 10] = item.FactoryNumber;
                data[i, 11] = item.InstallationPosition;
                data[i, 12] = item.StartUpDate;
                data[i, 13] = item.LastCheckUpDate;
                data[i, 14] = item.RenterName;
                data[i, 15] = item.RenterAddress;
                data[i, 16] = item.LeaseContract;
                data[i, 17] = item.UploadDate;
                data[i, 18] = item.PlannedCheckUpDate;
                data[i, 19] = item.InventoryNumber;
                data[i, 20] = item.ExpirationDate;
                data[i, 21] = item.PassportSerie;
                data[i, 22] = item.PassportNumber;
                data[i, 23] = item.IssueDate;
                data[i, 24] = item.ManufacturerCountry;
                data[i, 25] = item.CheckUpInformation;
                data[i, 26] = item.PersonName;
                data[i, 27] = item.PersonAddress;
            }

            // Data starts at row 8, so N items fill rows 8 through N+7. For example, 3 items fill
            // rows 8 to 10 across columns 1 to 28. The write is skipped when there are no rows.
            if (data.Length > 0)
                ExcelHelper.SetCellValues(sheet, 8, 1, itemsCollection.Count + 7, columnCount, data);

            // The table range uses the same row and column bounds as the data block.
            ExcelHelper.MakeTableAtRange(sheet, 8, 1, itemsCollection.Count + 7, columnCount);

            if (ro != null)
                ((Microsoft.Office.Interop.Excel.Application)xlApp).ReferenceStyle = (XlReferenceStyle)ro;

            ExcelHelper.ReleaseExcel(xlApp, xlc);   
        }

        /// <summary>
        /// Deletes the selected record only if its inspectorate matches the current one. A null
        /// Inspectorate_Id never equals the current id, so such records go to the refusal message.
        /// </summary>
        protected override void AskAndDeleteWithCheck()
        {
            if (SelectedItem != null)
            {
                long? insp = SelectedItem.Inspectorate_Id;
                long inspec = Platform.DAL.Common.Current.Inspectorate_Id;
                if (insp == inspec)
                {
                    if (SelectedItem.Person_Id != null)
                    {
                        // The person is loaded only to pass its Id to the guard check.
                        var person = GetDAO<PersonViewDAO>().GetById(SelectedItem.Person_Id.Value);

                        if (CheckGuardControlByPerson(person.Id))
                        {
                            return;
                        }
                    }

                    // Deletion happens only when the user answers Yes. A failed delete shows its
                    // message as a warning, and the collection is then left unrefreshed.
                    if (MessageBoxResult.Yes ==
                        _view.ShowMessage(
                            string.Format("Оборудование {0} {1} будет удалено из базы. Вы уверены?",
                                          SelectedItem.MarkName, SelectedItem.Name),
                            MessageBoxButton.YesNo, MessageBoxImage.Question))
                    {
                        try
                        {
                            GetDAO<EquipmentDAO>().DeleteAndCommit(SelectedItem.Id);
                            RefreshCollection();
                        }
                        catch (Exception ex)
                        {
                            _view.ShowMessage(
                                ex.Message,
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }
                }
                else
                {
                    _view.ShowMessage("Удаление операций других инспекций запрещено.",
                                      MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        /// <summary>
        /// Uses the same inspectorate and guard checks as deletion, then opens the edit form in
        /// update mode.
        /// </summary>
        protected override void EditWithCheck()
        {
            if (SelectedItem != null)
            {
                long? insp = SelectedItem.Inspectorate_Id;
                long inspec = Platform.DAL.Common.Current.Inspectorate_Id;
                if (insp == inspec)
                {
                    PersonView person = null;
                    if (SelectedItem.Person_Id != null)
                    {
                        person = GetDAO<PersonViewDAO>().GetById(SelectedItem.Person_Id.Value);
                        if (CheckGuardControlByPerson(person.Id))
                        {
                            return;
                        }
                    }

                    // The equipment record is loaded twice, once for each argument. The person
                    // argument is null when the record has no linked person. RefreshAfterEdit is
                    // the callback the form receives.
                    _view.EditForm.Execute(ExecuteType.Update, 
                        GetDAO<EquipmentDAO>().GetById(SelectedItem.Id), RefreshAfterEdit,
                        person, GetDAO<EquipmentDAO>().GetById(SelectedItem.Id));
                }
                else
                {
                    _view.ShowMessage("Редактирование операций других инспекций запрещено.",
                                      MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        /// <summary>
        /// Matches the callback's signature, ignores the edited item and reloads the whole
        /// collection.
        /// </summary>
        private void RefreshAfterEdit(Core.Data.Equipment item)
        {
            RefreshCollection();
        }
    }
}
