/*
 * Holds the robot's settings as static fields shared across the program, and Save/Read mirror them
 * to config.ini through Ini under three sections. ReadReply and SaveReply move the keyword/reply
 * table between reply.ini and a ListView using a three-line record layout. ReadUserdb and
 * SaveUserdb store a QQ-to-value dictionary in user.txt in an encoded form that each method must
 * reverse exactly. Both files are read and written with the system default encoding in the current
 * directory.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using yiwoSDK;

namespace WebQQ
{
    //配置文件操作类
    public static class config
    {
        //关闭机器人使用
        public static bool IsStopUseRobot = false;
        //聊天字体
        public static CFont Font = new CFont();
        //是否学习
        public static bool IsLearnFriend = true;
        /// <summary>
        /// Learning is controlled separately for friend messages and group messages.
        /// </summary>
        public static bool IsLearnGroup = true;

        //好友请求类型 1允许 2回答问题 3验证消息
        public static int AddFriendFlag = 1;
        //验证说明
        public static string AddFriendDis = "";
        //群请求说明
        public static string AddGroupDis = "";
        //群请求类型 1允许 2拒绝
        public static int AddGroupFlag = 1;
        //机器人子昵称
        public static string RobotName = "易Q";
        //过滤群
        public static string FilterGroup = "";
        //过滤QQ
        public static string FilterFriend = "";
        
        //是否开启机器人
        public static bool IsAutoSay = true;
        //是否同时记录消息
        public static bool IsRecordMsg = true;
        //回复延时
        public static int ReplyDelay = 1;

        //配置面板实列
        public static frmConfig FormConfig = new frmConfig();

        //实例化配置文件对象
        public static Ini SettingIni = new Ini(Directory.GetCurrentDirectory() + "/config.ini");

        //词库开关
        public static bool IsNoWordFriend = true;
        public static bool IsNoWordGroup = true;

        //判断是否修改过词库
        public static bool IsChangeWord = false;
        //判断是否修改过基本配置文件
        public static bool IsChangeConfig = false;

        public static Dictionary<string, string> dicWords = new Dictionary<string, string>();
        
        //保存机制人配置文件
        public static void Save()
        {
            // Uses the same section and key names that Read parses. Booleans are written through
            // ToString as "True"/"False", which Boolean.Parse accepts back.
            SettingIni.WriteValue("基本设置", "RobotName", RobotName);
            SettingIni.WriteValue("基本设置", "FilterFriend", FilterFriend);
            SettingIni.WriteValue("基本设置", "FilterGroup", FilterGroup);
            SettingIni.WriteValue("请求设置", "AddFriendFlag", AddFriendFlag.ToString());
            SettingIni.WriteValue("请求设置", "AddGroupFlag", AddGroupFlag.ToString());
            SettingIni.WriteValue("请求设置", "AddFriendDis", AddFriendDis);
            SettingIni.WriteValue("请求设置", "AddGroupDis", AddGroupDis);
            SettingIni.WriteValue("聊天设置", "IsAutoSay", IsAutoSay.ToString());
            SettingIni.WriteValue("聊天设置", "FontSize", Font.size);
            SettingIni.WriteValue("聊天设置", "FontColor", Font.color);
            SettingIni.WriteValue("聊天设置", "FontStyle", Font.style);
            SettingIni.WriteValue("聊天设置", "FontName", Font.name);
            SettingIni.WriteValue("聊天设置", "IsLearnFriend", IsLearnFriend.ToString());
            SettingIni.WriteValue("聊天设置", "IsLearnGroup", IsLearnGroup.ToString());
            SettingIni.WriteValue("聊天设置", "IsNoWordFriend", IsNoWordFriend.ToString());
            SettingIni.WriteValue("聊天设置", "IsNoWordGroup", IsNoWordGroup.ToString());
            SettingIni.WriteValue("聊天设置", "IsRecordMsg", IsRecordMsg.ToString());
            SettingIni.WriteValue("聊天设置", "ReplyDelay", ReplyDelay.ToString());
        }

        //读取机器人配置文件
        public static void Read()
        {
            // A missing file or key yields "", and Int32.Parse or Boolean.Parse then throws.
            // Fields assigned before the failure keep what was read; for example, RobotName
            // becomes empty when the file is absent, and the catch writes those values back
            // through Save.
            try
            {
                RobotName = SettingIni.ReadValue("基本设置", "RobotName");
                FilterFriend = SettingIni.ReadValue("基本设置", "FilterFriend");
                FilterGroup = SettingIni.ReadValue("基本设置", "FilterGroup");
                AddFriendFlag = Int32.Parse(SettingIni.ReadValue("请求设置", "AddFriendFlag"));
                AddGroupFlag = Int32.Parse(SettingIni.ReadValue("请求设置", "AddGroupFlag"));
                AddFriendDis = SettingIni.ReadValue("请求设置", "AddFriendDis");
                AddGroupDis = SettingIni.ReadValue("请求设置", "AddGroupDis");
                IsAutoSay = Boolean.Parse(SettingIni.ReadValue("聊天设置", "IsAutoSay"));
                Font.size = SettingIni.ReadValue("聊天设置", "FontSize");
                Font.color = SettingIni.ReadValue("聊天设置", "FontColor");
                Font.style = SettingIni.ReadValue("聊天设置", "FontStyle");
                Font.name = SettingIni.ReadValue("聊天设置", "FontName");
                IsLearnFriend = Boolean.Parse(SettingIni.ReadValue("聊天设置", "IsLearnFriend"));
                IsLearnGroup = Boolean.Parse(SettingIni.ReadValue("聊天设置", "IsLearnGroup"));
                IsNoWordFriend = Boolean.Parse(SettingIni.ReadValue("聊天设置", "IsNoWordFriend"));
                IsNoWordGroup = Boolean.Parse(SettingIni.ReadValue("聊天设置", "IsNoWordGroup"));
                IsRecordMsg = Boolean.Parse(SettingIni.ReadValue("聊天设置", "IsRecordMsg"));
                ReplyDelay = Int32.Parse(SettingIni.ReadValue("聊天设置", "ReplyDelay"));
            }
            catch
            {
                MessageBox.Show("配置文件出错，因此重新生成了配置文件，请您重新设置！");
                Save();
                FormConfig.InitConfig();
            }
        }

        //读取问答配置文件
        public static void ReadReply(ListView lvwWordsList)
        {            
            lvwWordsList.Items.Clear();
            lvwWordsList.View = View.Details;
            lvwWordsList.FullRowSelect = true;
            lvwWordsList.GridLines = true;
            // Columns are appended on each call rather than replaced.
            lvwWordsList.Columns.Add("编号");
            lvwWordsList.Columns.Add("关键词");
            lvwWordsList.Columns.Add("回复消息");
            lvwWordsList.Columns[0].Width = 20;
            lvwWordsList.Columns[2].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            
            string path = Directory.GetCurrentDirectory() + "/reply.ini";
            if (File.Exists(path))
            {
                // Uses the system default code page, the same encoding SaveReply writes with.
                StreamReader rd = new StreamReader(path, Encoding.Default);            
                long irow = 0;
                long wordindex = 0;
                string keywords = "";
                string replyMsg = "";
                string lines;
                while ((lines = rd.ReadLine()) != null)
                {
                    irow++;
                    if (irow % 3 == 1)
                        keywords = lines;
                    if (irow % 3 == 2)
                    {
                        // Numbers every record, including skipped ones, so a record with a blank
                        // field leaves a gap in the numbering.
                        wordindex++;
                        replyMsg = lines;

                        if (keywords.Trim().Length > 0 && replyMsg.Trim().Length > 0)
                            lvwWordsList.Items.Add(
                                new ListViewItem(
                                    new string[]{ wordindex.ToString(), keywords, replyMsg }
                                    )
                                );
                    }
                }
                rd.Close();
            }
            else
                MessageBox.Show("没有找到词库，请您建立词库replay.ini");
        }

        //保存问答配置文件
        public static void SaveReply(ListView lvwWordsList)
        {   if (IsChangeWord == false)//判断是否修改过词库  
                return;

            string replyAll = "";
            for (int i = 0; i < lvwWordsList.Items.Count; i++)
            {
                Application.DoEvents();
                // Writes the layout ReadReply expects. A keyword or reply containing a line break
                // would shift every later record on the next read.
                replyAll += lvwWordsList.Items[i].SubItems[1].Text + "\r\n" +
                    lvwWordsList.Items[i].SubItems[2].Text + "\r\n\r\n";
            }

            //清空问题文件
            StreamWriter sw = new StreamWriter(Directory.GetCurrentDirectory() + "/reply.ini", false, Encoding.Default);
            sw.Write(replyAll);
            sw.Close();
        }

        //弹出设置界面
        public static void ShowFormConfig(int TabIndex = 0)
        {
            FormConfig.Show();
            // The tab is selected after the form is shown.
            FormConfig.tabControl1.SelectedIndex = TabIndex;//跳转选项卡
        }

        /// <summary>
        /// 读取QQ数据库
        /// </summary>
        public static Dictionary<string, string> ReadUserdb()
        {
            // If user.txt is absent, the decoding below runs on empty text.
            string WebQQFile = Directory.GetCurrentDirectory() + "/user.txt";
            string htmlBase = "";
            if (File.Exists(WebQQFile))
            {
                StreamReader rd = new StreamReader(WebQQFile, Encoding.Default);
                htmlBase = rd.ReadToEnd();
                rd.Close();
            }

            CEncode e = new CEncode();
            string sBase = "";
            // Reads the file in groups of three characters. The first and third characters form
            // one two-digit hex character code, and the middle one, the random digit SaveUserdb
            // inserts, is ignored. A length that is not a multiple of 3 makes Substring throw.
            for (int i = 0; i < htmlBase.Length; i += 3)
            {//解密ASCII码
                string hex = htmlBase.Substring(i, 3).ToCharArray()[0].ToString();
                hex += htmlBase.Substring(i, 3).ToCharArray()[2].ToString();
                sBase += Convert.ToChar(Convert.ToInt32(hex, 16));
            }
            // The decoded Base64 text holds "key``value" entries separated by "||".
            string[] Cookie = CFun.Split(e.DeBase64(sBase), "||");//经常使用的QQ
            Dictionary<string, string> QQList = new Dictionary<string, string>();
            for (int i = 0; i <= Cookie.GetUpperBound(0); i++)
            {
                // A duplicate key makes Add throw, and an entry without "``" fails on index 1.
                QQList.Add(CFun.Split(Cookie[i], "``")[0], CFun.Split(Cookie[i],"``")[1]);
            }
            return QQList;
        }

        /// <summary>
        /// 保存QQ列表
        /// </summary>
        /// <param name="QQdb">QQ列表</param>
        public static void SaveUserdb(Dictionary<string, string> QQdb)
        {
            string htmlC = "";
            foreach (KeyValuePair<string, string> kv in QQdb)
            {
                // Every entry is prefixed with "||", and Substring(2) below removes the leading
                // one. An empty dictionary leaves "" and makes Substring throw.
                htmlC += "||" + kv.Key + "``" + kv.Value;
            }
            CEncode e = new CEncode();
            // Splitting on '%' leaves eBase[0] as the text before the first '%'. The loop starts
            // at 1 and drops it.
            string[] eBase = (e.ToGB2312(e.ToBase64(htmlC.Substring(2)), true, false)).Split('%');
            string sBase = "";
            for (int i = 1; i <= eBase.GetUpperBound(0); i++)
            {//转换成ASCII码
                // Inserts a random digit from 0 to 8 after each piece's first character.
                // ReadUserdb reads characters 0 and 2 of every three, so it assumes each piece is
                // exactly two hex characters.
                sBase += eBase[i].Substring(0, 1) + new Random().Next(0, 9) + eBase[i].Substring(1);
            }
            StreamWriter sw = new StreamWriter(Directory.GetCurrentDirectory() + "/user.txt", false, Encoding.Default);
            sw.Write(sBase);
            sw.Close();
        }
    }
}
