/*
 * Holds three URL pattern lists for start pages, list pages and article pages, persists them as
 * StartUrl, PageUrl and PostUrl child nodes that each carry a url entry, and tests a URL against
 * the list-page and article patterns.
 */
using System.Collections.Generic;

namespace WP.GatherExpert
{
	public class FetchURLOption
	{
		public List<string> startUrlArray = new List<string>();
		public List<string> pageUrlArray = new List<string>();
		public List<string> postUrlArray = new List<string>();

		public void ReadConfig(ConfigNode node)
		{
			startUrlArray.Clear();
			foreach (ConfigNode n in node.GetChildren("StartUrl"))
			{
				startUrlArray.Add(n["url"]);
			}
			pageUrlArray.Clear();
			foreach (ConfigNode n in node.GetChildren("PageUrl"))
			{
				pageUrlArray.Add(n["url"]);
			}
			postUrlArray.Clear();
			foreach (ConfigNode n in node.GetChildren("PostUrl"))
			{
				postUrlArray.Add(n["url"]);
			}
		}

		public void WriteConfig(ConfigNode node)
		{
			// Clearing first makes the node hold only the current lists, in their order.
			node.RemoveAllChild();
			foreach (string s in startUrlArray)
			{
				ConfigNode nNew = node.CreateNode("StartUrl");
				nNew["url"] = s;
				node.Append(nNew);
			}
			foreach (string s in pageUrlArray)
			{
				ConfigNode nNew = node.CreateNode("PageUrl");
				nNew["url"] = s;
				node.Append(nNew);
			}
			foreach (string s in postUrlArray)
			{
				ConfigNode nNew = node.CreateNode("PostUrl");
				nNew["url"] = s;
				node.Append(nNew);
			}
		}

		/// <summary>
		/// Returns true as soon as any pattern matches through GStringMatch.IsMatch; an empty list
		/// matches nothing.
		/// </summary>
		public bool IsMatchPage(string url)
		{
			foreach (string s in pageUrlArray)
			{
				if (GStringMatch.IsMatch(url, s, true))
					return true;
			}
			return false;
		}

		public bool IsMatchPost(string url)
		{
			foreach (string s in postUrlArray)
			{
				if (GStringMatch.IsMatch(url, s, true))
					return true;
			}
			return false;
		}
	}
}
