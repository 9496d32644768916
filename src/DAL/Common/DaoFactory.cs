using System;
using IS.DaldeNia.Platform.DAL;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// Создание объектов доступа к данным
    /// </summary>
    public static class DaoFactory
    {
        /// <summary>
        /// Объект доступа к данным над заданной единицей работы
        /// </summary>
        public static TDAO GetDAO<TDAO>(UnitOfWork unitOfWork) where TDAO : AbstractDAO
        {
            return (TDAO)Activator.CreateInstance(typeof(TDAO), unitOfWork);
        }

        /// <summary>
        /// Объект доступа к данным над собственной новой единицей работы
        /// </summary>
        public static TDAO GetDAO<TDAO>() where TDAO : AbstractDAO
        {
            return GetDAO<TDAO>(new UnitOfWork(false));
        }
    }
}
