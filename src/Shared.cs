/*
 * Holds process-wide shared objects (HTTP client, WebQQ client, encoder, main form) and routes
 * incoming friend and group messages into per-conversation chat windows. ShowFriendFrm and
 * ShowGroupFrm resolve a display name from a ListView whose column 3 holds the uin. They then find
 * or create the window in a growable array whose filled length is tracked by a counter, and append
 * each content fragment as styled text or as an image fetched through WebQQClient. The lookup
 * helpers read the same column layout, with column 1 as name and column 2 as number. The rendering
 * helpers turn the chat font into a system Font and Color and add labels or pictures to a
 * FlowLayoutPanel.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using yiwoSDK;

namespace WebQQ
{
    //公共对象与消息窗口操作
    internal static class Shared
    {
        public static CHttpWeb Http = new CHttpWeb();
        public static CWebQQ WebQQClient = new CWebQQ();
        public static CEncode Encoder = new CEncode();

        /// <summary>
        /// Only the first CountFriendFrm or CountGroupFrm slots are filled and the rest stay null,
        /// so every search loops up to the counter and not to the array length.
        /// </summary>
        public static frmFriendMsg[] frmFriend = new frmFriendMsg[50];
        public static frmGroupMsg[] frmGroup = new frmGroupMsg[50];

        public static frmMain fMain = new frmMain();
        
        /// <summary>
        /// Each counter is the number of filled slots and also the index the next new window takes.
        /// </summary>
        public static int CountFriendFrm = 0;
        public static int CountGroupFrm = 0;

        //当前在线状态对应的ID
        public static int CurrStatusId = 0;
        //登陆后自己的姓名
        public static string MyNick = "";
        //登陆后的个性签名
        public static string MySign = "";
        //当前表情ID
        public static string CurrFaceID = "-1";

        public static void ShowFriendFrm(ListView lvwFriends, FriendMsgData FMsg)
        {
            string nick = "";

            // An empty id means an ordinary friend message, so the nick comes from the friend
            // list. Otherwise it is a temporary message and the nick is read from the stranger
            // card JSON. The list loop has no break, so the last matching row wins.
            if (FMsg.id.Length == 0)
            {
                for (int i = 0; i < lvwFriends.Items.Count; i++)
                    if (lvwFriends.Items[i].SubItems[3].Text == FMsg.from_uin)
                        nick = lvwFriends.Items[i].SubItems[1].Text;
            }
            else //临时消息
            {
                yiwoSDK.CData.json j = new yiwoSDK.CData.json("", true);
                j.SetData(WebQQClient.GetStrangerCard(FMsg.from_uin), true);
                nick = j.GetValue("nick", "", true);
            }

            int k = -1;
            for (int i = 0; i < CountFriendFrm; i++)
            {
                if (frmFriend[i].uin == FMsg.from_uin)
                {
                    k = i;
                    break;
                }
            }
            if (k == -1)
            {
                // The array doubles when full: with 50 windows it grows to 100, and the existing
                // references are kept.
                if (CountFriendFrm == frmFriend.Length) Array.Resize(ref frmFriend, CountFriendFrm * 2);
                k = CountFriendFrm++;
                frmFriend[k] = new frmFriendMsg();
                // gid stores the message id, so it is empty for windows opened by ordinary friend
                // messages.
                frmFriend[k].gid = FMsg.id;
                frmFriend[k].nick = nick;
                frmFriend[k].uin = FMsg.from_uin;
            }
            frmFriend[k].Show();

            if (FMsg.content != null)
            {
                for (int i = 0; i <= FMsg.content.GetUpperBound(0); i++)
                {
                    // Only the first fragment keeps the nick, so AddRecRtx writes the
                    // name-and-time header once per message.
                    if (i != 0)
                        nick = "";
                    // A fragment with '=' after its first character is read as key=value
                    // describing an image, and only the text between the first and second '=' is
                    // used as the value. A key other than file_path or face leaves the CFace
                    // empty, but an image is still requested.
                    if (FMsg.content[i].IndexOf("=") > 0)
                    {
                        CFace face = new CFace();
                        string[] tempface = FMsg.content[i].Split('=');
                        if (tempface[0] == "file_path") //文件路径方式传递表情 
                            face.file_path = tempface[1];
                        else if (tempface[0] == "face") 
                            face.face = CFace.GetRevFaceID(Convert.ToInt32(tempface[1])).ToString();

                        Image image = WebQQClient.GetFriendMsgImage(FMsg.from_uin, face);

                        frmFriend[k].AddRecRtx(nick, "", null, image);
                    }
                    else
                    {
                        // Plain text uses the message's cfont for typeface and colour.
                        frmFriend[k].AddRecRtx(nick, FMsg.content[i], FMsg.cfont, null);
                    }
                }
            }
        }

        public static void ShowGroupFrm(ListView lvwGroupName, GroupMsgData GMsg)
        {
            string nick = "";
            // The group's display name is looked up by from_uin in the group list. It becomes the
            // window name only when a new window is created.
            for (int i = 0; i < lvwGroupName.Items.Count; i++)
            {
                if (lvwGroupName.Items[i].SubItems[3].Text == GMsg.from_uin)
                    nick = lvwGroupName.Items[i].SubItems[1].Text;
            }

            int k = -1;
            for (int i = 0; i < CountGroupFrm; i++)
            {
                if (frmGroup[i].gid == GMsg.from_uin)
                {
                    k = i;
                    break;
                }
            }
            if (k == -1)
            {
                if (CountGroupFrm == frmGroup.Length) Array.Resize(ref frmGroup, CountGroupFrm * 2);
                k = CountGroupFrm++;
                frmGroup[k] = new frmGroupMsg();
                frmGroup[k].name = nick;
                frmGroup[k].gid = GMsg.from_uin;
                frmGroup[k].code = GMsg.group_code;
            }
            frmGroup[k].Show();
            // The member list is loaded only while empty. It must be filled before the sender
            // lookup below, or sendnick stays empty.
            if (frmGroup[k].lvwGroupMemberList.Items.Count <= 0)
            {
                frmGroup[k].LoadGroupMemberList();
            }
            //获取发送发昵称
            string sendnick = "";
            for (int i = 0; i < frmGroup[k].lvwGroupMemberList.Items.Count; i++)
            {
                if (frmGroup[k].lvwGroupMemberList.Items[i].SubItems[3].Text == GMsg.send_uin)
                    sendnick = frmGroup[k].lvwGroupMemberList.Items[i].SubItems[1].Text;
            }
            if (GMsg.content != null)
            {
                for (int i = 0; i <= GMsg.content.GetUpperBound(0); i++)
                {
                    if (i != 0)
                        sendnick = "";
                    if (GMsg.content[i].IndexOf("=") > 0)
                    {
                        CFace face = new CFace();
                        string[] tempface = GMsg.content[i].Split('=');
                        // The cface value is comma-separated as name, file_id, server in that
                        // order. For example "cface=a.jpg,123,srv" gives name a.jpg, file_id 123
                        // and server srv.
                        if (tempface[0] == "cface")
                        {
                            string[] cface = tempface[1].Split(',');
                            face.name = cface[0];
                            face.file_id = cface[1];
                            face.server = cface[2];
                        }
                        else if (tempface[0] == "face")
                            face.face = CFace.GetRevFaceID(Convert.ToInt32(tempface[1])).ToString();

                        Image image = WebQQClient.GetGroupMsgImage(GMsg.group_code, GMsg.from_uin, face);

                        frmGroup[k].AddRecRtx(sendnick, "", null, image);
                    }
                    else
                    {
                        frmGroup[k].AddRecRtx(sendnick, GMsg.content[i], GMsg.cfont, null);
                    }                    
                }
            }
            frmGroup[k].InitGroupMemberQQnumber();            
        }
        
        /// <summary>
        /// Returns column 2 of the first row whose column pos (default 3) equals uin, or an empty
        /// string when no row matches. The next three helpers follow the same scan, returning
        /// column 2 or column 1.
        /// </summary>
        public static string GetQQNumber(ListView lvw, string uin, int pos = 3)
        {
            string qq = "";
            for (int i = 0; i < lvw.Items.Count; i++)
            {
                if (lvw.Items[i].SubItems[pos].Text == uin)
                {
                    qq = lvw.Items[i].SubItems[2].Text;
                    break;
                }
            }
            return qq;
        }

        public static string GetQQNick(ListView lvw, string uin, int pos = 3)
        {
            string qq = "";
            for (int i = 0; i < lvw.Items.Count; i++)
            {
                if (lvw.Items[i].SubItems[pos].Text == uin)
                {
                    qq = lvw.Items[i].SubItems[1].Text;
                    break;
                }
            }
            return qq;
        }
        
        public static string GetGroupNumber(ListView lvw, string gid, int pos = 3)
        {
            string num = "";
            for (int i = 0; i < lvw.Items.Count; i++)
            {
                if (lvw.Items[i].SubItems[pos].Text == gid)
                {
                    num = lvw.Items[i].SubItems[2].Text;
                    break;
                }
            }
            return num;
        }

        public static string GetGroupName(ListView lvw, string gid, int pos = 3)
        {
            string name = "";
            for (int i = 0; i < lvw.Items.Count; i++)
            {
                if (lvw.Items[i].SubItems[pos].Text == gid)
                {
                    name = lvw.Items[i].SubItems[1].Text;
                    break;
                }
            }
            return name;
        }

        //聊天字体转换为系统字体与颜色
        public static Font ToFont(CFont font)
        {
            string[] style = font.style.Split(',');
            // style is comma-separated flags for bold, italic and underline and needs at least
            // three parts. For example "1,0,1" gives Bold | Underline.
            FontStyle fs = (style[0] == "1" ? FontStyle.Bold : 0) | (style[1] == "1" ? FontStyle.Italic : 0) | (style[2] == "1" ? FontStyle.Underline : 0);
            return new Font(font.name, Convert.ToSingle(font.size), fs);
        }

        public static Color ToColor(CFont font)
        {
            // color is hex without the leading '#'; for example "FF0000" becomes red.
            return ColorTranslator.FromHtml("#" + font.color);
        }

        //聊天记录：有昵称时先写昵称和时间，再写文字或图片
        public static void AddRecRtx(FlowLayoutPanel record, string nick, string text, CFont font, Image image)
        {
            if (nick.Length > 0)
            {
                Label labNick = new Label();
                labNick.AutoSize = true;
                labNick.ForeColor = Color.Blue;
                // The header shows the current local time when the message is displayed, not the
                // time it was sent.
                labNick.Text = nick + "  " + DateTime.Now.ToString();
                record.Controls.Add(labNick);
            }
            Control item;
            if (image != null)
            {
                PictureBox pic = new PictureBox();
                pic.SizeMode = PictureBoxSizeMode.AutoSize;
                pic.Image = image;
                item = pic;
            }
            else
            {
                Label labText = new Label();
                labText.AutoSize = true;
                // A maximum height of 0 means no height limit, so the label wraps at the panel
                // width minus 25 and grows downward. For example, a 400-pixel panel wraps text at
                // 375.
                labText.MaximumSize = new Size(record.ClientSize.Width - 25, 0);
                labText.Font = ToFont(font);
                labText.ForeColor = ToColor(font);
                labText.Text = text;
                item = labText;
            }
            record.Controls.Add(item);
            // Scrolling after each add keeps the newest entry in view.
            record.ScrollControlIntoView(item);
        }

        //输入的文字按WebQQ消息格式转义
        public static string ToMsgText(string text)
        {
            // Backslashes are replaced first so the backslashes added by later replacements are
            // not escaped again. CRLF is collapsed to LF before LF is replaced, so one Windows
            // line break yields one escaped pair. As a result, one backslash becomes four
            // backslashes, a quote becomes three backslashes plus the quote, and a line break
            // becomes \\r\\n.
            return text.Replace("\\", "\\\\\\\\").Replace("\"", "\\\\\\\"").Replace("\r\n", "\n").Replace("\n", "\\\\r\\\\n");
        }

        //图像灰度化
        public static Bitmap WhiteAndBlack(Image image)
        {
            // The cast means the input must be a Bitmap, and its pixels are overwritten in place;
            // the same object is returned.
            Bitmap bmp = (Bitmap)image;
            int width = bmp.Width;
            int height = bmp.Height;
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    Color color = bmp.GetPixel(x, y);
                    // Grey is the plain average of the channels: (30 + 60 + 90) / 3 = 60. FromArgb
                    // with three values makes every pixel fully opaque.
                    int i = (color.R + color.G + color.B) / 3;
                    bmp.SetPixel(x, y, Color.FromArgb(i, i, i));
                }
            }
            return bmp;
        }
    }
}
