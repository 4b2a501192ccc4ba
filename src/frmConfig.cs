/*
 * Displays the robot's settings and reply word list, copies control edits back into the static
 * config object, and saves them when the form is closed. InitConfig loads config, then fills the
 * controls while IsLoading is set. Setting_Changed then copies every control back at once and
 * flags the config as changed. The font and colour pickers write into config.Font and redraw the
 * sample label through ShowFont. Closing only hides the form, so the one instance can be shown
 * again and its word list and log keep receiving data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using yiwoSDK.CData;

namespace WebQQ
{
    public partial class frmConfig : Form
    {
        //正在把配置填入控件，不算修改
        private bool IsLoading = false;

        public frmConfig()
        {
            InitializeComponent();
        }

        //读取配置与词库并显示
        public void InitConfig()
        {
            config.Read();
            // ReadReply runs only while the list has no columns, so a later InitConfig call
            // reloads the settings but keeps the word list rows already shown.
            if (lvwWordsList.Columns.Count == 0)
                config.ReadReply(lvwWordsList);

            IsLoading = true;
            txtRobotName.Text = config.RobotName;
            txtFilterFriend.Text = config.FilterFriend;
            txtFilterGroup.Text = config.FilterGroup;
            chkAutoSay.Checked = config.IsAutoSay;
            chkRecordMsg.Checked = config.IsRecordMsg;
            numReplyDelay.Value = config.ReplyDelay;
            chkLearnFriend.Checked = config.IsLearnFriend;
            chkLearnGroup.Checked = config.IsLearnGroup;
            chkNoWordFriend.Checked = config.IsNoWordFriend;
            chkNoWordGroup.Checked = config.IsNoWordGroup;
            // Flags are stored 1-based and the combo indexes are 0-based, so flag 3 selects index
            // 2; Setting_Changed adds the 1 back.
            cboAddFriendFlag.SelectedIndex = config.AddFriendFlag - 1;
            txtAddFriendDis.Text = config.AddFriendDis;
            cboAddGroupFlag.SelectedIndex = config.AddGroupFlag - 1;
            txtAddGroupDis.Text = config.AddGroupDis;
            ShowFont();
            IsLoading = false;
        }

        private void ShowFont()
        {
            labFont.Font = Shared.ToFont(config.Font);
            labFont.ForeColor = Shared.ToColor(config.Font);
        }

        /// <summary>
        /// Shared by all setting controls: whichever one changed, every field is copied again, so
        /// config always mirrors the whole form.
        /// </summary>
        private void Setting_Changed(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            config.RobotName = txtRobotName.Text;
            config.FilterFriend = txtFilterFriend.Text;
            config.FilterGroup = txtFilterGroup.Text;
            config.IsAutoSay = chkAutoSay.Checked;
            config.IsRecordMsg = chkRecordMsg.Checked;
            // NumericUpDown.Value is a decimal; the cast drops any fraction.
            config.ReplyDelay = (int)numReplyDelay.Value;
            config.IsLearnFriend = chkLearnFriend.Checked;
            config.IsLearnGroup = chkLearnGroup.Checked;
            config.IsNoWordFriend = chkNoWordFriend.Checked;
            config.IsNoWordGroup = chkNoWordGroup.Checked;
            config.AddFriendFlag = cboAddFriendFlag.SelectedIndex + 1;
            config.AddFriendDis = txtAddFriendDis.Text;
            config.AddGroupFlag = cboAddGroupFlag.SelectedIndex + 1;
            config.AddGroupDis = txtAddGroupDis.Text;
            config.IsChangeConfig = true;
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            dlg.Font = labFont.Font;
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            config.Font.name = dlg.Font.Name;
            // The size is kept as a truncated whole number, so 10.5 becomes "10"; the style is
            // three bold, italic, underline flags, so bold alone gives "1,0,0".
            config.Font.size = ((int)dlg.Font.Size).ToString();
            config.Font.style = (dlg.Font.Bold ? "1" : "0") + "," + (dlg.Font.Italic ? "1" : "0") + "," + (dlg.Font.Underline ? "1" : "0");
            config.IsChangeConfig = true;
            ShowFont();
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = labFont.ForeColor;
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            // Stored as six hex digits in R, G, B order, for example red 255, green 0, blue 128
            // gives "FF0080".
            config.Font.color = dlg.Color.R.ToString("X2") + dlg.Color.G.ToString("X2") + dlg.Color.B.ToString("X2");
            config.IsChangeConfig = true;
            ShowFont();
        }

        private void btnSort_Click(object sender, EventArgs e)
        {
            AutoWords.SortByKeys();
            config.IsChangeWord = true;
            // The word list view is what gets written to the reply file, so it is saved right
            // after sorting.
            config.SaveReply(lvwWordsList);
        }

        //学习到的问答加入词库并保存
        public void AddWord(string keyword, string reply)
        {
            // The first column is a 1-based row number: with 3 rows present the new row is
            // numbered "4".
            lvwWordsList.Items.Add(new ListViewItem(new string[] { (lvwWordsList.Items.Count + 1).ToString(), keyword, reply }));
            config.IsChangeWord = true;
            config.SaveReply(lvwWordsList);
        }

        public void RecordMsg(string type, string msg)
        {
            // Each entry is one line prefixed with the local time, appended so the earlier log
            // stays in the box.
            txtMsgRecord.AppendText(DateTime.Now.ToString() + " " + type + "：" + msg + "\r\n");
        }

        public void InitQQInfo(string card, Image head)
        {
            // The card text is parsed as JSON and its fields are read by key for the info label.
            json j = new json(card);
            picHead.Image = head;
            labQQInfo.Text = "QQ号码：" + j.GetValue("qq") + "\r\n昵称：" + j.GetValue("nick") + "\r\n签名：" + j.GetValue("lnick") +
                "\r\n性别：" + j.GetValue("gender") + "\r\n城市：" + j.GetValue("city");
        }

        //关闭只是隐藏，并保存修改过的配置
        private void frmConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the form and its controls alive for AddWord and RecordMsg. The
            // config file is written only when something was flagged, the flag is then cleared,
            // and the word list is saved on every close.
            e.Cancel = true;
            this.Hide();
            if (config.IsChangeConfig)
                config.Save();
            config.IsChangeConfig = false;
            config.SaveReply(lvwWordsList);
        }
    }
}
