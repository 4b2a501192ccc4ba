// Stand-in for the outside library yiwoSDK (not served by any registry): the helper types that
// WebQQ calls, HTTP, encodings, JSON, faces and fonts, with only the members it uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace yiwoSDK
{
    //HTTP请求
    public class CHttpWeb
    {
        private List<string> headers = new List<string>();

        //返回响应正文，请求失败时返回空串
        public string HttpSendData(string url, string method, string data, string encoding, bool redirect)
        {
            headers = new List<string>();
            try
            {
                Encoding enc = Encoding.GetEncoding(encoding);
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = method.ToUpper();
                req.AllowAutoRedirect = redirect;
                if (req.Method == "POST")
                {
                    byte[] body = enc.GetBytes(data);
                    req.ContentType = "application/x-www-form-urlencoded";
                    using (Stream s = req.GetRequestStream())
                        s.Write(body, 0, body.Length);
                }
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    foreach (string key in res.Headers.AllKeys)
                        headers.Add(res.Headers[key]);
                    using (StreamReader rd = new StreamReader(res.GetResponseStream(), enc))
                        return rd.ReadToEnd();
                }
            }
            catch (WebException)
            {
                return "";
            }
        }

        //上一次响应的各个头的值
        public List<string> GetHeaders()
        {
            return headers;
        }
    }

    //编码转换
    public class CEncode
    {
        public string ToBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        public string DeBase64(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        //每个字节写成%XX
        public string ToUTF8(string text, bool flag1, bool flag2)
        {
            return Escape(Encoding.UTF8.GetBytes(text));
        }

        public string ToGB2312(string text, bool flag1, bool flag2)
        {
            return Escape(Encoding.GetEncoding("gb2312").GetBytes(text));
        }

        private static string Escape(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
                sb.Append('%').Append(b.ToString("X2"));
            return sb.ToString();
        }
    }

    //常用函数
    public static class CFun
    {
        //按分隔串拆分，不保留空项
        public static string[] Split(string text, string separator)
        {
            return text.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries);
        }

        //延时，单位秒
        public static void Delay(int seconds)
        {
            Thread.Sleep(seconds * 1000);
        }
    }

    //表情或图片
    public class CFace
    {
        public string face = "";
        public string file_path = "";
        public string name = "";
        public string file_id = "";
        public string server = "";

        //收到的表情号对应的表情，本替身的服务端收发用同一套表情号
        public static int GetRevFaceID(int id)
        {
            return id;
        }
    }

    //聊天字体，style为“粗体,斜体,下划线”
    public class CFont
    {
        public string name = "宋体";
        public string size = "10";
        public string color = "000000";
        public string style = "0,0,0";
    }
}

namespace yiwoSDK.CData
{
    //JSON读取：游标在数据中的第一个数组上移动，带点的路径从当前元素读取
    public class json
    {
        private object data;
        private int index = 0;

        public json(string text, bool flag = false)
        {
            SetData(text, flag);
        }

        public void SetData(string text, bool flag = false)
        {
            index = 0;
            try
            {
                data = new JavaScriptSerializer().DeserializeObject(text);
            }
            catch (Exception)
            {
                data = null;
            }
        }

        public string GetValue(string key, string def = "", bool flag = false)
        {
            object value = data;
            foreach (string part in key.Split('.'))
            {
                value = Find(value, part);
                object[] array = value as object[];
                if (array != null)
                    value = index < array.Length ? array[index] : null;
                if (value == null)
                    return def;
            }
            return value is IDictionary<string, object> ? def : value.ToString();
        }

        public bool isEnd()
        {
            object[] array = FirstArray(data);
            return array == null || index >= array.Length;
        }

        public void MoveNext()
        {
            index++;
        }

        private static object Find(object node, string key)
        {
            IDictionary<string, object> dic = node as IDictionary<string, object>;
            if (dic == null)
                return null;
            if (dic.ContainsKey(key))
                return dic[key];
            foreach (object child in dic.Values)
            {
                object found = Find(child, key);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static object[] FirstArray(object node)
        {
            if (node is object[])
                return (object[])node;
            IDictionary<string, object> dic = node as IDictionary<string, object>;
            if (dic != null)
                foreach (object child in dic.Values)
                {
                    object[] found = FirstArray(child);
                    if (found != null)
                        return found;
                }
            return null;
        }
    }
}
