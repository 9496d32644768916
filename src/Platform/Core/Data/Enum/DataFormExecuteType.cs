namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    /// <summary>
    /// Режим открытия списка
    /// </summary>
    public enum DataFormExecuteType
    {
        /// <summary>
        /// Ведение справочника
        /// </summary>
        Get = 0,
        AdministratorEdit = Get,

        /// <summary>
        /// Выбор записи
        /// </summary>
        Choose = 1,
        Read = Choose,
        Select = Choose,

        /// <summary>
        /// Выбор записи для добавления
        /// </summary>
        Add = 2,

        /// <summary>
        /// Просмотр из карточки
        /// </summary>
        Update = 3,

        /// <summary>
        /// Только просмотр
        /// </summary>
        View = 4
    }
}
