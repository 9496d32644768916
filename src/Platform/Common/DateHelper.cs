using System;

namespace IS.DaldeNia.Platform.Common
{
    /// <summary>
    /// Работа с датами
    /// </summary>
    public static class DateHelper
    {
        /// <summary>
        /// Дата начала ведения учёта
        /// </summary>
        public static readonly DateTime TaltatorBeginDate = new DateTime(2000, 1, 1);

        /// <summary>
        /// Начало дня
        /// </summary>
        public static DateTime StartOfDay(DateTime date)
        {
            return date.Date;
        }
    }
}
