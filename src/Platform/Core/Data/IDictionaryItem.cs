namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Запись справочника, которую ведёт инспекция и которую можно деактивировать
    /// </summary>
    public interface IDictionaryItem
    {
        long? Inspectorate_Id { get; set; }

        Inspectorate Inspectorate { get; set; }

        bool IsActive { get; set; }
    }
}
