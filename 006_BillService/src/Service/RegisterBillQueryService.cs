/*
 * Fetches one page of the user's registered bills (注册仓单) from the bill server, either
 * synchronously or on a thread-pool thread. Both paths reach QueryRegisterBillInfo. It copies the
 * condition's page, page size and sort settings into a RegisterBillQueryRequestVO, adds the
 * current user's ID and session, and sends it through BillMemoryData's communicator. A null reply,
 * a negative RetCode or a null result list gives an empty list. A successful reply also stores the
 * server's total count in BillMemoryData.RegisterBillTotalCount. Errors are logged instead of
 * thrown, apart from null arguments to the public methods.
 */
using System;
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using SYSCommon;
using BillService.VO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using System.Threading;
using SYSCommon.Library;

namespace BillService.Service
{
    /// <summary>
    /// 注册仓单查询实现类
    /// </summary>
    public class RegisterBillQueryService
    {

        #region 同步调用方式查询注册仓单

        /// <summary>
        /// 同步方式查询注册仓单
        /// </summary>
        /// <param name="registerBillConditionVO">查询注册仓单查询条件</param>
        /// <returns>返回查询注册仓单</returns>
        public List<RegisterBillCollectionVO> QueryRegisterBillBySync(RegisterBillQueryConditionVO registerBillConditionVO)
        {
            // This check is outside the try, so the ArgumentException reaches the caller.
            if (registerBillConditionVO == null)
            {
                throw new ArgumentException("同步查询注册仓单出错，参数registerBillConditionVO为空");
            }
            try
            {

                List<RegisterBillCollectionVO> rslt = QueryRegisterBillInfo(registerBillConditionVO);
                return rslt;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The empty list returned next cannot be
                // told apart from a genuinely empty page.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
            return new List<RegisterBillCollectionVO>();
        }

        #endregion

        #region 异步调用方式查询注册仓单

        /// <summary>
        /// 异步方式查询注册仓单
        /// </summary>
        /// <param name="registerBillConditionVO">查询注册仓单查询条件</param>
        /// <param name="callback">异步调用方式查询注册仓单</param>
        public void QueryRegisterBillByAsync(RegisterBillQueryConditionVO registerBillConditionVO, WaitCallback callback)
        {
            // Both arguments are checked on the caller's thread, so misuse throws here, not on the
            // pool thread.
            if (registerBillConditionVO == null)
            {
                throw new ArgumentException("异步查询注册仓单出错，参数registerBillConditionVO为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步查询注册仓单出错，参数callback值为空");
            }
            // The state object carries the condition and the callback through QueueUserWorkItem's
            // single state parameter.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = registerBillConditionVO;
            waitCallStateVO.CallBack = callback;
            //方式1:异步调用查询注册仓单
            WaitCallback w = new WaitCallback(QueryRegisterBillInfoState);
            // The call does not wait. The callback later runs on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(w, waitCallStateVO);
        }

        /// <summary>
        /// 通过异步方式查询注册仓单
        /// </summary>
        /// <param name="o">注册仓单查询条件对象</param>
        private void QueryRegisterBillInfoState(Object o)
        {
            // From QueryRegisterBillByAsync, o is the WaitCallStateVO created there and so is not
            // null.
            if (o == null)
            {
                throw new ArgumentException("异步查询注册仓单出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                RegisterBillQueryConditionVO registerBillConditionVO = (RegisterBillQueryConditionVO)waitCallStateVO.RequestCondition;
                // An exception here is logged and the callback gets an empty list.
                List<RegisterBillCollectionVO> rslt;
                try
                {
                    rslt = QueryRegisterBillInfo(registerBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    rslt = new List<RegisterBillCollectionVO>();
                }
                // The callback receives object and must cast it back to
                // List<RegisterBillCollectionVO>.
                waitCallStateVO.CallBack(rslt);
            }
            catch (Exception ex)
            {
                // Logs a bad cast of the state or condition, and any exception from the callback,
                // so none is rethrown on the pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询注册仓单
        /// </summary>
        /// <param name="registerBillConditionVO">查询注册仓单查询条件</param>
        /// <returns>查询注册仓单结果列表</returns>
        private List<RegisterBillCollectionVO> QueryRegisterBillInfo(RegisterBillQueryConditionVO registerBillConditionVO)
        {
            // The user ID and session always come from the current login. Without a login, the
            // thrown exception is caught and logged by the callers.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询注册仓单出错，用户信息为空");
            }

            RegisterBillQueryRequestVO registerBillQueryRequestVO = new RegisterBillQueryRequestVO();
            registerBillQueryRequestVO.UserID = userInfoVO.UserID;
            registerBillQueryRequestVO.CurrentPag = registerBillConditionVO.CurrentPag;
            registerBillQueryRequestVO.IsAscDesc = registerBillConditionVO.IsAscDesc;
            registerBillQueryRequestVO.PagNum = registerBillConditionVO.PagNum;
            registerBillQueryRequestVO.SortFiled = registerBillConditionVO.SortFiled;
            registerBillQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // The cast assumes a RegisterBillQueryResponseVO comes back for this request type.
            RegisterBillQueryResponseVO responseVO = (RegisterBillQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(registerBillQueryRequestVO);
            List<RegisterBillCollectionVO> rsltRegisterBillCollectionVOList = new List<RegisterBillCollectionVO>();
            if (responseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询注册仓单出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                // The server's message is overwritten by local text keyed by the code as a string;
                // for example, RetCode -5 is looked up as "-5". Codes of 0 or above fall through
                // as success.
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询注册仓单出错:{0}({1})", responseVO.Result.RetMessage.ToString(), responseVO.Result.RetCode.ToString()));
            }
            else
            {
                if (responseVO.ResultList.RegisterBillInfoList != null)
                {
                    // The total is stored only when the list is present. With a null list the
                    // previous count stays and an empty list is returned.
                    BillMemoryData.GetInstance().RegisterBillTotalCount = responseVO.Result.TotalCount;
                    // The list returned is the instance held by the response, not a copy.
                    rsltRegisterBillCollectionVOList = responseVO.ResultList.RegisterBillInfoList;
                }
            }
            return rsltRegisterBillCollectionVOList;
        }
        #endregion
    }
}
