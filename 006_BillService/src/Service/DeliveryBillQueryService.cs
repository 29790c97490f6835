/*
 * Fetches one page of delivery bills for the logged-in user, either synchronously or on a
 * thread-pool thread that hands the result to a callback. Both paths run QueryDeliveryBillInfo. It
 * copies the paging and sorting fields from the condition into a request, adds the current user's
 * ID and session, and sends the request through the BillMemoryData singleton's BillCommunicate. No
 * current user, no reply, a negative return code or an exception each end as an empty list. Only a
 * successful reply with a list updates the shared DeliveryBillTotalCount.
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
    public class DeliveryBillQueryService
    {
        /// <summary>
        /// 同步查询交收仓单
        /// </summary>
        /// <param name="deliveryBillConditionVO"></param>
        public List<DeliveryBillCollectionVO> QueryDeliveryBillBySync(DeliveryBillConditionVO deliveryBillConditionVO)
        {

            if (deliveryBillConditionVO == null)
            {
                throw new ArgumentException("同步查询交收仓单出错，参数deliveryBillConditionVO为空");
            }
            try
            {
                // An empty list can mean either a failed query or a page with no rows. The return
                // value alone does not tell them apart, although a failure has been logged.
                List<DeliveryBillCollectionVO> deliveryBillList = QueryDeliveryBillInfo(deliveryBillConditionVO);
                return deliveryBillList;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
                return new List<DeliveryBillCollectionVO>();
            }
        }

        /// <summary>
        /// 异步请求查询交收仓单
        /// </summary>
        /// <param name="deliveryBillConditionVO"></param>
        /// <param name="callback"></param>
        public void QueryDeliveryBillByAsync(DeliveryBillConditionVO deliveryBillConditionVO, System.Threading.WaitCallback callback)
        {
            if (deliveryBillConditionVO == null)
            {
                throw new ArgumentException("异步查询交收仓单出错，参数deliveryBillConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询交收仓单出错，参数callback值为空");
            }
            WaitCallStateVO wvo = new WaitCallStateVO();
            // The condition and the callback are packed into one state object because the thread
            // pool passes the worker just one argument.
            wvo.RequestCondition = deliveryBillConditionVO;
            wvo.CallBack = callback;
            System.Threading.WaitCallback waitCallBack = new System.Threading.WaitCallback(QueryDeliveryBillInfoState);              //创建一个，执行方法体的waitCallBak
            // Returns immediately; the callback later runs on a pool thread with the list as its
            // argument.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallBack, wvo);//把waitCallback马上压入线程池    
        }

        /// <summary>
        /// 异步查询交收仓单方法
        /// </summary>
        /// <param name="o"></param>
        private void QueryDeliveryBillInfoState(Object o)
        {
            // Reached only if the worker is queued with a null state, which
            // QueryDeliveryBillByAsync never does.
            if (o == null)
            {
                throw new ArgumentException("异步查询交收仓单出错，参数为空");
            }
            try
            {
                WaitCallStateVO ioo = (WaitCallStateVO)o;
                DeliveryBillConditionVO deliveryBillConditionVO = (DeliveryBillConditionVO)ioo.RequestCondition;
                List<DeliveryBillCollectionVO> deliveryBillList;
                try
                {
                    deliveryBillList = QueryDeliveryBillInfo(deliveryBillConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    deliveryBillList = new List<DeliveryBillCollectionVO>();
                }
                // A failed query hands on an empty list, as the synchronous call returns.
                ioo.CallBack(deliveryBillList);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询交收仓单接口
        /// </summary>
        private List<DeliveryBillCollectionVO> QueryDeliveryBillInfo(DeliveryBillConditionVO deliveryBillConditionVO)
        {
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询交收仓单出错，用户信息为空");
            }
            DeliveryBillQueryRequestVO deliveryBillQueryRequestVO = new DeliveryBillQueryRequestVO();
            deliveryBillQueryRequestVO.UserID = userInfoVO.UserID;
            // Paging and sort settings are copied unchanged; for example, CurrentPag 2 with PagNum
            // 20 goes to the server as the same two values. This method does no range checking on
            // them.
            deliveryBillQueryRequestVO.CurrentPag = deliveryBillConditionVO.CurrentPag;
            deliveryBillQueryRequestVO.IsAscDesc = deliveryBillConditionVO.IsAscDesc;
            deliveryBillQueryRequestVO.PagNum = deliveryBillConditionVO.PagNum;
            deliveryBillQueryRequestVO.SortFiled = deliveryBillConditionVO.SortFiled;
            deliveryBillQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            DeliveryBillQueryResponseVO deliveryBillQueryResponseVO = (DeliveryBillQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(deliveryBillQueryRequestVO);
            // Starts as an empty list so that every branch below that does not assign a server
            // list still returns a non-null list.
            List<DeliveryBillCollectionVO> deliveryBillList = new List<DeliveryBillCollectionVO>();
            if (deliveryBillQueryResponseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询交收仓单出错，返回包为空");
            }
            else if (deliveryBillQueryResponseVO.Result.RetCode < 0)
            {
                // The message is replaced with the local text for the code, looked up by its
                // string form. Only the log sees that text here, because the caller gets just the
                // empty list.
                deliveryBillQueryResponseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(deliveryBillQueryResponseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询交收仓单出错:{0}({1})", deliveryBillQueryResponseVO.Result.RetMessage.ToString(), deliveryBillQueryResponseVO.Result.RetCode.ToString()));
            }
            else if (deliveryBillQueryResponseVO.ResultList.DeliveryBillInfoList != null)
            {
                // The shared total changes only on this branch, so after a failed query it still
                // holds the count from the last successful one.
                BillMemoryData.GetInstance().DeliveryBillTotalCount = deliveryBillQueryResponseVO.Result.TotalCount;
                deliveryBillList = deliveryBillQueryResponseVO.ResultList.DeliveryBillInfoList;
            }

            return deliveryBillList;
        }

    }
}
