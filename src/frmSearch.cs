/*
 * Looks up a typed QQ number by fetching its card. When the card's retcode is "0", it shows the
 * nickname, signature and head image; otherwise it reports that the user was not found.
 */
using System;
using System.Windows.Forms;
using yiwoSDK.CData;

namespace WebQQ
{
    public partial class frmSearch : Form
    {
        public frmSearch()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Trimming makes input of spaces alone count as empty.
            string qq = txtQQ.Text.Trim();
            if (qq.Length == 0)
            {
                MessageBox.Show("请输入要查找的QQ号码！");
                return;
            }
            json jsonCard = new json(Shared.WebQQClient.GetPersionCard(qq));
            if (jsonCard.GetValue("retcode") != "0")
            {
                MessageBox.Show("没有找到QQ号码为" + qq + "的用户！");
                return;
            }
            labNick.Text = "昵称：" + jsonCard.GetValue("nick");
            // The signature comes from a separate client call, not from jsonCard.
            labSign.Text = "签名：" + Shared.WebQQClient.GetSign(qq);
            picHead.Image = Shared.WebQQClient.GetQQHeadImage(qq);
        }
    }
}
