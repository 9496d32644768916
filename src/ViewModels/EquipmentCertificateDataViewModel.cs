/*
 * Shows the certificates of one origin factory and the equipment marks of whichever certificate is
 * current in the grid. The factory is held in CurrentFactory and passed to every edit-form call
 * and to the form properties, so loading and adding do nothing until it is set. Deleting
 * deactivates the record. Each change of the current certificate rebuilds the marks collection
 * through SelectEquipmentCertificate.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Equipment.ViewModels
{
    public class
        EquipmentCertificateDataViewModel :
            AbstractDataViewModel
                <EquipmentCertificate, EquipmentCertificateDAO, IDataView<EquipmentCertificate>>
    {
        /// <summary>
        /// Public and replaceable through SetCurrentFactory. A null value makes
        /// RefreshCollection(item) a no-op and makes Add refuse to open the form.
        /// </summary>
        public EquipmentOriginFactory CurrentFactory;

        public EquipmentCertificateDataViewModel(IDataView<EquipmentCertificate> view, EquipmentOriginFactory currentFactory , DataFormExecuteType executeType, object[] properties)
            : base(executeType, view)
        {
            CurrentFactory = currentFactory;
            EquipmentMarkCollection = new RangeListCollectionView(new List<EquipmentMark>());
            // Every change of the current certificate reloads its marks.
            DataCollection.CurrentChanged += SelectEquipmentCertificate;
            RefreshCollection();
            // The extra load runs only when exactly two properties are passed and the second is
            // the string "Active". It sends the same active-certificate query as
            // RefreshCollection, with no item passed.
            if (properties != null && properties.Length == 2 && (string)properties[1] == "Active")
            {
                RefreshCollectionActive(CurrentFactory);
            }
        }

        protected override string DeleteCaption
        {
            get { return "Деактивировать"; }
        }

        protected void RefreshCollectionActive(EquipmentOriginFactory currentEquipmentOriginFactory)
        {
            CollectionHelper.Refresh(DataCollection, Client.GetActiveCertificate(currentEquipmentOriginFactory), null);
        }

        public void SetCurrentFactory(EquipmentOriginFactory currentFactory)
        {
            // Only swaps the factory; callers must trigger a refresh themselves for the list to
            // follow it.
            this.CurrentFactory = currentFactory;
        }

        protected override void Add()
        {
            if (CurrentFactory != null)
            {
                _view.EditForm.Execute(ExecuteType.Create, null,
                                       item => RefreshCollection(item),
                                       CurrentFactory );
            }
            else MessageBox.Show("Не заданы данные завода изготовителя");
        }

        /// <summary>
        /// Edit and Show both pass the factory to the form and reload the list with the item the
        /// form returns.
        /// </summary>
        protected override void Edit()
        {
            _view.EditForm.Execute(ExecuteType.Edit, SelectedItem,
                item => RefreshCollection(item),
                CurrentFactory);
        }

        protected override void Show()
        {
            _view.EditForm.Execute(ExecuteType.Read, SelectedItem,
                item => RefreshCollection(item),
                CurrentFactory);
        }

        protected override void Delete()
        {
            try
            {
                Client.DeactivateAndCommit(SelectedItem.Id);
                RefreshCollection();
            }
            catch (Exception e)
            {
                _view.ShowMessage(e.Message, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// Does nothing when no certificate is selected, so the previous marks stay visible.
        /// Otherwise it empties the collection one item at a time and fills it with the marks
        /// loaded for the selected certificate's id.
        /// </summary>
        public void SelectEquipmentCertificate(object sender, EventArgs e)
        {
            if (SelectedItem != null)
            {
                while (EquipmentMarkCollection.Count > 0)
                    EquipmentMarkCollection.RemoveAt(0);
                foreach (var item in Client.AllEquipmentMarksByCertificate(SelectedItem.Id))
                    EquipmentMarkCollection.AddNewItem(item);
                EquipmentMarkCollection.CommitNew();                   
            }

        }

        protected override object[] EditFormProperties
        {
            get { return new object[] { CurrentFactory }; }
        }

        /// <summary>
        /// Lists the factory's active certificates; with no factory the collection is left
        /// untouched.
        /// </summary>
        protected override void RefreshCollection(EquipmentCertificate item)
        {
            if (CurrentFactory != null)
            {
                CollectionHelper.Refresh(DataCollection, Client.GetActiveCertificate(CurrentFactory), item);
            }
        }
        public RangeListCollectionView EquipmentMarkCollection { get; private set; }

        

        /// <summary>
        /// The item must be non-null whenever a factory is set, since its Id is read for the query.
        /// </summary>
        protected void RefreshEquipmentMarkCollection(EquipmentCertificate item)
        {
            if (CurrentFactory != null)
            {
                CollectionHelper.Refresh(EquipmentMarkCollection,Client.AllEquipmentMarksByCertificate(item.Id) , item);
            }
        }
    }
}
