/*
 * Exchanges trading requests with the server by HTTP POST, in an XML form and a binary form. For
 * XML, the request's private string fields become a REQ element; the reply is loaded as XML and
 * Fill copies same-named elements into the response object supplied by the request, recursing
 * through Create for nested objects and lists. For binary, the protocol number goes first and the
 * request and response classes write and read their own fields. Both paths go through Post, which
 * chooses the URL, applies the timeout and returns null on a network failure or an empty body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon.IO;

namespace CommunicateInterface.Zenvovel
{
    /// <summary>
    /// 通过 HTTP POST 与交易服务器通讯。
    /// XML 请求：&lt;REQ name="协议名"&gt;每个私有字符串字段一个标签&lt;/REQ&gt;；
    /// 回应：&lt;REP name="协议名"&gt;RESULT、RESULTLIST …&lt;/REP&gt;，按元素名填写回应对象的私有字段。
    /// 二进制请求：协议号（short）加字段，回应：返回码、说明加字段（Java 大端序）。
    /// </summary>
    public class HttpCommunicate : ICommunicate
    {
        /// <summary>
        /// Private and protected instance fields declared on one class only; WireFields visits each
        /// base class in turn, so inherited fields are never listed twice.
        /// </summary>
        private const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private readonly string safeUrl;

        private readonly string url;

        /// <summary>
        /// Milliseconds, 30 seconds by default; Post reads it for each request, so a change affects
        /// only later calls.
        /// </summary>
        private int timeout = 30000;

        /// <summary>
        /// 调用方在线程池线程上阻塞等待每个回应；Mono 的线程池增加线程很慢，最小线程数不够时一批请求会互相等待。
        /// </summary>
        static HttpCommunicate()
        {
            int workerThreads, completionPortThreads;
            ThreadPool.GetMinThreads(out workerThreads, out completionPortThreads);
            // Only raises the minimums: a pool minimum of 8 becomes 64, and one of 100 stays 100.
            ThreadPool.SetMinThreads(Math.Max(workerThreads, 64), Math.Max(completionPortThreads, 64));
        }

        public HttpCommunicate(string safeUrl, string url)
        {
            this.safeUrl = safeUrl;
            this.url = url;
        }

        /// <summary>
        /// 等待回应的毫秒数
        /// </summary>
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        /// <summary>
        /// Example: a request whose protocol name is P and whose private string fields are A = "1"
        /// and B = null sends a REQ element named P that holds an A element with text 1 and an
        /// empty B element. Private string fields of base classes come before those of the class
        /// itself, and RequestVO's own protocolName is never sent.
        /// </summary>
        public ResponseVO GetRepsonseVOByRequestVO(RequestVO requestVO)
        {
            XElement body = new XElement("REQ", new XAttribute("name", requestVO.ProtocolName));
            foreach (FieldInfo field in WireFields(requestVO.GetType(), typeof(RequestVO)))
            {
                // Protected and non-string fields are skipped; a null value becomes an empty
                // element, so the tag is still sent.
                if (field.IsPrivate && field.FieldType == typeof(string))
                {
                    body.Add(new XElement(field.Name, (string)field.GetValue(requestVO) ?? string.Empty));
                }
            }
            byte[] reply = Post(requestVO.IsSafeCommunicateUrl(), "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(body.ToString(SaveOptions.DisableFormatting)));
            if (reply == null)
            {
                return null;
            }
            ResponseVO responseVO = requestVO.GetResponseVO();
            using (MemoryStream stream = new MemoryStream(reply))
            {
                // A reply that is not well-formed XML throws here, because Post catches only
                // WebException.
                Fill(responseVO, XElement.Load(stream));
            }
            return responseVO;
        }

        public BinaryResponseVO GetBinaryResponseVOByRequestVO(BinaryRequestVO requestVO)
        {
            MemoryStream payload = new MemoryStream();
            OutputStreamConvert outer = new OutputStreamConvert(payload);
            // Body layout: the protocol number as WriteJavaShort writes it, followed by whatever
            // the request's Write puts out.
            outer.WriteJavaShort(requestVO.ProtocolID);
            requestVO.Write(outer);
            byte[] reply = Post(requestVO.IsSafeCommunicateUrl(), "application/octet-stream", payload.ToArray());
            if (reply == null)
            {
                return null;
            }
            BinaryResponseVO responseVO = requestVO.GetBinaryResponseVO();
            responseVO.Read(new InputStreamConvert(new MemoryStream(reply)));
            return responseVO;
        }

        private byte[] Post(bool isSafe, string contentType, byte[] data)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(isSafe ? safeUrl : url);
                request.Method = "POST";
                request.ContentType = contentType;
                request.Timeout = timeout;
                request.ReadWriteTimeout = timeout;
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (MemoryStream buffer = new MemoryStream())
                {
                    stream.CopyTo(buffer);
                    return buffer.Length == 0 ? null : buffer.ToArray();
                }
            }
            catch (WebException)
            {
                // Timeouts, refused connections and non-success HTTP statuses surface as
                // WebException and become null; other exceptions propagate to the caller.
                return null;
            }
        }

        /// <summary>
        /// 从最上层的子类字段到具体类字段，按声明顺序；不含 stop 及其基类的字段。
        /// </summary>
        private static List<FieldInfo> WireFields(Type type, Type stop)
        {
            List<FieldInfo> fields = new List<FieldInfo>();
            for (Type t = type; t != null && t != stop && t != typeof(object); t = t.BaseType)
            {
                // Putting each class's fields in front gives base-first order: for C : B :
                // RequestVO, B's fields come before C's.
                fields.InsertRange(0, t.GetFields(FieldFlags));
            }
            return fields;
        }

        /// <summary>
        /// Unlike the request side, this does not check IsPrivate, so protected fields such as
        /// ResultVO's RETCODE and MESSAGE are filled as well. A field with no matching element
        /// keeps its current value, and value-type fields are ignored.
        /// </summary>
        private static void Fill(object target, XElement element)
        {
            foreach (FieldInfo field in WireFields(target.GetType(), typeof(ResponseVO)))
            {
                Type type = field.FieldType;
                if (type == typeof(string))
                {
                    XElement child = element.Element(field.Name);
                    if (child != null)
                    {
                        field.SetValue(target, child.Value);
                    }
                }
                else if (typeof(IList).IsAssignableFrom(type) && type.IsGenericType)
                {
                    // Each same-named child becomes one item, so two ITEM children give a two-item
                    // list. The list is made only when a child exists; with none, the field keeps
                    // its prior value.
                    IList list = null;
                    foreach (XElement child in element.Elements(field.Name))
                    {
                        if (list == null)
                        {
                            list = (IList)Activator.CreateInstance(type);
                        }
                        list.Add(Create(type.GetGenericArguments()[0], child));
                    }
                    if (list != null)
                    {
                        field.SetValue(target, list);
                    }
                }
                else if (type.IsClass && field.Name != "protocolName")
                {
                    // Any other class-typed field is read from the first child element with its
                    // name.
                    XElement child = element.Element(field.Name);
                    if (child != null)
                    {
                        field.SetValue(target, Create(type, child));
                    }
                }
            }
        }

        private static object Create(Type type, XElement element)
        {
            if (type == typeof(string))
            {
                return element.Value;
            }
            // Passing true allows a non-public parameterless constructor; the new object is then
            // filled from element recursively.
            object item = Activator.CreateInstance(type, true);
            Fill(item, element);
            return item;
        }
    }
}
