/*
 * Builds the chat robot's reply text for one incoming message. GetWord tries its checks in a fixed
 * priority order: menu, stop vote, start vote, other "#" commands passed to GetSpecialWord,
 * keyword lookup in the config form's word list, and finally the web chat API. It then waits the
 * configured delay and substitutes placeholders. Vote counters and the voter string are static
 * fields shared by every call, and settings come from the static config class. SortByKeys reorders
 * that same list view in place and reports its progress through SortPercent.
 */
using System;
using System.Text;
using System.Windows.Forms;
using yiwoSDK;

namespace WebQQ
{
    /// <summary>
    /// 应答逻辑
    /// </summary>
    public static class AutoWords
    {
        //固定词句进度
        private static int fwordindex = -1;

        private static bool IsBusy = false;//标志锁
        private static int StopVoteNum = 0;//投票停用数
        private static int StartVoteNum = 0;//投票开启数
        /// <summary>
        /// Holds voter IDs wrapped in commas, e.g. ",123,,456,". Stop and start votes share it, and
        /// it is cleared only when a vote reaches 3, so anyone who has voted either way cannot vote
        /// again until then.
        /// </summary>
        private static string Voter = "";//投票QQ

        //排序进度
        public static int SortPercent = 0;

        //获取联动百科信息
        private static string GetSpecialWord(string poll_type, string word)
        {
            string repWord = "";

            // str[0] is the command token and str[1] the search term. Only a single space
            // separates them.
            string[] str = word.Split(' ');
            int wend = word.IndexOf("#问");
            int aend = word.IndexOf("答");
            // Accepts a term of 1 to 9 characters. Other "#" messages fall through to the learning
            // check.
            if (str[0] == "#百科" && str.Length > 1 && str[1].Length > 0 && str[1].Length < 10)//百科判断
            {
                string html = Shared.Http.HttpSendData("http://baike.baidu.com/search/word?word=" + Shared.Encoder.ToUTF8(str[1],false,false) + "&pic=1&sug=1&enc=utf8", "get", "", "utf-8", false);
                string aUri = "";
                // Scans the search response headers for an entry containing "view" and fetches it
                // as a path on the encyclopedia site. If there is none, html stays the search page
                // and aUri stays empty.
                for (int i = 0; i < Shared.Http.GetHeaders().Count; i++)
                {
                    if (Shared.Http.GetHeaders()[i].IndexOf("view") >= 0)
                    {
                        aUri = "http://baike.baidu.com" + Shared.Http.GetHeaders()[i];
                        html = Shared.Http.HttpSendData(aUri, "Get", "", "UTF-8", true);
                        break;
                    }
                }
                // The summary starts 22 characters past the "Description" marker and is cut at the
                // first "..." or double quote. A marker at index 0 counts as not found.
                int intFrom = html.IndexOf("Description");
                if (intFrom > 0)
                    repWord = "以下由" + config.RobotName + "查到[" + str[1] + "]的百科：\\\\r\\\\n" +
                        html.Substring(intFrom + 22).Split(new[] { "...", "\"" }, StringSplitOptions.None)[0] +
                        "...\\\\r\\\\n详情：" + aUri;
                else
                    repWord = "哈哈，你倒霉，没有百科查到啊";
            }
            else if (wend >= 0 && aend >= 3 && aend + 2 <= word.Length &&//学习判断
                ((config.IsLearnFriend && poll_type == "message") || (config.IsLearnGroup && poll_type == "group_message")))
            {
                // Expects "#问：Q答：A". Substring(3, …) skips "#问" plus one separator character, and
                // aend + 2 skips "答" plus one. For "#问：你好答：你也好", aend = 5, so the question is
                // Substring(3, 2) = "你好" and the answer is Substring(7) = "你也好".
                config.FormConfig.AddWord(word.Substring(3, aend - 3).Trim(), word.Substring(aend + 2).Trim());
                repWord = "学习成功！问我吧！";
            }

            // Stays empty for an unknown "#" command or when learning is off for this poll type.
            return repWord;
        }

