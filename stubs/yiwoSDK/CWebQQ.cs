// Stand-in for the outside library yiwoSDK (not served by any registry): the WebQQ client and
// the message types. It talks to the QQ server stand-in (stubs/webqq_server.py) at the address
// in the environment variable WEBQQ_SERVER, polls it on a thread of its own after login and
// raises RevMsg for each message.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Web.Script.Serialization;
using yiwoSDK.CData;

namespace yiwoSDK
{
    //消息的公共部分：content为文字、face=N、file_path=...、cface=name,file_id,server
    public class MsgData
    {
        public string from_uin = "";
        public string[] content;
        public CFont cfont = new CFont();
        public string OnlyText = "";
        protected Dictionary<string, object> value;

        public MsgData(string text)
        {
            value = (new JavaScriptSerializer().DeserializeObject(text == "" ? "{}" : text)) as Dictionary<string, object>;
            from_uin = Read("from_uin");
            object[] items = value.ContainsKey("content") ? value["content"] as object[] : null;
            if (items == null)
                return;
            List<string> list = new List<string>();
            foreach (object item in items)
            {
                object[] piece = item as object[];
                if (piece == null)
                {
                    OnlyText += item;
                    list.Add(item.ToString());
                    continue;
                }
                Dictionary<string, object> arg = piece[1] as Dictionary<string, object>;
                switch (piece[0].ToString())
                {
                    case "font":
                        cfont.name = arg["name"].ToString();
                        cfont.size = arg["size"].ToString();
                        cfont.color = arg["color"].ToString();
                        cfont.style = string.Join(",", Array.ConvertAll((object[])arg["style"], o => o.ToString()));
                        break;
                    case "face":
                        list.Add("face=" + piece[1]);
                        break;
                    case "offpic":
                        list.Add("file_path=" + arg["file_path"]);
                        break;
                    case "cface":
                        list.Add("cface=" + arg["name"] + "," + arg["file_id"] + "," + arg["server"]);
                        break;
                }
            }
            content = list.ToArray();
        }

        protected string Read(string key)
        {
            return value.ContainsKey(key) ? value[key].ToString() : "";
        }
    }

    //好友消息与临时消息，id为临时消息所经的群
    public class FriendMsgData : MsgData
    {
        public string id;

        public FriendMsgData(string text) : base(text)
        {
            id = Read("id");
        }
    }

    //群消息，from_uin为群的gid
    public class GroupMsgData : MsgData
    {
        public string group_code;
        public string send_uin;

        public GroupMsgData(string text) : base(text)
        {
            group_code = Read("group_code");
            send_uin = Read("send_uin");
        }
    }

    //系统消息
    public class SystemMsgData : MsgData
    {
        public string type;
        public string account;
        public string msg;

        public SystemMsgData(string text) : base(text)
        {
            type = Read("type");
            account = Read("account");
            msg = Read("msg");
        }
    }

    public class CWebQQ
    {
        public delegate void DMsg(string MyQQ, int retcode, string poll_type, object MsgObject, string MsgString);
        public event DMsg RevMsg;

        private string server = Environment.GetEnvironmentVariable("WEBQQ_SERVER") ?? "http://127.0.0.1:8000";
        private string qq = "";
        private string password = "";
        private int generation = 0;

        private string Get(string path)
        {
            return new CHttpWeb().HttpSendData(server + path, "get", "", "utf-8", true);
        }

        private string Post(string path, string data)
        {
            return new CHttpWeb().HttpSendData(server + path, "post", data, "utf-8", true);
        }

        private static string Url(string text)
        {
            return Uri.EscapeDataString(text);
        }

        //返回retcode，0为成功，登录后开始轮询消息
        public int Login(string qq, string password, string status)
        {
            json j = new json(Post("/login", "qq=" + Url(qq) + "&pwd=" + Url(password) + "&status=" + Url(status)));
            int retcode = Int32.Parse(j.GetValue("retcode", "-1"));
            if (retcode != 0)
                return retcode;
            this.qq = qq;
            this.password = password;
            int gen = ++generation;
            Thread poll = new Thread(() => Poll(gen));
            poll.IsBackground = true;
            poll.Start();
            return 0;
        }

        public int ReLogin(string status)
        {
            return Login(qq, password, status);
        }

        public void Quit()
        {
            generation++;
            Post("/logout", "");
        }

