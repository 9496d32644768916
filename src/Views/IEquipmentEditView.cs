using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Equipment.Views
{
    /// <summary>
    /// Представление карточки оборудования
    /// </summary>
    public interface IEquipmentEditView : IEditView
    {
    }
}
