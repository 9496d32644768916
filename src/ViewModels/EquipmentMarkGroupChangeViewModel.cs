/*
 * Lets the user pick a target mark group from the group tree for the bulk regroup in
 * `EquipmentMarkDataViewModel.ChangeMarkGroup`. The constructor loads the tree and positions on
 * the node named "Все". Each change of the current node updates `MarkGroupId`. Choosing "Все"
 * clears the value and prompts for a real group, so the id stays null until a concrete group is
 * current.
 */
using System;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data.Domain.Equipment;
using IS.DaldeNia.DAL.Equipment;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.UI.Equipment.ViewModels
{
	public class EquipmentMarkGroupChangeViewModel : AbstractViewModel
	{
	    private long? _markGroupId;

	    public long? MarkGroupId
	    {
            get { return _markGroupId; }
	    }

        public EquipmentMarkGroupChangeViewModel()
		{
			_markGroupId = null;
			EquipmentMarkGroupCollection = new RangeListCollectionView(GetDAO<EquipmentMarkGroupDAO>().GetEquipmentMarkGroupTree());
			EquipmentMarkGroupCollection.CurrentChanged += EquipmentMarkGroupCollection_CurrentChanged;
            // `First` throws if the tree has no node named "Все".
            EquipmentMarkGroupCollection.MoveCurrentTo((EquipmentMarkGroupCollection.SourceCollection as System.Collections.Generic.List<EquipmentMarkGroupTreeNode>).Where(x => x.Name == "Все").First());
		}

		private void EquipmentMarkGroupCollection_CurrentChanged(object sender, EventArgs e)
		{
			var item = (EquipmentMarkGroupTreeNode)EquipmentMarkGroupCollection.CurrentItem;
			// "Все" is not a real group, so it cannot be a regroup target.
			if (item.Name != "Все")
			{
				_markGroupId = item.Id;
			}
			else
			{
				_markGroupId = null;
				MessageBox.Show("Необходимо выбрать наименование.");
				return;
			}			
		}

		public RangeListCollectionView EquipmentMarkGroupCollection { get; set; }
	}
}
