/*
 * Lists the gathering records of one task in a grid and deletes the rows the user ticks inside one
 * MySQL transaction, removing the site's post and its category links, the gathering record, or
 * both. The Task property must be set before the form loads, because loading reads records by its
 * id. Each row keeps its GGatherRecord in Tag, and the delete and link-click handlers read it back
 * from there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace WP.GatherExpert
{
    public class FormPost : System.Windows.Forms.Form
    {
        #region 界面生成程序自动生成的代码
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView dataGridViewMain;
        private DataGridViewTextBoxColumn ColumnID;
		private DataGridViewCheckBoxColumn ColumnSelect;
		private DataGridViewLinkColumn ColumnTitle;
		private DataGridViewLinkColumn ColumnURL;
        private System.Windows.Forms.CheckBox checkBoxRecord;
        private System.Windows.Forms.CheckBox checkBoxPost;
        private System.Windows.Forms.Button buttonApply;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPost));
			this.dataGridViewMain = new System.Windows.Forms.DataGridView();
			this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ColumnTitle = new System.Windows.Forms.DataGridViewLinkColumn();
			this.ColumnURL = new System.Windows.Forms.DataGridViewLinkColumn();
			this.checkBoxRecord = new System.Windows.Forms.CheckBox();
			this.checkBoxPost = new System.Windows.Forms.CheckBox();
			this.buttonApply = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMain)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewMain
			// 
			this.dataGridViewMain.AllowUserToAddRows = false;
			this.dataGridViewMain.AllowUserToDeleteRows = false;
			this.dataGridViewMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnSelect,
            this.ColumnTitle,
            this.ColumnURL});
			this.dataGridViewMain.Location = new System.Drawing.Point(12, 12);
			this.dataGridViewMain.Name = "dataGridViewMain";
			this.dataGridViewMain.RowTemplate.Height = 23;
			this.dataGridViewMain.Size = new System.Drawing.Size(896, 462);
			this.dataGridViewMain.TabIndex = 0;
			this.dataGridViewMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMain_CellContentClick);
			// 
			// ColumnID
			// 
			this.ColumnID.HeaderText = "ID";
			this.ColumnID.Name = "ColumnID";
			this.ColumnID.ReadOnly = true;
			this.ColumnID.Width = 80;
			// 
			// ColumnSelect
			// 
			this.ColumnSelect.HeaderText = "选择";
			this.ColumnSelect.Name = "ColumnSelect";
			this.ColumnSelect.Width = 60;
			// 
			// ColumnTitle
			// 
			this.ColumnTitle.HeaderText = "标题";
			this.ColumnTitle.Name = "ColumnTitle";
			this.ColumnTitle.ReadOnly = true;
			this.ColumnTitle.Width = 300;
			// 
			// ColumnURL
			// 
			this.ColumnURL.HeaderText = "来源网址";
			this.ColumnURL.Name = "ColumnURL";
			this.ColumnURL.ReadOnly = true;
			this.ColumnURL.Width = 350;
			// 
			// checkBoxRecord
			// 
			this.checkBoxRecord.AutoSize = true;
			this.checkBoxRecord.Location = new System.Drawing.Point(108, 490);
			this.checkBoxRecord.Name = "checkBoxRecord";
			this.checkBoxRecord.Size = new System.Drawing.Size(96, 16);
			this.checkBoxRecord.TabIndex = 3;
			this.checkBoxRecord.Text = "删除采集记录";
			this.checkBoxRecord.UseVisualStyleBackColor = true;
			// 
			// checkBoxPost
			// 
			this.checkBoxPost.AutoSize = true;
			this.checkBoxPost.Location = new System.Drawing.Point(15, 490);
			this.checkBoxPost.Name = "checkBoxPost";
			this.checkBoxPost.Size = new System.Drawing.Size(72, 16);
			this.checkBoxPost.TabIndex = 2;
			this.checkBoxPost.Text = "删除文章";
			this.checkBoxPost.UseVisualStyleBackColor = true;
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(231, 486);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 4;
			this.buttonApply.Text = "执行";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// FormPost
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(920, 527);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.checkBoxRecord);
			this.Controls.Add(this.checkBoxPost);
			this.Controls.Add(this.dataGridViewMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPost";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "文章列表";
			this.Load += new System.EventHandler(this.FormPost_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMain)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion

		public FormPost()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Supplies the id passed to GGatherRecord.GetAllRecord.
		/// </summary>
		private GTask _Task;
		public GTask Task
		{
			get { return _Task; }
			set { _Task = value; }
		}

		private void UpdateGrid()
		{
            this.dataGridViewMain.Rows.Clear();
			List<GGatherRecord> list = GGatherRecord.GetAllRecord(_Task.id);
			foreach (GGatherRecord gr in list)
			{
				AddRecordToGrid(gr);
			}
		}

		/// <summary>
		/// The select cell starts as false, so the bool casts in CountCheck and DoDelete never see
		/// null.
		/// </summary>
		private void AddRecordToGrid(GGatherRecord gr)
		{
			int nRow = this.dataGridViewMain.Rows.Add();
			DataGridViewRow row = this.dataGridViewMain.Rows[nRow];
			row.Cells[0].Value = gr.id.ToString();
			row.Cells[1].Value = false;
			row.Cells[2].Value = gr.title;
			row.Cells[3].Value = gr.url;
			row.Tag = gr;
		}

		private void FormPost_Load(object sender, EventArgs e)
		{
			UpdateGrid();
		}

		private int CountCheck()
		{
			int nCount = 0;
			foreach (DataGridViewRow row in this.dataGridViewMain.Rows)
			{
				bool bValue = (bool)(row.Cells[1].Value);
				if (bValue)
					nCount++;
			}
			return nCount;
		}

		/// <summary>
		/// Every ticked row is processed in one transaction, and an exception rolls back all
		/// deletions and returns a failed result carrying the message. Category links are removed
		/// before the post row, and records are matched by post_id.
		/// </summary>
		public GxResult DoDelete()
		{
			GxResult result = new GxResult(false, "未知错误");
			using (MySqlTransaction trans = GlobalInstance.Site.Connection.BeginTransaction())
			{
				try
				{
					string sql = "";
					foreach (DataGridViewRow row in this.dataGridViewMain.Rows)
					{
						bool bValue = (bool)(row.Cells[1].Value);
						if (!bValue)
						{
							continue;
						}
						GGatherRecord gr = row.Tag as GGatherRecord;
						MySqlCommand cmd = null;
						if (checkBoxPost.Checked)
						{
							sql = "delete from " + GlobalInstance.Site.GetTableName("term_relationships") + " where object_id=" + gr.post_id.ToString();
							cmd = new MySqlCommand(sql, GlobalInstance.Site.Connection, trans);
							cmd.ExecuteNonQuery();

							sql = "delete from " + GlobalInstance.Site.GetTableName("posts") + " where ID=" + gr.post_id.ToString();
							cmd = new MySqlCommand(sql, GlobalInstance.Site.Connection, trans);
							cmd.ExecuteNonQuery();
						}
						if (checkBoxRecord.Checked)
						{
							sql = "delete from " + GlobalInstance.Site.GetTableName("gather_expert_record") + " where post_id=" + gr.post_id.ToString();
							cmd = new MySqlCommand(sql, GlobalInstance.Site.Connection, trans);
							cmd.ExecuteNonQuery();
						}
					}
					trans.Commit();
					result.Success = true;
					return result;
				}
				catch (Exception err)
				{
					trans.Rollback();
					result.Message = "执行过程中发生异常" + err.Message;
					return result;
				}
			}
		}

		/// <summary>
		/// If posts are to be deleted, record deletion is switched on too: with post ticked and
		/// record unticked, both end up deleted, while neither ticked stops with a prompt.
		/// </summary>
		private void buttonApply_Click(object sender, EventArgs e)
		{
			if (!checkBoxRecord.Checked)
			{
				checkBoxRecord.Checked = checkBoxPost.Checked;
			}
			if (!checkBoxPost.Checked && !checkBoxRecord.Checked)
			{
				MessageBox.Show(this, "请选择删除内容", "系统提示");
				return;
			}

			if (CountCheck() == 0)
			{
				MessageBox.Show(this, "请选择删除的文章", "系统提示");
				return;
			}
			if (MessageBox.Show(this, "是否确定删除选中内容，删除后不可恢复", "系统提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			GxResult result = DoDelete();
			if (!result.Success)
			{
				MessageBox.Show(this, "删除失败\r\n" + result.Message, "系统提示");
				return;
			}
			// After a successful delete the grid is rebuilt from the database, so the deleted
			// records disappear.
			UpdateGrid();
		}

		private void dataGridViewMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// A click on the header row has index -1 and is ignored.
			if (e.RowIndex < 0)
				return;

			DataGridViewRow row = dataGridViewMain.Rows[e.RowIndex];
			GGatherRecord rec = row.Tag as GGatherRecord;
			// The title column opens the published post at siteurl plus '/?p=' and the post ID;
			// the source column opens the gathered address.
			if (e.ColumnIndex == 2)
			{
				string url = GlobalInstance.Site.siteurl + "/?p=" + rec.post_id.ToString();
				Tools.VisitURL(url);
			}
			else if (e.ColumnIndex == 3)
			{
				Tools.VisitURL(rec.url);
			}
		}


    
	}
}
