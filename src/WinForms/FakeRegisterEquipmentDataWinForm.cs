using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Equipment.WinForms
{
    /// <summary>
    /// Основа формы реестра оборудования: список строк реестра
    /// </summary>
    public class FakeRegisterEquipmentDataWinForm : AbstractDataWinForm<EquipmentView>
    {
    }
}
