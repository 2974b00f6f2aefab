/*
 * Holds the basic posting settings, a user ID, a term_taxonomy_id and a page encoding name, and
 * reads or writes each one as a string entry of a ConfigNode.
 */
using System;
using System.Text;

namespace WP.GatherExpert
{
    public class BasicOption
    {
		public int User_ID;
		public int term_taxonomy_id;
		public string Encoding = "gb2312";
		
		public void ReadConfig(ConfigNode node)
		{
			User_ID = Convert.ToInt32(node["User_ID"]);
			term_taxonomy_id = Convert.ToInt32(node["term_taxonomy_id"]);
			Encoding = node["Encoding"];
		}

		public void WriteConfig(ConfigNode node)
		{
			node["User_ID"] = User_ID.ToString();
			node["term_taxonomy_id"] = term_taxonomy_id.ToString();
			node["Encoding"] = Encoding;
		}
	}
}
