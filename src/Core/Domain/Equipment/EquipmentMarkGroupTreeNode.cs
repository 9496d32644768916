namespace IS.DaldeNia.Core.Data.Domain.Equipment
{
    /// <summary>
    /// Узел дерева групп марок оборудования
    /// </summary>
    public class EquipmentMarkGroupTreeNode
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }
}
