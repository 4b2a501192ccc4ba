/*
 * Runs the whole application end to end against a local Python HTTP server. Setup copies the ini
 * files into a temp directory for this process and starts the server on a port derived from the
 * process id. It exports the server address, installs a timer that records and closes message
 * boxes, then logs in through frmLogin. The tests share the logged-in main form, open chat windows
 * and config, and NUnit runs them in name order, so later tests rely on state left by earlier
 * ones. Helpers reach private controls by reflection, inject poll messages through the server's
 * /inject, and read /log to see what the app sent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using NUnit.Framework;

namespace WebQQ
{
    //程序对着QQ服务端替身运行：先经登录窗口登录，每项工作一个测试，按名称顺序执行
    [TestFixture]
    public class JobTests
    {
        /// <summary>
        /// Lets reflection reach the private designer fields and event handlers of the forms.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Bin is read at type load, before Start changes the current directory; Url is set in
        /// Start.
        /// </summary>
        static string Bin = AppDomain.CurrentDomain.BaseDirectory, Url;
        static Process Server;
        /// <summary>
        /// Text of every message box closed by Closer, in order; tests compare its count before and
        /// after an action.
        /// </summary>
        static List<string> Boxes = new List<string>();
        /// <summary>
        /// Snapshot of Boxes taken before each login click, so after the loop it holds the boxes
        /// from the empty and wrong password attempts only.
        /// </summary>
        static string[] LoginBoxes;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, including inside modal dialog loops and
        /// WaitFor's DoEvents calls.
        /// </summary>
        static System.Windows.Forms.Timer Closer = new System.Windows.Forms.Timer();

        [TestFixtureSetUp]
        public void Start()
        {
            // The process id in the name keeps concurrent runs from sharing ini files.
            string dir = Path.Combine(Path.GetTempPath(), "webqq-test-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            foreach (string file in new[] { "config.ini", "reply.ini" })
                File.Copy(Path.Combine(Bin, file), Path.Combine(dir, file), true);
            // Must happen before config is first touched; see NoDelay.
            Directory.SetCurrentDirectory(dir);
            // Gives a port from 20000 to 39999, for example process 45123 gives 45123 % 20000 =
            // 5123, so port 25123.
            int port = 20000 + Process.GetCurrentProcess().Id % 20000;
            Url = "http://127.0.0.1:" + port;
            // The address is exported both as WEBQQ_SERVER and as http_proxy before any client is
            // created.
            Environment.SetEnvironmentVariable("WEBQQ_SERVER", Url);
            Environment.SetEnvironmentVariable("http_proxy", Url);
            // The script takes the port and the data file; both paths are resolved from the test
            // binary folder.
            Server = Process.Start("python3", string.Format("{0}/../stubs/webqq_server.py {1} {0}/../stubs/webqq-data.json", Bin, port));
            // Get returns null while the server is not yet listening, so this waits until /log
            // answers.
            WaitFor(() => Get("/log") != null);
            //关掉弹出的消息框，记下内容
            Closer.Interval = 50;
            Closer.Tick += delegate
            {
                // The message box window is found by its type name, and its text is read from the
                // private msgbox_text field.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                Boxes.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                box.Close();
            };
            Closer.Start();

            frmLogin login = new frmLogin();
            login.Show();
            // Three attempts with the same number: an empty password gives the prompt box, "bad"
            // gives the failure box with its code, and "123456" logs in and shows the main form.
            foreach (string pwd in new[] { "", "bad", "123456" })
            {
                Ctl<ComboBox>(login, "cboQQ").Text = "10001";
                Ctl<TextBox>(login, "txtPassword").Text = pwd;
                LoginBoxes = Boxes.ToArray();
                Click(login, "btnLogin");
            }
            // Called only after the current directory has been changed.
            NoDelay();
        }

        //另写一个方法：Mono编译引用config的方法时就初始化config，它的路径取自当时的当前目录
        static void NoDelay()
        {
            config.ReplyDelay = 0;
        }

        /// <summary>
        /// Only the server process is stopped; the temp directory is left in place.
        /// </summary>
        [TestFixtureTearDown]
        public void Stop()
        {
            Server.Kill();
        }

        static T Ctl<T>(object form, string name)
        {
            // Looks the control up as a field by name, so only controls stored in fields can be
            // reached.
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        static void Click(object form, string button)
        {
            // PerformClick raises Click only for a selectable button, so the form must be shown
            // and the button visible.
            Ctl<Button>(form, button).PerformClick();
        }

        static void WaitFor(Func<bool> done)
        {
            // Polls every 20 ms for up to 15 seconds, pumping messages so the UI, Closer and other
            // timers keep running; the Assert fails the test at the deadline.
            for (DateTime end = DateTime.Now.AddSeconds(15); !done(); Thread.Sleep(20))
            {
                Assert.Less(DateTime.Now, end, "timed out");
                Application.DoEvents();
            }
        }

        //"/log"读回服务端的记录，其余为注入的消息
        static string Get(string path)
        {
            // Any WebException yields null, which lets callers treat a missing server as "not
            // ready".
            try
            {
                WebClient web = new WebClient { Proxy = null, Encoding = System.Text.Encoding.UTF8 };
                // "/log" is fetched with GET; any other argument is a JSON poll message POSTed to
                // /inject.
                return path == "/log" ? web.DownloadString(Url + path) : web.UploadString(Url + "/inject", path);
            }
            catch (WebException)
            {
                return null;
            }
        }

        static List<Dictionary<string, object>> Log()
        {
            // The log is a JSON array of objects, one per request the app made to the server.
            return new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(Get("/log"));
        }

        //做完act后服务端记下的第一件事，取出其中的几项
        static object[] Sent(Action act, params string[] keys)
        {
            // Counts the log, runs act, waits for the log to grow, then reads the requested keys
            // from the first new entry. With 12 entries before, it reads log[12].
            List<Dictionary<string, object>> log = null;
            int mark = Log().Count;
            act();
            WaitFor(() => (log = Log()).Count > mark);
            return Array.ConvertAll(keys, k => log[mark][k]);
        }

        static void Inject(string type, string uin, string extra, string text)
        {
            // Builds a poll message whose content starts with a red, bold font element followed by
            // the given pieces. The text is raw JSON, so callers quote strings themselves and can
            // add face or image elements.
            Get("{\"poll_type\":\"" + type + "\",\"value\":{\"from_uin\":\"" + uin + "\"" + extra +
                ",\"content\":[[\"font\",{\"name\":\"宋体\",\"size\":12,\"color\":\"ff0000\",\"style\":[1,0,0]}]," + text + "]}}");
        }

        //群消息的前四个字是发送者的uin
        static string Reply(string type, string uin, string text)
        {
            // For "9003#停用" as a group message, send_uin becomes 9003 and the text "#停用". Other
            // types send the whole text with id 7001. The return value is the "text" of the first
            // request the app sends afterwards.
            bool group = type == "group_message";
            return (string)Sent(() => Inject(type, uin, group ? ",\"group_code\":\"8001\",\"send_uin\":\"" + text.Substring(0, 4) + "\"" :
                ",\"id\":\"7001\"", "\"" + text.Substring(group ? 4 : 0) + "\""), "text")[0];
        }

        static bool IsGrey()
        {
            // Samples one pixel of the own head picture; equal R, G and B means grey, which the
            // tests expect while offline.
            Color c = ((Bitmap)Ctl<PictureBox>(Shared.fMain, "picHead").Image).GetPixel(20, 20);
            return c.R == c.G && c.G == c.B;
        }

        static string[] Row(ListView list, int row)
        {
            // Returns every subitem's text for the row, including the first, number column.
            return list.Items[row].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Test]
        public void Test01_Login()
        {
            // The successful third attempt raises no box, so exactly two are expected.
            Assert.AreEqual(new[] { "请输入QQ号码和密码！", "登录失败，请检查QQ号码和密码，错误代码（3)" }, LoginBoxes);
            Assert.IsTrue(Shared.fMain.Visible);
            frmLogin again = new frmLogin();
            again.Show();
            // A fresh login form must preselect the number saved by the successful login and fill
            // its password.
            Assert.AreEqual("10001 123456", Ctl<ComboBox>(again, "cboQQ").Text + " " + Ctl<TextBox>(again, "txtPassword").Text);
            again.Dispose();
        }

        [Test]
        public void Test02_InfoAndLists()
        {
            Assert.AreEqual("小宇 今天也要好好聊天", Ctl<Label>(Shared.fMain, "labMyNick").Text + " " + Ctl<Label>(Shared.fMain, "labMySign").Text);
            Assert.IsFalse(IsGrey());
            Assert.AreEqual(new[] { "1", "阿明", "10002", "9002" }, Row(Ctl<ListView>(Shared.fMain, "lvwFriendList"), 0));
            Assert.AreEqual(new[] { "2", "钓鱼爱好者", "300002", "7002", "8002" }, Row(Ctl<ListView>(Shared.fMain, "lvwGroupList"), 1));
            StringAssert.Contains("昵称：小宇", Ctl<Label>(config.FormConfig, "labQQInfo").Text);
        }

        [Test]
        public void Test03_Status()
        {
            ComboBox status = Ctl<ComboBox>(Shared.fMain, "cboNewStatus");
            // Selecting a status index sends that status to the server; index 5 sends offline and
            // then a quit, after which the head turns grey until status 0 brings it back.
            Assert.AreEqual("忙碌", Sent(() => status.SelectedIndex = 2, "status")[0]);
            Assert.AreEqual("离线", Sent(() => status.SelectedIndex = 5, "status")[0]);
            WaitFor(() => (string)Log().Last()["event"] == "quit");
            Assert.IsTrue(IsGrey());
            Assert.AreEqual("在线", Sent(() => status.SelectedIndex = 0, "status")[0]);
            Assert.IsFalse(IsGrey());
        }

        [Test]
        public void Test04_Export()
        {
            string file = Path.GetFullPath("out.txt");
            //在保存对话框里填上文件名并保存
            System.Windows.Forms.Timer save = new System.Windows.Forms.Timer { Interval = 200 };
            save.Tick += delegate
            {
                foreach (Control c in Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Cast<Control>()).ToList())
                    if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                        c.Text = file;
                    else if (c is Button && c.Text.Contains("Save"))
                        ((Button)c).PerformClick();
            };
            save.Start();
            Click(Shared.fMain, "btnOut");
            save.Stop();
            StringAssert.Contains("1 阿明 10002\r\n2 小红 10003\r\n3 老王 10004\r\n\r\n我的群列表如下：\r\n1 机器人测试群 300001", File.ReadAllText(file));
        }

        [Test]
        public void Test05_Settings()
        {
            frmConfig f = config.FormConfig;
            Click(Shared.fMain, "btnConfig");
            Ctl<TextBox>(f, "txtRobotName").Text = "小机";
            Ctl<CheckBox>(f, "chkAutoSay").Checked = false;
            Ctl<ComboBox>(f, "cboAddFriendFlag").SelectedIndex = 2;
            Ctl<TextBox>(f, "txtAddFriendDis").Text = "请说明来意";
            // The tab is switched first so that btnSort can be clicked.
            f.tabControl1.SelectedIndex = 3;
            Click(f, "btnSort");
            // Close only hides the form and writes config.ini, which is checked next.
            f.Close();
            Assert.IsFalse(f.Visible);
            string ini = File.ReadAllText("config.ini");
            foreach (string line in new[] { "RobotName=小机", "IsAutoSay=False", "AddFriendFlag=3", "AddFriendDis=请说明来意" })
                StringAssert.Contains(line, ini);
            // Clearing the values in memory and reloading proves that InitConfig read them back
            // from the file.
            config.RobotName = config.AddFriendDis = "";
            f.InitConfig();
            Assert.AreEqual("小机 请说明来意", Ctl<TextBox>(f, "txtRobotName").Text + " " + Ctl<TextBox>(f, "txtAddFriendDis").Text);

            // After sorting, the first three keywords must be in culture order and the first line
            // of reply.ini must be the first keyword.
            string[] keys = Enumerable.Range(0, 3).Select(i => Row(f.lvwWordsList, i)[1]).ToArray();
            Assert.AreEqual(keys.OrderBy(k => k, StringComparer.CurrentCulture).ToArray(), keys);
            Assert.AreEqual(keys[0], File.ReadAllLines("reply.ini")[0]);
            // A second btnConfig click must show the same hidden instance again.
            Click(Shared.fMain, "btnConfig");
            Assert.IsTrue(f.Visible);
            f.Close();
            // Restores the robot name that the reply texts in later tests contain.
            config.RobotName = "易Q";
        }

        [Test]
        public void Test06_ConfigRegenerated()
        {
            // With config.ini gone, InitConfig must show exactly one box saying the file was
            // regenerated and write a new one; the word list keeps its three columns.
            File.Delete("config.ini");
            int boxes = Boxes.Count;
            config.FormConfig.InitConfig();
            Assert.AreEqual(boxes + 1, Boxes.Count);
            StringAssert.Contains("重新生成", Boxes[boxes]);
            Assert.AreEqual(3, config.FormConfig.lvwWordsList.Columns.Count);
            Assert.IsTrue(File.Exists("config.ini"));
            config.RobotName = "易Q";
        }

        [Test]
        public void Test07_FriendChat()
        {
            // Auto reply is turned off so incoming messages add no reply to the server log.
            config.IsAutoSay = false;
            Ctl<ListView>(Shared.fMain, "lvwFriendList").Items[0].Selected = true;
            // Invoking the friend list click twice must still open only one chat window.
            for (int i = 0; i < 2; i++)
                Shared.fMain.GetType().GetMethod("lvwFriendList_MouseClick", Any).Invoke(Shared.fMain, new object[] { null, null });
            Assert.AreEqual(1, Shared.CountFriendFrm);
            frmFriendMsg chat = Shared.frmFriend[0];
            StringAssert.Contains("阿明", chat.Text);
            // Closing hides the window; the incoming message below must show it again.
            chat.Close();

            Control.ControlCollection record = Ctl<FlowLayoutPanel>(chat, "flpRecord").Controls;
            Inject("message", "9002", "", "\"在吗\",[\"face\",14]");
            // One message gives three record controls: a header with the sender, the text in the
            // injected font, and the face picture.
            WaitFor(() => record.Count == 3);
            Assert.IsTrue(chat.Visible);
            Assert.AreEqual("阿明 在吗 True Red", record[0].Text.Split(' ')[0] + " " + record[1].Text + " " + record[1].Font.Bold + " " + record[1].ForeColor.Name);
            Assert.IsNotNull(((PictureBox)record[2]).Image);

            Ctl<TextBox>(chat, "txtSend").Text = "在的\r\n说\"吧\"";
            // Line breaks and quotes in the typed text must reach the server unchanged.
            Assert.AreEqual(new object[] { "friend", "9002", "在的\r\n说\"吧\"" }, Sent(() => Click(chat, "btnSend"), "kind", "to", "text"));
            StringAssert.StartsWith("小宇", record[3].Text);

            // A session message from someone outside the friend list opens a second window named
            // from the server's data.
            Inject("sess_message", "9005", ",\"id\":\"7001\"", "\"你好\"");
            WaitFor(() => Shared.CountFriendFrm == 2 && Shared.frmFriend[1].Visible);
            StringAssert.Contains("路人甲", Shared.frmFriend[1].Text);
            Ctl<TextBox>(Shared.frmFriend[1], "txtSend").Text = "你好";
            Assert.AreEqual(new object[] { "session", "9005", "7001" }, Sent(() => Click(Shared.frmFriend[1], "btnSend"), "kind", "to", "group"));
            //超过50个聊天窗口
            for (int i = 0; i < 50; i++)
                Inject("sess_message", (9100 + i).ToString(), ",\"id\":\"7001\"", "\"你好\"");
            // With 52 windows the last one must still open and be visible.
            WaitFor(() => Shared.CountFriendFrm == 52 && Shared.frmFriend[51].Visible);
        }

        [Test]
        public void Test08_GroupChat()
        {
            config.IsAutoSay = false;
            Ctl<TabControl>(Shared.fMain, "tabControl1").SelectedIndex = 1;
            Ctl<ListView>(Shared.fMain, "lvwGroupList").Items[0].Selected = true;
            // Opening a group window also fills its member list, checked at row 3.
            Shared.fMain.GetType().GetMethod("lvwGroupList_MouseClick", Any).Invoke(Shared.fMain, new object[] { null, null });
            frmGroupMsg chat = Shared.frmGroup[0];
            StringAssert.Contains("机器人测试群", chat.Text);
            Assert.AreEqual(new[] { "4", "路人甲", "10005", "9005" }, Row(chat.lvwGroupMemberList, 3));

            Control.ControlCollection record = Ctl<FlowLayoutPanel>(chat, "flpRecord").Controls;
            // The message carries text and a custom image element, giving three record controls
            // like a friend message.
            Inject("group_message", "7001", ",\"group_code\":\"8001\",\"send_uin\":\"9003\"", "\"大家好\",[\"cface\",{\"name\":\"a.jpg\",\"file_id\":\"5\",\"server\":\"s\"}]");
            WaitFor(() => record.Count == 3);
            Assert.AreEqual("小红 大家好", record[0].Text.Split(' ')[0] + " " + record[1].Text);
            Assert.IsNotNull(((PictureBox)record[2]).Image);
            Ctl<TextBox>(chat, "txtSend").Text = "欢迎";
            Assert.AreEqual(new object[] { "group", "7001", "8001", "欢迎" }, Sent(() => Click(chat, "btnSend"), "kind", "to", "group_code", "text"));
        }

        [Test]
        public void Test09_SystemMessage()
        {
            config.IsAutoSay = false;
            // A verify request opens frmSysMsg; the reply button must send the request event with
            // flag "3".
            Get("{\"poll_type\":\"system_message\",\"value\":{\"type\":\"verify_required\",\"account\":\"10006\",\"msg\":\"加我\"}}");
            Form sys = null;
            WaitFor(() => (sys = Application.OpenForms["frmSysMsg"]) != null);
            StringAssert.Contains("加我", Ctl<Label>(sys, "labMsg").Text);
            Assert.AreEqual(new object[] { "request", "10006", "3" }, Sent(() => Click(sys, "btnReply"), "event", "account", "flag"));
        }

        [Test]
        public void Test10_KickedOrDropped()
        {
            // Two ways of losing the connection, each preceded by a retcode 102 poll. Each must
            // show exactly one box naming the reason, log a quit, grey the head and show offline.
            // Status is set back to online for the next round.
            foreach (string poll in new[] { "{\"poll_type\":\"kick_message\",\"value\":{}}", "{\"retcode\":103}" })
            {
                int boxes = Boxes.Count, mark = Log().Count;
                Get("{\"retcode\":102}");
                Get(poll);
                WaitFor(() => Boxes.Count > boxes && Log().Skip(mark).Any(e => (string)e["event"] == "quit"));
                StringAssert.Contains(poll.Contains("kick") ? "另一地点" : "103", Boxes[boxes]);
                Assert.AreEqual(boxes + 1, Boxes.Count);
                Assert.IsTrue(IsGrey());
                ComboBox status = Ctl<ComboBox>(Shared.fMain, "cboNewStatus");
                Assert.AreEqual("离线", status.Text);
                status.SelectedIndex = 0;
            }
        }

        [Test]
        public void Test11_AutoReplyWords()
        {
            // With auto reply on, Reply returns the text the robot sends back for each message.
            config.IsAutoSay = true;
            Assert.AreEqual("阿明你好，我是易Q！\r\n发 #菜单 看看我会什么", Reply("message", "9002", "你好"));
            StringAssert.Contains("#启用【投票启用易Q】", Reply("message", "9002", "#菜单"));
            Assert.AreEqual("#停用 命令仅供群成员使用", Reply("message", "9002", "#停用"));
            Assert.AreEqual("以下由易Q查到[苹果]的百科：\r\n苹果是蔷薇科苹果属植物的果实，味甜，可生食...\r\n详情：http://baike.baidu.com/view/0.htm",
                Reply("message", "9002", "#百科 苹果"));
            StringAssert.Contains("西瓜是葫芦科的一年生草本植物...", Reply("message", "9002", "#百科 西瓜"));
            Assert.AreEqual("哈哈，你倒霉，没有百科查到啊", Reply("message", "9002", "#百科 香蕉"));
            Assert.AreEqual("易Q觉得今天天气不错", Reply("message", "9002", "天气怎么样"));
            StringAssert.StartsWith("这个问题易Q还不会", Reply("message", "9002", "随便说说"));
            // A group member teaches a question and answer pair; a friend then asks it and gets
            // the learned answer. The pair is saved to reply.ini and the exchange is logged in the
            // record box.
            Assert.AreEqual("学习成功！问我吧！", Reply("group_message", "7001", "9003#问：吃了吗答：吃过了"));
            Assert.AreEqual("吃过了", Reply("message", "9002", "吃了吗"));
            StringAssert.Contains("吃了吗\r\n吃过了", File.ReadAllText("reply.ini"));
            StringAssert.Contains("好友消息：阿明说：吃了吗【吃过了】", Ctl<TextBox>(config.FormConfig, "txtMsgRecord").Text);
        }

        [Test]
        public void Test12_AutoReplyVotes()
        {
            config.IsAutoSay = true;
            // Stopping and starting each need three votes from different senders, and each vote
            // reports its running count such as "1/3".
            Assert.AreEqual("已经获得停用的投票：1/3", Reply("group_message", "7001", "9002#停用"));
            Assert.AreEqual("已经获得停用的投票：2/3", Reply("group_message", "7001", "9003#停用"));
            StringAssert.StartsWith("3人投票成功停止易Q", Reply("group_message", "7001", "9005#停用"));
            // Sent while the robot is stopped; nothing is awaited for it.
            Inject("group_message", "7001", ",\"group_code\":\"8001\",\"send_uin\":\"9002\"", "\"你好\"");
            Assert.AreEqual("已经获得启用的投票：1/3", Reply("group_message", "7001", "9002#启用"));
            Assert.AreEqual("已经获得启用的投票：2/3", Reply("group_message", "7001", "9003#启用"));
            StringAssert.StartsWith("3人投票成功开启易Q", Reply("group_message", "7001", "9005#启用"));
            StringAssert.StartsWith("9003你好", Reply("group_message", "7001", "9003你好"));
        }

        [Test]
        public void Test13_AutoReplyFiltersAndRequests()
        {
            config.IsAutoSay = true;
            // Messages from the filtered friend and group get no reply, so the session reply must
            // be the only new log entry, at index mark.
            config.FilterFriend = "10004";
            config.FilterGroup = "300002";
            int mark = Log().Count;
            Inject("message", "9004", "", "\"你好\"");
            Inject("group_message", "7002", ",\"group_code\":\"8002\",\"send_uin\":\"9006\"", "\"你好\"");
            Assert.AreEqual("早上好呀，易Q祝你开心", Reply("sess_message", "9005", "早上好"));
            Assert.AreEqual(new object[] { mark + 1, "session", "9005", "7001" }, new[] { Log().Count, Log()[mark]["kind"], Log()[mark]["to"], Log()[mark]["group"] });
            // With AddFriendFlag set to 2, the request is answered without opening the dialog and
            // carries flag "2".
            config.AddFriendFlag = 2;
            Assert.AreEqual(new object[] { "request", "10006", "2" }, Sent(() =>
                Get("{\"poll_type\":\"system_message\",\"value\":{\"type\":\"verify_required\",\"account\":\"10006\",\"msg\":\"加我\"}}"), "event", "account", "flag"));
        }

        [Test]
        public void Test14_Search()
        {
            frmSearch search = new frmSearch();
            search.Show();
            int boxes = Boxes.Count;
            // An empty number gives a prompt, an unknown number gives a not-found box, and a known
            // number fills the nick, signature and head picture.
            foreach (string qq in new[] { "", "99999", "10005" })
            {
                Ctl<TextBox>(search, "txtQQ").Text = qq;
                Click(search, "btnSearch");
            }
            Assert.AreEqual(new[] { "请输入要查找的QQ号码！", "没有找到QQ号码为99999的用户！" }, Boxes.Skip(boxes).ToArray());
            Assert.AreEqual("昵称：路人甲 签名：只是路过", Ctl<Label>(search, "labNick").Text + " " + Ctl<Label>(search, "labSign").Text);
            Assert.IsNotNull(Ctl<PictureBox>(search, "picHead").Image);
        }

        [Test]
        public void Test99_CloseQuits()
        {
            // Calls the main form's closing handler directly; it must log a quit. The name keeps
            // this test last.
            Assert.AreEqual("quit", Sent(() => Shared.fMain.GetType().GetMethod("frmMain_FormClosing", Any).Invoke(Shared.fMain, new object[] { null, null }), "event")[0]);
        }
    }
}
