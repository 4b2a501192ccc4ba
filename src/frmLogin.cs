/*
 * Login form that offers remembered QQ numbers, fills in the saved password for the chosen one,
 * and logs in through Shared.WebQQClient. Only after a successful login is the password remembered
 * and saved. The form then hides itself and hands over to the main form, whose info, friend list
 * and group list are loaded in that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WebQQ
{
    public partial class frmLogin : Form
    {
        //记住的QQ号码与密码
        private Dictionary<string, string> QQList;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            QQList = config.ReadUserdb();
            foreach (string qq in QQList.Keys)
                cboQQ.Items.Add(qq);
            if (cboQQ.Items.Count > 0)
                cboQQ.SelectedIndex = 0;
        }

        private void cboQQ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items come only from QQList keys, so a selected entry always has a stored password.
            txtPassword.Text = QQList[cboQQ.Text];
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string qq = cboQQ.Text.Trim();
            if (qq.Length == 0 || txtPassword.Text.Length == 0)
            {
                MessageBox.Show("请输入QQ号码和密码！");
                return;
            }
            // Any nonzero return code is a failure and is shown to the user; nothing is saved in
            // that case.
            int retcode = Shared.WebQQClient.Login(qq, txtPassword.Text, "在线");
            if (retcode != 0)
            {
                MessageBox.Show("登录失败，请检查QQ号码和密码，错误代码（" + retcode + ")");
                return;
            }
            // Indexing overwrites the entry for a number already known instead of adding a
            // duplicate.
            QQList[qq] = txtPassword.Text;
            config.SaveUserdb(QQList);

            this.Hide();
            Shared.fMain.Show();
            Shared.fMain.LoadInfo();
            Shared.fMain.LoadFriendList();
            Shared.fMain.LoadGroupList();
        }
    }
}
