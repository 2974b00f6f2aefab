/*
 * Edits the connection settings held on the shared GlobalInstance.Site object. Load copies its
 * fields into the text boxes. OK writes them back, parses the port and calls Init, and keeps the
 * dialog open with a message box if any step throws.
 */
using System;
using System.Windows.Forms;

namespace WP.GatherExpert
{
    /// <summary>
    /// 数据库连接设置界面
    /// </summary>
    public partial class BasicConfigForm : Form
    {
        public BasicConfigForm()
        {
            InitializeComponent();
        }

        private void BasicConfigForm_Load(object sender, EventArgs e)
        {
            GSite site = GlobalInstance.Site;
            textBoxServer.Text = site.server;
            textBoxPort.Text = site.port.ToString();
            textBoxUser.Text = site.user;
            textBoxPass.Text = site.pass;
            textBoxDatabase.Text = site.database;
            textBoxTableHeader.Text = site.tableHeader;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            GSite site = GlobalInstance.Site;
            try
            {
                site.server = textBoxServer.Text;
                // Convert.ToInt32 throws on empty or non-numeric text such as "80a", so a bad port
                // lands in the catch too. Fields assigned above it remain changed on the shared
                // site.
                site.port = Convert.ToInt32(textBoxPort.Text);
                site.user = textBoxUser.Text;
                site.pass = textBoxPass.Text;
                site.database = textBoxDatabase.Text;
                site.tableHeader = textBoxTableHeader.Text;
                site.Init();
            }
            catch (Exception ex)
            {
                // The connection is closed again so the next try can set a new connection string.
                site.UnInit();
                MessageBox.Show(this, "连接数据库失败\r\n" + ex.Message, "系统提示");
                return;
            }
            // DialogResult.OK is set only after Init returned without throwing. Cancel, and Escape
            // through CancelButton, give Cancel.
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
