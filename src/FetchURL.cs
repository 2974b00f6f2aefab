/*
 * Crawls from configured start pages: each downloaded page is parsed with HtmlAgilityPack, its
 * links are resolved to absolute addresses, and FetchURLOption sorts each link into a list page to
 * crawl next or an article to collect. List pages are visited until none is left unvisited, and
 * the page lists are shared across all start URLs. Articles found in beforeFetchedUrl are logged
 * and dropped. Results accumulate in the list the caller passes in.
 */
using System;
using System.Collections.Generic;
using HtmlAgilityPack;

namespace WP.GatherExpert
{
	public class FetchURL
	{
		public string htmEncoding = "gb2312";
		public List<string> beforeFetchedUrl = new List<string>();

		private ILog _Loger;
		public ILog Loger
		{
			get { return _Loger; }
			set { _Loger = value; }
		}

		/// <summary>
		/// Linear scan; when ignoreCase is true the comparison ignores case, so 'A.htm' and 'a.htm'
		/// count as one entry.
		/// </summary>
		private bool IsStringInArray(List<string> strArray, string str, bool ignoreCase)
		{
			foreach (string s in strArray)
			{
				if (string.Compare(s, str, ignoreCase) == 0)
					return true;
			}
			return false;
		}

		private bool IsStringInArray(List<string> strArray, string str)
		{
			return IsStringInArray(strArray, str, true);
		}

		private void GetAllUrl(List<string> urlArray, string url, HtmlNode node)
		{
			string name = node.Name;
			if (string.Compare(name, "a", true) == 0)
			{
				HtmlAttribute at = node.Attributes["href"];
				Uri uri;
				// A link that is not a valid address is skipped, so the crawl goes on.
				if (at != null && Uri.TryCreate(new Uri(url), at.Value, out uri))
				{
					string v = uri.ToString();
					int n = v.IndexOf('#');
					if (n > 0)
					{
						v = v.Substring(0, n);
					}
					if (!IsStringInArray(urlArray, v))
					{
						urlArray.Add(v);
					}
				}
			}

			foreach (HtmlNode n in node.ChildNodes)
			{
				GetAllUrl(urlArray, url, n);
			}
		}

		/// <summary>
		/// A failed download yields null and adds no links.
		/// </summary>
		private void GetAllUrl(List<string> urlArray, string url)
		{
			string html = DownLoad_HTML.GetHtml(url, htmEncoding);
			if (html == null)
			{
				return;
			}
			HtmlDocument doc = new HtmlDocument();
			doc.LoadHtml(html);
			HtmlNode root = doc.DocumentNode;
			GetAllUrl(urlArray, url, root);
		}

		private void GetAllUrl(List<string> pageUrlArray, List<string> fetchedPageUrlArray, List<string> urlArray, string startUrl, FetchURLOption FetchURLOption)
		{
			List<string> linkedUrlArray = new List<string>();
			GetAllUrl(linkedUrlArray, startUrl);
			foreach (string uri in linkedUrlArray)
			{
				// List-page patterns are tested first, so a link that matches both kinds is
				// crawled and never collected as an article.
				if (FetchURLOption.IsMatchPage(uri))
				{
					if (!IsStringInArray(pageUrlArray, uri))
					{
						_AddLog("采集到列表页:{0}",  uri);
						pageUrlArray.Add(uri);
					}
				}
				else if (FetchURLOption.IsMatchPost(uri))
				{
					if (!IsStringInArray(urlArray, uri))
					{
						if (IsStringInArray(beforeFetchedUrl, uri))
						{
							_AddLog("忽略以前采集过的文章:{0}", uri);
						}
						else
						{
							_AddLog("采集到新的文章:{0}", uri);
							urlArray.Add(uri);
						}
					}
				}
			}
		}

		public void GetAllUrlEx(List<string> urlArray, List<string> pageUrlArray, List<string> fetchedPageUrlArray, string startUrl, FetchURLOption FetchURLOption)
		{
			GetAllUrl(pageUrlArray, fetchedPageUrlArray, urlArray, startUrl, FetchURLOption);
			// Each round fetches the first list page not yet visited; newly found pages join
			// pageUrlArray, so the loop ends only once every page is marked fetched.
			while (pageUrlArray.Count != fetchedPageUrlArray.Count)
			{
				string strFetchPageUrl = null;
				foreach (string strPageUrl in pageUrlArray)
				{
					if (!IsStringInArray(fetchedPageUrlArray, strPageUrl))
					{
						strFetchPageUrl = strPageUrl;
						break;
					}
				}
				if (string.IsNullOrEmpty(strFetchPageUrl))
				{
					return;
				}
				GetAllUrl(pageUrlArray, fetchedPageUrlArray, urlArray, strFetchPageUrl, FetchURLOption);
				fetchedPageUrlArray.Add(strFetchPageUrl);
			}
		}

		private void _AddLog(string str, params object[] args)
		{
			string strMsg = string.Format(str, args);
			if (_Loger != null)
			{
				_Loger.AddLog(strMsg);
			}
		}

		public void GetAllUrl(List<string> urlArray, FetchURLOption FetchURLOption)
		{
			// These lists are created once for all start URLs, so a list page reached from an
			// earlier start is not crawled again.
			List<string> pageUrlArray = new List<string>();
			List<string> fetchedPageUrlArray = new List<string>();

			foreach (string url in FetchURLOption.startUrlArray)
			{
				_AddLog("从入口页面开始:{0}", url);
				GetAllUrlEx(urlArray, pageUrlArray, fetchedPageUrlArray, url, FetchURLOption);
				_AddLog("从入口页面开始:{0},采集完成", url);
			}
		}
	}
}
