namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    /// <summary>
    /// Режим открытия карточки
    /// </summary>
    public enum ExecuteType
    {
        /// <summary>
        /// Добавление
        /// </summary>
        Add = 0,
        Create = Add,

        /// <summary>
        /// Редактирование
        /// </summary>
        Edit = 1,
        Update = Edit,

        /// <summary>
        /// Просмотр
        /// </summary>
        View = 2,
        Show = View,
        Read = View,

        /// <summary>
        /// Только чтение
        /// </summary>
        ReadOnly = 3
    }
}
