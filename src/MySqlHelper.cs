/*
 * Runs one command on a caller-supplied connection and returns its rows as a DataTable. Fill opens
 * a closed connection and closes it afterwards, and leaves an already open one open.
 */
using System.Data;
using MySql.Data.MySqlClient;

namespace WP.GatherExpert
{
    /// <summary>
    /// 数据库访问辅助类
    /// </summary>
    public class MySqlHelper
    {
        /// <summary>
        /// 在给定的连接上执行SQL，返回结果表
        /// </summary>
        public static DataTable ExecuteDataTable(MySqlConnection connection, CommandType commandType, string commandText)
        {
            MySqlCommand cmd = new MySqlCommand(commandText, connection);
            cmd.CommandType = commandType;
            DataTable dt = new DataTable();
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
            {
                adapter.Fill(dt);
            }
            return dt;
        }
    }
}
