/*
 * Checks, for the logon and password-change VOs, the request XML that HttpCommunicate puts on the
 * wire and how the response VO is filled from a reply. Exchange sends each request to a one-shot
 * HttpListener on loopback. The listener's thread captures the request body as XML and writes back
 * a fixed reply. The tests then check element order, the DES-encrypted password fields and the
 * parsed result fields.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using CommunicateInterface.Zenvovel;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using Crypt.Util;
using SYSCommon.VO.ProtocolVO.CommonRequestVO;
using SYSCommon.VO.ProtocolVO.CommonResponseVO;
using Xunit;

namespace SYSCommonTests
{
    /// <summary>The request XML that the VOs produce and the replies they are filled from, through HttpCommunicate.</summary>
    public class ProtocolVOTests
    {
        /// <summary>Sends the request to a one-shot listener that answers with the given reply; gives the request it got.</summary>
        private static ResponseVO Exchange(RequestVO request, string reply, out XElement sent)
        {
            // Port 0 makes the system choose a free port; the probe is stopped at once so that
            // HttpListener can bind to that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            XElement received = null;
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // GetContext blocks until the single request arrives; the thread serves it and
                // then ends.
                Thread thread = new Thread(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    received = XElement.Parse(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd());
                    byte[] body = Encoding.UTF8.GetBytes(reply);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    // Closing the response completes it, which lets the client call below return.
                    context.Response.Close();
                });
                thread.Start();
                ResponseVO response = new HttpCommunicate(url, url).GetRepsonseVOByRequestVO(request);
                // Joining after the call ensures received is fully set before it is read.
                thread.Join();
                sent = received;
                return response;
            }
        }

        [Fact]
        public void Logon_TagsInOrderWithDesPassword_ReplyFillsResult()
        {
            LogonRequestVO request = new LogonRequestVO();
            request.UserID = "trader1";
            request.Password = "111111";
            request.RandomKey = "77";
            request.EncryptCode = "EC1";
            XElement sent;
            LogonResponseVO response = (LogonResponseVO)Exchange(request,
                "<REP name=\"logon\"><RESULT><RETCODE>0</RETCODE><MESSAGE>ok</MESSAGE><SI>100005</SI><TYPE>1</TYPE><LIP>127.0.0.1</LIP></RESULT></REP>", out sent);

            Assert.Equal("logon", (string)sent.Attribute("name"));
            // Element names are compared in order, so the VO must write its tags in exactly this
            // sequence.
            Assert.Equal(new[] { "U", "P", "KC", "RK", "TI", "LT", "EC" }, sent.Elements().Select(e => e.Name.LocalName));
            // The expected ciphertext comes from the same DESCrypt.Encrypt, so the test checks
            // that the field is encrypted rather than matching a fixed value.
            Assert.Equal(DESCrypt.Encrypt("111111"), (string)sent.Element("P"));
            Assert.Equal("77", (string)sent.Element("RK"));
            Assert.Equal(0, response.Result.RetCode);
            Assert.Equal("ok", response.Result.RetMessage);
            // SI arrives as text and is parsed into the numeric SessionID.
            Assert.Equal(100005, response.Result.SessionID);
            Assert.Equal("1", response.Result.IdentityType);
            Assert.Equal("127.0.0.1", response.Result.LastIP);
        }

        [Fact]
        public void ChgPwd_TagsInOrderWithDesPasswords_ErrorReplyFillsResult()
        {
            ChgPwdRequestVO request = new ChgPwdRequestVO();
            request.UserID = "trader1";
            request.OldPassword = "111111";
            request.NewPassword = "654321";
            request.SessionID = 100005;
            XElement sent;
            ChgPwdResponseVO response = (ChgPwdResponseVO)Exchange(request,
                "<REP name=\"change_user_password\"><RESULT><RETCODE>-998300000002</RETCODE><MESSAGE>原密码错误</MESSAGE></RESULT></REP>", out sent);

            Assert.Equal("change_user_password", (string)sent.Attribute("name"));
            Assert.Equal(new[] { "U", "OP", "NP", "SI" }, sent.Elements().Select(e => e.Name.LocalName));
            Assert.Equal(DESCrypt.Encrypt("111111"), (string)sent.Element("OP"));
            Assert.Equal(DESCrypt.Encrypt("654321"), (string)sent.Element("NP"));
            // The numeric SessionID is written out as decimal text.
            Assert.Equal("100005", (string)sent.Element("SI"));
            // This code lies below the int range, so RetCode has to hold it as a 64-bit value.
            Assert.Equal(-998300000002, response.Result.RetCode);
            Assert.Equal("原密码错误", response.Result.RetMessage);
        }
    }
}
