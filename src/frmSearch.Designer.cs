namespace WebQQ
{
    partial class frmSearch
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtQQ = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.picHead = new System.Windows.Forms.PictureBox();
            this.labNick = new System.Windows.Forms.Label();
            this.labSign = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "QQ号码：";
            // 
            // txtQQ
            // 
            this.txtQQ.Location = new System.Drawing.Point(75, 16);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Size = new System.Drawing.Size(150, 21);
            this.txtQQ.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(235, 14);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 25);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查找";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // picHead
            // 
            this.picHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picHead.Location = new System.Drawing.Point(18, 52);
            this.picHead.Name = "picHead";
            this.picHead.Size = new System.Drawing.Size(58, 53);
            this.picHead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picHead.TabIndex = 3;
            this.picHead.TabStop = false;
            // 
            // labNick
            // 
            this.labNick.AutoSize = true;
            this.labNick.Location = new System.Drawing.Point(90, 56);
            this.labNick.Name = "labNick";
            this.labNick.Size = new System.Drawing.Size(220, 12);
            this.labNick.TabIndex = 4;
            // 
            // labSign
            // 
            this.labSign.AutoSize = true;
            this.labSign.Location = new System.Drawing.Point(90, 80);
            this.labSign.Name = "labSign";
            this.labSign.Size = new System.Drawing.Size(220, 24);
            this.labSign.TabIndex = 5;
            // 
            // frmSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 120);
            this.Controls.Add(this.labSign);
            this.Controls.Add(this.labNick);
            this.Controls.Add(this.picHead);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtQQ);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查找QQ用户";
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtQQ;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.PictureBox picHead;
        private System.Windows.Forms.Label labNick;
        private System.Windows.Forms.Label labSign;
    }
}
