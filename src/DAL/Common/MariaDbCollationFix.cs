using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// Перехватчик команд MySql.Data для MariaDB 10.10+: SHOW COLLATION отдаёт сопоставления без Id и
    /// кодировку utf8mb3, которых драйвер не знает; подменяем ответ данными information_schema
    /// (подключается в строке подключения: commandinterceptors=IS.DaldeNia.DAL.Common.MariaDbCollationFix,IS.DaldeNia.UI.Equipment)
    /// </summary>
    public class MariaDbCollationFix : BaseCommandInterceptor
    {
        public override bool ExecuteReader(string sql, CommandBehavior behavior, ref MySqlDataReader returnValue)
        {
            if (sql == null || !sql.Trim().Equals("SHOW COLLATION", StringComparison.OrdinalIgnoreCase))
                return false;
            returnValue = new MySqlCommand("SELECT COLLATION_NAME AS `Collation`, REPLACE(CHARACTER_SET_NAME,'utf8mb3','utf8') AS `Charset`, "
                                           + "ID AS `Id` FROM information_schema.COLLATIONS WHERE ID IS NOT NULL", ActiveConnection).ExecuteReader(behavior);
            return true;
        }
    }
}
