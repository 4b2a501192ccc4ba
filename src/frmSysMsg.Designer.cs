namespace WebQQ
{
    partial class frmSysMsg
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
            this.labType = new System.Windows.Forms.Label();
            this.labAccount = new System.Windows.Forms.Label();
            this.labMsg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboAddFriendFlag = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAddFriendDis = new System.Windows.Forms.TextBox();
            this.btnReply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Location = new System.Drawing.Point(16, 16);
            this.labType.Name = "labType";
            this.labType.Size = new System.Drawing.Size(320, 12);
            this.labType.TabIndex = 0;
            // 
            // labAccount
            // 
            this.labAccount.AutoSize = true;
            this.labAccount.Location = new System.Drawing.Point(16, 40);
            this.labAccount.Name = "labAccount";
            this.labAccount.Size = new System.Drawing.Size(320, 12);
            this.labAccount.TabIndex = 1;
            // 
            // labMsg
            // 
            this.labMsg.AutoSize = true;
            this.labMsg.Location = new System.Drawing.Point(16, 64);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new System.Drawing.Size(320, 36);
            this.labMsg.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "处理方式：";
            // 
            // cboAddFriendFlag
            // 
            this.cboAddFriendFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAddFriendFlag.Items.AddRange(new object[] {
            "允许",
            "回答问题",
            "验证消息"});
            this.cboAddFriendFlag.Location = new System.Drawing.Point(90, 106);
            this.cboAddFriendFlag.Name = "cboAddFriendFlag";
            this.cboAddFriendFlag.Size = new System.Drawing.Size(150, 20);
            this.cboAddFriendFlag.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "验证说明：";
            // 
            // txtAddFriendDis
            // 
            this.txtAddFriendDis.Location = new System.Drawing.Point(90, 136);
            this.txtAddFriendDis.Name = "txtAddFriendDis";
            this.txtAddFriendDis.Size = new System.Drawing.Size(246, 21);
            this.txtAddFriendDis.TabIndex = 6;
            // 
            // btnReply
            // 
            this.btnReply.Location = new System.Drawing.Point(261, 168);
            this.btnReply.Name = "btnReply";
            this.btnReply.Size = new System.Drawing.Size(75, 25);
            this.btnReply.TabIndex = 7;
            this.btnReply.Text = "处理";
            this.btnReply.UseVisualStyleBackColor = true;
            this.btnReply.Click += new System.EventHandler(this.btnReply_Click);
            // 
            // frmSysMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 205);
            this.Controls.Add(this.btnReply);
            this.Controls.Add(this.txtAddFriendDis);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboAddFriendFlag);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labMsg);
            this.Controls.Add(this.labAccount);
            this.Controls.Add(this.labType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSysMsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统消息";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labType;
        private System.Windows.Forms.Label labAccount;
        private System.Windows.Forms.Label labMsg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboAddFriendFlag;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAddFriendDis;
        private System.Windows.Forms.Button btnReply;
    }
}
