/*
 * Shows one system message and lets the user answer friend requests. InitInfo must run before the
 * button is clicked, because btnReply_Click reads the stored message.
 */
using System;
using System.Windows.Forms;
using yiwoSDK;

namespace WebQQ
{
    public partial class frmSysMsg : Form
    {
        private SystemMsgData SysMsg;

        public frmSysMsg()
        {
            InitializeComponent();
        }

        public void InitInfo(SystemMsgData msg)
        {
            SysMsg = msg;
            labType.Text = "类型：" + (msg.type == "verify_required" ? "好友请求" : msg.type);
            labAccount.Text = "QQ号码：" + msg.account;
            labMsg.Text = "附加消息：" + msg.msg;
            // The index is the flag minus 1, and the reply adds 1 back, so a flag of 2 selects the
            // second item and sends 2. A flag above 3 makes the setter throw, since the list holds
            // three items.
            cboAddFriendFlag.SelectedIndex = config.AddFriendFlag - 1;
            txtAddFriendDis.Text = config.AddFriendDis;
            // Other types stay read-only and show their raw type string.
            btnReply.Enabled = msg.type == "verify_required";
        }

        private void btnReply_Click(object sender, EventArgs e)
        {
            Shared.WebQQClient.FriendRequest(SysMsg.account, cboAddFriendFlag.SelectedIndex + 1, txtAddFriendDis.Text);
            this.Close();
        }
    }
}
