/*
 * Exercises the shared utility libraries directly: text-to-number conversion with its fallbacks,
 * the Java-compatible binary stream writer and reader, INI file access, the two string ciphers,
 * and window-message delivery across threads. Each test builds its own inputs. The INI test writes
 * under a fresh folder and removes it afterwards, and the message test registers a live form's
 * handle before sending.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Crypt.Util;
using UtilCommon;
using UtilCommon.IO;
using UtilFile.INI;
using UtilSendMessage.Enum;
using UtilSendMessage.SendMessage;
using Xunit;

namespace InfraTests
{
    public class UtilTests
    {
        [Fact]
        public void ConvertType_NonNumericAndEmptyText()
        {
            // The page box check (RegisterBillApply.GoClick) relies on -1 for text that is not a number.
            Assert.Equal(-1, ConvertType.StrToLong("abc"));
            // A null input yields 0, while unparsable text such as "abc" yields -1. A second
            // argument replaces that fallback, so "x" with 7 gives 7.
            Assert.Equal(0, ConvertType.StrToLong(null));
            Assert.Equal(-998300000000, ConvertType.StrToLong("-998300000000"));
            Assert.Equal(7, ConvertType.StrToLong("x", 7));
            // "1.5" is not an integer, and StrToInt is expected to give 0 for it rather than
            // truncating to 1.
            Assert.Equal(0, ConvertType.StrToInt("1.5"));
            Assert.Equal(0, ConvertType.StrToShort(""));
            Assert.Equal(2.5, ConvertType.StrToDouble("2.5"));
            Assert.Equal(3, ConvertType.StrToDouble("", 3));
            // Both "True" and "1" read as true. With a default of true, "0" still reads as false,
            // and only empty text falls back to the default.
            Assert.True(ConvertType.StrToBool("True") && ConvertType.StrToBool("1"));
            Assert.False(ConvertType.StrToBool("False") || ConvertType.StrToBool("0", true));
            Assert.True(ConvertType.StrToBool("", true));
        }

        [Fact]
        public void JavaStreams_BigEndianAndModifiedUtf8RoundTrip()
        {
            MemoryStream stream = new MemoryStream();
            OutputStreamConvert writer = new OutputStreamConvert(stream);
            // Values are written big-endian, as Java's DataOutputStream writes them. Strings get a
            // two-byte length prefix that counts encoded bytes, not characters.
            writer.WriteJavaShort(2);
            writer.WriteJavaUTF("中\0");
            writer.WriteJavaByte(-3);
            writer.WriteJavaLong(-2);
            writer.WriteJavaDouble(1.25);
            writer.WriteJavaUTF("铜A𝄞");
            byte[] bytes = stream.ToArray();
            // short 2, then u16 length 5: "中" in 3 bytes, U+0000 as C0 80.
            Assert.Equal(new byte[] { 0, 2, 0, 5, 0xE4, 0xB8, 0xAD, 0xC0, 0x80 }, bytes.Take(9).ToArray());

            // The stream carries no type tags, so values must be read back in the order they were
            // written. The supplementary character in the last string checks that surrogate pairs
            // survive.
            InputStreamConvert reader = new InputStreamConvert(new MemoryStream(bytes));
            Assert.Equal(2, reader.ReadJavaShort());
            Assert.Equal("中\0", reader.ReadJavaUTF());
            Assert.Equal(-3, reader.ReadJavaByte());
            Assert.Equal(-2, reader.ReadJavaLong());
            Assert.Equal(1.25, reader.ReadJavaDouble());
            Assert.Equal("铜A𝄞", reader.ReadJavaUTF());
            // Once every byte is consumed, another read raises EndOfStreamException instead of
            // returning a default.
            Assert.Throws<EndOfStreamException>(() => reader.ReadJavaByte());
        }

        [Fact]
        public void IniFile_RelativePathOrderMissingKeyAndSectionDelete()
        {
            // A fresh GUID folder keeps runs apart. The relative path resolves against the
            // application base directory, as the File.Exists check below shows.
            string folder = "UtilTestsData/" + Guid.NewGuid().ToString("N");
            string relative = folder + "/Items.ini";
            IniFile ini = new IniFile(relative);
            ini.IniWriteValue("Cols", "B", "1;x");
            ini.IniWriteValue("Cols", "A", "2;y");
            ini.IniWriteValue("Other", "K", "v");
            // Rewriting B updates it in place: the section still lists B before A, and B holds the
            // latest value.
            ini.IniWriteValue("Cols", "B", "3;z");

            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relative)));
            Dictionary<string, string> cols = new IniFile(relative).GetAllKeyValue("Cols");
            Assert.Equal(new[] { "B=3;z", "A=2;y" }, cols.Select(p => p.Key + "=" + p.Value).ToArray());
            // A missing key and a missing section both read as empty text, not null.
            Assert.Equal("", ini.IniReadValue("Cols", "Missing"));
            Assert.Equal("", ini.IniReadValue("NoSection", "A"));

            // An empty key name removes the whole section, while other sections stay intact.
            ini.IniDeleteValue("Cols", "");
            Assert.Empty(ini.GetAllKeyValue("Cols"));
            Assert.Equal("v", ini.IniReadValue("Other", "K"));
            Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder), true);
        }

        [Fact]
        public void Crypt_EmptyStaysEmptyAndSimpleCryptRoundTrips()
        {
            // Empty input encrypts to empty text in both ciphers and decrypts to empty text in
            // SimpleCrypt.
            Assert.Equal("", DESCrypt.Encrypt(""));
            Assert.Equal("", SimpleCrypt.EncryptionStr(""));
            Assert.Equal("", SimpleCrypt.DecryptionStr(""));
            // A string mixing ASCII and Chinese must come back changed from encryption and
            // restored exactly by decryption.
            string cipher = SimpleCrypt.EncryptionStr("2026-12-13 成交 42");
            Assert.NotEqual("2026-12-13 成交 42", cipher);
            Assert.Equal("2026-12-13 成交 42", SimpleCrypt.DecryptionStr(cipher));
        }

        /// <summary>
        /// Captures messages of the trade-entrust type instead of passing them on. It records the
        /// text sent and the thread that handled the message.
        /// </summary>
        private class ReceiverForm : Form
        {
            public readonly List<string> Received = new List<string>();
            public int ReceivedOnThread;

            protected override void DefWndProc(ref Message m)
            {
                if (m.Msg == (int)EDemoMessageType.ETradeEenturst)
                {
                    // LParam carries a marshalled MessageInfoVO. Any other message type falls
                    // through to the default handling below.
                    MessageInfoVO info = (MessageInfoVO)m.GetLParam(typeof(MessageInfoVO));
                    Received.Add(info.FormName + ":" + info.MessageContent);
                    ReceivedOnThread = Thread.CurrentThread.ManagedThreadId;
                    return;
                }
                base.DefWndProc(ref m);
            }
        }

        [Fact]
        public void SendMessage_ReachesRegisteredFormOnItsThreadOnly()
        {
            using (ReceiverForm form = new ReceiverForm())
            {
                form.Show();
                // Only ReactTradeView is registered. The send to PrincipalForm below has no handle
                // to go to, so it must be dropped without an exception.
                UtilSendMessage.SendMessage.UtilSendMessage.AddHwnd(EFormName.ReactTradeView, form.Handle);
                // Sent from a worker thread, the way the services call back, while this thread pumps.
                Task send = Task.Run(() =>
                {
                    foreach (EFormName target in new[] { EFormName.ReactTradeView, EFormName.PrincipalForm })
                    {
                        UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
                        {
                            SendFormName = EFormName.EDemo,
                            FormName = target,
                            MessageType = (int)EDemoMessageType.ETradeEenturst,
                            MessageFormat = EMessageFormat.EString,
                            MessageContent = "成交"
                        });
                    }
                });
                // Keeps this thread's message queue moving for up to 10 seconds. The asserts then
                // require that the worker finished, that only the registered form got the message,
                // and that it was handled on this thread, not the worker's.
                DateTime until = DateTime.Now.AddSeconds(10);
                while (!send.IsCompleted && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                Assert.True(send.IsCompleted);
                Assert.Null(send.Exception);
                Assert.Equal(new[] { "ReactTradeView:成交" }, form.Received.ToArray());
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, form.ReceivedOnThread);
            }
        }
    }
}
