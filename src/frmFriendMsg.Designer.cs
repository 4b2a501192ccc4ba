namespace WebQQ
{
    partial class frmFriendMsg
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
            // frmFriendMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 383);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.flpRecord);
            this.Name = "frmFriendMsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "聊天";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFriendMsg_FormClosing);
            this.Load += new System.EventHandler(this.frmFriendMsg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.FlowLayoutPanel flpRecord;
        private System.Windows.Forms.TextBox txtSend;
        private System.Windows.Forms.Button btnSend;
    }
}
