/*
 * Builds an equipment register in Excel from a collection of EquipmentView rows. Print opens Excel
 * through ExcelHelper and loads the RegisterEquipment template. It writes a title with the date
 * range in row 1 and the inspectorate name in row 2, then one 28-column row per item starting at
 * row 8. The values are gathered into a single two-dimensional array so they reach the sheet in
 * one SetCellValues call. The application's ReferenceStyle is read before the template is loaded
 * and written back at the end, before ExcelHelper.ReleaseExcel.
 */
using System;
using System.Linq;
using IS.DaldeNia.UI.Common.ViewModels;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.Office.Interop.Excel;
using IS.DaldeNia.UI.Equipment.Enums;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;

namespace IS.DaldeNia.UI.Equipment{
    public static class EquipmentBlankManager{
        #region Методы
        #region Печать
        /// <summary>
        /// Each item in dataCollection is read as an EquipmentView. A null StartDate or EndDate
        /// leaves its part of the title empty.
        /// </summary>
        public static void Print(RangeListCollectionView dataCollection , DateTime? StartDate , DateTime? EndDate, string Inspectoratename,string TemplatesType){
            object app = null;
            object wb = null;
            object wsh=null;
            object prevReferenceStyle = null;


            // Must match the number of fields copied per row below, indices 0 to 27.
            var columnsCount = 28;

            app = ExcelHelper.OpenWorkbook();
            if (app != null){
                // Saved so the same style can be put back once the sheet is filled.
                prevReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)app).ReferenceStyle;
            }
            wb = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterEquipment, ref app, true);
            // When GetXlc returns no workbook, the method stops before writing anything to a
            // sheet.
            if (wb == null){
                return;
            }

            wsh = ExcelHelper.GetSheet(wb, 1);
            ExcelHelper.SetCell(wsh, 1 ,1, String.Format("Реестр оборудования c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}",
                StartDate, EndDate));
            ExcelHelper.SetCell(wsh, 2, 1, String.Format("{0}",
                Inspectoratename));

            var range = new object[dataCollection.Count, columnsCount];
            for (var i = 0; i < dataCollection.Count; i++){

                var row = dataCollection.GetItemAt(i) as EquipmentView;
                // Column 0 holds a 1-based running number rather than a field of the item.
                range[i, 0] = (i + 1);
                range[i, 1] = row.InspectorateCode;
                range[i, 2] = row.Name;
                range[i, 3] = row.MarkGroupName;
                range[i, 4] = row.MarkName;
                range[i, 5] = row.OriginFactoryName;
                range[i, 6] = row.OriginFactoryAddress;
                range[i, 7] = row.CertificateName;
                range[i, 8] = row.DrivePower;
                range[i, 9] = row.IssueYear;
                range[i, 10] = row.FactoryNumber;
                range[i, 11] = row.InstallationPosition;
                range[i, 12] = row.StartUpDate;

                range[i, 13] = row.LastCheckUpDate;
                range[i, 14] = row.RenterName;
                range[i, 15] = row.RenterAddress;
                range[i, 16] = row.LeaseContract;
                range[i, 17] = row.UploadDate;
                range[i, 18] = row.PlannedCheckUpDate;
                range[i, 19] = row.InventoryNumber;
                range[i, 20] = row.ExpirationDate;
                range[i, 21] = row.PassportSerie;
                range[i, 22] = row.PassportNumber;
                range[i, 23] = row.IssueDate;
                range[i, 24] = row.ManufacturerCountry;
                range[i, 25] = row.CheckUpInformation;
                range[i, 26] = row.PersonName;
                range[i, 27] = row.PersonAddress;
            }

            // Length is Count times 28, so the write is skipped only for an empty collection.
            if (range.Length > 0){
                // The end row is Count + 7 because data begins at row 8. With 3 items the block
                // covers rows 8 to 10 and columns 1 to 28.
                ExcelHelper.SetCellValues(wsh, 8, 1, 
                    dataCollection.Count + 7, columnsCount, range);
            }
            ExcelHelper.MakeTableAtRange(wsh, 8, 1, dataCollection.Count + 7, columnsCount, false, true);

            if (prevReferenceStyle != null){
                ((Microsoft.Office.Interop.Excel.Application)app).ReferenceStyle = (XlReferenceStyle)prevReferenceStyle;
            }
            ExcelHelper.ReleaseExcel(app, wb, null, null);
        }

        #endregion
        #endregion

    }
}
