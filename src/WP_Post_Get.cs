/*
 * Fetches one web page and extracts a post from it. The title and body are the text between
 * configured head and end markers, searched in the order title head, title end, body head, body
 * end. The body is parsed with HtmlAgilityPack so image and link addresses become absolute against
 * the page URL. Configured substrings are then deleted from both parts and each is trimmed. Every
 * outcome comes back in a GxResult: either a GPost with Success set, or a failure Code with its
 * message from GetReason.
 */
using System;
using System.Collections.Generic;
using System.Text;
using HtmlAgilityPack;

namespace WP.GatherExpert
{
    /// <summary>
    /// 得到WordPress的文章
    /// </summary>
    public static class WP_Post_Get
    {
        /// <summary>
        /// Rewrites attributes in place for the whole subtree. url must be absolute or new Uri(url)
        /// throws UriFormatException; a src or href that is not a valid address is left as it is.
        /// </summary>
        private static void HandleNode(string url, HtmlNode node)
        {
            // Other element names are left unchanged, but their children are still visited below.
            string name = node.Name;//节点名称
            //对于IMG节点执行路径替换
            if (string.Compare(name, "img", true) == 0)
            {
                HtmlAttribute attr_src = node.Attributes["src"];
                if (attr_src != null)
                {
                    string src = attr_src.Value;
                    Uri uri;
                    // Resolves src against the page address, so a relative "img/a.png" becomes an
                    // absolute address under the page's directory; an already absolute src is
                    // kept, in normalized form.
                    if (Uri.TryCreate(new Uri(url), src, out uri))
                        attr_src.Value = uri.ToString();
                }
            }
            //对于span节点替换
            else if (string.Compare(name, "span", true) == 0)
            {
                // Spans keep their content but lose onclick and href.
                node.Attributes.Remove("onclick");
                node.Attributes.Remove("href");
            }
            //对于a节点执行路径替换
            else if (string.Compare(name, "a", true) == 0)
            {
                HtmlAttribute attr_href = node.Attributes["href"];
                if (attr_href != null)
                {
                    string h = attr_href.Value;
                    Uri uri;
                    if (Uri.TryCreate(new Uri(url), h, out uri))
                        attr_href.Value = uri.ToString();
                }
            }
            //递归处理子节点
            foreach (HtmlNode child in node.ChildNodes)
            {
                HandleNode(url, child);
            }
        }

        /// <summary>
        /// Falls back to a generic message for any code outside the three known reasons.
        /// </summary>
        public static string GetReason(GetPostFaliedReason r)
        {
            if (r == GetPostFaliedReason.GetHtmlFalied)
                return "下载HTML失败";
            else if (r == GetPostFaliedReason.GetTitleFalied)
                return "获取文章标题失败";
            else if (r == GetPostFaliedReason.GetPostFalied)
                return "获取文章失败";
            return "未知错误";
        }

        private static string DeleteString(string str, string match)
        {
            // Removes every occurrence by cutting out the first one and recursing on the result
            // until FindString fails. Each search restarts from the beginning, so text joined
            // around a removed match that forms a new occurrence is removed as well. ResultValue1
            // and ResultValue2 serve as the first and last index of the match.
            GxResult<int, int> res = GStringHelper.FindString(str, match);
            if ( !res.Success)
                return str;
            string tempStr1 = str.Substring(0, res.ResultValue1);
            string tempStr2 = GStringHelper.RightStringByIndex(str, res.ResultValue2 + 1);
            string tempStr3 = tempStr1 + tempStr2;
            return DeleteString(tempStr3, match);
        }


        public static GxResult<GPost> TryGetPost(string url, GatherOption opt)
        {
            GxResult<GPost> result = new GxResult<GPost>();
            result.Success = false;

            // A null result is treated as a failed download.
            string html = DownLoad_HTML.GetHtml(url, opt.BasicOption.Encoding);
            if (html == null)
            {
                result.Code = (long)GetPostFaliedReason.GetHtmlFalied;
                result.Message = GetReason((GetPostFaliedReason)result.Code);
                return result;
            }

            string title_head = opt.PostOption.titleHead;
            string title_end = opt.PostOption.titleEnd;
            string post_head = opt.PostOption.postHead;
            string post_end = opt.PostOption.postEnd;

            GxResult<int, int> titleHeadIndex = GStringHelper.FindString(html, title_head);
            if (!titleHeadIndex.Success)
            {
                result.Code = (long)GetPostFaliedReason.GetTitleFalied;
                result.Message = GetReason((GetPostFaliedReason)result.Code);
                return result;
            }
            // Each search starts one past the last index of the previous marker, so the end marker
            // must follow the head, and the body markers must follow the title end.
            GxResult<int, int> titleEndIndex = GStringHelper.FindString(html, title_end, titleHeadIndex.ResultValue2 + 1);
            if (!titleEndIndex.Success)
            {
                result.Code = (long)GetPostFaliedReason.GetTitleFalied;
                result.Message = GetReason((GetPostFaliedReason)result.Code);
                return result;
            }

            
            // Takes the text strictly between the markers, with length endStart - headLast - 1: in
            // "<h1>Hi</h1>", "<h1>" occupies 0..3 and "</h1>" starts at 6, so the title is the 2
            // characters "Hi".
            string title = html.Substring(titleHeadIndex.ResultValue2 + 1, titleEndIndex.ResultValue1 - 1 - (titleHeadIndex.ResultValue2 + 1) + 1);

            GxResult<int, int> postHeadIndex = GStringHelper.FindString(html, post_head, titleEndIndex.ResultValue2 + 1);
            if (!postHeadIndex.Success)
            {
                result.Code = (long)GetPostFaliedReason.GetPostFalied;
                result.Message = GetReason((GetPostFaliedReason)result.Code);
                return result;
            }
            GxResult<int, int> postEndIndex = GStringHelper.FindString(html, post_end, postHeadIndex.ResultValue2 + 1);
            if (!postEndIndex.Success)
            {
                result.Code = (long)GetPostFaliedReason.GetPostFalied;
                result.Message = GetReason((GetPostFaliedReason)result.Code);
                return result;
            }
          
            string post = html.Substring(postHeadIndex.ResultValue2 + 1, postEndIndex.ResultValue1 - 1 - (postHeadIndex.ResultValue2 + 1) + 1);

            // Only the body is parsed as HTML; the title stays raw text.
            HtmlDocument docHtml = new HtmlDocument();
            docHtml.LoadHtml(post);
            HtmlNode node = docHtml.DocumentNode;
            //递归处理节点
            HandleNode(url, node);
            //得到正文
            post = docHtml.DocumentNode.InnerHtml;

            // ResultValue is assigned only on this success path; failure returns never set it.
            result.ResultValue = new GPost();

            //删除标题中的冗馀数据
            foreach (string one in opt.PostOption.titleDeleteArr)
            {
                title = DeleteString(title, one);
            }

            //使用Trim()方法去除头尾的换行符，避免标题末位出现莫名的空格
            try { title = title.Trim(); }
            catch { }

            //删除正文中的冗馀数据
            foreach (string one in opt.PostOption.postDeleteArr)
            {
                // Deletions run after link rewriting, so body entries must match the rewritten
                // HTML, not the downloaded page.
                post = DeleteString(post, one);
            }

            //使用Trim()方法去除头尾的换行符，避免首行出现莫名的空格
            try { post = post.Trim(); }
            catch { }
            
            result.ResultValue.title = title;
            result.ResultValue.post = post;
            result.Success = true;
            return result;
        }
    }
}
