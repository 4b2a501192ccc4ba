/*
 * A group chat window. Its public fields must be set before use: name titles it on load, code
 * picks the member list to fetch, and gid with code address sent messages. InitGroupMemberQQnumber
 * must run after LoadGroupMemberList, because it resolves numbers from the uin column that load
 * writes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using yiwoSDK;
using yiwoSDK.CData;

namespace WebQQ
{
    public partial class frmGroupMsg : Form
    {
        public string name = "";
        public string gid = "";
        public string code = "";

        public frmGroupMsg()
        {
            InitializeComponent();
        }

        private void frmGroupMsg_Load(object sender, EventArgs e)
        {
            this.Text = name + " 群聊天";
        }

        //群成员：0编号 1昵称 2QQ号码(由InitGroupMemberQQnumber补上) 3uin
        public void LoadGroupMemberList()
        {
            json jsonMembers = new json("");
            jsonMembers.SetData(Shared.WebQQClient.GetGroupMemberList(code));
            for (int i = 0; !jsonMembers.isEnd(); i++, jsonMembers.MoveNext())
            {
                // The shown number is the loop index plus one, so the first member gets 1.
                string[] strNo = { (i + 1).ToString(), jsonMembers.GetValue("minfo.nick"), "", jsonMembers.GetValue("minfo.uin") };
                lvwGroupMemberList.Items.Add(new ListViewItem(strNo));
            }
        }

        public void InitGroupMemberQQnumber()
        {
            foreach (ListViewItem item in lvwGroupMemberList.Items)
            {
                // Only empty cells trigger a request, so a repeated call skips members that are
                // already resolved.
                if (item.SubItems[2].Text.Length == 0)
                    item.SubItems[2].Text = Shared.WebQQClient.GetQQnumber(item.SubItems[3].Text);
            }
        }

        public void AddRecRtx(string nick, string text, CFont font, Image image)
        {
            Shared.AddRecRtx(flpRecord, nick, text, font, image);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtSend.Text.Length == 0)
                return;
            // The server gets the text after Shared.ToMsgText, while the local echo shows it as
            // typed.
            Shared.WebQQClient.SendMsgToGroup(gid, code, Shared.ToMsgText(txtSend.Text), "", config.Font.name, config.Font.size, config.Font.color, config.Font.style);
            AddRecRtx(Shared.MyNick, txtSend.Text, config.Font, null);
            txtSend.Clear();
        }

        //关闭只是隐藏，Shared会再次显示同一个窗口
        private void frmGroupMsg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps this instance, with its member list and chat record, alive for
            // reuse.
            e.Cancel = true;
            this.Hide();
        }
    }
}
