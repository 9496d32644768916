namespace IS.DaldeNia.UI.Equipment.Enums
{
    /// <summary>
    /// Окна модуля, открываемые при запуске (аргумент командной строки)
    /// </summary>
    public enum EquipmentWindow
    {
        Register,
        Marks,
        Renters,
        Factories,
        Centres,
        Person
    }
}
