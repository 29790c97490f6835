/*
 * Fetches one page of the user's bill registration applications (注册仓单申请) from the bill server,
 * synchronously or on a thread-pool thread. Both paths call QueryUnRegisterBillInfo. It fills a
 * RegisterBillApplyRequestVO from the condition's page number, page size, sort field and sort
 * direction, adds the logged-in user's ID and session, and sends it through BillMemoryData's
 * communicator. A null reply, a negative RetCode or a missing list each yields an empty list. A
 * successful reply also records the server's total in BillMemoryData.RegisterBillApplytotalCount.
 * Exceptions are logged and turned into empty results.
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
    /// 未注册仓单申请业务实现类
    /// </summary>
    public class RegisterBillApplyService
    {
        #region 同步调用方式查询未注册仓单
        /// <summary>
        /// 同步方式查询未注册仓单
        /// </summary>
        /// <param name="registerBillConditionVO">查询未注册仓单查询条件</param>
        /// <returns>返回查询未注册仓单</returns>
        public List<RegisterBillApplyCollectionVO> QueryRegisterBillApplyBySync(RegisterBillApplyConditionVO registerBillConditionVO)
        {
            // The null check precedes the try, so this exception is thrown to the caller, not
            // logged.
            if (registerBillConditionVO == null)
            {
                throw new ArgumentException("同步查询未注册仓单出错，参数unRegisterBillConditionVO值为空");
            }
            try
            {

                List<RegisterBillApplyCollectionVO> rslt = QueryUnRegisterBillInfo(registerBillConditionVO);
                return rslt;
            }
            catch (Exception ex)
            {
                // The caller receives an empty list after this, which looks the same as a page
                // with no rows.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
            return new List<RegisterBillApplyCollectionVO>();
        }

        #endregion

        #region 异步调用方式查询未注册仓单

        /// <summary>
        /// 异步方式查询未注册仓单
        /// </summary>
        /// <param name="registerBillConditionVO">查询未注册仓单查询条件</param>
        /// <param name="callback">异步调用方式查询未注册仓单</param>
        public void QueryRegisterBillApplyByAsync(RegisterBillApplyConditionVO registerBillConditionVO, WaitCallback callback)
        {
            // Arguments are validated synchronously on the caller's thread, before any work is
            // queued.
            if (registerBillConditionVO == null)
            {
                throw new ArgumentException("异步查询未注册仓单出错，参数unRegisterBillConditionVO为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步查询未注册仓单出错，参数callback值为空");
            }
            // The condition and callback are packed into one object because the pool worker
            // receives a single state argument.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = registerBillConditionVO;
            waitCallStateVO.CallBack = callback;
            //方式1:异步调用查询未注册仓单
            WaitCallback w = new WaitCallback(QueryUnRegisterBillInfoState);
            // Returns immediately. The query and then the callback both run on a thread-pool
            // thread.
            ThreadPool.QueueUserWorkItem(w, waitCallStateVO);
        }

        /// <summary>
        /// 通过异步方式查询未注册仓单
        /// </summary>
        /// <param name="o">未注册仓单查询条件对象</param>
        private void QueryUnRegisterBillInfoState(Object o)
        {
            // On the path from QueryRegisterBillApplyByAsync this is never null, since a new
            // WaitCallStateVO is always queued.
            if (o == null)
            {
                throw new ArgumentException("异步查询未注册仓单出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                RegisterBillApplyConditionVO registerBillConditionVO = (RegisterBillApplyConditionVO)waitCallStateVO.RequestCondition;
                // If this throws, the failure is logged and the callback gets an empty list.
                List<RegisterBillApplyCollectionVO> rslt;
                try
                {
                    rslt = QueryUnRegisterBillInfo(registerBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    rslt = new List<RegisterBillApplyCollectionVO>();
                }
                // The list arrives as object, so the callback must cast it to
                // List<RegisterBillApplyCollectionVO>.
                waitCallStateVO.CallBack(rslt);
            }
            catch (Exception ex)
            {
                // Catches a wrong state type or an exception raised inside the callback. These are
                // logged and not rethrown.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询未注册仓单
        /// </summary>
        /// <param name="registerBillApplyConditionVO">查询未注册仓单查询条件</param>
        /// <returns>查询未注册仓单结果列表</returns>
        private List<RegisterBillApplyCollectionVO> QueryUnRegisterBillInfo(RegisterBillApplyConditionVO registerBillApplyConditionVO)
        {
            // The request's identity comes from the current login. Without one, an exception is
            // thrown, and the callers catch and log it.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询未注册仓单出错，用户信息为空");
            }

            RegisterBillApplyRequestVO unRegisterBillQueryRequestVO = new RegisterBillApplyRequestVO();
            unRegisterBillQueryRequestVO.UserID = userInfoVO.UserID;
            unRegisterBillQueryRequestVO.CurrentPag = registerBillApplyConditionVO.CurrentPag;
            unRegisterBillQueryRequestVO.IsAscDesc = registerBillApplyConditionVO.IsAscDesc;
            unRegisterBillQueryRequestVO.PagNum = registerBillApplyConditionVO.PagNum;
            unRegisterBillQueryRequestVO.SortFiled = registerBillApplyConditionVO.SortFiled;
            unRegisterBillQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // The cast relies on the communicator answering this request with a
            // RegisterBillApplyQueryResponseVO. Failures propagate to the callers' catch blocks.
            RegisterBillApplyQueryResponseVO responseVO = (RegisterBillApplyQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(unRegisterBillQueryRequestVO);
            List<RegisterBillApplyCollectionVO> rsltUnRegisterBillCollectionVOList = new List<RegisterBillApplyCollectionVO>();
            if (responseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询注册仓单申请出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                // The message is replaced with the local text found for the code's string form;
                // for example, -2 is looked up as "-2". A RetCode of zero or more is treated as
                // success.
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询注册仓单申请出错:{0}({1})", responseVO.Result.RetMessage.ToString(), responseVO.Result.RetCode.ToString()));
            }
            else
            {
                if (responseVO.ResultList.RegisterBillApplyInfoList != null)
                {
                    // The shared total is written only when a list came back. A null list leaves
                    // the old count and returns the empty list created above.
                    BillMemoryData.GetInstance().RegisterBillApplytotalCount = responseVO.Result.TotalCount;
                    // The returned list is the same instance the response holds.
                    rsltUnRegisterBillCollectionVOList = responseVO.ResultList.RegisterBillApplyInfoList;
                }
            }
            return rsltUnRegisterBillCollectionVOList;
        }
        #endregion
    }
}
