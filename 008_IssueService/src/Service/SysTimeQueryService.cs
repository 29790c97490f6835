/*
 * Sends a system-time query for the current logged-in user through the "IssueTrader" communicator
 * and returns the typed response. The response goes either straight back to the caller or to a
 * callback on a thread-pool thread. Both paths end in QuerySysTimeInfo, which needs a current user
 * and user data in memory before it builds the request. The only state kept between calls is
 * lastSystimeNumber: each response's Number is remembered and sent back encrypted as EncryptCode
 * on the next call, so each request depends on the one before it.
 */
using System;
using System.Threading;

using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

using SYSCommon;
using SYSCommon.VO.CommonVO;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueService.Service
{
	/// <summary>
	/// Service name：  系统时间查询proxy层(发单与返回包IssueProtocol指定字段层)
	/// Description:    该类主要完成参数的检查、查询条件的组装并发送数据包和数据包的解析,
	///                 并且返回结果集
	/// </summary>
	public class SysTimeQueryService
	{
		/// <summary>
		/// Holds the Number from the previous response, or 0 when there was none or it came back
		/// null. At 0 the next request goes out without an EncryptCode. Synchronous callers and
		/// thread-pool callbacks read and write this same field.
		/// </summary>
		private int lastSystimeNumber;
        /// <summary>
        /// 用同步方式进行系统时间查询
        /// </summary>
        /// <returns>返回该命令的结果集</returns>
		public SysTimeQueryResponseVO QuerySysTimeBySync()
		{
            // Any exception from the query is logged and turned into a null result, for example a
            // Number that int.Parse rejects.
            try
            {
				SysTimeQueryResponseVO sysTimeQueryResponseVO = this.QuerySysTimeInfo();

                return sysTimeQueryResponseVO;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询系统时间出错:{0}", ex.Message.ToString()));
                return null;
            }
		}

        /// <summary>
        /// 用异步方式进行系统时间查询
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void QuerySysTimeByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询系统时间出错，参数callback值为空");
            }

            // The callback travels inside WaitCallStateVO, and the pool thread runs
            // QuerySysTimeInfoState, which calls it with the response or null.
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;

            WaitCallback queryState = new WaitCallback(this.QuerySysTimeInfoState);
            ThreadPool.QueueUserWorkItem(queryState, state);
        }

        /// <summary>
        /// 回调异步线程并传递查询结果
        /// </summary>
        /// <param name="o">回调线程需要接收的参数</param>
        private void QuerySysTimeInfoState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;

                SysTimeQueryResponseVO sysTimeQueryResponseVO;
                // If the query fails, the inner catch still lets the callback be called, with
                // null. The outer catch covers the cast and any exception thrown by the callback
                // itself; those are only logged.
                try
                {
                    sysTimeQueryResponseVO = this.QuerySysTimeInfo();
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    sysTimeQueryResponseVO = null;
                }
				state.CallBack(sysTimeQueryResponseVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
		}

        /// <summary>
        /// 查询系统时间并返回结果
        /// </summary>
        /// <returns>返回该命令的结果集</returns>
		private SysTimeQueryResponseVO QuerySysTimeInfo()
		{
            UserInfoVO curUserInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (curUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("系统时间查询出错，用户信息为空");
                return null;
            }

            VO.UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();

            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("系统时间查询出错,内存中没有用户数据");
                return null;
            }
            //构建request对象
            SysTimeQueryRequestVO sysTimeQueryRequestVO = new SysTimeQueryRequestVO();
            sysTimeQueryRequestVO.UserID = curUserInfoVO.UserID;
            sysTimeQueryRequestVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID;
            // Example: if the last response carried Number "37", this request's EncryptCode is the
            // encrypted form of 37 as a string. On the first call, or after a null Number, no
            // EncryptCode is set.
            if (this.lastSystimeNumber != 0)
            {
                sysTimeQueryRequestVO.EncryptCode = CommonMemoryData.GetInstance().Encrypt.Encrpt(this.lastSystimeNumber).ToString();
            }
            SysTimeQueryResponseVO sysTimeQueryResponseVO = (SysTimeQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(sysTimeQueryRequestVO);
            // A response whose Result is null is returned as it is rather than as null, so callers
            // still have to check Result.
            if (sysTimeQueryResponseVO == null || sysTimeQueryResponseVO.Result == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("系统时间查询出错，返回包为空");
                return sysTimeQueryResponseVO;
            }

            // An error code is recorded through SetRetMessage and logged, but the response is
            // still returned and its Number is still read.
            if (sysTimeQueryResponseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", sysTimeQueryResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("查询系统时间出错:{0}", sysTimeQueryResponseVO.Result.RetMessage.ToString()));
            }

            // Number is kept for the next request, and a null Number resets the chain to 0.
            if (sysTimeQueryResponseVO.Result.Number != null)
            {
                this.lastSystimeNumber = int.Parse(sysTimeQueryResponseVO.Result.Number);
            }
            else
            {
                this.lastSystimeNumber = 0;
            }
            return sysTimeQueryResponseVO;
        }
	}
}
