/*
 * Shows the progress of one gather run and starts it when the form loads. A BackgroundWorker reads
 * the task's earlier gather records and its XML config, then has a FetchURL collect article urls.
 * For each url it tries to fetch a post, stamps it with the configured author, category, source
 * url and optional reprint note, and saves it under the task id. Log lines and progress reach the
 * list box and progress bar through Invoke. The form is also the fetcher's ILog, so the fetcher's
 * messages land in the same list. Task must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace WP.GatherExpert
{
    public partial class FormFetchPost : Form, ILog
    {
        public FormFetchPost()
        {
            InitializeComponent();
            // Cross-thread checks are off for all controls, as in FormMain; bw_DoWork still hands
            // its list box and progress bar changes to the UI thread with Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Read by bw_DoWork for its id and config, with no null check.
        /// </summary>
        private GTask _Task;
        private BackgroundWorker bw;

        public GTask Task
        {
            get { return _Task; }
            set { _Task = value; }
        }

        /// <summary>
        /// Formats with string.Format before logging, so braces in str count as placeholders:
        /// ("任务进度{0}/{1}", 3, 10) logs "任务进度3/10".
        /// </summary>
        private void _AddLog(string str, params object[] args)
        {
            string tmpstr = string.Format(str, args);
            AddLog(tmpstr);
        }

        public void AddLog(string str)
        {
            // Invoke blocks the calling thread until the UI thread has added the item, so lines
            // from the worker and the fetcher appear in call order.
            this.Invoke((MethodInvoker)delegate { this.listBox1.Items.Add(str); });
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The urls of these earlier records go to the fetcher's beforeFetchedUrl before
            // GetAllUrl runs.
            List<GGatherRecord> records = GGatherRecord.GetAllRecord(this._Task.id);

            GatherOption gather_option = new GatherOption();
            gather_option.LoadXmlString(_Task.config);

            List<string> all_url = new List<string>();
            FetchURL fetcher = new FetchURL();
            foreach (GGatherRecord r in records)
            {
                fetcher.beforeFetchedUrl.Add(r.url);
            }
            fetcher.Loger = this;
            fetcher.htmEncoding = gather_option.BasicOption.Encoding;
            // GetAllUrl fills all_url in place; the list may be empty.
            fetcher.GetAllUrl(all_url, gather_option.FetchURLOption);
            // With no urls the bar's Maximum becomes 0 and the run ends after one log line.
            this.Invoke((MethodInvoker)delegate
            {
                progressBar1.Maximum = all_url.Count;
                progressBar1.Minimum = 0;
                progressBar1.Value = 0;
            });
            if (all_url.Count == 0)
            {
                this._AddLog("最近没有更新文章");
                return;
            }
            this._AddLog("共获取到文章页面{0}个", all_url.Count);

            for (int j =  0; j < all_url.Count; j++)
            {
                // Invoke runs the delegate before the loop moves on, so the captured j still holds
                // this pass's value: the bar goes 1, 2, … up to Count, which equals Maximum.
                this.Invoke((MethodInvoker)delegate
                {
                    progressBar1.Value = j + 1;
                    progressBar1.Update();
                });

                string url = all_url[j];

                this._AddLog("任务进度{0}/{1}", j + 1, all_url.Count);
                // Each url has its own try, so one page that throws is logged and the loop goes on
                // with the next.
                try
                {
                    GxResult<GPost> tmp_rv = WP_Post_Get.TryGetPost(url, gather_option);
                    if (!tmp_rv.Success)
                    {
                        this._AddLog("采集失败:{0},网址:{1}", tmp_rv.Message, url);
                        continue;               //采集失败
                    }
                    tmp_rv.ResultValue.author = gather_option.BasicOption.User_ID;
                    tmp_rv.ResultValue.catId = gather_option.BasicOption.term_taxonomy_id;
                    tmp_rv.ResultValue.url = url;

                    // strZZ has [URL] replaced by the source url, then goes before the body when
                    // bHead is set and after it otherwise.
                    if (gather_option.PostOption.ZZ)
                    {
                        string str_zz = gather_option.PostOption.strZZ;
                        str_zz = str_zz.Replace("[URL]", url);
                        if (gather_option.PostOption.bHead)
                            tmp_rv.ResultValue.post = str_zz + tmp_rv.ResultValue.post;
                        else
                            tmp_rv.ResultValue.post = tmp_rv.ResultValue.post + str_zz;
                    }

                    GxResult rv = WP_Post.Post(tmp_rv.ResultValue, this._Task.id);
                    if (!rv.Success)
                    {
                        this._AddLog("生成文章失败:{0},网址:{1}", rv.Message, url);
                        continue;               //保存到数据库失败
                    }
                    this._AddLog("生成文章成功:{0},网址:{1}", tmp_rv.ResultValue.title, url);
                }
                catch (Exception ex)
                {
                    this._AddLog("采集时发生异常:{0},网址:{1}", ex.Message, url);
                }
                // Runs only after a successful save or a caught exception; the continue statements
                // above skip the pause.
                System.Threading.Thread.Sleep(1000);
            }
            this._AddLog("采集任务完成");
        }

        private void FormFetchPost_Load(object sender, EventArgs e)
        {
            // The worker is started from the UI thread on load, so its completion event is raised
            // back on that thread.
            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread, which is why it adds to the list box directly.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception outside the per-url try ends the worker; it is shown in the log.
            if (e.Error != null)
                this.listBox1.Items.Add("采集时发生异常:" + e.Error.Message);
        }
    }

}
