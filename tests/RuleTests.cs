/*
 * Checks the rules gathering and the connection settings rest on. It covers how URL patterns
 * match, which code and message TryGetPost returns for each part it cannot cut out, and how GSite
 * falls back to defaults when its config file is absent or holds port 0.
 */
using System.IO;
using Xunit;

namespace WP.GatherExpert.Tests
{
    /// <summary>
    /// The rules that gathering and the connection settings rest on, and their error paths.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void PagePatternsUseStarForOneOrMoreAndQuestionMarkForAny()
        {
            FetchURLOption option = new FetchURLOption();
            option.pageUrlArray.Add("http://a.example/list*.html");
            option.postUrlArray.Add("http://a.example/post?.html");

            // Matching ignores case and covers the whole URL, so a shorter extension or another
            // host fails. '*' needs at least one character, so list.html fails.
            Assert.True(option.IsMatchPage("http://a.example/list12.html"));
            Assert.True(option.IsMatchPage("HTTP://A.EXAMPLE/LIST2.HTML"));
            Assert.False(option.IsMatchPage("http://a.example/list.html"));
            Assert.False(option.IsMatchPage("http://a.example/list2.htm"));
            Assert.False(option.IsMatchPage("http://b.example/list2.html"));
            // '?' matches any run, including none, so post.html and post-77.html both match.
            Assert.True(option.IsMatchPost("http://a.example/post.html"));
            Assert.True(option.IsMatchPost("http://a.example/post-77.html"));
            Assert.False(option.IsMatchPost("http://a.example/page1.html"));
            // An empty pattern matches nothing.
            Assert.False(GStringMatch.IsMatch("http://a.example/", "", true));
        }

        [Fact]
        public void ArticleCutReportsWhichPartFailed()
        {
            using (PageServer site = new PageServer())
            {
                site.Pages["p.html"] = "<h1>标题</h1><div id=\"x\">正文</div>";
                GatherOption option = new GatherOption();
                option.PostOption.titleHead = "<h1>";
                option.PostOption.titleEnd = "</h1>";
                // (*) in a boundary stands for any text, so the div's attribute is skipped and
                // only the inner text is kept.
                option.PostOption.postHead = "<div(*)>";
                option.PostOption.postEnd = "</div>";

                GxResult<GPost> result = WP_Post_Get.TryGetPost(site.Root + "p.html", option);
                Assert.True(result.Success);
                Assert.Equal(new[] { "标题", "正文" }, new[] { result.ResultValue.title, result.ResultValue.post });

                result = WP_Post_Get.TryGetPost(site.Root + "missing.html", option);
                // A page answering 404 gives code 1.
                Assert.Equal(new object[] { false, 1L, "下载HTML失败" }, new object[] { result.Success, result.Code, result.Message });

                option.PostOption.postEnd = "</section>";
                result = WP_Post_Get.TryGetPost(site.Root + "p.html", option);
                // A body end that is absent gives code 3 while the title still cuts out.
                Assert.Equal(new object[] { false, 3L, "获取文章失败" }, new object[] { result.Success, result.Code, result.Message });

                option.PostOption.titleEnd = "</h2>";
                result = WP_Post_Get.TryGetPost(site.Root + "p.html", option);
                // With both ends absent, code 2 is returned, so the title is tried before the
                // body.
                Assert.Equal(new object[] { false, 2L, "获取文章标题失败" }, new object[] { result.Success, result.Code, result.Message });
            }
        }

        [Fact]
        public void FirstStartAndPortZeroKeepTheDefaults()
        {
            GSite site = new GSite();
            // A path in a directory that does not exist leaves the defaults: port 3306, prefix wp_
            // and an empty server.
            site.ReadConfig(Path.Combine(Path.GetTempPath(), "no-such-dir", "config.xml"));
            Assert.Equal(new object[] { 3306, "wp_", "" }, new object[] { site.port, site.tableHeader, site.server });

            string file = Path.GetTempFileName();
            // Port 0 is written but read back as 3306, while the server read from the same file
            // keeps its value.
            site.port = 0;
            site.server = "db.example";
            site.WriteConfig(file);
            GSite next = new GSite();
            next.ReadConfig(file);
            Assert.Equal(new object[] { 3306, "db.example" }, new object[] { next.port, next.server });
        }
    }
}
