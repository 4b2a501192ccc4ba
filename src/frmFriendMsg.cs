using System;
using System.Drawing;
using System.Windows.Forms;
using yiwoSDK;

namespace WebQQ
{
    public partial class frmFriendMsg : Form
    {
        public string uin = "";
        //临时消息所经的群，好友消息为空
        public string gid = "";
        public string nick = "";

        public frmFriendMsg()
        {
            InitializeComponent();
        }

        private void frmFriendMsg_Load(object sender, EventArgs e)
        {
            this.Text = "与 " + nick + " 聊天中";
        }

        public void AddRecRtx(string nick, string text, CFont font, Image image)
        {
            Shared.AddRecRtx(flpRecord, nick, text, font, image);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Empty input sends nothing and adds nothing to the record.
            if (txtSend.Text.Length == 0)
                return;
            string msg = Shared.ToMsgText(txtSend.Text);
            // A non-empty gid means the chat came in as a temporary message through a group, so
            // the reply has to go out through that group rather than as a friend message.
            if (gid.Length > 0)
                Shared.WebQQClient.SendMsgToGroupFriend(gid, uin, msg, "", config.Font.name, config.Font.size, config.Font.color, config.Font.style);
            else
                Shared.WebQQClient.SendMsgToFriend(uin, msg, "", config.Font.name, config.Font.size, config.Font.color, config.Font.style);
            // The record shows the text as typed, not the converted msg that was sent.
            AddRecRtx(Shared.MyNick, txtSend.Text, config.Font, null);
            txtSend.Clear();
        }

        //关闭只是隐藏，Shared会再次显示同一个窗口
        private void frmFriendMsg_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }
    }
}
