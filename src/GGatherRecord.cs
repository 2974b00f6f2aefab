/*
 * Represents one row of the gathering record table, which links a source URL and title to a
 * created post and a task config id, and loads all rows for one config.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace WP.GatherExpert
{
    public class GGatherRecord
    {
		public string url = "";
		public string title = "";
		public int id;
		public int config_id;
		public int post_id;
		public DateTime date_time = DateTime.Now;

		private void ReadFromDataRow(DataRow dr)
		{
			// Each column is read by name, so the query must return id, config_id, url, title,
			// post_id and date_time.
			id = Convert.ToInt32(dr["id"]);
			config_id = Convert.ToInt32(dr["config_id"]);
			url = Convert.ToString(dr["url"]);
			title = Convert.ToString(dr["title"]);
			post_id = Convert.ToInt32(dr["post_id"]);
			date_time = Convert.ToDateTime(dr["date_time"]);
		}

		/// <summary>
		/// 获取采集记录
		/// </summary>
		/// <returns></returns>
		public static List<GGatherRecord> GetAllRecord(int configId)
		{
			List<GGatherRecord> list = new List<GGatherRecord>();
			// Rows are ordered by id descending, so the latest gathered posts head the grid.
			string sql = string.Format("select * from {0} where config_id={1} order by id desc", GlobalInstance.Site.GetTableName("gather_expert_record"), configId);
			DataTable dt = MySqlHelper.ExecuteDataTable(GlobalInstance.Site.Connection, CommandType.Text, sql);
			foreach (DataRow dr in dt.Rows)
			{
				GGatherRecord record = new GGatherRecord();
				record.ReadFromDataRow(dr);
				list.Add(record);
			}
			return list;
		}
	}
}
