/*
 * Runs the main window of a web QQ robot client: it shows the signed-in account's head image, nick
 * and signature, fills the friend and group lists, and reacts to pushed messages. Messages arrive
 * through the client's RevMsg event; tmpMessage marshals each one onto the UI thread, and
 * ReceiveMessage then handles kicks and error codes, applies the configured number filters, and
 * either passes the message to AutoDo for an automatic reply or asks Shared to open a chat window.
 * The two list views double as lookup tables: sub-items past the visible headers hold the internal
 * ids that clicks and message routing read back by column index. LoadInfo, LoadFriendList and
 * LoadGroupList are public and are not called by this form's own handlers. The status combo box
 * index is kept in step with Shared.CurrStatusId.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using yiwoSDK;
using yiwoSDK.CData;
namespace WebQQ
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// These are taken from Shared when the form is constructed, so this form works on the same
        /// client, encoder and HTTP helper instances as the rest of the program.
        /// </summary>
        public CWebQQ WebQQClient = Shared.WebQQClient;
        public CEncode Encoder = Shared.Encoder;
        public CHttpWeb HttpHelper = Shared.Http;
        /// <summary>
        /// Both flags are set true only after a list loads with retcode "0" and stay false
        /// otherwise.
        /// </summary>
        public bool IsLoadFriendOK = false;
        public bool IsLoadGroupOK = false;

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Because the subscription happens in Load, pushed messages reach this form only after
            // it has loaded.
            WebQQClient.RevMsg += new CWebQQ.DMsg(tmpMessage);


            config.FormConfig.InitConfig();
        }

        public void LoadInfo()
        {
            // The array index is the status id stored in Shared.CurrStatusId, so index 5, "离线", is
            // the offline id that cboNewStatus_SelectedIndexChanged checks.
            string[] s = { "在线", "隐身", "忙碌", "Q我吧", "请勿打扰", "离线" };

            for (int i = 0; i < s.Length; i++)
            {
                cboNewStatus.Items.Add(s[i]);
            }
            // This raises SelectedIndexChanged, but the new index equals Shared.CurrStatusId, so
            // the handler does nothing.
            this.cboNewStatus.SelectedIndex = Shared.CurrStatusId;

            picHead.Image = WebQQClient.GetQQHeadImage(WebQQClient.GetMyQQ());

            // The person card is fetched once and reused: it is parsed here for the nick and
            // signature, and the raw text is passed to the config form below.
            json jsonCard = new json("");
            string strUserInfo = WebQQClient.GetPersionCard(WebQQClient.GetMyQQ());
            jsonCard.SetData(strUserInfo);

            labMyNick.Text = Shared.MyNick = jsonCard.GetValue("nick");
            // GetSign is evaluated before GetValue runs, so its request is made even when the card
            // holds "lnick"; its result is passed as the second argument.
            labMySign.Text = Shared.MySign = jsonCard.GetValue("lnick", WebQQClient.GetSign(WebQQClient.GetMyQQ()));

            config.FormConfig.InitQQInfo(strUserInfo, picHead.Image);

        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// This runs on whatever thread raises RevMsg. Invoke blocks that thread until
        /// ReceiveMessage finishes on the UI thread, so a MessageBox shown there also holds up the
        /// caller.
        /// </summary>
        private void tmpMessage(string MyQQ, int retcode, string poll_type, object  MsgObject, string MsgString)
        {
            CWebQQ.DMsg wQQMsg = new CWebQQ.DMsg(ReceiveMessage);
            this.Invoke(wQQMsg, new object[] { MyQQ, retcode, poll_type, MsgObject, MsgString });

        }

        private void ReceiveMessage(string MyQQ, int retcode, string poll_type,object MsgObject,string MsgString)
        {
            string strFromQQ = "";

            // The kick check comes before the retcode checks, so a kick is handled whatever code
            // comes with it.
            if (poll_type == "kick_message")
            {
                picHead.Image = Shared.WhiteAndBlack(picHead.Image);
                cboNewStatus.Text = "离线";
                MessageBox.Show("您的账号在另一地点登录，您已被迫下线。");
                WebQQClient.Quit();
            }
            else if (retcode == 102 || retcode == 116)
            {
                // Codes 102 and 116 return with no change of status; any other non-zero code falls
                // to the next branch and ends the session.
                return;
            }
            else if (retcode != 0)
            {
                picHead.Image = Shared.WhiteAndBlack(picHead.Image);
                cboNewStatus.Text = "离线";
                MessageBox.Show("您的账号已经掉线，错误代码（" + retcode + ")");
                WebQQClient.Quit();
            }
            else   ///retcode==0 是正常接受到消息
            {
                if (poll_type == "message")
                {
                    FriendMsgData jsonFriendMsg = (FriendMsgData)MsgObject;
                    // Column 3 is the hidden uin sub-item written by LoadFriendList.
                    strFromQQ = Shared.GetQQNumber(lvwFriendList, jsonFriendMsg.from_uin, 3);
                    // The digit lookarounds stop partial matches. With strFromQQ "1234", a filter
                    // of "91234,5678" does not match, but "1234,5678" does. An empty number skips
                    // the filter.
                    if (strFromQQ.Length > 0 && Regex.IsMatch(config.FilterFriend, "(?<!\\d)" + strFromQQ + "(?!\\d)")) return;
                  
                    if (config.IsAutoSay == true)
                    {
                        AutoDo(poll_type, MsgObject);
                    }
                    else
                    {
                        Shared.ShowFriendFrm(lvwFriendList, jsonFriendMsg);
                    }
                }
                else if (poll_type == "sess_message")
                {
                    // Session messages reuse FriendMsgData, and AutoDo answers them through
                    // SendMsgToGroupFriend using the message id.
                    FriendMsgData jsonFriendMsg = (FriendMsgData)MsgObject;
                    if (strFromQQ.Length > 0 && config.FilterFriend.IndexOf(strFromQQ) >= 0) return;
                    
                    if (config.IsAutoSay == true)
                    {
                        AutoDo(poll_type, MsgObject);
                    }
                    else
                    {

                        Shared.ShowFriendFrm(lvwFriendList, jsonFriendMsg);

                    }//end of else
                    

                }

                else if (poll_type == "group_message")        ///群消息
                {
                    GroupMsgData jsonGroupMsg = (GroupMsgData)MsgObject;
                    // This is the same lookup as for friends, but against the group list, where
                    // column 3 holds the gid.
                    string qqNumber = Shared.GetGroupNumber(lvwGroupList, jsonGroupMsg.from_uin, 3);
                    if (qqNumber.Length > 0 && Regex.IsMatch(config.FilterGroup, "(?<!\\d)" + qqNumber + "(?!\\d)")) return;

                    if (config.IsAutoSay == true) AutoDo(poll_type, MsgObject);
                    else Shared.ShowGroupFrm(lvwGroupList, jsonGroupMsg);
                }
                else if (poll_type == "sys_g_msg" || poll_type == "system_message" )
                {
                    // In auto mode, system messages go to AutoDo's default branch; otherwise one
                    // frmSysMsg window opens per message.
                    if (config.IsAutoSay == true) AutoDo(poll_type, MsgObject);
                    else
                    {
                        SystemMsgData jsonSystemMsg = (SystemMsgData)MsgObject;
                        frmSysMsg frmSysMsg = new frmSysMsg();
                        frmSysMsg.InitInfo(jsonSystemMsg);
                        frmSysMsg.Show();
                    }
                }
            }
        
        }

        /// <summary>
        /// Each case casts MsgObject to the type ReceiveMessage used for that poll_type, asks
        /// AutoWords for a reply, and sends and optionally logs it only when the reply is
        /// non-empty. "[noword]" is the fallback key looked up when nothing matched.
        /// </summary>
        private void AutoDo(string poll_type, Object MsgObject)
        {
            FriendMsgData jsonFriendMsg;
            GroupMsgData jsonGroupMsg;
            string tmpWord, qqNick;
            SystemMsgData jsonSystemMsg;
            switch (poll_type)
            {
                case "message":
                    jsonFriendMsg = (FriendMsgData)MsgObject;
                    qqNick = Shared.GetQQNick(lvwFriendList, jsonFriendMsg.from_uin, 3);
                    tmpWord = AutoWords.GetWord(poll_type,qqNick, jsonFriendMsg.OnlyText);

                    // Friends get the "[noword]" fallback only when IsNoWordFriend is set, while
                    // the session case below always tries it.
                    if (tmpWord.Length == 0) if (config.IsNoWordFriend == true) tmpWord = AutoWords.GetWord(poll_type, qqNick, "[noword]");
                    if (tmpWord.Length > 0)
                    {
                        WebQQClient.SendMsgToFriend(jsonFriendMsg.from_uin, tmpWord, "", "宋体", "10", "000000", "0,0,0");
                        if (config.IsRecordMsg == true) config.FormConfig.RecordMsg("好友消息", qqNick + "说：" + jsonFriendMsg.OnlyText + "【" + tmpWord + "】");
                    }
                    break;
                case "sess_message":
                    jsonFriendMsg = (FriendMsgData)MsgObject;
                    // Session senders get no nick lookup, so the raw from_uin is both the
                    // AutoWords key and the name written to the log.
                    qqNick = jsonFriendMsg.from_uin;
                    tmpWord = AutoWords.GetWord(poll_type, qqNick, jsonFriendMsg.OnlyText);

                    if (tmpWord.Length == 0) tmpWord = AutoWords.GetWord(poll_type, qqNick, "[noword]");
                    if (tmpWord.Length > 0)
                    {
                        WebQQClient.SendMsgToGroupFriend(jsonFriendMsg.id, jsonFriendMsg.from_uin, tmpWord, "", "宋体", "10", "000000", "0,0,0");
                        if (config.IsRecordMsg == true) config.FormConfig.RecordMsg("群成员消息", qqNick + "说：" + jsonFriendMsg.OnlyText + "【" + tmpWord + "】");
                    }
                    break;
                case "group_message":
                    jsonGroupMsg = (GroupMsgData)MsgObject;
                    tmpWord = AutoWords.GetWord(poll_type, jsonGroupMsg.send_uin, jsonGroupMsg.OnlyText);
                    // This reads as (IsStopUseRobot and (the reply contains "成功停止" or the text
                    // contains "#启用")) or stop mode off. With stop mode on, only a stop
                    // confirmation or a reply to a "#启用" message gets through; with it off, every
                    // group message is eligible.
                    if(config.IsStopUseRobot && (tmpWord.IndexOf("成功停止") >= 0 || jsonGroupMsg.OnlyText.IndexOf("#启用") >= 0) || config.IsStopUseRobot==false)
                    {
                        // The group fallback passes an empty sender rather than send_uin.
                        if (tmpWord.Length == 0) if (config.IsNoWordGroup == true) tmpWord = AutoWords.GetWord(poll_type, "", "[noword]");
                        if (tmpWord.Length > 0)
                        {
                            WebQQClient.SendMsgToGroup(jsonGroupMsg.from_uin, jsonGroupMsg.group_code, tmpWord, "", "宋体", "10", "000000", "0,0,0");
                            if (config.IsRecordMsg == true) config.FormConfig.RecordMsg(jsonGroupMsg.from_uin + "群消息", "说：" + jsonGroupMsg.OnlyText + "【" + tmpWord + "】");
                        }
                    }
                    break;
                default:
                    // Any other poll_type is cast as SystemMsgData. Only "verify_required" is
                    // acted on, answered with config.AddFriendFlag; other system types get no
                    // response.
                    jsonSystemMsg = (SystemMsgData)MsgObject;
                    if (jsonSystemMsg.type == "verify_required")
                    {
                        WebQQClient.FriendRequest(jsonSystemMsg.account,config.AddFriendFlag, "");
                        if (config.IsRecordMsg == true) config.FormConfig.RecordMsg("系统消息", jsonSystemMsg.account + "要加您为好友,验证信息：" + jsonSystemMsg.msg + "|已自动处理");
                    }
                   
                    break;

                
                   
            }
        }

        public void LoadFriendList()
        {
            // Columns are added on every call, so a second call appends another set of headers.
            lvwFriendList.View = View.Details;
            lvwFriendList.FullRowSelect = true;
            lvwFriendList.GridLines = true;
            lvwFriendList.Columns.Add("编号");
            lvwFriendList.Columns.Add("网名");
            lvwFriendList.Columns.Add("QQ");
            lvwFriendList.Columns[1].Width = 100;
            lvwFriendList.Columns[2].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
        
            string strFriendList = WebQQClient.GetFriendList();
            json jsonFriends = new json("");
            jsonFriends.SetData(strFriendList);
            if (jsonFriends.GetValue("retcode") == "0")
            {
                // The json cursor is advanced by MoveNext until isEnd; i only numbers the rows
                // starting from 1.
                for (int i = 0; !jsonFriends.isEnd(); i++, jsonFriends.MoveNext())
                {
                    string strQQnick = jsonFriends.GetValue("info.nick");
                    string qqNumber = jsonFriends.GetValue("info.uin"); 
                    // DoEvents keeps the window responsive during the per-friend lookups, but it
                    // also lets other events, including pushed messages, run while the list is
                    // half filled.
                    Application.DoEvents();

                    // Sub-items are: 0 row number, 1 nick, 2 number from GetQQnumber, 3 uin. Only
                    // three headers exist, so the uin stays hidden; the third friend gives {"3",
                    // nick, number, uin}.
                    string[] strNo = { (i + 1).ToString(), strQQnick ,WebQQClient.GetQQnumber(qqNumber),qqNumber};                  
                    ListViewItem tmpLvi = new ListViewItem(strNo);
         
                    lvwFriendList.Items.Add(tmpLvi);

                }

                IsLoadFriendOK = true;
            }
            else
            {
                MessageBox.Show("获取好友列表失败");
            }
        }

        /// <summary>
        /// Like LoadFriendList, it adds columns on each call. A non-zero retcode leaves the list
        /// empty with no message, and the catch treats any exception as having no groups.
        /// </summary>
        public void LoadGroupList()
        {
            lvwGroupList.View = View.Details;
            lvwGroupList.FullRowSelect = true;
            lvwGroupList.GridLines = true;
            lvwGroupList.Columns.Add("编号");
            lvwGroupList.Columns.Add("群名");
            lvwGroupList.Columns.Add("群号");
            lvwGroupList.Columns[1].Width = 100;
            lvwGroupList.Columns[2].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

            try
            {
                string getGroupList = WebQQClient.GetGroupList();
                json JsonGroupList = new json("");
                JsonGroupList.SetData(getGroupList);

                if (JsonGroupList.GetValue("retcode") == "0")
                {
                    for (int i = 0; !JsonGroupList.isEnd(); i++, JsonGroupList.MoveNext())
                    {
                        string strGroupName = JsonGroupList.GetValue("gnamelist.name");
                        string strGroupGID = JsonGroupList.GetValue("gnamelist.gid");
                        string strGroupCode = JsonGroupList.GetValue("gnamelist.code");
                        
                        Application.DoEvents();
                        // Sub-items are: 0 row number, 1 name, 2 number from GetGroupNumber, 3
                        // gid, 4 code. The gid and code have no headers and are read back by
                        // lvwGroupList_MouseClick.
                        string[] strGroupNo = { (i + 1).ToString(), strGroupName, WebQQClient.GetGroupNumber(strGroupCode), strGroupGID,strGroupCode };

                        ListViewItem tmpGroupLvi = new ListViewItem(strGroupNo);
                        lvwGroupList.Items.Add(tmpGroupLvi);
                    }
                    IsLoadGroupOK = true;
                } 
            }
            catch (Exception ew)
            {
                MessageBox.Show("您没有群！"+ew.ToString());
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Environment.Exit ends the whole process, including any other open windows, not only
            // this form.
            Environment.Exit(0);
        }

        private void lvwFriendList_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on empty space leaves nothing selected, so the handler returns early.
            if (lvwFriendList.SelectedItems == null || lvwFriendList.SelectedItems.Count == 0) return;
            FriendMsgData jsonFriendMsg = new FriendMsgData("");
            // This builds a stub message carrying only the hidden uin, so ShowFriendFrm opens a
            // chat window the same way it does for an incoming message.
            jsonFriendMsg.from_uin = lvwFriendList.SelectedItems[0].SubItems[3].Text;
            Shared.ShowFriendFrm(lvwFriendList, jsonFriendMsg);
        }

        private void lvwGroupList_MouseClick(object sender, MouseEventArgs e)
        {
            if (lvwGroupList.SelectedItems == null || lvwGroupList.SelectedItems.Count == 0) return;
            GroupMsgData jsonGroupMsg=new GroupMsgData("");
            jsonGroupMsg.from_uin = lvwGroupList.SelectedItems[0].SubItems[3].Text;
            // Both the gid and the code are copied because group sends take from_uin together with
            // group_code.
            jsonGroupMsg.group_code = lvwGroupList.SelectedItems[0].SubItems[4].Text;
            Shared.ShowGroupFrm(lvwGroupList, jsonGroupMsg);
        }

        private void btnSetNewStatus_Click(object sender, EventArgs e)
        {
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Quit runs during closing, before FormClosed exits the process.
            WebQQClient.Quit();
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link target is assigned on each click, just before Process.Start opens it, and
            // replaces any earlier link data.
            linkLabel1.Links[0].LinkData = "http://www.robot-site.example";
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void cboNewStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This skips the programmatic selection made in LoadInfo and any reselection of the
            // current status.
            if (cboNewStatus.SelectedIndex != Shared.CurrStatusId)
            {
                // Leaving offline (id 5) goes through ReLogin with the chosen status text instead
                // of SetNewStatus. A result of 0 reloads the head image; any other result puts the
                // box back to offline.
                if (Shared.CurrStatusId == 5)
                {
                    int rel = WebQQClient.ReLogin(cboNewStatus.Text);
                    if (rel == 0) picHead.Image = WebQQClient.GetQQHeadImage(WebQQClient.GetMyQQ());
                    else cboNewStatus.Text = "离线";
                }
                else
                {
                    WebQQClient.SetNewStatus(cboNewStatus.Text);
                }
                // The index is stored before the offline check, so choosing offline stores 5 and
                // the next change takes the ReLogin path.
                Shared.CurrStatusId = cboNewStatus.SelectedIndex;
                if (cboNewStatus.Text == "离线")
                {
                    picHead.Image = Shared.WhiteAndBlack(picHead.Image);
                    WebQQClient.Quit();
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            frmSearch FrmSearch = new frmSearch();
            FrmSearch.Show();

        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            config.ShowFormConfig(0);
        }

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        private void btnOut_Click(object sender, EventArgs e)
        {
            // Only columns 1 and 2 are read, so the hidden ids are not exported. Each row becomes
            // a line such as "1 nick 12345"; empty lists leave just the two headings.
            string strData = "我的好友列表如下：\r\n";
            string qqNickName = "";
            string QQnumber;
            for (int i = 0; i < lvwFriendList.Items.Count; i++)
            {
                qqNickName = lvwFriendList.Items[i].SubItems[1].Text;
                QQnumber = lvwFriendList.Items[i].SubItems[2].Text;
                strData += (i + 1) + " " + qqNickName + " " + QQnumber + "\r\n";
            }

             string strGroupName = "";
             string strGroupNumber = "";

            strData += "\r\n我的群列表如下：\r\n";
            for (int i = 0; i < lvwGroupList.Items.Count; i++)
            {
                strGroupName = lvwGroupList.Items[i].SubItems[1].Text;
                strGroupNumber = lvwGroupList.Items[i].SubItems[2].Text;
                strData += (i + 1) + " " + strGroupName + " " + strGroupNumber + "\r\n";
            }
            
            // The confirmation appears only when the user accepted the save dialog.
            if (SaveTextFile(strData)) MessageBox.Show("您的好友列表和群列表信息已经保存成功！请保管好信息。", "易Q提示");

        }

        /// <summary>
        /// Returns false when the dialog is cancelled. Exceptions from creating or writing the file
        /// are not caught here and reach btnOut_Click.
        /// </summary>
        bool SaveTextFile(String strData)
        {
            SaveFileDialog DialogSave = new SaveFileDialog();//另存为
            DialogSave.Filter = "文本文件(*.txt)|*.txt|全部文件(*.*)|*.*";
            DialogSave.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);//初始路径
            DialogSave.FilterIndex = 0;
            if (DialogSave.ShowDialog() == DialogResult.OK)
            {
                /////创建txt文件并写入相关信息
                StreamWriter Writer = new StreamWriter(DialogSave.FileName);
                Writer.Write(strData);
                Writer.Close();
                return true;
            }
            else
                return false;

        }


    }
}
