/*
 * Dialog for deleting data that belongs to one task: its collected posts, its collection records
 * and the task row itself, in any chosen mix. The Task property must be set before the dialog is
 * shown, because DoDelete builds every statement from its id. Choosing posts or task also forces
 * records on, so a delete confirmed through the OK button always removes the records too. The
 * chosen deletes run in a single database transaction, and the dialog closes with DialogResult.OK
 * only after that transaction commits.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace WP.GatherExpert
{
    /// <summary>
    /// 任务删除界面
    /// </summary>
    public partial class FormDelete : Form
    {
        public FormDelete()
        {
            InitializeComponent();
        }

        private GTask _Task;

        public GTask Task
        {
            get { return _Task; }
            set { _Task = value; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The rule is applied again here because the user can untick records after ticking
            // posts or task. In that case records would otherwise be left pointing at deleted
            // data.
            if (checkBoxRecord.Checked == false)
                checkBoxRecord.Checked = checkBoxPost.Checked || checkBoxTask.Checked;

            if (checkBoxPost.Checked == false && checkBoxRecord.Checked == false && checkBoxTask.Checked == false)
            {
                MessageBox.Show(this, "请选择删除内容", "系统提示");
                return;
            }
            // Any answer but Yes leaves the dialog open and deletes nothing.
            if (MessageBox.Show(this, "是否确定删除选中内容，删除后不可恢复", "系统提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            GxResult sr = DoDelete();
            // On failure DoDelete has already rolled back, so the dialog stays open and the user
            // can retry or cancel.
            if (!sr.Success)
            {
                MessageBox.Show(this, "删除失败\r\n" + sr.Message, "系统提示");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 执行删除动作
        /// </summary>
        /// <returns></returns>
        public GxResult DoDelete()
        {
            // The result starts as a failure with a generic message. Only a full commit sets
            // Success, and the catch replaces the message with the exception text.
            GxResult sr = new GxResult(false, "未知错误");

            // Every command below is bound to this transaction on the site connection. A failure
            // at any step rolls back all deletes already made in this call.
            using (MySqlTransaction trans = GlobalInstance.Site.Connection.BeginTransaction())
            {
                try
                {
                    String sql = "";
                    // 1. 删除文章
                    if (checkBoxPost.Checked)
                    {
                        // Term relationships go first and then posts. Both subqueries take their
                        // post ids from the record table, so they must run before the record rows
                        // are deleted below, or they would match nothing.
                        sql = "delete from " +
                              GlobalInstance.Site.GetTableName("term_relationships") + " where object_id in (select post_id from " +
                              GlobalInstance.Site.GetTableName("gather_expert_record") +
                              " where config_id=" + _Task.id.ToString() + ")";

                        MySqlCommand cmd = new MySqlCommand(sql, GlobalInstance.Site.Connection, trans);
                        cmd.ExecuteNonQuery();

                        sql = "delete from " +
                              GlobalInstance.Site.GetTableName("posts") + " where ID in (select post_id from " +
                              GlobalInstance.Site.GetTableName("gather_expert_record") +
                              " where config_id=" + _Task.id.ToString() + ")";

                        cmd = new MySqlCommand(sql, GlobalInstance.Site.Connection, trans);
                        cmd.ExecuteNonQuery();
                    }

                    if (checkBoxRecord.Checked)
                    {
                        // The record table is filtered on config_id, which holds the task id. The
                        // task table further down is filtered on its own id column.
                        sql = "delete from " +
                              GlobalInstance.Site.GetTableName("gather_expert_record") +
                              " where config_id=" + _Task.id.ToString();

                        MySqlCommand cmd = new MySqlCommand(sql, GlobalInstance.Site.Connection, trans);
                        cmd.ExecuteNonQuery();
                    }

                    if (checkBoxTask.Checked)
                    {
                        sql = "delete from " +
                              GlobalInstance.Site.GetTableName("gather_expert_task") +
                              " where id=" + _Task.id.ToString();

                        MySqlCommand cmd = new MySqlCommand(sql, GlobalInstance.Site.Connection, trans);
                        cmd.ExecuteNonQuery();
                    }
                    trans.Commit();
                    sr.Success = true;
                    return sr;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    sr.Message = "执行过程中发生异常" + ex.Message;
                    return sr;
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void checkBoxPost_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPost.Checked)
            {
                checkBoxRecord.Checked = true;
            }
        }

        private void checkBoxTask_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTask.Checked)
            {
                checkBoxRecord.Checked = true;
            }
        }
    }
}
