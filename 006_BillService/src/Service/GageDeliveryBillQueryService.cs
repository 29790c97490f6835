/*
 * Fetches one page of gage-delivery bills for the logged-in user, either on the calling thread or
 * on a thread-pool thread that passes the result to a callback. Both paths run
 * QueryGageDeliveryBillInfo. It copies paging and sort settings from the condition, adds the
 * current user's ID and session, and sends the request through the BillMemoryData singleton's
 * BillCommunicate. A missing user, a missing reply, a negative return code or an exception each
 * leave the caller with an empty list. Only a successful reply carrying a list writes its
 * TotalCount into the shared GageDeliveryBilltotalCount.
 */
using System;
using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using SYSCommon.VO.CommonVO;
using BillService.VO;
using BillService.Enum;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using SYSCommon.Library;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;


namespace BillService.Service
{
    public class GageDeliveryBillQueryService
    {
         /// <summary>
        /// 同步查询抵顶交收仓单
        /// </summary>
        /// <param name="gageDeliveryBillConditionVO"></param>
        public List<GageDeliveryBillCollectionVO> QueryGageDeliveryBillBySync(GageDeliveryBillConditionVO gageDeliveryBillConditionVO)
        {

            if (gageDeliveryBillConditionVO == null)
            {
                throw new ArgumentException("同步查询抵顶交收仓单出错，参数unRegisterBillConditionVO值为空");
            }
            try
            {
                // An empty result can mean a failed query or an empty page. A failure is
                // distinguishable only through the log and through the shared total keeping its
                // previous value.
                List<GageDeliveryBillCollectionVO> gageDeliveryBillList = QueryGageDeliveryBillInfo(gageDeliveryBillConditionVO);
                return gageDeliveryBillList;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
                // An exception, such as having no logged-in user, is logged and replaced by an
                // empty list, so this method never returns null.
                return new List<GageDeliveryBillCollectionVO>();
            }
        }

        /// <summary>
        /// 异步请求查询抵顶交收仓单
        /// </summary>
        /// <param name="unRegisterBillConditionVO"></param>
        /// <param name="callback"></param>
        public void QueryGageDeliveryBillByAsync(GageDeliveryBillConditionVO unRegisterBillConditionVO, System.Threading.WaitCallback callback)
        {
            if (unRegisterBillConditionVO == null)
            {
                throw new ArgumentException("异步查询抵顶交收仓单出错，参数unRegisterBillConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询抵顶交收仓单出错，参数callback值为空");
            }
            WaitCallStateVO wvo = new WaitCallStateVO();
            // Condition and callback share one state object because QueueUserWorkItem gives the
            // worker a single argument.
            wvo.RequestCondition = unRegisterBillConditionVO;
            wvo.CallBack = callback;
            System.Threading.WaitCallback waitCallBack = new System.Threading.WaitCallback(QueryGageDeliveryBillInfoState);              //创建一个，执行方法体的waitCallBak
            // Returns without waiting. The query and the callback both run later on a pool thread,
            // so the callback must not assume it is on the caller's thread.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallBack, wvo);//把waitCallback马上压入线程池    
        }

        /// <summary>
        /// 异步查询抵顶交收仓单方法
        /// </summary>
        /// <param name="o"></param>
        private void QueryGageDeliveryBillInfoState(Object o)
        {
            // QueryGageDeliveryBillByAsync always queues a non-null state, so this check is not
            // triggered from this class.
            if (o == null)
            {
                throw new ArgumentException("异步查询抵顶交收仓单出错，参数为空");
            }
            try
            {
                WaitCallStateVO ioo = (WaitCallStateVO)o;
                GageDeliveryBillConditionVO gageDeliveryBillConditionVO = (GageDeliveryBillConditionVO)ioo.RequestCondition;
                List<GageDeliveryBillCollectionVO> gageDeliveryBillList;
                try
                {
                    gageDeliveryBillList = QueryGageDeliveryBillInfo(gageDeliveryBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    gageDeliveryBillList = new List<GageDeliveryBillCollectionVO>();
                }
                // A failed query hands on an empty list, as the synchronous call returns. An
                // exception thrown by the callback is caught below and only logged.
                ioo.CallBack(gageDeliveryBillList);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

      /// <summary>
        /// 查询抵顶交收仓单接口
        /// </summary>
        private List<GageDeliveryBillCollectionVO> QueryGageDeliveryBillInfo(GageDeliveryBillConditionVO unRegisterBillConditionVO)
        {
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询抵顶交收仓单出错，用户信息为空");
            }
            GageDeliveryBillQueryRequestVO gageDeliveryBillQueryRequestVO = new GageDeliveryBillQueryRequestVO();
            gageDeliveryBillQueryRequestVO.UserID = userInfoVO.UserID;
            // The four paging and sort fields pass through unchanged; for example, CurrentPag 3
            // with PagNum 50 is sent as 3 and 50. Any range rules on them are left to the server.
            gageDeliveryBillQueryRequestVO.CurrentPag = unRegisterBillConditionVO.CurrentPag;
            gageDeliveryBillQueryRequestVO.IsAscDesc = unRegisterBillConditionVO.IsAscDesc;
            gageDeliveryBillQueryRequestVO.PagNum = unRegisterBillConditionVO.PagNum;
            gageDeliveryBillQueryRequestVO.SortFiled = unRegisterBillConditionVO.SortFiled;
            gageDeliveryBillQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            GageDeliveryBillQueryResponseVO gageDeliveryBillQueryResponseVO = (GageDeliveryBillQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(gageDeliveryBillQueryRequestVO);
            // Initialised to an empty list so that the no-reply and error branches, and a success
            // without a list, all return a non-null list.
            List<GageDeliveryBillCollectionVO> gageDeliveryBillList = new List<GageDeliveryBillCollectionVO>();
            if (gageDeliveryBillQueryResponseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询抵顶交收仓单出错，返回包为空");
            }
            else if (gageDeliveryBillQueryResponseVO.Result.RetCode < 0)
            {
                // The message is replaced with the local text for the numeric code, looked up as
                // its string; for example, -2 is looked up as "-2". The text reaches only the log
                // here, because the caller still receives an empty list.
                gageDeliveryBillQueryResponseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(gageDeliveryBillQueryResponseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询抵顶交收仓单出错:{0}({1})", gageDeliveryBillQueryResponseVO.Result.RetMessage.ToString(), gageDeliveryBillQueryResponseVO.Result.RetCode.ToString()));
            }
            else if (gageDeliveryBillQueryResponseVO.ResultList.GageDeliveryBillInfoList != null)
            {
                // The total is overwritten only when the reply succeeded and carried a list; on
                // every other branch it keeps the value from the last successful query.
                BillMemoryData.GetInstance().GageDeliveryBilltotalCount = gageDeliveryBillQueryResponseVO.Result.TotalCount;
                gageDeliveryBillList = gageDeliveryBillQueryResponseVO.ResultList.GageDeliveryBillInfoList;
            }

            return gageDeliveryBillList;
        }

    }
}
