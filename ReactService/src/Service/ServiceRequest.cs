using System;
using System.Collections.Generic;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace ReactService.Service
{
    /// <summary>
    /// 服务请求的公共部分: starts a request on a pool thread, sends it for the current user through
    /// ReactMemoryData and checks the reply; every failure is logged with the request's name.
    /// </summary>
    internal static class ServiceRequest
    {
        /// <summary>
        /// 带条件的请求(异步)
        /// </summary>
        /// <param name="argError">参数为空时的日志, {0} is the argument's name (e.g. 撤单异步出错，参数{0}值为空)</param>
        /// <param name="conditionVO">条件, handed to request</param>
        /// <param name="callback">回调函数: called on a pool thread with the result of request</param>
        /// <param name="request">请求</param>
        internal static void Start<TCondition>(string argError, TCondition conditionVO, WaitCallback callback, Func<TCondition, object> request)
            where TCondition : class
        {
            if (conditionVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format(argError, "conditionVO"));
                return;
            }
            Start(argError, callback, () => request(conditionVO));
        }

        /// <summary>
        /// 请求(异步)
        /// </summary>
        /// <param name="argError">参数为空时的日志, {0} is the argument's name (e.g. 成交查询异步出错，参数{0}值为空)</param>
        /// <param name="callback">回调函数: called on a pool thread with the result of request</param>
        /// <param name="request">请求</param>
        internal static void Start(string argError, WaitCallback callback, Func<object> request)
        {
            if (callback == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format(argError, "callback"));
                return;
            }
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    callback(request());
                }
                catch (Exception err)
                {
                    ReactMemoryData.GetInstance().ReactLogger.Error(err.Message);
                }
            });
        }

        /// <summary>
        /// 当前用户
        /// </summary>
        /// <param name="name">请求的名称, the start of the log message</param>
        /// <returns>用户信息, null when no user is logged in</returns>
        internal static UserInfoVO CurrentUser(string name)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(name + "出错，用户信息为空");
            }
            return userInfo;
        }

        /// <summary>
        /// 检查返回包的结果: a refused result (RetCode &lt; 0) is logged and gets the text of its error code.
        /// </summary>
        /// <param name="name">请求的名称, the start of the log messages</param>
        /// <param name="result">返回包的结果</param>
        /// <returns>result, null when there is none</returns>
        internal static ResultVO CheckResult(string name, ResultVO result)
        {
            if (result == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(name + "出错，返回包为空");
                return null;
            }
            if (result.RetCode < 0)
            {
                ReactMemoryData.GetInstance().SetRetMessage(result);
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format(name + "出错：{0}({1})", result.RetMessage, result.RetCode));
            }
            return result;
        }

        /// <summary>
        /// 发送XML请求
        /// </summary>
        /// <param name="name">请求的名称, the start of the log messages</param>
        /// <param name="reqVO">请求包</param>
        /// <param name="getResult">返回包的结果</param>
        /// <returns>返回包(a refused one too, see CheckResult), null when there is no reply or no result</returns>
        internal static TResponse Reply<TResponse>(string name, RequestVO reqVO, Func<TResponse, ResultVO> getResult)
            where TResponse : ResponseVO
        {
            TResponse repVO = (TResponse)ReactMemoryData.GetInstance().GetResponseVO(reqVO);
            return CheckResult(name, repVO == null ? null : getResult(repVO)) == null ? null : repVO;
        }

        /// <summary>
        /// 为当前用户发送XML请求
        /// </summary>
        /// <param name="name">请求的名称, the start of the log messages</param>
        /// <param name="makeRequest">生成请求包</param>
        /// <param name="getResult">返回包的结果</param>
        /// <returns>返回包(a refused one too, see CheckResult), null when there is no user, no reply or no result</returns>
        internal static TResponse Send<TResponse>(string name, Func<UserInfoVO, RequestVO> makeRequest, Func<TResponse, ResultVO> getResult)
            where TResponse : ResponseVO
        {
            UserInfoVO userInfo = CurrentUser(name);
            return userInfo == null ? null : Reply(name, makeRequest(userInfo), getResult);
        }

        /// <summary>
        /// 为当前用户查询列表(XML)
        /// </summary>
        /// <param name="name">请求的名称, the start of the log messages</param>
        /// <param name="makeRequest">生成请求包</param>
        /// <param name="getResult">返回包的结果</param>
        /// <param name="getRows">返回包中的记录, null when it has none</param>
        /// <returns>记录(empty when the reply has none), null when the query failed or was refused</returns>
        internal static List<TRow> QueryList<TResponse, TRow>(string name, Func<UserInfoVO, RequestVO> makeRequest, Func<TResponse, ResultVO> getResult, Func<TResponse, List<TRow>> getRows)
            where TResponse : ResponseVO
        {
            TResponse repVO = Send(name, makeRequest, getResult);
            if (repVO == null || getResult(repVO).RetCode < 0)
            {
                return null;
            }
            return getRows(repVO) ?? new List<TRow>();
        }

        /// <summary>
        /// 为当前用户发送二进制请求: a refused reply (RetCode &lt; 0) is logged and handed back.
        /// </summary>
        /// <param name="name">请求的名称, the start of the log messages</param>
        /// <param name="makeRequest">生成请求包</param>
        /// <returns>返回包, null when there is no user or no reply</returns>
        internal static TResponse SendBinary<TResponse>(string name, Func<UserInfoVO, BinaryRequestVO> makeRequest)
            where TResponse : BinaryResponseVO
        {
            UserInfoVO userInfo = CurrentUser(name);
            if (userInfo == null)
            {
                return null;
            }
            TResponse repVO = (TResponse)ReactMemoryData.GetInstance().GetBinaryResponseVO(makeRequest(userInfo));
            if (repVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(name + "出错，返回包为空");
                return null;
            }
            if (repVO.RetCode < 0)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format(name + "出错：{0}({1})", repVO.RetMessage, repVO.RetCode));
            }
            return repVO;
        }
    }
}