        private void Poll(int gen)
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            while (gen == generation)
            {
                if (RevMsg != null)
                {
                    string body = Post("/poll", "");
                    Dictionary<string, object> answer = body == "" ? null : js.DeserializeObject(body) as Dictionary<string, object>;
                    if (answer != null && (int)answer["retcode"] != 0)
                        RevMsg(qq, (int)answer["retcode"], "", null, body);
                    else if (answer != null)
                        foreach (Dictionary<string, object> item in (object[])answer["result"])
                        {
                            string poll_type = item["poll_type"].ToString();
                            string text = js.Serialize(item["value"]);
                            object msg;
                            if (poll_type == "message" || poll_type == "sess_message")
                                msg = new FriendMsgData(text);
                            else if (poll_type == "group_message")
                                msg = new GroupMsgData(text);
                            else
                                msg = new SystemMsgData(text);
                            if (gen == generation)
                                RevMsg(qq, 0, poll_type, msg, text);
                        }
                }
                Thread.Sleep(300);
            }
        }

        public string GetMyQQ()
        {
            return qq;
        }

        public void SetNewStatus(string status)
        {
            Post("/status", "status=" + Url(status));
        }

        public string GetFriendList()
        {
            return Get("/friends");
        }

        public string GetGroupList()
        {
            return Get("/groups");
        }

        public string GetGroupMemberList(string code)
        {
            return Get("/members?code=" + code);
        }

        public string GetQQnumber(string uin)
        {
            return new json(Get("/account?uin=" + uin)).GetValue("account");
        }

        public string GetGroupNumber(string code)
        {
            return new json(Get("/account?code=" + code)).GetValue("account");
        }

        public string GetPersionCard(string qq)
        {
            return Get("/card?qq=" + Url(qq));
        }

        public string GetStrangerCard(string uin)
        {
            return Get("/card?uin=" + uin);
        }

        public string GetSign(string qq)
        {
            return new json(GetPersionCard(qq)).GetValue("lnick");
        }

        private Image GetImage(string path)
        {
            try
            {
                using (WebClient client = new WebClient())
                using (Stream s = new MemoryStream(client.DownloadData(server + path)))
                using (Image image = Image.FromStream(s))
                    return new Bitmap(image);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public Image GetQQHeadImage(string qq)
        {
            return GetImage("/head?qq=" + Url(qq));
        }

        public Image GetFriendMsgImage(string uin, CFace face)
        {
            return GetImage("/pic?face=" + face.face + "&file_path=" + Url(face.file_path));
        }

        public Image GetGroupMsgImage(string code, string gid, CFace face)
        {
            return GetImage("/pic?face=" + face.face + "&name=" + Url(face.name) + "&file_id=" + face.file_id + "&server=" + Url(face.server));
        }

        //msg已按WebQQ的消息格式转义，原样放进content
        private void Send(string kind, string to, string msg, string face, string name, string size, string color, string style)
        {
            string r = "{" + to + ",\"face\":\"" + face + "\",\"content\":\"[\\\"" + msg +
                "\\\",[\\\"font\\\",{\\\"name\\\":\\\"" + name + "\\\",\\\"size\\\":\\\"" + size +
                "\\\",\\\"style\\\":[" + style + "],\\\"color\\\":\\\"" + color + "\\\"}]]\"}";
            Post("/send?kind=" + kind, "r=" + Url(r));
        }

        public void SendMsgToFriend(string uin, string msg, string face, string name, string size, string color, string style)
        {
            Send("friend", "\"to\":\"" + uin + "\"", msg, face, name, size, color, style);
        }

        public void SendMsgToGroupFriend(string gid, string uin, string msg, string face, string name, string size, string color, string style)
        {
            Send("session", "\"to\":\"" + uin + "\",\"group\":\"" + gid + "\"", msg, face, name, size, color, style);
        }

        public void SendMsgToGroup(string gid, string code, string msg, string face, string name, string size, string color, string style)
        {
            Send("group", "\"to\":\"" + gid + "\",\"group_code\":\"" + code + "\"", msg, face, name, size, color, style);
        }

        //回应加好友请求，flag为1允许 2回答问题 3验证消息
        public void FriendRequest(string account, int flag, string msg)
        {
            Post("/request", "account=" + Url(account) + "&flag=" + flag + "&msg=" + Url(msg));
        }
    }
}
