/*
 * Fetches one page of frozen warehouse receipts for the logged-in user, offering a blocking call
 * and a thread-pool call that reports through a callback. Both routes end in QueryFrozenBillInfo.
 * It combines the current user's ID and session with the caller's page, page size and sort
 * settings, sends the request through the BillMemoryData communicator, and returns the reply's
 * list. Any failure after argument validation is logged and becomes an empty list. A good reply
 * stores its total count in BillMemoryData.FrozenBillTotalCount, a singleton field that every
 * caller and pool thread writes.
 */
using System;
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using System.Threading;
using SYSCommon.Library;
using BillService.VO;

namespace BillService.Service
{
    /// <summary>
    /// 冻结仓单查询服务
    /// </summary>
    public class FrozenBillQueryService
    {
        #region 同步接口

        /// <summary>
        /// 同步查询冻结仓单
        /// </summary>
        public List<FrozenBillCollectionVO> QueryFrozenBillBySync(FrozenBillConditionVO frozenBillConditionVO)
        {
            // Validated before the try, so a null condition throws to the caller rather than
            // turning into an empty list.
            if (frozenBillConditionVO == null)
            {
                throw new ArgumentException("同步查询冻结仓单出错，参数frozenBillConditionVO为空");
            }

            try
            {
                // The caller gets the same empty list for an empty page as for a failed request;
                // the log is the only place the difference shows.
                List<FrozenBillCollectionVO> result = QueryFrozenBillInfo(frozenBillConditionVO);

                return result;
            }
            catch (Exception excep)
            {
                // The message alone is logged and the error is swallowed.
                BillMemoryData.GetInstance().BillLogger.Error(excep.Message.ToString());

                return new List<FrozenBillCollectionVO>();  
            }
        }

        #endregion

        #region 异步接口

        /// <summary>
        /// Both arguments are checked synchronously, so an ArgumentException here is the only error
        /// this method raises; the query itself runs later on a pool thread.
        /// </summary>
        public void QueryFrozenBillByAsync(FrozenBillConditionVO frozenBillConditionVO, WaitCallback callback)
        {
            if (frozenBillConditionVO == null)
            {
                throw new ArgumentException("异步查询冻结仓单出错，参数frozenBillConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询冻结仓单出错，参数callback值为空");
            }

            WaitCallStateVO waitCallVO = new WaitCallStateVO();
            waitCallVO.RequestCondition = frozenBillConditionVO;
            waitCallVO.CallBack = callback;

            WaitCallback someTaskCallback = new WaitCallback(QueryFrozenBillInfoState);

            // The callback gets the result as object and must cast it to
            // List<FrozenBillCollectionVO>; it runs on the pool thread, not the thread that called
            // this method.
            ThreadPool.QueueUserWorkItem(someTaskCallback, waitCallVO);
        }

        private void QueryFrozenBillInfoState(object o)
        {
            // The state comes from QueryFrozenBillByAsync, which always passes a non-null
            // WaitCallStateVO, so this branch is not reached on that path.
            if (o == null)
            {
                throw new ArgumentException("异步查询冻结仓单出错，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                FrozenBillConditionVO frozenBillConditionVO = (FrozenBillConditionVO)waitCallState.RequestCondition;

                List<FrozenBillCollectionVO> result;
                // A failed query becomes an empty list here so the callback still fires exactly
                // once.
                try
                {
                    result = QueryFrozenBillInfo(frozenBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    result = new List<FrozenBillCollectionVO>();
                }

                waitCallState.CallBack.Invoke(result);
            }
            catch (Exception excep)
            {
                // This outer catch logs errors from the casts or from inside the callback, keeping
                // them inside the pool thread.
                BillMemoryData.GetInstance().BillLogger.Error(excep.Message.ToString());
            } 
        }

        #endregion

        #region 私有函数
        /// <summary>
        /// 查询冻结仓单
        /// </summary>
        private List<FrozenBillCollectionVO> QueryFrozenBillInfo(FrozenBillConditionVO frozenBillConditionVO)
        {
            // Without current user info the method throws, and the public wrappers log that and
            // return an empty list.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询冻结仓单出错，用户信息为空");
            }

            FrozenBillQueryRequestVO requestVO = new FrozenBillQueryRequestVO();

            requestVO.UserID = userInfoVO.UserID;

            requestVO.CurrentPag = frozenBillConditionVO.CurrentPag;

            requestVO.IsAscDesc = frozenBillConditionVO.IsAscDesc;

            requestVO.PagNum = frozenBillConditionVO.PagNum;

            requestVO.SortFiled = frozenBillConditionVO.SortFiled;

            requestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // A reply of another type than FrozenBillQueryResponseVO fails the cast with
            // InvalidCastException, which the wrappers catch.
            FrozenBillQueryResponseVO responseVO = (FrozenBillQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(requestVO);

            // This empty list is what the null-reply, negative-code and null-list cases return.
            List<FrozenBillCollectionVO> result = new List<FrozenBillCollectionVO>();

            if (responseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询冻结仓单出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0)
            {
                // A negative code such as -7 is looked up as the string "-7", its text written
                // into RetMessage and logged as "message(-7)"; zero and above count as success.
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询冻结仓单出错:{0}({1})", responseVO.Result.RetMessage.ToString(), responseVO.Result.RetCode.ToString()));
            }
            else
            {
                // When the list is null on success, the total count is not touched and the empty
                // list is returned.
                if (responseVO.ResultList.FrozenBillInfoList != null)
                {
                    // The total is set on the shared singleton before the reply's own list object
                    // is returned.
                    BillMemoryData.GetInstance().FrozenBillTotalCount = responseVO.Result.TotalCount;
                    result = responseVO.ResultList.FrozenBillInfoList;
                }
            }

            return result;
        }

        #endregion
    }
}