        //返回word的应答句
        public static string GetWord(string poll_type, string Speaker, string word)
        {
            // While the robot is stopped, every message except one containing "#启用" gets this
            // fixed text, so a start vote can still be collected.
            if (config.IsStopUseRobot && word.IndexOf("#启用") < 0)//机器人已关闭
                return "禁止将无法获取消息";

            string repWord = "";
            bool isRep = false;

            // isRep gates every later block, so the first block that produces a reply wins.
            if (!isRep && word.IndexOf("#菜单") >= 0)//#菜单判断   
            {
                repWord = "易Q菜单命令如下：[enter]#启用【投票启用易Q】[enter]#停用【投票停用易Q】[enter]#百科 [词条]【如：#百科 苍井空】[enter]#问：你好答：你也好";
                isRep = true;
            }

            if (!isRep && word.IndexOf("#停用") >= 0)//#停用判断    
            {
                if (poll_type == "group_message")
                {
                    // Counts a vote only while the robot is running and only from a new speaker. A
                    // repeat voter leaves isRep false, and because the message starts with "#" it
                    // reaches GetSpecialWord, which returns empty.
                    if (config.IsStopUseRobot == false 
                        && Voter.IndexOf("," + Speaker + ",") < 0)
                    {
                        Voter += "," + Speaker + ",";
                        StopVoteNum++;
                        repWord = "已经获得停用的投票：" + StopVoteNum + "/3";
                        // The third distinct vote stops the robot and resets the counter and
                        // Voter. StartVoteNum is left as it was.
                        if (StopVoteNum >= 3)
                        {
                            StopVoteNum = 0;
                            config.IsStopUseRobot = true;
                            repWord = "3人投票成功停止易Q，若想使用，请投票发 #启用";
                            Voter = "";
                        }
                        isRep = true;
                    }
                }
                else
                {
                    repWord = "#停用 命令仅供群成员使用";
                    isRep = true;
                }                
            }

            if (!isRep && word.IndexOf("#启用") >= 0)//#启用判断    
            {
                if (poll_type == "group_message")
                {
                    // Mirrors the stop vote: it counts only while the robot is stopped, and the
                    // third distinct vote restarts it.
                    if (config.IsStopUseRobot == true
                        && Voter.IndexOf("," + Speaker + ",") < 0)
                    {
                        Voter += "," + Speaker + ",";
                        StartVoteNum++;
                        repWord = "已经获得启用的投票：" + StartVoteNum + "/3";
                        if (StartVoteNum >= 3)
                        {
                            StartVoteNum = 0;
                            config.IsStopUseRobot = false;
                            repWord = "3人投票成功开启易Q，若想停用，请投票发 #停用";
                            Voter = "";
                        }
                        isRep = true;
                    }
                }
                else
                {
                    repWord = "#启用 命令仅供群成员使用";
                    isRep = true;
                }
            }

            // Only messages beginning with "#" reach here, which is why GetSpecialWord never
            // checks where "#问" sits.
            if (!isRep && word.IndexOf("#") == 0)//#词句或回复配置项
            {
                repWord = GetSpecialWord(poll_type,word);
                isRep = true;
            }

            if (!isRep)  //回复关键词
            {
                // Rewrites face markers before matching, so keywords are compared against the
                // rewritten text.
                if (word.IndexOf("face=") >= 0)//发送表情处理
                    word = word.Replace("face=", "\",[\"face\",").Trim() + "],\"";
                
                // Keeps at most 100 matching row indexes. The keyi < 99 guard silently drops any
                // further matches.
                int[] keyid = new int[100];//最多存储100个搜索到的关键词
                int keyi = -1;
                for (int j = 0; j < config.FormConfig.lvwWordsList.Items.Count; j++)
                {
                    // Pumps UI messages on every row, so other form events can run in the middle
                    // of a lookup.
                    Application.DoEvents();
                    // Blank keywords are skipped; an empty string would otherwise match every
                    // message through IndexOf.
                    if (config.FormConfig.lvwWordsList.Items[j].SubItems[1].Text.Trim().Length > 0)
                    {
                        if (word.IndexOf(config.FormConfig.lvwWordsList.Items[j].SubItems[1].Text.Trim()) >= 0)
                        {
                            if (keyi < 99)
                                keyid[++keyi] = j;};
                    }
                }
                
                if (keyi >= 0)
                {
                    // Picks one match at random. The upper bound of Next is exclusive, so with 3
                    // matches keyi = 2 and Next(0, 3) returns 0 to 2.
                    fwordindex = keyid[new Random().Next(0, keyi + 1)];
                    repWord = config.FormConfig.lvwWordsList.Items[fwordindex].SubItems[2].Text;
                }
                else
                {
                    // Used only when no keyword row matched. The API's own robot name is swapped
                    // for RobotName.
                    repWord = GetWordNetApi(word).Replace("小黄鸡", config.RobotName);
                }
            }
            
            // Every path waits, including command replies.
            CFun.Delay(config.ReplyDelay);//发送延时
            
            // Expands placeholders: both robot-name tags become RobotName, "[name]" becomes the
            // speaker, "[bq" is shortened to "[", and "[enter]" becomes an escaped line-break
            // sequence.
            repWord = repWord.Replace("[cqname]", config.RobotName)
                .Replace("[yqname]", config.RobotName)
                .Replace("[name]", Speaker)
                .Replace("[bq", "[")
                .Replace("[enter]", "\\\\r\\\\n")
                .Replace("iamxhj.com", "http://chatbot.example");
            return repWord;
        }

