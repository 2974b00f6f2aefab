/*
 * Edits one gathering task's name and GatherOption. The caller sets TaskName and Option, shows the
 * form, and reads both back after an OK result. Load copies every value from Option's three
 * sections into the controls. OK copies them back into whatever Option refers to at that moment,
 * refilling its existing lists in place. Cancel writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WP.GatherExpert
{
    /// <summary>
    /// 采集任务设置界面
    /// </summary>
    public partial class OptionForm : Form
    {
        public OptionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read by Load and replaced by OK, so it keeps the caller's value when the dialog is
        /// cancelled.
        /// </summary>
        public string TaskName = "";
        public GatherOption Option = new GatherOption();

        /// <summary>
        /// 多行文本框一行一项，空行不算
        /// </summary>
        private static string JoinLines(List<string> list)
        {
            // An empty list gives an empty box.
            return string.Join("\r\n", list.ToArray());
        }

        private static void SplitLines(string text, List<string> list)
        {
            // Clears and refills the caller's list instead of assigning a new one, so Option keeps
            // the same list objects. Splitting on both CR and LF with empty entries removed means
            // a CRLF pair leaves no empty item: "a\r\n\r\nb" becomes [a, b]. A line of spaces is
            // not empty and is kept.
            list.Clear();
            list.AddRange(text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        private void OptionForm_Load(object sender, EventArgs e)
        {
            textBoxName.Text = TaskName;

            BasicOption basic = Option.BasicOption;
            foreach (GUser u in GlobalInstance.Site.Users)
            {
                // The combo holds the GUser objects themselves, so OK reads the ID back from
                // SelectedItem. If no user has the stored User_ID, nothing is selected.
                int index = comboBoxUser.Items.Add(u);
                if (u.ID == basic.User_ID)
                    comboBoxUser.SelectedIndex = index;
            }
            foreach (GCatalog c in GlobalInstance.Site.Catalogs)
            {
                int index = comboBoxCatalog.Items.Add(c);
                if (c.term_taxonomy_id == basic.term_taxonomy_id)
                    comboBoxCatalog.SelectedIndex = index;
            }
            // Set through Text, so an encoding name outside the drop-down list still shows and is
            // saved back unchanged.
            comboBoxEncoding.Text = basic.Encoding;

            FetchURLOption fetch = Option.FetchURLOption;
            textBoxStartUrl.Text = JoinLines(fetch.startUrlArray);
            textBoxPageUrl.Text = JoinLines(fetch.pageUrlArray);
            textBoxPostUrl.Text = JoinLines(fetch.postUrlArray);

            PostOption post = Option.PostOption;
            textBoxTitleHead.Text = post.titleHead;
            textBoxTitleEnd.Text = post.titleEnd;
            textBoxPostHead.Text = post.postHead;
            textBoxPostEnd.Text = post.postEnd;
            textBoxTitleDelete.Text = JoinLines(post.titleDeleteArr);
            textBoxPostDelete.Text = JoinLines(post.postDeleteArr);
            checkBoxZZ.Checked = post.ZZ;
            checkBoxHead.Checked = post.bHead;
            textBoxZZ.Text = post.strZZ;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            TaskName = textBoxName.Text;

            BasicOption basic = Option.BasicOption;
            GUser user = comboBoxUser.SelectedItem as GUser;
            // With no selection the stored User_ID is left as it was; the catalog below works the
            // same way.
            if (user != null)
                basic.User_ID = user.ID;
            GCatalog catalog = comboBoxCatalog.SelectedItem as GCatalog;
            if (catalog != null)
                basic.term_taxonomy_id = catalog.term_taxonomy_id;
            basic.Encoding = comboBoxEncoding.Text;

            FetchURLOption fetch = Option.FetchURLOption;
            SplitLines(textBoxStartUrl.Text, fetch.startUrlArray);
            SplitLines(textBoxPageUrl.Text, fetch.pageUrlArray);
            SplitLines(textBoxPostUrl.Text, fetch.postUrlArray);

            PostOption post = Option.PostOption;
            post.titleHead = textBoxTitleHead.Text;
            post.titleEnd = textBoxTitleEnd.Text;
            post.postHead = textBoxPostHead.Text;
            post.postEnd = textBoxPostEnd.Text;
            SplitLines(textBoxTitleDelete.Text, post.titleDeleteArr);
            SplitLines(textBoxPostDelete.Text, post.postDeleteArr);
            post.ZZ = checkBoxZZ.Checked;
            post.bHead = checkBoxHead.Checked;
            post.strZZ = textBoxZZ.Text;

            // Lets a ShowDialog caller tell OK apart from Cancel or from closing the window, which
            // change nothing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
