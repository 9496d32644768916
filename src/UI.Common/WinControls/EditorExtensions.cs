using System.Drawing;
using DevExpress.XtraEditors;

namespace IS.DaldeNia.UI.Common
{
    /// <summary>
    /// Оформление полей карточек
    /// </summary>
    public static class EditorExtensions
    {
        /// <summary>
        /// Цвет обязательного поля
        /// </summary>
        public static readonly Color MandatoryColor = Color.LightYellow;

        /// <summary>
        /// Помечает поле как обязательное для заполнения (другой цвет фона)
        /// </summary>
        public static void SetMandatory(this BaseEdit edit)
        {
            edit.BackColor = MandatoryColor;
        }
    }
}