        /// <summary>
        /// 返回官方应答数据
        /// </summary>
        /// <param name="word">对方问题</param>
        public static string GetWordNetApi(string word)
        {//返回小黄鸡的应答词
            // Posts the UTF-8 encoded question as the form body and returns the whole response
            // body as the reply.
            return Shared.Http.HttpSendData("http://www.xiaohuangji.com/ajax.php",
                "post", "para==" + Shared.Encoder.ToUTF8(word, false, false), "UTF-8", true);
        }

        /// <summary>
        /// 话语词库以名称排序
        /// </summary>
        public static void SortByKeys()
        {
            // BeginUpdate suppresses repainting until EndUpdate, after all the swaps.
            config.FormConfig.lvwWordsList.BeginUpdate();
            // Exchange sort: each position i is compared with every later row and swapped whenever
            // its keyword compares greater. Row i therefore ends up holding the smallest remaining
            // keyword, at O(n²) comparisons.
            for (int i = 0; i < config.FormConfig.lvwWordsList.Items.Count; i++)
            {
                Application.DoEvents();
                // Progress follows the outer index only; with 50 rows, i = 24 gives 25 * 100 / 50
                // = 50.
                SortPercent = (i + 1) * 100 / config.FormConfig.lvwWordsList.Items.Count;
                for (int j = i + 1; j < config.FormConfig.lvwWordsList.Items.Count; j++)
                {
                    Application.DoEvents();
                    if (config.FormConfig.lvwWordsList.Items[i].SubItems[1].Text.CompareTo(
                        config.FormConfig.lvwWordsList.Items[j].SubItems[1].Text) == 1)
                    {
                        // Row j is held, a clone of row i replaces it, and the held row goes into
                        // slot i. The clone is needed because a ListViewItem can belong to only
                        // one list, and replacing row j is what frees ltmp to be reinserted.
                        ListViewItem ltmp = config.FormConfig.lvwWordsList.Items[j];
                        config.FormConfig.lvwWordsList.Items[j] = (ListViewItem)
                            config.FormConfig.lvwWordsList.Items[i].Clone();
                        config.FormConfig.lvwWordsList.Items[i] = ltmp;
                    }
                }
            }
            config.FormConfig.lvwWordsList.EndUpdate();
        }
    }
}
