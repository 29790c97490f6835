/*
 * Drives logon, session checks and password changes against a TradeServer loaded from
 * data/seed.xml. It does this through LogonHandle.Logon and through raw protocol requests over
 * HttpCommunicate. xUnit builds a new instance for each test, so each test gets its own server and
 * communicator, and Dispose stops that server. Logon writes into the CommonMemoryData singleton,
 * which is why the assembly runs its tests one at a time.
 */
using System;
using System.IO;
using CommunicateInterface.Zenvovel;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using SYSCommon.VO.ProtocolVO.CommonRequestVO;
using SYSCommon.VO.ProtocolVO.CommonResponseVO;
using TradeServer;
using Xunit;

namespace SYSCommonTests
{
    /// <summary>Logging on to the stand-in with the shared routine, sessions and password changes.</summary>
    public class LogonTests : IDisposable
    {
        /// <summary>
        /// The accounts used below, trader1 with 111111 and member1 with 333333, must be in this
        /// seed file, which is read from the test output folder.
        /// </summary>
        private readonly Server server = Server.Start(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data/seed.xml"));
        private readonly HttpCommunicate comm;

        public LogonTests()
        {
            comm = new HttpCommunicate(server.Url, server.Url);
        }

        public void Dispose()
        {
            server.Dispose();
        }

        /// <summary>
        /// Sends a GetFrontendIp request for the given user and session; its RetCode shows whether
        /// the server still accepts that session.
        /// </summary>
        private GetFrontendIpResponseVO FrontendIp(string user, long session)
        {
            GetFrontendIpRequestVO request = new GetFrontendIpRequestVO();
            request.UserID = user;
            request.SessionID = session;
            return (GetFrontendIpResponseVO)comm.GetRepsonseVOByRequestVO(request);
        }

        [Fact]
        public void Logon_RightPasswordFillsCommonMemoryData_WrongPasswordGivesServerMessage()
        {
            string message;
            Assert.True(LogonHandle.Logon(comm, "trader1", "111111", out message));
            CommonMemoryData data = CommonMemoryData.GetInstance();
            UserInfoVO user = data.GetCurUserInfo();
            Assert.Equal("trader1", data.CurUserID);
            Assert.Equal("trader1", user.UserID);
            Assert.Equal("0", user.IdentityType);
            // The session ID kept on the client is a live session of trader1 on the server.
            Assert.Equal("trader1", server.State.FindSession(user.UserLogoedInfo.SessionID).UserId);

            // A failed logon carries the server's message out and leaves the earlier user's data
            // untouched.
            Assert.False(LogonHandle.Logon(comm, "trader2", "111111", out message));
            Assert.Equal("用户名或密码错误", message);
            Assert.False(data.HtUserInfo.ContainsKey("trader2"));
            Assert.Equal("trader1", data.CurUserID);
        }

        [Fact]
        public void UnknownOrLoggedOffSessionIsRefused()
        {
            string message;
            Assert.True(LogonHandle.Logon(comm, "trader1", "111111", out message));
            long session = CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SessionID;
            GetFrontendIpResponseVO open = FrontendIp("trader1", session);
            Assert.Equal(0, open.Result.RetCode);
            Assert.Equal("127.0.0.1", open.Result.IpAdress);
            // An ID the server never issued gets a negative RetCode.
            Assert.True(FrontendIp("trader1", session + 1000).Result.RetCode < 0);

            LogoffRequestVO logoff = new LogoffRequestVO();
            logoff.UserID = "trader1";
            logoff.SessionID = session;
            Assert.Equal(0, ((LogoffResponseVO)comm.GetRepsonseVOByRequestVO(logoff)).Result.RetCode);
            // After logoff, the same ID is refused as well.
            Assert.True(FrontendIp("trader1", session).Result.RetCode < 0);
        }

        [Fact]
        public void ChangePassword_WrongOldRefused_NextLogonNeedsTheNewOne()
        {
            string message;
            Assert.True(LogonHandle.Logon(comm, "member1", "333333", out message));
            ChgPwdRequestVO change = new ChgPwdRequestVO();
            change.UserID = "member1";
            change.SessionID = CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SessionID;
            change.OldPassword = "999999";
            change.NewPassword = "444444";
            // A wrong old password gets this exact code and changes nothing: the next request,
            // with the right old password, still succeeds.
            Assert.Equal(-998300000002, ((ChgPwdResponseVO)comm.GetRepsonseVOByRequestVO(change)).Result.RetCode);

            change.OldPassword = "333333";
            Assert.Equal(0, ((ChgPwdResponseVO)comm.GetRepsonseVOByRequestVO(change)).Result.RetCode);
            // Once the password is changed, the old one no longer logs on.
            Assert.False(LogonHandle.Logon(comm, "member1", "333333", out message));
            Assert.True(LogonHandle.Logon(comm, "member1", "444444", out message));
        }
    }
}
