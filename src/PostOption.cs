/*
 * Holds the title and post wrapping text, the lists of strings to delete, and a repost-notice HTML
 * template, and copies them to and from a ConfigNode. ReadConfig and WriteConfig use the same
 * keys, so a node written by one reads back into the same values; each delete list is stored as
 * repeated child nodes holding one Delete entry.
 */
using System;
using System.Collections.Generic;
namespace WP.GatherExpert
{
	public class PostOption
	{
		public string titleHead = "";
		public string titleEnd = "";
		public string postHead = "";
		public string postEnd = "";
		public bool ZZ = true;
		public string strZZ = "<p>转载至:<a href=\"[URL]\">[URL]</a></p>";
		public List<string> titleDeleteArr = new List<String>();
		public bool bHead;
		
		public List<string> postDeleteArr = new List<String>();
		
		public void ReadConfig(ConfigNode node)
		{
			titleHead = node["TitleHead"];
			titleEnd = node["TitleEnd"];
			postHead = node["PostHead"];
			postEnd = node["PostEnd"];
			// The "True" or "False" text written by WriteConfig parses back here; any other
			// non-boolean text throws FormatException.
			ZZ = Convert.ToBoolean(node["ZZ"]);
			this.bHead = Convert.ToBoolean(node["ZZHeader"]);
			strZZ = node["ZZHtml"];
			// Clearing first keeps repeated reads from piling up old entries.
			titleDeleteArr.Clear();
			foreach(ConfigNode nodeTitle in node.GetChildren("TitleDelete"))
			{
				titleDeleteArr.Add(nodeTitle["Delete"]);
			}
			postDeleteArr.Clear();
			foreach(ConfigNode nodePost in node.GetChildren("PostDelete"))
			{
				postDeleteArr.Add(nodePost["Delete"]);
			}
		}
		public void WriteConfig(ConfigNode node)
		{
			node["TitleHead"] = titleHead;
			node["TitleEnd"] = titleEnd;
			node["PostHead"] = postHead;
			node["PostEnd"] = postEnd;
			node["ZZ"] = ZZ.ToString();
			node["ZZHeader"] = (this.bHead).ToString();
			node["ZZHtml"] = strZZ;
			// Every existing child is dropped so that rewriting the lists does not duplicate
			// entries.
			node.RemoveAllChild();
			ConfigNode nodeTitleDel;
			foreach(string strTitleDel in titleDeleteArr)
			{
				nodeTitleDel = node.CreateNode("TitleDelete");
				nodeTitleDel["Delete"] = strTitleDel;
				node.Append(nodeTitleDel);
			}
			ConfigNode nodePostDel;
			foreach(string strPostDel in postDeleteArr)
			{
				nodePostDel = node.CreateNode("PostDelete");
				nodePostDel["Delete"] = strPostDel;
				node.Append(nodePostDel);
			}
		}
	}
}
