namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Имена файлов шаблонов отчетов
    /// </summary>
    public static class ReportTemplateConsts
    {
        /// <summary>
        /// Реестр оборудования
        /// </summary>
        public const string RegisterEquipment = "RegisterEquipment.xlsx";
    }
}
