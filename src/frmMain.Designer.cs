namespace WebQQ
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.labNick = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lvwFriendList = new System.Windows.Forms.ListView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lvwGroupList = new System.Windows.Forms.ListView();
            this.cboNewStatus = new System.Windows.Forms.ComboBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.picHead = new System.Windows.Forms.PictureBox();
            this.labMyNick = new System.Windows.Forms.Label();
            this.labMySign = new System.Windows.Forms.Label();
            this.btnConfig = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnOut = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).BeginInit();
            this.SuspendLayout();
            // 
            // labNick
            // 
            this.labNick.AutoSize = true;
            this.labNick.Location = new System.Drawing.Point(62, 269);
            this.labNick.Name = "labNick";
            this.labNick.Size = new System.Drawing.Size(0, 12);
            this.labNick.TabIndex = 17;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 99);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(280, 265);
            this.tabControl1.TabIndex = 21;
            this.tabControl1.Tag = "";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lvwFriendList);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(272, 239);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "我的好友";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lvwFriendList
            // 
            this.lvwFriendList.Location = new System.Drawing.Point(3, 3);
            this.lvwFriendList.Name = "lvwFriendList";
            this.lvwFriendList.Size = new System.Drawing.Size(263, 234);
            this.lvwFriendList.TabIndex = 13;
            this.lvwFriendList.UseCompatibleStateImageBehavior = false;
            this.lvwFriendList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwFriendList_MouseClick);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lvwGroupList);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(272, 239);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "我的群";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lvwGroupList
            // 
            this.lvwGroupList.Location = new System.Drawing.Point(3, 3);
            this.lvwGroupList.Name = "lvwGroupList";
            this.lvwGroupList.Size = new System.Drawing.Size(266, 234);
            this.lvwGroupList.TabIndex = 0;
            this.lvwGroupList.UseCompatibleStateImageBehavior = false;
            this.lvwGroupList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwGroupList_MouseClick);
            // 
            // cboNewStatus
            // 
            this.cboNewStatus.FormattingEnabled = true;
            this.cboNewStatus.Location = new System.Drawing.Point(87, 73);
            this.cboNewStatus.Name = "cboNewStatus";
            this.cboNewStatus.Size = new System.Drawing.Size(58, 20);
            this.cboNewStatus.TabIndex = 5;
            this.cboNewStatus.SelectedIndexChanged += new System.EventHandler(this.cboNewStatus_SelectedIndexChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel1.Location = new System.Drawing.Point(273, 2);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(29, 12);
            this.linkLabel1.TabIndex = 22;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "官网";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // picHead
            // 
            this.picHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picHead.Location = new System.Drawing.Point(19, 21);
            this.picHead.Name = "picHead";
            this.picHead.Size = new System.Drawing.Size(58, 53);
            this.picHead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picHead.TabIndex = 23;
            this.picHead.TabStop = false;
            // 
            // labMyNick
            // 
            this.labMyNick.AutoSize = true;
            this.labMyNick.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMyNick.Location = new System.Drawing.Point(83, 21);
            this.labMyNick.Name = "labMyNick";
            this.labMyNick.Size = new System.Drawing.Size(153, 19);
            this.labMyNick.TabIndex = 24;
            this.labMyNick.Text = "正在加载网名...";
            // 
            // labMySign
            // 
            this.labMySign.AutoSize = true;
            this.labMySign.Location = new System.Drawing.Point(85, 55);
            this.labMySign.Name = "labMySign";
            this.labMySign.Size = new System.Drawing.Size(119, 12);
            this.labMySign.TabIndex = 25;
            this.labMySign.Text = "正在获取个性签名...";
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(11, 366);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(82, 26);
            this.btnConfig.TabIndex = 26;
            this.btnConfig.Text = "设置";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(99, 367);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(95, 25);
            this.btnSearch.TabIndex = 27;
            this.btnSearch.Text = "查找";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnOut
            // 
            this.btnOut.Location = new System.Drawing.Point(200, 367);
            this.btnOut.Name = "btnOut";
            this.btnOut.Size = new System.Drawing.Size(93, 25);
            this.btnOut.TabIndex = 31;
            this.btnOut.Text = "导出";
            this.btnOut.UseVisualStyleBackColor = true;
            this.btnOut.Click += new System.EventHandler(this.btnOut_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 400);
            this.Controls.Add(this.btnOut);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.labMySign);
            this.Controls.Add(this.labMyNick);
            this.Controls.Add(this.picHead);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.cboNewStatus);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labNick);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新宇QQ机器人1.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labNick;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView lvwFriendList;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ListView lvwGroupList;
        private System.Windows.Forms.ComboBox cboNewStatus;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.PictureBox picHead;
        private System.Windows.Forms.Label labMyNick;
        private System.Windows.Forms.Label labMySign;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnOut;
    }
}
