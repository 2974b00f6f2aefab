/*
 * Drives the program end to end against a freshly loaded test database. Each test resets the
 * database with Connect or Load, opens a real form, presses its buttons or raises its cell and
 * link events, and then checks the stored rows with the TestSite helpers. Dialogs shown with
 * ShowDialog are handled through OnDialog, background work is awaited with WaitFor, and browser
 * launches are recorded by RecordBrowser. FullOption gives a setting with every field away from
 * its default, so a field lost in any round trip shows up as a mismatch.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static WP.GatherExpert.Tests.TestSite;

namespace WP.GatherExpert.Tests
{
    /// <summary>
    /// One test for each job, through the program's own forms and classes.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Two start URLs and two title deletions make the multi-line boxes hold more than one
        /// line. ZZ false differs from a new option, whose ZZ starts checked as Job03 shows.
        /// </summary>
        static GatherOption FullOption()
        {
            GatherOption option = new GatherOption();
            option.FetchURLOption.startUrlArray.AddRange(new[] { "http://a.example/", "http://b.example/" });
            option.FetchURLOption.pageUrlArray.Add("http://a.example/list*.html");
            option.FetchURLOption.postUrlArray.Add("http://a.example/post?.html");
            option.BasicOption.User_ID = 2;
            option.BasicOption.term_taxonomy_id = 2;
            option.BasicOption.Encoding = "UTF8";
            option.PostOption.titleHead = "<h1>";
            option.PostOption.titleEnd = "</h1>";
            option.PostOption.postHead = "<div(*)>";
            option.PostOption.postEnd = "</div>";
            option.PostOption.titleDeleteArr.AddRange(new[] { " - 示例站", "【转】" });
            option.PostOption.postDeleteArr.Add("<span>(*)</span>");
            option.PostOption.ZZ = false;
            option.PostOption.bHead = true;
            option.PostOption.strZZ = "<p>来源:[URL]</p>";
            return option;
        }

        [Fact]
        public void Job01_ConnectDialogOpensTheSiteAndConfigKeepsIt()
        {
            // Load leaves the site unconnected, so pressing OK in the dialog must open the
            // connection itself.
            Load();
            using (BasicConfigForm form = new BasicConfigForm())
            {
                form.Show();
                Assert.Equal("localhost", Get<TextBox>(form, "textBoxServer").Text);
                Assert.Equal("3306", Get<TextBox>(form, "textBoxPort").Text);
                Assert.Equal("wp", Get<TextBox>(form, "textBoxPass").Text);
                Assert.Equal(Database, Get<TextBox>(form, "textBoxDatabase").Text);
                Get<Button>(form, "buttonOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            GSite site = GlobalInstance.Site;
            Assert.Equal(ConnectionState.Open, site.Connection.State);
            // Users, catalogs, site URL and blog name come from the stub database, which holds no
            // tasks yet.
            Assert.Equal(new[] { "管理员", "编辑小王" }, site.Users.Select(u => u.display_name));
            Assert.Equal(new[] { "未分类", "新闻" }, site.Catalogs.Select(c => c.name));
            Assert.Equal("http://localhost/wordpress", site.siteurl);
            Assert.Equal("我的博客", site.blogname);
            Assert.Empty(GTask.GetAllTask());

            string file = Path.GetTempFileName();
            site.WriteConfig(file);
            // The written file must not hold the password as a plain attribute, yet reading it
            // into a new GSite restores it along with every other connection field.
            Assert.DoesNotContain("Pass=\"wp\"", File.ReadAllText(file));
            GSite next = new GSite();
            next.ReadConfig(file);
            Assert.Equal(new object[] { "localhost", 3306, "wp", "wp", Database, "wp_" },
                new object[] { next.server, next.port, next.user, next.pass, next.database, next.tableHeader });
        }

        [Fact]
        public void Job02_TaskListShowsEachTaskWithItsCount()
        {
            Connect();
            GTask first = AddTask("任务一", new GatherOption());
            AddTask("任务二", new GatherOption());
            AddPost(first, "文章", "http://a.example/post1.html");
            using (FormMain form = new FormMain())
            {
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "dataGridViewMain");
                // Each task is one row: id, name, two action link texts, the count of its stored
                // posts in angle brackets, and a delete link text. A task without posts shows a
                // different count text.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(new object[] { first.id.ToString(), "任务一", "设置", "采集", "采集了<1>篇文章", "删除" },
                    grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.Equal("未采集", grid.Rows[1].Cells[4].Value);
            }
        }

        [Fact]
        public void Job03_AddTaskStoresTheDialogsNewTask()
        {
            Connect();
            using (FormMain form = new FormMain())
            {
                form.Show();
                // buttonAdd opens OptionForm with ShowDialog, so the checks and clicks run inside
                // OnDialog while the click is still blocked.
                OnDialog<OptionForm>(Get<Button>(form, "buttonAdd").PerformClick, dialog =>
                {
                    // A new task's dialog starts with a default name, gb2312 encoding and the
                    // source note turned on.
                    Assert.Equal("新建任务", Get<TextBox>(dialog, "textBoxName").Text);
                    Assert.Equal("gb2312", Get<ComboBox>(dialog, "comboBoxEncoding").Text);
                    Assert.True(Get<CheckBox>(dialog, "checkBoxZZ").Checked);
                    Get<TextBox>(dialog, "textBoxName").Text = "新任务";
                    // Index 1 is the second stub user, whose ID is 2, as the stored config
                    // confirms below.
                    Get<ComboBox>(dialog, "comboBoxUser").SelectedIndex = 1;
                    Get<Button>(dialog, "buttonOK").PerformClick();
                });

                GTask task = GTask.GetAllTask().Single();
                Assert.Equal("新任务", task.name);
                GatherOption option = new GatherOption();
                // The config column is the option's XML. Untouched fields such as strZZ must keep
                // a new GatherOption's default, and the grid must show the new name without the
                // form being reopened.
                option.LoadXmlString(task.config);
                Assert.Equal(2, option.BasicOption.User_ID);
                Assert.Equal(new GatherOption().PostOption.strZZ, option.PostOption.strZZ);
                Assert.Equal("新任务", Get<DataGridView>(form, "dataGridViewMain").Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void Job04_SettingsDialogShowsAndStoresEveryValue()
        {
            Connect();
            string config = FullOption().ToXmlString();
            GTask task = AddTask("旧名", FullOption());
            using (FormMain form = new FormMain())
            {
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "dataGridViewMain");
                // Column 2 of row 0 is the settings link. This first round renames and then
                // presses Cancel, so the stored name must not change.
                OnDialog<OptionForm>(() => ClickCell(grid, 2, 0), dialog =>
                {
                    Get<TextBox>(dialog, "textBoxName").Text = "取消的名";
                    Get<Button>(dialog, "buttonCancel").PerformClick();
                });
                Assert.Equal("旧名", GTask.GetAllTask().Single().name);

                OnDialog<OptionForm>(() => ClickCell(grid, 2, 0), dialog =>
                {
                    Assert.Equal("旧名", Get<TextBox>(dialog, "textBoxName").Text);
                    Get<TextBox>(dialog, "textBoxName").Text = "新名";
                    // Every stored value must now come back from the dialog's controls alone.
                    dialog.Option = new GatherOption();
                    Get<Button>(dialog, "buttonOK").PerformClick();
                });
                GTask stored = GTask.GetAllTask().Single();
                Assert.Equal("新名", stored.name);
                // Equality with FullOption's XML shows that Load filled every control and OK read
                // every one back.
                Assert.Equal(config, stored.config);
                Assert.Equal("新名", grid.Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void Job05_CopyTaskAddsTheSelectedTaskAgain()
        {
            Connect();
            GTask task = AddTask("原任务", FullOption());
            using (FormMain form = new FormMain())
            {
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "dataGridViewMain");
                // Copy acts on the row of the current cell, and the grid shows the copy at once.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Get<Button>(form, "buttonCopy").PerformClick();
                Assert.Equal(2, grid.Rows.Count);
            }
            GTask copy = GTask.GetAllTask().Single(t => t.id != task.id);
            Assert.Equal(task.name, copy.name);
            // The copy gets a new id but the same name and config.
            Assert.Equal(task.config, copy.config);
        }

        [Fact]
        public void Job06_GatherInsertsNewArticlesFromListPages()
        {
            Connect();
            using (PageServer site = new PageServer())
            {
                string root = site.Root;
                // The start page links to a list page, a page matching no pattern, a post URL with
                // a fragment, and a link whose port is not a number, which gathering has to get
                // past.
                site.Pages["index.html"] = "<a href=\"list1.html\">列表</a><a href=\"/about.html\">关于</a><a href=\"post1.html#top\">一</a><a href=\"http://a.example:8o/\">坏</a>";
                site.Pages["list1.html"] = "<a href=\"list2.html\">下页</a><a href=\"post1.html\">一</a><a href=\"post2.html\">二</a>";
                // list2 links back to list1, so following the list pages must still finish within
                // the wait below.
                site.Pages["list2.html"] = "<a href=\"list1.html\">上页</a><a href=\"post3.html\">三</a>";
                for (int i = 1; i <= 3; i++)
                    site.Pages["post" + i + ".html"] = "<html><h1>第" + i + "篇 - 示例站</h1><div class=\"body\"><p>正文" + i +
                        "</p><img src=\"img/" + i + ".png\"><span onclick=\"ad()\">广告</span><a href=\"/more.html\">更多</a><a href=\"http://a.example:8o/\">坏</a></div></html>";

                GatherOption option = FullOption();
                option.FetchURLOption.startUrlArray.Clear();
                option.FetchURLOption.startUrlArray.Add(root + "index.html");
                option.FetchURLOption.pageUrlArray[0] = root + "list*.html";
                option.FetchURLOption.postUrlArray[0] = root + "post?.html";
                // PageServer sends gb2312, so the task's encoding must match for the titles to
                // decode.
                option.BasicOption.Encoding = "gb2312";
                option.PostOption.ZZ = true;
                GTask task = AddTask("采集", option);
                // post3 already has a record for this task, so gathering must skip it and log
                // that.
                AddPost(task, "以前的", root + "post3.html");

                using (FormFetchPost form = new FormFetchPost())
                {
                    // The worker must change the log and progress bar only on the UI thread.
                    Control.CheckForIllegalCrossThreadCalls = true;
                    form.Task = task;
                    form.Show();
                    ListBox log = Get<ListBox>(form, "listBox1");
                    WaitFor(() => log.Items.Contains("采集任务完成"), 30);
                    Assert.Contains("忽略以前采集过的文章:" + root + "post3.html", log.Items.Cast<string>());
                    ProgressBar bar = Get<ProgressBar>(form, "progressBar1");
                    // Only post1 and post2 are new, so the progress bar ends at 2 of 2.
                    Assert.Equal(new[] { 2, 2 }, new[] { bar.Maximum, bar.Value });
                }

                for (int i = 1; i <= 2; i++)
                {
                    string url = root + "post" + i + ".html";
                    object id = Scalar("select ID from wp_posts where post_title='第" + i + "篇'");
                    Assert.NotNull(id);
                    // The source note, with [URL] replaced, comes first because bHead is set. The
                    // span is removed by the (*) delete rule, relative src and href become
                    // absolute against the page, and the link with the bad port is kept as
                    // written. The title lost its deleted suffix.
                    Assert.Equal("<p>来源:" + url + "</p><p>正文" + i + "</p><img src=\"" + root + "img/" + i + ".png\"><a href=\"" + root + "more.html\">更多</a><a href=\"http://a.example:8o/\">坏</a>",
                        Scalar("select post_content from wp_posts where ID=" + id));
                    // Author and category come from the task's BasicOption. Each post gets one
                    // record tying the task, the URL and the post together.
                    Assert.Equal(2L, Convert.ToInt64(Scalar("select post_author from wp_posts where ID=" + id)));
                    Assert.Equal(1, Count("term_relationships", "term_taxonomy_id=2 and object_id=" + id));
                    Assert.Equal(1, Count("gather_expert_record", "config_id=" + task.id + " and url='" + url + "' and post_id=" + id));
                }
                // Three posts in all: the two gathered plus the one AddPost stored, so post3 was
                // not stored again.
                Assert.Equal(3, Count("posts"));
            }
        }

        [Fact]
        public void Job07_ArticleListOpensPostAndSourceInTheBrowser()
        {
            Connect();
            Func<string[]> visited = RecordBrowser();
            GTask task = AddTask("任务", new GatherOption());
            AddPost(task, "第一篇", "http://a.example/1.html");
            int second = AddPost(task, "第二篇", "http://a.example/2.html");
            using (FormPost form = new FormPost())
            {
                form.Task = task;
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "dataGridViewMain");
                // Rows list the newest post first, so row 0 is the second post.
                Assert.Equal(new[] { "第二篇", "第一篇" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
                // Column 2 opens the post on the blog by its ID under siteurl, and column 3 opens
                // the source URL. Waiting between the clicks keeps the recorded order.
                ClickCell(grid, 2, 0);
                WaitFor(() => visited().Length == 1, 10);
                ClickCell(grid, 3, 0);
                WaitFor(() => visited().Length == 2, 10);
            }
            Assert.Equal(new[] { "http://localhost/wordpress/?p=" + second, "http://a.example/2.html" }, visited());
        }

        [Fact]
        public void Job08_ArticleListDeletesTickedPostsOrRecords()
        {
            Connect();
            GTask task = AddTask("任务", new GatherOption());
            int first = AddPost(task, "第一篇", "http://a.example/1.html");
            int second = AddPost(task, "第二篇", "http://a.example/2.html");
            using (FormPost form = new FormPost())
            {
                form.Task = task;
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "dataGridViewMain");
                // Column 1 is the tick box, and row 0 holds the second post because the list
                // starts with the newest.
                grid.Rows[0].Cells[1].Value = true;
                Get<CheckBox>(form, "checkBoxPost").Checked = true;
                Get<CheckBox>(form, "checkBoxRecord").Checked = true;
                // With both boxes ticked, the ticked post loses its post row, its category link
                // and its record, while the other post stays.
                Assert.True(form.DoDelete().Success);
                Assert.Equal(0, Count("posts", "ID=" + second) + Count("term_relationships", "object_id=" + second) + Count("gather_expert_record", "post_id=" + second));
                Assert.Equal(1, Count("posts", "ID=" + first));

                grid.Rows[0].Cells[1].Value = false;
                grid.Rows[1].Cells[1].Value = true;
                // Now only records are deleted for the other ticked row, so its post survives
                // while the record table empties.
                Get<CheckBox>(form, "checkBoxPost").Checked = false;
                Assert.True(form.DoDelete().Success);
                Assert.Equal(1, Count("posts", "ID=" + first));
                Assert.Equal(0, Count("gather_expert_record"));
            }
        }

        [Fact]
        public void Job09_DeleteTaskRemovesItsPostsRecordsAndTask()
        {
            Connect();
            GTask task = AddTask("任务", new GatherOption());
            GTask other = AddTask("别的", new GatherOption());
            AddPost(task, "第一篇", "http://a.example/1.html");
            int kept = AddPost(other, "别的文章", "http://b.example/1.html");
            using (FormDelete form = new FormDelete())
            {
                form.Task = task;
                form.Show();
                Get<CheckBox>(form, "checkBoxPost").Checked = true;
                // The record box starts ticked. This delete removes this task's posts, their
                // category links and its records, but keeps both tasks and the other task's post.
                Assert.True(Get<CheckBox>(form, "checkBoxRecord").Checked);
                Assert.True(form.DoDelete().Success);
                Assert.Equal(1, Count("posts"));
                Assert.Equal(1, Count("term_relationships", "object_id=" + kept));
                Assert.Equal(0, Count("gather_expert_record", "config_id=" + task.id));
                Assert.Equal(2, GTask.GetAllTask().Count);

                // The task row itself goes only once the task box is ticked.
                Get<CheckBox>(form, "checkBoxTask").Checked = true;
                Assert.True(form.DoDelete().Success);
                Assert.Equal(new[] { other.id }, GTask.GetAllTask().Select(t => t.id));
            }
        }

        [Fact]
        public void Job10_ProductLinkOpensThePageInTheBrowser()
        {
            Connect();
            Func<string[]> visited = RecordBrowser();
            using (FormMain form = new FormMain())
            {
                form.Show();
                LinkLabel link = Get<LinkLabel>(form, "linkLabelMain");
                // LinkLabel has no PerformClick, so the protected OnLinkClicked is called through
                // reflection with the label's first link.
                typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                WaitFor(() => visited().Length == 1, 10);
            }
            Assert.Equal("http://www.gather-home.example/?page_id=6862", visited()[0]);
        }

        [Fact]
        public void Job11_ConfigFileIsReadChangedAndSaved()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<root name=\"甲\"><item url=\"a\" /><item url=\"b\" /></root>");
            ConfigManager config = ConfigManager.ReadFromLocation(file);
            // The indexer reads attributes of the root element and gives null for a missing one.
            // GetChildren lists matching children in document order.
            Assert.Equal("甲", config["name"]);
            Assert.Null(config["missing"]);
            Assert.Equal(new[] { "a", "b" }, config.GetChildren("item").Select(n => n["url"]));
            config["name"] = "乙";
            // GetChild returns the first item, so removing it and appending a new one leaves b
            // then c after saving.
            config.RemoveChild(config.GetChild("item"));
            ConfigNode added = config.CreateNode("item");
            added["url"] = "c";
            config.Append(added);
            config.Save(file);

            ConfigManager saved = ConfigManager.ReadFromLocation(file);
            Assert.Equal("乙", saved["name"]);
            Assert.Equal(new[] { "b", "c" }, saved.GetChildren("item").Select(n => n["url"]));
        }
    }
}
