/*
 * Publishes a gathered article to the site database in one MySQL transaction: it inserts the post,
 * reads its new ID, sets the post's guid, links it to a category and writes a gathering record for
 * the task. Any exception rolls all of these steps back, so a failed call leaves no partial post.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
namespace WP.GatherExpert
{
    public static class WP_Post
    {
		/// <summary>
		/// 生成插入博客的SQL命令
		/// </summary>
		/// <param name="post"></param>
		/// <param name="trans"></param>
		/// <returns></returns>
		private static MySqlCommand BuildPostCommand(GPost post, MySqlTransaction trans)
		{
			// The author ID is formatted into the text, while title and content go in as
			// parameters sized by their lengths, so both must be non-null. The GMT columns get the
			// local time minus eight hours.
			string sql = string.Format("insert into " + GlobalInstance.Site.GetTableName("posts") + " set post_author={0},post_date=now(),post_date_gmt=date_add(now(), interval -8 hour),post_title=@post_title,post_content=@post_content", post.author);
			sql += string.Format(",post_type='post'");
            sql += string.Format(",post_modified=now()");
            sql += string.Format(",post_modified_gmt=date_add(now(), interval -8 hour)");
			MySqlCommand cmd = new MySqlCommand(sql, trans.Connection, trans);

			MySqlParameter sqlPostContent = new MySqlParameter("@post_content", MySqlDbType.LongText, post.post.Length);
			sqlPostContent.Value = post.post;
			cmd.Parameters.Add(sqlPostContent);

			MySqlParameter sqlParamFileTitle = new MySqlParameter("@post_title", MySqlDbType.Text, post.title.Length);
			sqlParamFileTitle.Value = post.title;
			cmd.Parameters.Add(sqlParamFileTitle);

			return cmd;
		}

		/// <summary>
		/// 生成插入日志的命令
		/// </summary>
		/// <param name="post"></param>
		/// <param name="id"></param>
		/// <param name="trans"></param>
		/// <returns></returns>
		private static MySqlCommand BuildLogCommand(GPost post, object id, int taskID, MySqlTransaction trans)
		{
			// url_status is always written as 1, and post_id is the ID read back after the post
			// insert.
			string sql = string.Format("insert into " + GlobalInstance.Site.GetTableName("gather_expert_record") + " set config_id=" + taskID.ToString());
			sql += string.Format(",url=@url");
			sql += string.Format(",title=@title");
			sql += string.Format(",post_id={0}", id.ToString());
			sql += string.Format(",date_time=now()");
            sql += string.Format(",url_status=1");
			MySqlCommand cmd = new MySqlCommand(sql, trans.Connection, trans);

			MySqlParameter sqlParamFileTitle = new MySqlParameter("@title", MySqlDbType.Text, post.title.Length);
			sqlParamFileTitle.Value = post.title;
			cmd.Parameters.Add(sqlParamFileTitle);

			MySqlParameter sqlParamFileURL = new MySqlParameter("@url", MySqlDbType.Text, post.url.Length);
			sqlParamFileURL.Value = post.url;
			cmd.Parameters.Add(sqlParamFileURL);

			return cmd;
		}

		/// <summary>
		/// 将一篇博客发送到blog
		/// </summary>
		/// <param name="post"></param>
		/// <param name="taskID"></param>
		/// <returns></returns>
		public static GxResult Post(GPost post, int taskID)
		{
			GxResult result = new GxResult(false, "未知错误");
			using (MySqlTransaction trans = GlobalInstance.Site.Connection.BeginTransaction())
			{
				try
				{
					MySqlCommand cmd = BuildPostCommand(post, trans);
					cmd.ExecuteNonQuery();

					// last_insert_id() is per connection, and the insert ran on this connection
					// within this transaction, so it yields the new post's ID.
					cmd = new MySqlCommand("select last_insert_id()", GlobalInstance.Site.Connection, trans);
					MySqlDataReader reader = cmd.ExecuteReader();
					if (!reader.Read())
					{
						// The reader is closed before the rollback because the connection cannot
						// run other commands while a reader is open.
						reader.Close();
						trans.Rollback();
						result.Message = "获取插入文章ID失败";
						return result;
					}
					object id = reader.GetValue(0);
					reader.Close();

					string url = GlobalInstance.Site.siteurl + "/?p=" + id.ToString();
					cmd = new MySqlCommand("update " + GlobalInstance.Site.GetTableName("posts") + " set guid=@guid where ID=" + id.ToString(), GlobalInstance.Site.Connection, trans);
					cmd.Parameters.AddWithValue("@guid", url);
					cmd.ExecuteNonQuery();

					// catId is stored as the term_taxonomy_id of the link row.
					cmd = new MySqlCommand("insert into " + GlobalInstance.Site.GetTableName("term_relationships") + " set object_id=" + id.ToString() + ",term_taxonomy_id=" + post.catId.ToString(), GlobalInstance.Site.Connection, trans);
					cmd.ExecuteNonQuery();

					cmd = BuildLogCommand(post, id, taskID, trans);
					cmd.ExecuteNonQuery();

					trans.Commit();
					// A fresh result carries Success true and code 0, while failures keep code -1
					// from the initial result.
					result = new GxResult();
					return result;
				}
				catch (Exception err)
				{
					trans.Rollback();
					result.Message = "执行过程中发生异常" + err.Message;
					return result;
				}
			}
		}
	}
}
