namespace WebQQ
{
    partial class frmGroupMsg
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
            this.flpRecord = new System.Windows.Forms.FlowLayoutPanel();
            this.txtSend = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.lvwGroupMemberList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // flpRecord
            // 
            this.flpRecord.AutoScroll = true;
            this.flpRecord.BackColor = System.Drawing.SystemColors.Window;
            this.flpRecord.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flpRecord.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpRecord.Location = new System.Drawing.Point(12, 12);
            this.flpRecord.Name = "flpRecord";
            this.flpRecord.Size = new System.Drawing.Size(400, 260);
            this.flpRecord.TabIndex = 0;
            this.flpRecord.WrapContents = false;
            // 
            // txtSend
            // 
            this.txtSend.Location = new System.Drawing.Point(12, 280);
            this.txtSend.Multiline = true;
            this.txtSend.Name = "txtSend";
            this.txtSend.Size = new System.Drawing.Size(400, 60);
            this.txtSend.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(337, 346);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 25);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lvwGroupMemberList
            // 
            this.lvwGroupMemberList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvwGroupMemberList.FullRowSelect = true;
            this.lvwGroupMemberList.GridLines = true;
            this.lvwGroupMemberList.Location = new System.Drawing.Point(418, 12);
            this.lvwGroupMemberList.Name = "lvwGroupMemberList";
            this.lvwGroupMemberList.Size = new System.Drawing.Size(230, 359);
            this.lvwGroupMemberList.TabIndex = 3;
            this.lvwGroupMemberList.UseCompatibleStateImageBehavior = false;
            this.lvwGroupMemberList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编号";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "昵称";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "QQ";
            this.columnHeader3.Width = 80;
            // 
            // frmGroupMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 383);
            this.Controls.Add(this.lvwGroupMemberList);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.flpRecord);
            this.Name = "frmGroupMsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "群聊天";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGroupMsg_FormClosing);
            this.Load += new System.EventHandler(this.frmGroupMsg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.FlowLayoutPanel flpRecord;
        private System.Windows.Forms.TextBox txtSend;
        private System.Windows.Forms.Button btnSend;
        public System.Windows.Forms.ListView lvwGroupMemberList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}
