namespace WP.GatherExpert
{
    partial class OptionForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelUser = new System.Windows.Forms.Label();
            this.comboBoxUser = new System.Windows.Forms.ComboBox();
            this.labelCatalog = new System.Windows.Forms.Label();
            this.comboBoxCatalog = new System.Windows.Forms.ComboBox();
            this.labelEncoding = new System.Windows.Forms.Label();
            this.comboBoxEncoding = new System.Windows.Forms.ComboBox();
            this.labelStartUrl = new System.Windows.Forms.Label();
            this.textBoxStartUrl = new System.Windows.Forms.TextBox();
            this.labelPageUrl = new System.Windows.Forms.Label();
            this.textBoxPageUrl = new System.Windows.Forms.TextBox();
            this.labelPostUrl = new System.Windows.Forms.Label();
            this.textBoxPostUrl = new System.Windows.Forms.TextBox();
            this.labelTitleHead = new System.Windows.Forms.Label();
            this.textBoxTitleHead = new System.Windows.Forms.TextBox();
            this.labelTitleEnd = new System.Windows.Forms.Label();
            this.textBoxTitleEnd = new System.Windows.Forms.TextBox();
            this.labelPostHead = new System.Windows.Forms.Label();
            this.textBoxPostHead = new System.Windows.Forms.TextBox();
            this.labelPostEnd = new System.Windows.Forms.Label();
            this.textBoxPostEnd = new System.Windows.Forms.TextBox();
            this.labelTitleDelete = new System.Windows.Forms.Label();
            this.textBoxTitleDelete = new System.Windows.Forms.TextBox();
            this.labelPostDelete = new System.Windows.Forms.Label();
            this.textBoxPostDelete = new System.Windows.Forms.TextBox();
            this.checkBoxZZ = new System.Windows.Forms.CheckBox();
            this.checkBoxHead = new System.Windows.Forms.CheckBox();
            this.labelZZ = new System.Windows.Forms.Label();
            this.textBoxZZ = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 16);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(65, 12);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "任务名称";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(110, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(460, 21);
            this.textBoxName.TabIndex = 1;
            // 
            // labelUser
            // 
            this.labelUser.AutoSize = true;
            this.labelUser.Location = new System.Drawing.Point(12, 44);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(65, 12);
            this.labelUser.TabIndex = 2;
            this.labelUser.Text = "作者";
            // 
            // comboBoxUser
            // 
            this.comboBoxUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUser.FormattingEnabled = true;
            this.comboBoxUser.Location = new System.Drawing.Point(110, 40);
            this.comboBoxUser.Name = "comboBoxUser";
            this.comboBoxUser.Size = new System.Drawing.Size(460, 20);
            this.comboBoxUser.TabIndex = 3;
            // 
            // labelCatalog
            // 
            this.labelCatalog.AutoSize = true;
            this.labelCatalog.Location = new System.Drawing.Point(12, 72);
            this.labelCatalog.Name = "labelCatalog";
            this.labelCatalog.Size = new System.Drawing.Size(65, 12);
            this.labelCatalog.TabIndex = 4;
            this.labelCatalog.Text = "分类";
            // 
            // comboBoxCatalog
            // 
            this.comboBoxCatalog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCatalog.FormattingEnabled = true;
            this.comboBoxCatalog.Location = new System.Drawing.Point(110, 68);
            this.comboBoxCatalog.Name = "comboBoxCatalog";
            this.comboBoxCatalog.Size = new System.Drawing.Size(460, 20);
            this.comboBoxCatalog.TabIndex = 5;
            // 
            // labelEncoding
            // 
            this.labelEncoding.AutoSize = true;
            this.labelEncoding.Location = new System.Drawing.Point(12, 100);
            this.labelEncoding.Name = "labelEncoding";
            this.labelEncoding.Size = new System.Drawing.Size(65, 12);
            this.labelEncoding.TabIndex = 6;
            this.labelEncoding.Text = "网页编码";
            // 
            // comboBoxEncoding
            // 
            this.comboBoxEncoding.FormattingEnabled = true;
            this.comboBoxEncoding.Items.AddRange(new object[] {
            "gb2312",
            "UTF8"});
            this.comboBoxEncoding.Location = new System.Drawing.Point(110, 96);
            this.comboBoxEncoding.Name = "comboBoxEncoding";
            this.comboBoxEncoding.Size = new System.Drawing.Size(460, 20);
            this.comboBoxEncoding.TabIndex = 7;
            // 
            // labelStartUrl
            // 
            this.labelStartUrl.AutoSize = true;
            this.labelStartUrl.Location = new System.Drawing.Point(12, 128);
            this.labelStartUrl.Name = "labelStartUrl";
            this.labelStartUrl.Size = new System.Drawing.Size(65, 12);
            this.labelStartUrl.TabIndex = 8;
            this.labelStartUrl.Text = "入口网址";
            // 
            // textBoxStartUrl
            // 
            this.textBoxStartUrl.AcceptsReturn = true;
            this.textBoxStartUrl.Multiline = true;
            this.textBoxStartUrl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxStartUrl.Location = new System.Drawing.Point(110, 124);
            this.textBoxStartUrl.Name = "textBoxStartUrl";
            this.textBoxStartUrl.Size = new System.Drawing.Size(460, 60);
            this.textBoxStartUrl.TabIndex = 9;
            // 
            // labelPageUrl
            // 
            this.labelPageUrl.AutoSize = true;
            this.labelPageUrl.Location = new System.Drawing.Point(12, 195);
            this.labelPageUrl.Name = "labelPageUrl";
            this.labelPageUrl.Size = new System.Drawing.Size(65, 12);
            this.labelPageUrl.TabIndex = 10;
            this.labelPageUrl.Text = "列表页网址";
            // 
            // textBoxPageUrl
            // 
            this.textBoxPageUrl.AcceptsReturn = true;
            this.textBoxPageUrl.Multiline = true;
            this.textBoxPageUrl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxPageUrl.Location = new System.Drawing.Point(110, 191);
            this.textBoxPageUrl.Name = "textBoxPageUrl";
            this.textBoxPageUrl.Size = new System.Drawing.Size(460, 60);
            this.textBoxPageUrl.TabIndex = 11;
            // 
            // labelPostUrl
            // 
            this.labelPostUrl.AutoSize = true;
            this.labelPostUrl.Location = new System.Drawing.Point(12, 262);
            this.labelPostUrl.Name = "labelPostUrl";
            this.labelPostUrl.Size = new System.Drawing.Size(65, 12);
            this.labelPostUrl.TabIndex = 12;
            this.labelPostUrl.Text = "文章页网址";
            // 
            // textBoxPostUrl
            // 
            this.textBoxPostUrl.AcceptsReturn = true;
            this.textBoxPostUrl.Multiline = true;
            this.textBoxPostUrl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxPostUrl.Location = new System.Drawing.Point(110, 258);
            this.textBoxPostUrl.Name = "textBoxPostUrl";
            this.textBoxPostUrl.Size = new System.Drawing.Size(460, 60);
            this.textBoxPostUrl.TabIndex = 13;
            // 
            // labelTitleHead
            // 
            this.labelTitleHead.AutoSize = true;
            this.labelTitleHead.Location = new System.Drawing.Point(12, 329);
            this.labelTitleHead.Name = "labelTitleHead";
            this.labelTitleHead.Size = new System.Drawing.Size(65, 12);
            this.labelTitleHead.TabIndex = 14;
            this.labelTitleHead.Text = "标题开始";
            // 
            // textBoxTitleHead
            // 
            this.textBoxTitleHead.Location = new System.Drawing.Point(110, 325);
            this.textBoxTitleHead.Name = "textBoxTitleHead";
            this.textBoxTitleHead.Size = new System.Drawing.Size(460, 21);
            this.textBoxTitleHead.TabIndex = 15;
            // 
            // labelTitleEnd
            // 
            this.labelTitleEnd.AutoSize = true;
            this.labelTitleEnd.Location = new System.Drawing.Point(12, 357);
            this.labelTitleEnd.Name = "labelTitleEnd";
            this.labelTitleEnd.Size = new System.Drawing.Size(65, 12);
            this.labelTitleEnd.TabIndex = 16;
            this.labelTitleEnd.Text = "标题结束";
            // 
            // textBoxTitleEnd
            // 
            this.textBoxTitleEnd.Location = new System.Drawing.Point(110, 353);
            this.textBoxTitleEnd.Name = "textBoxTitleEnd";
            this.textBoxTitleEnd.Size = new System.Drawing.Size(460, 21);
            this.textBoxTitleEnd.TabIndex = 17;
            // 
            // labelPostHead
            // 
            this.labelPostHead.AutoSize = true;
            this.labelPostHead.Location = new System.Drawing.Point(12, 385);
            this.labelPostHead.Name = "labelPostHead";
            this.labelPostHead.Size = new System.Drawing.Size(65, 12);
            this.labelPostHead.TabIndex = 18;
            this.labelPostHead.Text = "正文开始";
            // 
            // textBoxPostHead
            // 
            this.textBoxPostHead.Location = new System.Drawing.Point(110, 381);
            this.textBoxPostHead.Name = "textBoxPostHead";
            this.textBoxPostHead.Size = new System.Drawing.Size(460, 21);
            this.textBoxPostHead.TabIndex = 19;
            // 
            // labelPostEnd
            // 
            this.labelPostEnd.AutoSize = true;
            this.labelPostEnd.Location = new System.Drawing.Point(12, 413);
            this.labelPostEnd.Name = "labelPostEnd";
            this.labelPostEnd.Size = new System.Drawing.Size(65, 12);
            this.labelPostEnd.TabIndex = 20;
            this.labelPostEnd.Text = "正文结束";
            // 
            // textBoxPostEnd
            // 
            this.textBoxPostEnd.Location = new System.Drawing.Point(110, 409);
            this.textBoxPostEnd.Name = "textBoxPostEnd";
            this.textBoxPostEnd.Size = new System.Drawing.Size(460, 21);
            this.textBoxPostEnd.TabIndex = 21;
            // 
            // labelTitleDelete
            // 
            this.labelTitleDelete.AutoSize = true;
            this.labelTitleDelete.Location = new System.Drawing.Point(12, 441);
            this.labelTitleDelete.Name = "labelTitleDelete";
            this.labelTitleDelete.Size = new System.Drawing.Size(65, 12);
            this.labelTitleDelete.TabIndex = 22;
            this.labelTitleDelete.Text = "标题删除";
            // 
            // textBoxTitleDelete
            // 
            this.textBoxTitleDelete.AcceptsReturn = true;
            this.textBoxTitleDelete.Multiline = true;
            this.textBoxTitleDelete.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTitleDelete.Location = new System.Drawing.Point(110, 437);
            this.textBoxTitleDelete.Name = "textBoxTitleDelete";
            this.textBoxTitleDelete.Size = new System.Drawing.Size(460, 45);
            this.textBoxTitleDelete.TabIndex = 23;
            // 
            // labelPostDelete
            // 
            this.labelPostDelete.AutoSize = true;
            this.labelPostDelete.Location = new System.Drawing.Point(12, 493);
            this.labelPostDelete.Name = "labelPostDelete";
            this.labelPostDelete.Size = new System.Drawing.Size(65, 12);
            this.labelPostDelete.TabIndex = 24;
            this.labelPostDelete.Text = "正文删除";
            // 
            // textBoxPostDelete
            // 
            this.textBoxPostDelete.AcceptsReturn = true;
            this.textBoxPostDelete.Multiline = true;
            this.textBoxPostDelete.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxPostDelete.Location = new System.Drawing.Point(110, 489);
            this.textBoxPostDelete.Name = "textBoxPostDelete";
            this.textBoxPostDelete.Size = new System.Drawing.Size(460, 45);
            this.textBoxPostDelete.TabIndex = 25;
            // 
            // checkBoxZZ
            // 
            this.checkBoxZZ.AutoSize = true;
            this.checkBoxZZ.Location = new System.Drawing.Point(110, 541);
            this.checkBoxZZ.Name = "checkBoxZZ";
            this.checkBoxZZ.Size = new System.Drawing.Size(120, 16);
            this.checkBoxZZ.TabIndex = 26;
            this.checkBoxZZ.Text = "添加转载说明";
            this.checkBoxZZ.UseVisualStyleBackColor = true;
            // 
            // checkBoxHead
            // 
            this.checkBoxHead.AutoSize = true;
            this.checkBoxHead.Location = new System.Drawing.Point(250, 541);
            this.checkBoxHead.Name = "checkBoxHead";
            this.checkBoxHead.Size = new System.Drawing.Size(120, 16);
            this.checkBoxHead.TabIndex = 27;
            this.checkBoxHead.Text = "转载说明放在正文前";
            this.checkBoxHead.UseVisualStyleBackColor = true;
            // 
            // labelZZ
            // 
            this.labelZZ.AutoSize = true;
            this.labelZZ.Location = new System.Drawing.Point(12, 569);
            this.labelZZ.Name = "labelZZ";
            this.labelZZ.Size = new System.Drawing.Size(65, 12);
            this.labelZZ.TabIndex = 28;
            this.labelZZ.Text = "转载说明";
            // 
            // textBoxZZ
            // 
            this.textBoxZZ.AcceptsReturn = true;
            this.textBoxZZ.Multiline = true;
            this.textBoxZZ.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxZZ.Location = new System.Drawing.Point(110, 565);
            this.textBoxZZ.Name = "textBoxZZ";
            this.textBoxZZ.Size = new System.Drawing.Size(460, 45);
            this.textBoxZZ.TabIndex = 29;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(110, 622);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 30;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(220, 622);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 31;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // OptionForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(590, 657);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.comboBoxUser);
            this.Controls.Add(this.labelCatalog);
            this.Controls.Add(this.comboBoxCatalog);
            this.Controls.Add(this.labelEncoding);
            this.Controls.Add(this.comboBoxEncoding);
            this.Controls.Add(this.labelStartUrl);
            this.Controls.Add(this.textBoxStartUrl);
            this.Controls.Add(this.labelPageUrl);
            this.Controls.Add(this.textBoxPageUrl);
            this.Controls.Add(this.labelPostUrl);
            this.Controls.Add(this.textBoxPostUrl);
            this.Controls.Add(this.labelTitleHead);
            this.Controls.Add(this.textBoxTitleHead);
            this.Controls.Add(this.labelTitleEnd);
            this.Controls.Add(this.textBoxTitleEnd);
            this.Controls.Add(this.labelPostHead);
            this.Controls.Add(this.textBoxPostHead);
            this.Controls.Add(this.labelPostEnd);
            this.Controls.Add(this.textBoxPostEnd);
            this.Controls.Add(this.labelTitleDelete);
            this.Controls.Add(this.textBoxTitleDelete);
            this.Controls.Add(this.labelPostDelete);
            this.Controls.Add(this.textBoxPostDelete);
            this.Controls.Add(this.checkBoxZZ);
            this.Controls.Add(this.checkBoxHead);
            this.Controls.Add(this.labelZZ);
            this.Controls.Add(this.textBoxZZ);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "采集任务设置";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.ComboBox comboBoxUser;
        private System.Windows.Forms.Label labelCatalog;
        private System.Windows.Forms.ComboBox comboBoxCatalog;
        private System.Windows.Forms.Label labelEncoding;
        private System.Windows.Forms.ComboBox comboBoxEncoding;
        private System.Windows.Forms.Label labelStartUrl;
        private System.Windows.Forms.TextBox textBoxStartUrl;
        private System.Windows.Forms.Label labelPageUrl;
        private System.Windows.Forms.TextBox textBoxPageUrl;
        private System.Windows.Forms.Label labelPostUrl;
        private System.Windows.Forms.TextBox textBoxPostUrl;
        private System.Windows.Forms.Label labelTitleHead;
        private System.Windows.Forms.TextBox textBoxTitleHead;
        private System.Windows.Forms.Label labelTitleEnd;
        private System.Windows.Forms.TextBox textBoxTitleEnd;
        private System.Windows.Forms.Label labelPostHead;
        private System.Windows.Forms.TextBox textBoxPostHead;
        private System.Windows.Forms.Label labelPostEnd;
        private System.Windows.Forms.TextBox textBoxPostEnd;
        private System.Windows.Forms.Label labelTitleDelete;
        private System.Windows.Forms.TextBox textBoxTitleDelete;
        private System.Windows.Forms.Label labelPostDelete;
        private System.Windows.Forms.TextBox textBoxPostDelete;
        private System.Windows.Forms.CheckBox checkBoxZZ;
        private System.Windows.Forms.CheckBox checkBoxHead;
        private System.Windows.Forms.Label labelZZ;
        private System.Windows.Forms.TextBox textBoxZZ;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
