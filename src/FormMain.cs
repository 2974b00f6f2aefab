/*
 * Main window that shows the tasks returned by GTask.GetAllTask in a grid and opens the per-task
 * dialogs from that grid's link cells. Each row stores its task object in Tag, and the click
 * handler reads it back. Column indices 2 to 5 choose settings, collect, post statistics or
 * delete. After dialogs that can change stored data, the whole grid is rebuilt from the database.
 * Adding or copying a task appends a single row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WP.GatherExpert
{
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();

            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// 更新列表
        /// </summary>
        void UpdateGrid()
        {
            // Clearing first keeps rows from doubling, since every task returned is added again.
            dataGridViewMain.Rows.Clear();

            List<GTask> list = GTask.GetAllTask();
            foreach (GTask task in list)
            {
                AddTaskToGrid(task);
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            UpdateGrid();
        }

        private void dataGridViewMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row report RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;

            DataGridViewRow row = dataGridViewMain.Rows[e.RowIndex];
            GTask task = row.Tag as GTask;


            // 设置按钮
            if (e.ColumnIndex == 2)
            {
                // Settings column: the task's XML config is loaded into the option dialog. Only on
                // OK are the new config and name saved, and then only the name cell is refreshed,
                // without a full reload.
                OptionForm form = new OptionForm();
                form.TaskName = task.name;
                form.Option.LoadXmlString(task.config);
                DialogResult dr = form.ShowDialog(this);
                form.Dispose();
                if (dr != DialogResult.OK)
                    return;

                task.config = form.Option.ToXmlString();
                task.name = form.TaskName;
                task.UpdateToDatabase();
                row.Cells[1].Value = task.name;
            }
            if (e.ColumnIndex == 3)
            {
                // Collect column: the grid is reloaded whatever the dialog returns, so the post
                // counts shown include any collection done there.
                FormFetchPost formFetchPost = new FormFetchPost();
                formFetchPost.Task = task;
                formFetchPost.ShowDialog(this);
                formFetchPost.Dispose();
                UpdateGrid();
            }
            if (e.ColumnIndex == 4)
            {
                // With no collected posts there is nothing to show, and the cell reads 未采集.
                if (task.PostNum == 0)
                    return;

                FormPost form = new FormPost();
                form.Task = task;
                form.ShowDialog(this);
                form.Dispose();
                UpdateGrid();
            }
            if (e.ColumnIndex == 5)
            {
                FormDelete form = new FormDelete();
                form.Task = task;
                DialogResult dr = form.ShowDialog(this);
                form.Dispose();
                // FormDelete returns OK only after a committed delete, so the grid reloads only
                // then.
                if (dr != DialogResult.OK)
                    return;
                UpdateGrid();
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            OptionForm form = new OptionForm();
            form.TaskName = "新建任务";
            DialogResult dr = form.ShowDialog(this);
            form.Dispose();
            if (dr != DialogResult.OK)
                return;

            // The task is built only after OK and reaches the grid only if AddToDatabase succeeds.
            // The new row shows task.id as it stands after that call.
            GTask task = new GTask();
            task.name = form.TaskName;
            task.config = form.Option.ToXmlString();
            GxResult sr = task.AddToDatabase();

            if (!sr.Success)
            {
                MessageBox.Show(this, "新建采集任务失败\r\n" + sr.Message, "系统提示");
                return;
            }

            AddTaskToGrid(task);
        }

        /// <summary>
        /// 增加任务
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        int AddTaskToGrid(GTask task)
        {
            // Cells are filled by position, so the order must match the designer's column order:
            // ID, name, settings, collect, statistics, delete.
            int index = dataGridViewMain.Rows.Add();
            DataGridViewRow row = dataGridViewMain.Rows[index];

            row.Cells[0].Value = task.id.ToString();
            row.Cells[1].Value = task.name;
            row.Cells[2].Value = "设置";
            row.Cells[3].Value = "采集";
            if (task.PostNum == 0)
            {
                row.Cells[4].Value = "未采集";
            }
            else
            {
                // For example, a PostNum of 12 shows 采集了<12>篇文章.
                row.Cells[4].Value = "采集了<" + task.PostNum.ToString() + ">篇文章";
            }
            row.Cells[5].Value = "删除";
            row.Tag = task;

            return index;
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // CurrentCell is null when the grid has no rows or no cell is selected.
            if (dataGridViewMain.CurrentCell == null)
            {
                MessageBox.Show(this, "请先选择任务", "系统提示");
                return;
            }

            DataGridViewRow row = dataGridViewMain.Rows[dataGridViewMain.CurrentCell.RowIndex];
            GTask task = row.Tag as GTask;

            // 复制任务
            GTask newTask = new GTask();
            // Only name and config are carried over to the copy, which is saved as a new task.
            newTask.name = task.name;
            newTask.config = task.config;
            GxResult sr = newTask.AddToDatabase();

            if (!sr.Success)
            {
                MessageBox.Show(this, "复制采集任务失败\r\n" + sr.Message, "系统提示");
                return;
            }

            AddTaskToGrid(newTask);
        }

        private void linkLabelMain_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Tools.VisitURL("http://www.gather-home.example/?page_id=6862");
        }
    }
}
