using System.Configuration;

namespace IS.DaldeNia.UI.Common
{
    /// <summary>
    /// Настройки клиента
    /// </summary>
    public static class ClientOptionManager
    {
        /// <summary>
        /// Тип шаблонов отчетов: "1" - шаблоны программы, "2" - шаблоны клиента
        /// </summary>
        public static string TemplatesType { get; set; } = ConfigurationManager.AppSettings["TemplatesType"] ?? "1";
    }
}
