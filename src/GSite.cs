/*
 * Connects to a MySQL database whose tables share a configurable name prefix. It creates two
 * gather_expert tables if they are absent, then loads active users, category terms and the siteurl
 * and blogname options into public fields and lists. Init opens the shared Connection from the
 * server fields and must run before any read, because every query uses that connection. UnInit
 * closes it. WriteConfig and ReadConfig save and load the connection settings in an XML file, with
 * the password passed through GEncString.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MySql.Data.MySqlClient;
using System.Data;

namespace WP.GatherExpert
{
	public class GSite
	{
		public string tableHeader = "wp_";
		public string server = "";
		public string user = "";
		public string pass = "";
		public string database = "";
		public int port = 3306;
		public string siteurl = "";
		public string blogname = "";

		/// <summary>
		/// Prefixes a bare table name; with the default "wp_" and "users" the result is "wp_users".
		/// </summary>
		public string GetTableName(string name)
		{
			return tableHeader + name;
		}

		private void ReadUsers()
		{
			// Keeps only users with an empty activation key and status 0. The list is cleared
			// before refilling, so repeated calls do not duplicate entries.
			String sql = String.Format("select ID,user_login,display_name from {0} where user_activation_key='' and user_status=0",
				GetTableName("users"));
			var dt = MySqlHelper.ExecuteDataTable(Connection, CommandType.Text, sql);
			Users.Clear();
			foreach (DataRow row in dt.Rows)
			{
				GUser u = new GUser();
				u.ID = Convert.ToInt32(row["ID"]);
				u.user_login = Convert.ToString(row["user_login"]);
				u.display_name = Convert.ToString(row["display_name"]);
				Users.Add(u);
			}
		}

		private void ReadCatalogs()
		{
			Catalogs.Clear();
			// Joins terms to term_taxonomy on term_id and keeps only rows whose taxonomy is
			// 'category', so each catalog carries both ids.
			String sql = String.Format("select {0}.term_id as term_id,{0}.name as name,{1}.term_taxonomy_id as term_taxonomy_id" +
				" from {0} inner join {1} on ({0}.term_id={1}.term_id and {1}.taxonomy='category')",
				GetTableName("terms"), GetTableName("term_taxonomy"));

			var dt = MySqlHelper.ExecuteDataTable(Connection, CommandType.Text, sql);
			Catalogs.Clear();
			foreach (DataRow row in dt.Rows)
			{
				GCatalog c = new GCatalog();
				c.term_id = Convert.ToInt32(row["term_id"]);
				c.name = Convert.ToString(row["name"]);
				c.term_taxonomy_id = Convert.ToInt32(row["term_taxonomy_id"]);
				Catalogs.Add(c);
			}
		}

		private void InitOption()
		{
			String sql = String.Format("select option_name,option_value from {0}",
				GetTableName("options"));

			var dt = MySqlHelper.ExecuteDataTable(Connection, CommandType.Text, sql);

			// Scans every option row. Names compare case-insensitively, any other option is
			// ignored, and a later matching row overwrites an earlier one.
			foreach (DataRow row in dt.Rows)
			{
				String option_name = Convert.ToString(row["option_name"]);
				String option_value = Convert.ToString(row["option_value"]);
				if (String.Compare(option_name, "siteurl", true) == 0)
				{
					siteurl = option_value;
				}
				else if (String.Compare(option_name, "blogname", true) == 0)
				{
					blogname = option_value;
				}
			}
		}

		public void Init()
		{
			// The connection string is built and the connection opened before the steps below,
			// which all run on it. Tables are created before the reads.
			Connection.ConnectionString = String.Format(
				"Server={0};Port={1};Database={2};Uid={3};Pwd={4};Charset=gb2312", server, port, database, user, pass);
			Connection.Open();
			InitTable();
			ReadUsers();
			ReadCatalogs();
			InitOption();

		}

		private void InitTable()
		{
			// Works on GlobalInstance.Site's connection rather than this instance's, so that
			// connection must already be open. Both CREATE statements commit together, or are
			// rolled back with the exception rethrown.
			using (MySqlTransaction trans = GlobalInstance.Site.Connection.BeginTransaction())
			{
				try
				{
					String sql = "CREATE TABLE IF NOT EXISTS " + GlobalInstance.Site.GetTableName("gather_expert_record") + " (" +
								  "id int(10) unsigned NOT NULL AUTO_INCREMENT," +
								"config_id smallint(10) unsigned NOT NULL," +
								"url varchar(1000)  NOT NULL," +
								"title varchar(255) DEFAULT NULL," +
								"post_id int(10) unsigned NOT NULL," +
								"date_time datetime NOT NULL DEFAULT '0000-00-00 00:00:00'," +
								"url_status tinyint(3) NOT NULL DEFAULT 1," +
							  "PRIMARY KEY (id)" +
						") ENGINE=MyISAM  DEFAULT CHARSET=utf8 COLLATE=utf8_unicode_ci";
					MySqlCommand cmd = new MySqlCommand(sql, GlobalInstance.Site.Connection, trans);
					cmd.ExecuteNonQuery();
					sql = "CREATE TABLE IF NOT EXISTS " + GlobalInstance.Site.GetTableName("gather_expert_task") + " (" +
						"id int(10) unsigned NOT NULL AUTO_INCREMENT," +
						"name varchar(256) COLLATE utf8_unicode_ci NOT NULL," +
						"config longtext DEFAULT NULL," +
						"PRIMARY KEY (id)" +
						") ENGINE=MyISAM  DEFAULT CHARSET=utf8 COLLATE=utf8_unicode_ci";
					cmd = new MySqlCommand(sql, GlobalInstance.Site.Connection, trans);
					cmd.ExecuteNonQuery();
					trans.Commit();

				}
				catch (Exception ex)
				{
					trans.Rollback();
					throw ex;
				}
			}
		}

		public void UnInit()
		{
			Connection.Close();
		}

		public void WriteConfig(string file)
		{
			XmlDocument doc = new XmlDocument();
			XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "gb2312", null);
			doc.AppendChild(dec);
			XmlElement root = doc.CreateElement("root");
			doc.AppendChild(root);
			ConfigNode node = new ConfigNode(root);
			node["TableHeader"] = this.tableHeader;
			node["Server"] = this.server;
			node["User"] = this.user;
			// The password is stored only after GEncString.Encrypt, and ReadConfig reverses it
			// with Decrypt.
			node["Pass"] = GEncString.Encrypt(this.pass);
			node["Database"] = this.database;
			node["Port"] = this.port.ToString();
			doc.Save(file);
		}

		public void ReadConfig(string file)
		{
			// Any failure is swallowed. Fields assigned before the failing step keep their new
			// values, and the rest keep their previous ones.
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(file);
				ConfigNode node = new ConfigNode(doc.DocumentElement);
				this.tableHeader = node["TableHeader"];
				this.server = node["Server"];
				this.user = node["User"];
				this.pass = GEncString.Decrypt(node["Pass"]);
				this.database = node["Database"];
				this.port = Convert.ToInt32(node["Port"]);
				// A stored port of 0 falls back to the MySQL default of 3306.
				if (this.port == 0)
					this.port = 3306;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Shared by every query in this class; Init opens it and UnInit closes it.
		/// </summary>
		public MySqlConnection Connection = new MySqlConnection();
		public List<GUser> Users = new List<GUser>();
		public List<GCatalog> Catalogs = new List<GCatalog>();
	}
}
