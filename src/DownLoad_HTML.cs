/*
 * Fetches a web page over HTTP and returns its body as a string decoded with a caller-named
 * encoding, or null when the request, the response or the decoding fails.
 */
using System.IO;
using System.Net;
using System.Text;

namespace WP.GatherExpert
{
    /// <summary>
    /// 下载网页文档
    /// </summary>
    public static class DownLoad_HTML
    {
        public static string GetHtml(string url, string htmEncoding)
        {
            string string_all = string.Empty;
            WebResponse webresponse = null;
            
            try
            {
                WebRequest webrequest = WebRequest.Create(url);
                // The timeout is in milliseconds, so 1000 * 30 allows 30 seconds for the response.
                webrequest.Timeout = 1000 * 30;
                webrequest.Headers.Set("Pragma", "no-cache");
                webresponse = webrequest.GetResponse();
                Stream mystream = webresponse.GetResponseStream();
                Encoding encode = null;
                
                // "UTF8" is matched case-insensitively and mapped straight to Encoding.UTF8. Any
                // other name goes to Encoding.GetEncoding, which throws for an unknown or null
                // name, so the method returns null.
                if (string.Compare(htmEncoding, "UTF8", true) == 0)
                {
                    encode = Encoding.UTF8;
                }
                else
                {
                    encode = Encoding.GetEncoding(htmEncoding);
                }

                StreamReader streamreader = new StreamReader(mystream, encode);
                string_all = streamreader.ReadToEnd();
                streamreader.Close();
            }
            catch
            {
                // A read or encoding failure after the response came still releases it.
                if (webresponse != null)
                    webresponse.Close();
                // Null rather than an empty string marks failure, which lets callers tell a failed
                // fetch from an empty page.
                return null;
            }
            return string_all;
        }
    }
}
