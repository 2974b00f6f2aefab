/*
 * Holds one row of the gather_expert_task table (id, name, XML config) and writes it back to
 * MySQL. AddToDatabase inserts the row and takes the new id from last_insert_id. UpdateToDatabase
 * rewrites name and config for the row with the current id. Both build parameterized commands
 * inside a transaction on the shared GlobalInstance.Site.Connection. Both roll back on an
 * exception and report the outcome as a GxResult instead of throwing. GetAllTask loads every task,
 * together with a count of its gather_expert_record rows.
 */
using System;
using System.Collections.Generic;

namespace WP.GatherExpert
{
    public class GTask
    {
        /// <summary>
        /// -1 until AddToDatabase or GetAllTask assigns a real id; UpdateToDatabase puts this value
        /// in its where clause.
        /// </summary>
        public int id = -1;
        public string name = "";
        public string config = "";
        /// <summary>
        /// Set only by GetAllTask; tasks built any other way report 0.
        /// </summary>
        private int post_num;

        public int PostNum
        {
            get { return post_num; }
        }

        /// <summary>
        /// Uses MySQL's "insert … set col=value" form. The table name comes from GetTableName, and
        /// name and config go in as parameters.
        /// </summary>
        private MySql.Data.MySqlClient.MySqlCommand BuildAddCommand(MySql.Data.MySqlClient.MySqlTransaction trans)
        {
            string strSql = string.Format("insert into {0} set ", GlobalInstance.Site.GetTableName("gather_expert_task"));
            strSql += string.Format("name=@name");
            strSql += string.Format(",config=@config");
            MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(strSql, trans.Connection, trans);

            // The parameter size is the current string length, so it is fixed when the command is
            // built.
            MySql.Data.MySqlClient.MySqlParameter p = new MySql.Data.MySqlClient.MySqlParameter("@name", MySql.Data.MySqlClient.MySqlDbType.Text, name.Length);
            p.Value = name;
            cmd.Parameters.Add(p);

            p = new MySql.Data.MySqlClient.MySqlParameter("@config", MySql.Data.MySqlClient.MySqlDbType.LongText, config.Length);
            p.Value = config;
            cmd.Parameters.Add(p);
            return cmd;
        }

        private MySql.Data.MySqlClient.MySqlCommand BuildUpdateCommand(MySql.Data.MySqlClient.MySqlTransaction trans)
        {
            string strSql = string.Format("update {0} set ", GlobalInstance.Site.GetTableName("gather_expert_task"));
            strSql += string.Format("name=@name");
            strSql += string.Format(",config=@config");
            // id is an int formatted into the text, so it needs no quoting or parameter.
            strSql += string.Format(" where id={0}", this.id);
            MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(strSql, trans.Connection, trans);

            MySql.Data.MySqlClient.MySqlParameter p = new MySql.Data.MySqlClient.MySqlParameter("@name", MySql.Data.MySqlClient.MySqlDbType.Text, name.Length);
            p.Value = name;
            cmd.Parameters.Add(p);

            p = new MySql.Data.MySqlClient.MySqlParameter("@config", MySql.Data.MySqlClient.MySqlDbType.LongText, config.Length);
            p.Value = config;
            cmd.Parameters.Add(p);
            return cmd;
        }

        /// <summary>
        /// The result starts as a failure with a default message. Success sets only Success; an
        /// exception rolls back and puts the exception text after a fixed prefix. The affected-row
        /// count is not checked, so an update that matches no row still succeeds.
        /// </summary>
        public GxResult UpdateToDatabase()
        {
            GxResult rv = new GxResult(false, "未知错误");
            using (MySql.Data.MySqlClient.MySqlTransaction trans = GlobalInstance.Site.Connection.BeginTransaction())
            {
                try
                {
                    MySql.Data.MySqlClient.MySqlCommand cmd = BuildUpdateCommand(trans);
                    cmd.ExecuteNonQuery();
                    trans.Commit();
                    rv.Success = true;
                    return rv;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    rv.Message = "执行过程中发生异常" + ex.Message;
                    return rv;
                }
            }
        }

        public GxResult AddToDatabase()
        {
            GxResult rv = new GxResult(false, "未知错误");
            using (MySql.Data.MySqlClient.MySqlTransaction trans = GlobalInstance.Site.Connection.BeginTransaction())
            {
                try
                {
                    MySql.Data.MySqlClient.MySqlCommand cmd = BuildAddCommand(trans);
                    cmd.ExecuteNonQuery();
                    // The new id is the one this connection's insert was given, whatever other
                    // clients insert meanwhile.
                    cmd = new MySql.Data.MySqlClient.MySqlCommand("select last_insert_id()", GlobalInstance.Site.Connection, trans);
                    // Read inside the same transaction as the insert.
                    System.Data.IDataReader dr = cmd.ExecuteReader();
                    // With no row, the rollback also undoes the insert just made.
                    if (!dr.Read())
                    {
                        dr.Close();
                        trans.Rollback();
                        rv.Message = "获取插入文章ID失败";
                        return rv;
                    }

                    object objID = dr.GetValue(0);
                    // Convert.ToInt32 narrows the value the server returns, which would be a
                    // 64-bit number.
                    this.id = Convert.ToInt32(objID);
                    dr.Close();
                    trans.Commit();

                    rv.Success = true;
                    return rv;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    rv.Message = "执行过程中发生异常" + ex.Message;
                    return rv;
                }
            }
        }

        public static List<GTask> GetAllTask()
        {
            List<GTask> rv = new List<GTask>();
            // For each task row, the correlated subquery counts records whose config_id equals
            // that row's id, under the alias Num. A task with id 5 and three records gets Num 3.
            // Only the outer table name goes through the {0} placeholder.
            string strSql = string.Format("select *," +
                    "(SELECT count(*) FROM " + GlobalInstance.Site.GetTableName("gather_expert_record") + " WHERE config_id = " + GlobalInstance.Site.GetTableName("gather_expert_task") + ".id) AS Num" +
                    " from {0}", GlobalInstance.Site.GetTableName("gather_expert_task"));
            System.Data.DataTable dt = MySqlHelper.ExecuteDataTable(GlobalInstance.Site.Connection, System.Data.CommandType.Text, strSql);
            foreach (System.Data.DataRow row in dt.Rows)
            {
                GTask record = new GTask();
                record.id = Convert.ToInt32(row["id"]);
                record.name = Convert.ToString(row["name"]);
                record.config = Convert.ToString(row["config"]);
                // Num is the subquery count; it feeds PostNum.
                record.post_num = Convert.ToInt32(row["Num"]);
                rv.Add(record);
            }
            return rv;
        }
    }
}
