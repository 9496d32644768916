using System.Configuration;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Текущий пользователь (вход в программу не воссоздаётся: данные берутся из настроек App.config)
    /// </summary>
    public static class Current
    {
        /// <summary>
        /// Идентификатор инспекции пользователя
        /// </summary>
        public static long Inspectorate_Id { get; set; }

        /// <summary>
        /// Идентификатор инспектора
        /// </summary>
        public static long? Inspector_Id { get; set; }

        /// <summary>
        /// Инспекция пользователя
        /// </summary>
        public static Inspectorate Inspectorate { get; set; }

        /// <summary>
        /// Код инспекции пользователя
        /// </summary>
        public static string InspectorateCode { get; set; }

        /// <summary>
        /// Пользователь из областной (главной) инспекции
        /// </summary>
        public static bool IsMain { get; set; }

        /// <summary>
        /// Права пользователя: коды через запятую (например "IN")
        /// </summary>
        public static string Rights { get; set; }

        /// <summary>
        /// Заполняет данные пользователя из appSettings (InspectorateId, InspectorId, Rights);
        /// при первом обращении создаёт базу данных со справочными данными
        /// </summary>
        public static void Load()
        {
            var settings = ConfigurationManager.AppSettings;
            var inspectorId = settings["InspectorId"];
            Inspector_Id = string.IsNullOrEmpty(inspectorId) ? (long?)null : long.Parse(inspectorId);
            Rights = settings["Rights"] ?? "";
            using (var unitOfWork = new UnitOfWork(true))
                SetInspectorate(new InspectorateDAO(unitOfWork).GetById(long.Parse(settings["InspectorateId"])));
        }

        /// <summary>
        /// Задаёт инспекцию пользователя
        /// </summary>
        public static void SetInspectorate(Inspectorate inspectorate)
        {
            Inspectorate = inspectorate;
            Inspectorate_Id = inspectorate.Id;
            InspectorateCode = inspectorate.Code;
            IsMain = inspectorate.IsMain;
        }
    }
}
