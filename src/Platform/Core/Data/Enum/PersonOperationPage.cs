namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    /// <summary>
    /// Страница операций поднадзорного лица
    /// </summary>
    public enum PersonOperationPage
    {
        Оборудование
    }
}
